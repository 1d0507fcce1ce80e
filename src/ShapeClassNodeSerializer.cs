#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region ShapeClassNodeSerializerBase
	/// <summary>
	/// Base serializer for ShapeClassNode
	/// </summary>
	public abstract class ShapeClassNodeSerializerBase : global::Synedor.PDE.LanguageDSL.ModelTreeNodeSerializer
	{
		#region Fields
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructors
		/// <summary>
		/// ShapeClassNodeSerializerBase Constructor
		/// </summary>
	    protected ShapeClassNodeSerializerBase()
	    {
	    }

		#endregion	

		#region Methods
		/// <summary>
		/// Called to reset serialization information
		/// </summary>
		public override void Reset()
		{
			// Call base class
			base.Reset();
			// Clearing the lookup tables makes them rebuild on next use, so a changed domain data
			// directory is picked up after a reset.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Element tag name
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]	get { return "shapeClassNode"; }
		}

		/// <summary>
		/// Moniker tag name
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]	get { return "shapeClassNodeMoniker"; }
		}

		/// <summary>
		/// Attribute name containing the moniker
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]	get { return "Id"; }
		}
		#endregion

		#region Reader implementation
		/// <summary>
		/// Read properties, elements and relationship into an existing model element
		/// </summary>
		/// <param name="serializationContext"></param>
		/// <param name="element">Existing model element</param>
		/// <param name="reader">XmlReader</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Validate arguments
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if(element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if(reader == null)
				throw new global::System.ArgumentNullException("reader");

			// Read simple properties as attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Validate if there are no errors so far
			if(!serializationContext.Result.Failed)
			{
				// Move to child element
				if(!reader.IsEmptyElement)
				{
					// Reading of child content only happens after the attributes were read without
					// errors; otherwise the element is skipped as a whole below.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Process extensions
					Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read elements and relationships
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// ReadElements consumes the children it recognizes; anything still sitting
						// at an element afterwards is unknown, reported, and skipped so the loop
						// always advances.
						ReadElements(serializationContext, element, reader);

						// Validate if we are done reading elements and relationships
						if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// Unexpected element
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

							// Skip element
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Skip to next
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads child elements (if any)
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element</param>
		/// <param name="reader">XmlReader</param>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Call base class
			base.ReadElements(serializationContext, element, reader);

			// Read inbound link elements
			Synedor.PDE.LanguageDSL.ShapeClassNode typedElement = element as Synedor.PDE.LanguageDSL.ShapeClassNode;
			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClassNode!");
			// The base class may already have consumed all children or failed, so the shape class
			// role is read only if an element remains.
			if (!serializationContext.Result.Failed && !reader.EOF&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, typedElement, reader);
		}


		/// <summary>
		/// Method for creating an ShapeClassNode and reading its inbound and outbound links
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element</param>
		/// <param name="reader">XmlReader</param>
		private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ShapeClassNode element, global::System.Xml.XmlReader reader)
		{

			// Read shape class element roles.
			if (!serializationContext.Result.Failed && !reader.EOF&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Read optional ShapeClass element role.
				if (string.Compare(reader.LocalName, "shapeClass", global::System.StringComparison.CurrentCulture) == 0)
				{
					// Check for empty element
					if (reader.IsEmptyElement)
					{
						// An empty shapeClass element carries no link and is skipped without
						// creating one.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// Move to child element
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

						// Read ShapeClass element role.
						ReadShapeClassNodeReferencesShapeClassInstance(serializationContext, element, reader);

						// Skip to next
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Method for creating and adding the ShapeClass element role.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element</param>
		/// <param name="reader">XmlReader</param>
		private static void ReadShapeClassNodeReferencesShapeClassInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ShapeClassNode element, global::System.Xml.XmlReader reader)
		{

			// A node holds at most one link to a shape class; if one already exists, the whole
			// element is skipped rather than creating a second link.
			if(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>(element, Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId).Count > 0)
			{
				// Skip element
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
			else
			{
				// Unrecognized children are skipped one by one until a usable link or moniker is
				// found, the context fails, or the element ends.
				while (!serializationContext.Result.Failed && !reader.EOF&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
					// Try to find DomainClass element for the ShapeClassNodeReferencesShapeClass relationship.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer s = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.DomainClassId);
					global::System.Diagnostics.Debug.Assert(s != null, "Cannot find serializer for ShapeClassNodeReferencesShapeClass!"); 
	
					// TryCreateInstance returns null when the current tag is not the full
					// relationship form, in which case the moniker form is tried next.
					Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass relElement = s.TryCreateInstance(serializationContext, reader, element.Partition) as Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass;
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer ds;
					if(relElement != null)
					{
						// Set role ShapeClassNode
						global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(relElement, Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, element);
		
						// Read serialization stream.
						ds = serializationContext.Directory.GetSerializer(relElement.GetDomainClass().Id);
						global::System.Diagnostics.Debug.Assert(ds != null, "Cannot find serializer for " + relElement.GetDomainClass().Name + "!"); 
	
						// The relationship's own serializer reads the rest of the link, including
						// the referenced end; this method returns right after, leaving the reader
						// past the link.
						ds.Read(serializationContext, relElement, reader);
						return;
					}
					else
					{
						// Try to find serializer for short form.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer msr = serializationContext.Directory.GetSerializer(Synedor.PDE.LanguageDSL.PresentationDomainClassElement.DomainClassId);
						global::System.Diagnostics.Debug.Assert(msr != null, "Cannot find serializer for PresentationDomainClassElement!"); 
	
						// A moniker here means the file used the short reference form where the
						// full link element was expected; the link is still created, but an
						// ExpectingFullFormRelationship message is logged.
						global::Microsoft.VisualStudio.Modeling.Moniker shapeClassMk = msr.TryCreateMonikerInstance(serializationContext, reader, element, Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.DomainClassId, element.Partition);
	
						if (shapeClassMk != null)
						{
							// Report expected full formed, found a moniker instead.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass));
							
							// We have a moniker, thus simply create link.
							relElement = new Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass(
							element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, element),
							new global::Microsoft.VisualStudio.Modeling.RoleAssignment(Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, shapeClassMk));
	
							// Skip to next
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							// Only the first recognized child is consumed; any later children
							// under the same role element are skipped by the caller's Skip.
							return;
						}
					}

					// Skip unrecognized element
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
		}

		/// <summary>
		/// Attempts to create an instance of the DomainClassInfo
		/// for the given element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">The partition that should be used.</param>
		/// <returns>Returns Newly instantiated uninitialized model element or null if failed</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Validate serialization context
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if(reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if(partition == null)
				throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.ModelElement newElement = null;

			// Validate validate if there are no errors
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Check supplied Xml element name against preferred name
				string actualTag = reader.LocalName;
				string exprectedTag = XmlTagName;
				if(string.Compare(actualTag, exprectedTag, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Preferred name, we can use it
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Not the preferred name, try find a valid synonym
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(derivedClasses != null);
					
					//Lookup DomainClassInfo for found element
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					// Tags that do not match this class or any concrete descendant leave the
					// result null, which the caller treats as "not this kind of element".
					if( derivedClasses.TryGetValue(actualTag, out domainClass) )
					{
						if (domainClass != null)
						{
							// Get the appropriate serializer for the found DomainClassInfo and use if for creating an instance
							ShapeClassNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ShapeClassNodeSerializerBase;
							global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!"); 
				
							// The descendant's own serializer creates the instance, so the derived
							// class's constructor and Id handling are used.
							newElement = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// Attempts to create a new model element instance from serialization stream
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">The partition of the element.</param>
		/// <returns>Returns Newly instantiated uninitialized model element or null if failed</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Read Id and create ShapeClassNode instance
			string idAsString=reader.GetAttribute("Id");
			System.Guid id;
			global::Microsoft.VisualStudio.Modeling.ModelElement newElement;
			try
			{
				// If Id is not present generate a new GUID
				if (string.IsNullOrEmpty(idAsString))
				{
					// A missing or empty Id attribute is not fatal: a fresh identifier is
					// generated and a MissingId message records which value was substituted, so
					// references written against the old file cannot resolve to this node.
					id = global::System.Guid.NewGuid();
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException for
					// malformed text; both are caught below and turned into an
					// InvalidPropertyValue message with a null result, so a bad Id never aborts
					// the whole load.
					id = new global::System.Guid(idAsString);
				}
				newElement = new global::Synedor.PDE.LanguageDSL.ShapeClassNode(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException) 
			{ 
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
				newElement = null;
			}
			catch (global::System.FormatException)
			{ 
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
				newElement = null;
			}
			catch (global::System.OverflowException)  
			{ 
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
				newElement = null;
			}
			return newElement;
		}

		/// <summary>
		/// Constructs a look up table of all valid synonyms for the element 
		///    name based on all known derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(derivedClasses == null);
			// Tag lookup uses current-culture comparison, the same rule used for the preferred tag
			// test above.
			derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// Add possible synonyms for all derived Elements of the ShapeClassNodeBase
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ShapeClassNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					// Skip abstract classes
					System.Type classType = derivedClassInfo.ImplementationClass;
					// Abstract descendants cannot be instantiated, so they get no element synonym;
					// the moniker table below keeps them because a reference may name any
					// descendant.
					if (classType.IsAbstract)
						continue;

					// Find serializer
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						// Add to look up table
						string synonymTagName = serializer.XmlTagName;
						if (!string.IsNullOrEmpty(synonymTagName))
						{
							// Two descendants sharing a tag name would throw on Add in release
							// builds; the assert surfaces the clash earlier in debug builds.
							global::System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(synonymTagName));
							derivedClasses.Add(synonymTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Attemtps to create a new model element moniker instance using specified serialization context and xml reader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">Relationship source role player</param>
		/// <param name="relDomainClassId">Relationship domain class Id</param>
		/// <param name="partition">The partition of the new element.</param>
		/// <returns>Returns newly instantiated uninitialized model element or null</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Validate serialization context
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if(reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if(partition == null)
				throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;

			// Validate validate if there are no errors
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Check supplied Xml element name against preferred name
				string actualTag = reader.LocalName;
				string exprectedTag = MonikerTagName;
				if(string.Compare(actualTag, exprectedTag, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Preferred name, we can use it
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Not the preferred name, try find a valid synonym
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(derivedClassMonikers != null);
					
					//Lookup DomainClassInfo for found element
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if( derivedClassMonikers.TryGetValue(actualTag, out domainClass) )
					{
						if (domainClass != null)
						{
							// Get the appropriate serializer for the found DomainClassInfo and use if for creating an instance
							ShapeClassNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ShapeClassNodeSerializerBase;
							global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!"); 
			
							newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}			
			return newMoniker;
		}

		/// <summary>
		/// Attemtps to create a new model element moniker instance using specified serialization context and xml reader
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="sourceRolePlayer">Relationship source role player</param>
		/// <param name="relDomainClassId">Relationship domain class Id</param>
		/// <param name="partition">The partition of the new element.</param>
		/// <returns>Returns newly instantiated uninitialized model element or null</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// check to make sure we have a Moniker attribute
			string monikerAsString = Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);

			// No moniker - report error
			if (string.IsNullOrEmpty(monikerAsString))
			{
				// An empty moniker attribute yields no reference at all rather than a link to an
				// unknown element.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			// Create moniker element
			try
			{
				// convert the moniker to a Guid object
				global::System.Guid monikerGuid = new global::System.Guid(monikerAsString);
				// convert the Guid back to a string
				monikerAsString = monikerGuid.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				// create a moniker to use
				global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerAsString, relDomainClassId, global::Synedor.PDE.LanguageDSL.ShapeClassNodeBase.DomainClassId, partition.Store), partition.Store);

				// set the location for the moniker in the file
				newMoniker.Location = serializationContext.Location;
				// Set XML line numbers for diagnostics
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				// Line information is only present when the reader implements IXmlLineInfo;
				// otherwise the moniker keeps no position for diagnostics.
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;	
			}
			catch (global::System.FormatException)
			{ 
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerAsString);
				return null;
			}
			catch (global::System.OverflowException) 
			{ 
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerAsString);
				return null;
			}
		}

		/// <summary>
		/// Constructs a look up table of all valid synonyms for the moniker 
		///    name based on all known derived classes.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// Add possible synonyms for all derived Elements of the ShapeClassNodeBase
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ShapeClassNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					// Find serializer
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						// Add to look up table
						string synonymTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(synonymTagName))
						{
							global::System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(synonymTagName));
							derivedClassMonikers.Add(synonymTagName, derivedClassInfo);
						}
					}
				}
			}
		}
		#endregion

		#region Writer implementation
		/// <summary>
		/// Write moniker information using a serialization context and xml writer
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element for which to write the moniker</param>
		/// <param name="writer">Xml writer</param>
		/// <param name="sourceRolePlayer">Relationship source role player</param>
		/// <param name="relSerializer">Relationship serializer</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// Validate arguments
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if(element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if(writer == null)
				throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if(relSerializer == null)
				throw new global::System.ArgumentNullException("relSerializer");

			// calculate the element's qualified name so that it's unique
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			// write moniker
			writer.WriteStartElement(MonikerTagName);
			Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write element using a serialization context and xml writer
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element instance to serialize</param>
		/// <param name="writer">Xml writer</param>
		/// <param name="rootElementSettings">Optional settings controlling how rootElement is serialized</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// Validate arguments
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if(element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if(writer == null)
				throw new global::System.ArgumentNullException("writer");

			// Write start element
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// With a target namespace the element opens in that namespace and declares the
				// domain model namespaces, which only happens when this element is written as a
				// root.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}	

			// Write dslVersion.	
			if ((rootElementSettings != null) && (rootElementSettings.Version != null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write element Id
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Write simple properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write extensions (if any)
			if ((rootElementSettings != null) && !serializationContext.Result.Failed)
			{
				// Extensions are written only for root elements, as signalled by non-null
				// settings.
				Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
		
			// Write child elements
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			// End the element
			writer.WriteEndElement();			
		}

		/// <summary>
		/// Writes child elements (if any)
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element</param>
		/// <param name="writer">Xml writer</param>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Call base class which will serialize inline elements
			base.WriteElements(serializationContext, element, writer);
			// Write outbound links
			Synedor.PDE.LanguageDSL.ShapeClassNode typedElement = element as Synedor.PDE.LanguageDSL.ShapeClassNode;
			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClassNode!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, typedElement, writer);
		}

		/// <summary>
		/// Method for serializing the given ShapeClassNode
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element</param>
		/// <param name="writer">XmlWriter</param>
		private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ShapeClassNode element, global::System.Xml.XmlWriter writer)
		{
			// Serialize outbound ShapeClass element role
			Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass linkToShapeClass = Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.GetLinkToShapeClass(element);
			// A node with no shape class link writes no shapeClass element, matching the optional
			// role on read.
			if (!serializationContext.Result.Failed && linkToShapeClass != null)
			{
				writer.WriteStartElement("shapeClass");
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer ds = serializationContext.Directory.GetSerializer(linkToShapeClass.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(ds != null, "Cannot find serializer for " + linkToShapeClass.GetDomainClass().Name + "!"); 
	
				ds.Write(serializationContext, linkToShapeClass, writer);
				writer.WriteEndElement();
			}			
		}
		
		/// <summary>
		/// Method for constructing an qualified name for elements being referenced.
		/// </summary>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">Element</param>
		/// <returns>Qualified element name as defined by its containment hierarchy from the root</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Validate arguments
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			Synedor.PDE.LanguageDSL.ShapeClassNode typedElement = element as Synedor.PDE.LanguageDSL.ShapeClassNode;
			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClassNode!");
			// The qualified name is just the element Id in "D" form, which matches how
			// CreateMonikerInstance normalizes moniker text on read; changing either format breaks
			// reference resolution.
			return typedElement.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Method for constructing an qualifier-part of the moniker for root.
		/// </summary>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">Element</param>
		/// <returns>Qualifier</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Validate arguments
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			// Monikers for this class are plain Ids, so no qualifier is needed.
			return string.Empty;
		}
		#endregion
	}
	#endregion

	#region ShapeClassNodeSerializer
	/// <summary>
	/// Serializer for ShapeClassNode
	/// </summary>
	public class ShapeClassNodeSerializer : global::Synedor.PDE.LanguageDSL.ShapeClassNodeSerializerBase
	{
		#region Constructors

		/// <summary>
		/// Serializer Constructor
		/// </summary>
	    public ShapeClassNodeSerializer() : base()
	    {
	    }

		#endregion	
	}
	#endregion
	
}
#pragma warning restore 1591
