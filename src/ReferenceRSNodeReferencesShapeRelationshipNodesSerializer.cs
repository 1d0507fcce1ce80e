#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region Serializers

	/// <summary>
	/// DomainRelationship XML serializer for ReferenceRSNodeReferencesShapeRelationshipNodes.
	/// </summary>
	public class ReferenceRSNodeReferencesShapeRelationshipNodesSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Fields

		/// <summary>
		/// Maps each non-abstract descendant's XmlTagName to its DomainClassInfo. It is built on
		/// the first tag that does not match this class's own tag, and Reset clears it.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each descendant's MonikerTagName to its DomainClassInfo. It is built on the first
		/// moniker tag miss, and Reset clears it.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes an instance of ReferenceRSNodeReferencesShapeRelationshipNodesSerializer.
		/// </summary>
		public ReferenceRSNodeReferencesShapeRelationshipNodesSerializer()
			: base()
		{
		}

		#endregion

		#region Reset Method

		/// <summary>
		/// This method is called between serialization operations to reset the serializer.
		/// </summary>
		public override void Reset()
		{
			// Clearing both tables makes the next operation rebuild them from its own
			// serialization context's directory.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// The expected XML tag name for the domain class in the given version of the serializer.
		/// </summary>
		/// <value>The tag name.</value>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Compared culture-sensitively against reader.LocalName. Changing it makes
				// existing files with the old tag unreadable by this serializer.
				return @"referenceRSNodeReferencesShapeRelationshipNodes";
			}
		}
		
		/// <summary>
		/// The expected XML tag name for references to this domain class in the given version of the serializer.
		/// </summary>
		/// <value>The tag name.</value>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return @"referenceRSNodeReferencesShapeRelationshipNodesMoniker";
			}
		}
		
		/// <summary>
		/// The expected XML tag name for references to this domain class in the given version of the serializer.
		/// </summary>
		/// <value>The tag name.</value>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same attribute name is read by CreateMonikerInstance and written by
				// WriteMoniker. Both sides must agree for monikers to round-trip.
				return @"Id";
			}
		}
		#endregion
		
		#region ISerializer Read/Write Methods

		/// <summary>
		/// Read the contents of an element.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			
			// The base class ReadPropertiesFromAttributes will take attributes mapping 
			// to properties and set them appropriately on the element that we now have.
			// Derived classes should override this to handle additional attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// If reading attributes failed, no children are read. The reader is still skipped past
			// this element at the end of the method on every path, so the caller resumes at the
			// next sibling.
			if (!serializationContext.Result.Failed)
			{
				// An empty element cannot contain the target role moniker, so it is reported as a
				// dangling relationship and no children are read.
				if (!reader.IsEmptyElement)
				{
					// Positions the reader on the first child element so ReadExtensions and the
					// role reader start on an element node.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Extensions are read first, then the target role player, then other children.
					// The moniker for the ShapeRelationshipNode role must be the first
					// non-extension child, because ReadTargetRolePlayer consumes the first element
					// it recognizes.
					global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
      		
					// The base class ReadElements will read child element information.
					// Derived classes should override this method if they need to handle child elements.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass lets ReadElements take the children it knows. Any element still
					// current afterwards is reported and skipped, so each pass moves forward by at
					// least one element. The loop ends at the closing tag, at end of input, or on
					// failure.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// ReadElements returned on an element it did not consume. Reporting
							// and skipping it keeps the loop from stalling on the same node.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);					
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, global::System.@String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}", "ReferenceRSNodeReferencesShapeRelationshipNodes"));
				}
			}
			
			// Skip to the next element in the XML document
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Processes the target role element
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			
			Microsoft.VisualStudio.Modeling.Moniker monikerReference = null;
			// The ShapeRelationshipNode serializer recognizes that class's moniker tag and those
			// of its descendants, so a link to a derived target is read here too.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DomainClassId);
			global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for ShapeRelationshipNode!");
			// Elements before the first recognized moniker are reported as unexpected and skipped.
			// Only the first recognized moniker is used. Any later children are left for the loop
			// in Read.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// The element must be a ReferenceRSNodeReferencesShapeRelationshipNodes, or this
				// cast throws InvalidCastException. Its ReferenceRSNode is passed as the source
				// role player for the moniker.
				monikerReference = serializer.TryCreateMonikerInstance(serializationContext, reader, (Microsoft.VisualStudio.Modeling.ModelElement) ((global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes)element).ReferenceRSNode, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, element.Partition);
				if (monikerReference != null)
				{
					// The role is given a moniker, not an element. The link keeps the placeholder
					// created in CreateInstance until that moniker is resolved against the store.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(element as Microsoft.VisualStudio.Modeling.ElementLink, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, monikerReference);
					// Moves the reader past the moniker element so Read continues with the next
					// child.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}

			// Report a dangling relationship if required role wasn't found
			if (monikerReference == null)
			{
				// Also reached when the reader was already at end of input, the context had
				// failed, or no child element produced a moniker.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, global::System.@String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}", "ReferenceRSNodeReferencesShapeRelationshipNodes"));			
			}
		}
	
		/// <summary>
		/// Reads element information from Xml attributes. 
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads element information from child Xml elements. 
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Attempt to create an instance of ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		/// <remarks>Derived classes may override this method to extend which elements are recognized.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the item to read.</param>
		/// <param name="partition">Partition that the new element should be assigned to.</param>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
			
			// The base tag or any descendant tag may match here.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// Attempt to create an instance of ReferenceRSNodeReferencesShapeRelationshipNodes or one of its derived classes.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend which elements are recognized.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the item to read.</param>
		/// <param name="partition">Partition that the new element should be assigned to.</param>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
			
			// Only descendant tags match. The "as" cast gives null if the created element is not
			// an ElementLink.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		
		/// <summary>
		/// The actual implementation of TryCreateInstance and TryCreateDerivedInstance.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend which elements are recognized.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		/// <param name="partition">Partition that the new element should be assigned to.</param>
		/// <param name="derivedTypesOnly">Indicates if we should be checking only derived types or the base type too.</param>
		Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			
			// Check if we're actually at the correct kind of element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// The exact own tag is matched only when derivedTypesOnly is false. Otherwise the
				// tag falls through to the descendant table.
				if (!derivedTypesOnly && string.Compare(xmlTag, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Attempt to create a basic instance
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Otherwise maybe we're looking at one of the derived classes.
					// Start by constructing the lookup table for the derived classes if we haven't already
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					// The table is built once per Reset cycle, from the partition's
					// DomainDataDirectory.
					global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					// Get the serializer for the derived class and call the protected virtual methods on that
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown tag leaves element null. No message is reported here, so the
					// caller decides how to treat it.
					if (this.derivedClasses.TryGetValue(xmlTag, out derivedClass) && derivedClass != null)
					{
						// The descendant's serializer is expected to derive from this class.
						// CreateInstance is protected, so it can be called on another instance
						// only through a reference typed as this class.
						ReferenceRSNodeReferencesShapeRelationshipNodesSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ReferenceRSNodeReferencesShapeRelationshipNodesSerializer;
						global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + @"!");
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			// Null means the reader was not at an element of this kind, the context had failed, or
			// the Id could not be parsed.
			return element;
		}

		/// <summary>
		/// Create the actual instance of the element.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the item to read.</param>
		/// <param name="partition">Partition that this element should be assigned to.</param>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{			
			Microsoft.VisualStudio.Modeling.ModelElement element = null;

			// Read the element id from XML if any is available
			string idToken = reader.GetAttribute("Id");
			global::System.Guid guid;
			// A missing or empty Id is not an error that stops loading. A fresh Guid is used and
			// MissingId is reported. Both role players start as placeholders; only the
			// ShapeRelationshipNode role is filled by this serializer, from its moniker.
			try
			{
				if (string.IsNullOrEmpty(idToken))
				{
					// If there is no id that was persisted then just use a new guid.
					guid = global::System.Guid.NewGuid();
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else
				{
					// Throws FormatException or OverflowException for Id text that is not a Guid;
					// both are caught below.
					guid = new global::System.Guid(idToken);
				}

				// Create a new element using the partition provided, and assigning the element the id from the XML if any is available.
				element = new ReferenceRSNodeReferencesShapeRelationshipNodes(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] 
				{  
					Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId),
					Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId)
				}, new Microsoft.VisualStudio.Modeling.PropertyAssignment[] 
				{  
					new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, guid),
				});
			}
			catch (global::System.ArgumentNullException)
			{
				// The error is reported by the method called below.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), idToken);
				// On a bad Id, null is returned after the report, so no link is created for this
				// element.
				element = null;
			}
			catch (global::System.FormatException)
			{
				// The error is reported by the method called below.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), idToken);
				element = null;
			}
			catch (global::System.OverflowException)
			{
				// The error is reported by the method called below.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, @"Id", typeof(global::System.Guid), idToken);
				element = null;
			}

			return element;
		}

		/// <summary>
		/// Construct the Dictionary for quickly mapping an XML tag to a derived class' serializer
		/// </summary>
		void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// Uses the same culture-sensitive comparison as the string.Compare calls, so lookups
			// agree with direct tag matches.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Lookup all the derived classes and store them in the dictionary to enable quick lookups
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Only descendants are listed. This class's own tag is matched before the table is
			// consulted.
			global::System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDomainClasses = domainClassInfo.AllDescendants;
			if (allDomainClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo info in allDomainClasses)
				{
					global::System.Type implClassType = info.ImplementationClass;
      		// Abstract descendants are left out, since no instance of them can be created from a
      		// tag.
      		if (!implClassType.IsAbstract)
	        {
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// A descendant whose serializer has an empty tag name cannot be
							// reached by tag, so it is not added.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two descendants with the same tag assert in debug builds. In all
								// builds, Dictionary.Add throws ArgumentException on the
								// duplicate.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, info);
							}
						}
					}
					else
					{
				    // Do not enable serialization logic for abstract class.
					}
				}
			}
		}
		#endregion
		
		#region IMonikerReferenceSerializer Read/Write Methods

		/// <summary>
		/// Processes the Xml.  If the XmlTag corresponds to one of the tags controlled by this serializer, an instance of 
		/// ReferenceRSNodeReferencesShapeRelationshipNodes is returned.  If the XmlTag is empty or corresponds to some other tag, null 
		/// is returned.  Calls CreateMonikerInstance to create the actual serializer.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend which elements are recognized.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">The XmlReader to deserialize from.</param>
		/// <param name="sourceRolePlayer">The source of the relationship.  May be null.</param>
		/// <param name="relDomainClassId">Guid of the relationship being created. May be null.</param>
		/// <param name="partition">The partition associated with this serializer</param>
		/// <returns>A moniker referencing the created element</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
				
			Microsoft.VisualStudio.Modeling.Moniker result = null;
			
			// Check if we're actually at the correct kind of element
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// A tag equal to this class's moniker tag is handled here; every other tag goes
				// through the descendant table.
				if (string.Compare(xmlTag, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Attempt to create a moniker instance
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Otherwise maybe we're looking at one of the derived classes.
					// Start by constructing the lookup table for the derived classes if we haven't already
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					// The moniker table is built once per Reset cycle, separately from the element
					// table.
					global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					// Get the serializer for the derived class and call the protected virtual methods on that
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown moniker tag returns null with no message. The caller treats null
					// as no moniker.
					if (this.derivedClassMonikers.TryGetValue(xmlTag, out derivedClass) && derivedClass != null)
					{
						ReferenceRSNodeReferencesShapeRelationshipNodesSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ReferenceRSNodeReferencesShapeRelationshipNodesSerializer;
						global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, @"Cannot find serializer for " + derivedClass.Name + @"!");
						result = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}					
				}
			}
			return result;
		}

		/// <summary>
		/// Create the actual instance of the element.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader that points to the item to read.</param>
		/// <param name="sourceRolePlayer">The source of the relationship.  May be null.</param>
		/// <param name="relDomainClassId">Guid of the relationship being created. May be null.</param>
		/// <param name="partition">Partition that this element should be assigned to.</param>
		/// <returns>A Moniker for the ReferenceRSNodeReferencesShapeRelationshipNodes.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			Microsoft.VisualStudio.Modeling.Moniker result = null;			
            
			// Try to read the moniker attribute in the XML
			string monikerAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader,this.MonikerAttributeName);
			// A missing or empty attribute is reported and null is returned. The Guid parse below
			// is never given null.
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				// The error is reported by the method called below.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else 
			{
				try
				{
                    // Produce a correctly formatted and qualified moniker
					System.Guid guid = new global::System.Guid(monikerAttribute);
					// Normalizes the Guid to the 36-character "D" form (32 hex digits and 4
					// hyphens). A braced or unhyphenated Id then yields the same key as the "D"
					// text that Write and CalculateQualifiedName produce.
					monikerAttribute = guid.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
					// The key combines the normalized Id, the relationship being read and this
					// class's DomainClassId, all within the partition's store.
					Microsoft.VisualStudio.Modeling.MonikerKey key = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerAttribute, relDomainClassId, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, partition.Store);
					result = new Microsoft.VisualStudio.Modeling.Moniker(key, partition.Store);
					result.Location = serializationContext.Location;
					// Line and column are set only when the reader tracks positions. Otherwise the
					// moniker keeps its default values.
					global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{
						result.Line = lineInfo.LineNumber;
						result.Column = lineInfo.LinePosition;
					}
				}				
				catch (System.FormatException)
				{
					// The error is reported by the method called below.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
					// An unparseable or overflowing Guid is reported and yields no moniker.
					result = null;
				}
				catch (System.OverflowException)
				{
					// The error is reported by the method called below.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
					result = null;
				}				
			}	
			return result;
		}

		/// <summary>
		/// Construct the Dictionary for quickly mapping an XML tag to a derived class' serializer
		/// </summary>
		void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Lookup all the derived classes and store them in the dictionary to enable quick lookups
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDomainClasses = domainClassInfo.AllDescendants;
			if (allDomainClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo info in allDomainClasses)
				{					
				    // Unlike the element table, abstract descendants are included here. A
				    // descendant needs only a serializer and a non-empty moniker tag.
				    Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Duplicate moniker tags assert in debug builds. In all builds,
							// Dictionary.Add throws ArgumentException.
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, info);
						}
					}
				}
			}
		}
		#endregion
		
		#region ISerializer Write Methods

		/// <summary>
		/// Write a Moniker for this class
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="sourceRolePlayer">The source of the relationship.  May be null.</param>
		/// <param name="relSerializer">Serializer being used to Write the moniker.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new global::System.ArgumentNullException("relSerializer");
			
			
			// The identifier is the element's Id in "D" form, the same form CreateMonikerInstance
			// normalizes to when reading.
			string elementIdentifier = this.CalculateQualifiedName(serializationContext.Directory, element);
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(elementIdentifier));
			writer.WriteStartElement(this.MonikerTagName);
			// Written through the helper so the attribute name matches what CreateMonikerInstance
			// reads through the helper's ReadAttribute.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer,this.MonikerAttributeName, elementIdentifier);
			writer.WriteEndElement();
      
		}
		

		/// <summary>
		/// Write an instance of the ReferenceRSNodeReferencesShapeRelationshipNodes.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		/// <param name="rootElementSettings">Settings associated with serializing the instance as a root .</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");

			// A namespace is written only when the root settings name one.
			// WriteDomainModelNamespaces then adds the namespace declarations.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Always written in "D" form, which the Guid parse in CreateInstance accepts.
			writer.WriteAttributeString(@"Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extensions are written only at the root, and only if nothing has failed so far.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			// Write emits, in order: the attributes, any extensions, the ShapeRelationshipNode
			// moniker, then child elements. Read expects the same order: ReadExtensions, then
			// ReadTargetRolePlayer, then ReadElements. Writing anything except extensions ahead of
			// the moniker would make ReadTargetRolePlayer report those elements as unexpected.
			global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes relationshipElement = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes;
			global::System.Diagnostics.Debug.Assert(relationshipElement != null, "Expecting an instance of ReferenceRSNodeReferencesShapeRelationshipNodes!");
			
			// The link must have a ShapeRelationshipNode role player, or the call below throws
			// NullReferenceException.
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = relationshipElement.ShapeRelationshipNode;
			// The target's own runtime class serializer is used, so a descendant of
			// ShapeRelationshipNode writes its own moniker tag.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			global::System.Diagnostics.Debug.Assert(targetSerializer != null, @"Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + @"!");
			targetSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, (Microsoft.VisualStudio.Modeling.ModelElement)relationshipElement.ReferenceRSNode, this);
	
			// Child elements are skipped after a failure, but the end tag is still written so the
			// document stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes element information to the Xml element attributes. 
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes element information to child Xml elements. 
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainModel element being serialized.</param>
		/// <param name="writer">XmlWriter to serialize to.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion
		#region IMonikerReferenceSerializer Write Methods and Properties

		/// <summary>
		/// Calculates a name or id used to uniquely refer to an element during Xml serialization.
		/// <remarks>Generated classes may override this method to extend the behavior to provide another way to qualify an element uniquely. 
		/// For example Dependency&lt;Target&gt;..&lt;Source&gt; uses the Name property on Target and Source to construct a unique name.
		/// </remarks>
		/// </summary>
		/// <param name="directory">Directory for finding serializers.</param>
		/// <param name="element">Instance of element being monikerized.</param>
		/// <returns>Returns a string to which the xmlns prefix should be prepended.</returns>		
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
						
			global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes instance = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes;
			global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of ReferenceRSNodeReferencesShapeRelationshipNodes!");
			
			// The qualified name is only the Id, with no qualifier. This matches the empty result
			// of GetMonikerQualifier.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a string that is used to uniquely identify elements of this type
		/// </summary>
		/// <param name="directory">Directory for finding serializers.</param>
		/// <param name="element">Instance of the element being serialized.</param>
		/// <returns>Returns a string, which uniquely identifies elements of this class</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			// Always returns an empty qualifier. In MonikerizeReference an unqualified moniker
			// string "abc" therefore becomes "/abc", and SerializeReference never strips anything
			// for targets of this class.
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			// Indicate that null out node is on the top level
			return string.Empty;
		}
		
		/// <summary>
		/// Constructs a Moniker that corresponds to the given reference
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">Element that references the moniker.</param>
		/// <param name="domainClassId">DomainClassId of the moniker.</param>
		/// <param name="monikerString">String corresponding to the string value of the moniker.</param>
		/// <param name="store">Store for retrieving the DomainModel.</param>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, System.Guid domainClassId, string monikerString, Microsoft.VisualStudio.Modeling.Store store)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			global::System.Diagnostics.Debug.Assert(sourceElement is global::Synedor.PDE.LanguageDSL.ReferenceRSNode, "Expecting an instance of ReferenceRSNode!");
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString))
				throw new global::System.ArgumentNullException("monikerString");
			global::System.Diagnostics.Debug.Assert(store != null);
			if (store == null)
				throw new global::System.ArgumentNullException("store");

			Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = null;
			// A fully qualified string already carries its scope, so no source qualifier is added.
			if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				// The moniker is already fully qualified so use it as-is
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, domainClassId, store);
			}
			else
			{
				// The moniker is not fully qualified so build up a fully qualified name based on the source element in the reference
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(sourceSerializer != null, @"Cannot find serializer for " + sourceElement.GetDomainClass().Name + @"!");
				string qualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// Builds "qualifier/moniker". For example, qualifier "A" and moniker "b" give
				// "A/b"; an empty qualifier gives "/b".
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(global::System.@String.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, domainClassId, store);
			}

			return new Microsoft.VisualStudio.Modeling.Moniker(monikerKey, store);
		}

		/// <summary>
		/// Return a string that may be used to serialize the target element in the context of the source element.
		/// </summary>
		/// <remarks>Derived classes may override this method to extend the behavior.</remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceElement">AutomatedElement from which we are serializing.</param>
		/// <param name="targetElement">AutomatedElement to which we are serializing.</param>
		public override string SerializeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ModelElement targetElement)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			global::System.Diagnostics.Debug.Assert(sourceElement is global::Synedor.PDE.LanguageDSL.ReferenceRSNode, "Expecting an instance of ReferenceRSNode!");
			global::System.Diagnostics.Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new global::System.ArgumentNullException("targetElement");
			global::System.Diagnostics.Debug.Assert(targetElement is global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode, "Expecting an instance of ShapeRelationshipNode!");

			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			global::System.Diagnostics.Debug.Assert(targetSerializer != null, @"Cannot find serializer for " + targetElement.GetDomainClass().Name + @"!");
			string targetQualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			// An empty qualifier means the full name is returned unchanged.
			string monikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);

			// If the monikerResult has a moniker qualifier then check if the qualifiers match.
			// If the qualifiers match then strip off the qualifier since it isn't needed.
			// Note that it is safe to interpret the result as X/n rather than Y.X/n.
			if (!string.IsNullOrEmpty(monikerQualifier))
			{
				// Get the serializer for the current domain class so we can figure out what qualifier will be used
				// when serializing the target element and see if it matches
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(sourceSerializer != null, @"Cannot find serializer for " + sourceElement.GetDomainClass().Name + @"!");
				string currentMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The qualifier is stripped only when source and target share it.
				// MonikerizeReference puts the source's qualifier back in front when reading, so a
				// matching prefix can be dropped without changing the result.
				if (string.Compare(monikerQualifier, currentMonikerQualifier, global::System.StringComparison.CurrentCulture) == 0)
				{
					// A non-empty qualifier is expected to prefix the qualified name, followed by
					// "/".
					global::System.Diagnostics.Debug.Assert(targetQualifiedName.StartsWith(monikerQualifier + @"/", global::System.StringComparison.CurrentCulture));
					// Removes the qualifier and its "/" separator. For example, with qualifier "X"
					// (length 1), "X/n".Substring(2) gives "n".
					string strippedMonikerResult = targetQualifiedName.Substring(monikerQualifier.Length + 1);
					// The stripped name is kept only if it would not itself look fully qualified.
					// MonikerizeReference uses a fully qualified string as-is and skips the
					// prefixing, so writing such a remainder would not read back to the same key.
					if (!Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(strippedMonikerResult))
						targetQualifiedName = strippedMonikerResult;
				}
			}

			return targetQualifiedName;
		}
		#endregion

		#region ISerializer Properties
		
		/// <summary>
		/// This serializer does seralizes the Id property.
		/// <see cref="ISerializer.SerializesId"/> for more info.
		/// </summary>
		/// <value>true</value>
		public override bool SerializesId
		{
			get
			{
				// True because Write always emits the Id attribute and CreateInstance reads it
				// back.
				return true;
			}
		}

		/// <summary>
		/// A value of true indicates this serializer uses the full form when serializing monikers.
		/// See <see cref="ISerializer.UsesFullForm"/> for more info.
		/// </summary>
		/// <value>true</value>
		public override bool UsesFullForm
		{
			get
			{
				// True, so monikers for this class are written in full form, with the Id taken
				// from CalculateQualifiedName.
				return true;
			}
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
