/*
 * Reads and writes ShapeClass model elements as XML for the modeling framework's serializer
 * directory. On load, TryCreateInstance picks the class from the element's tag, looking first at
 * its own "shapeClass" tag and then at a lazily built table of derived-class tags. CreateInstance
 * then builds the element with its Id, and Read fills in property attributes and the nested
 * "children" links. On save, Write emits the tag, the Id, properties that differ from their
 * defaults, and a "children" wrapper of full-form links. References elsewhere are written and read
 * as "shapeClassMoniker" elements keyed by the Id. Almost every step checks
 * serializationContext.Result.Failed and stops adding data once an error has been recorded.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region ShapeClass domain class

	/// <summary>
	/// The ShapeClassSerializer type provides serialization and deserialization capabilities for the ShapeClass domain class.
	/// </summary>
	public class ShapeClassSerializer : PresentationDomainClassElementSerializer
	{
		#region Private constructed members
		#region Derived classes lookup table
		/// <summary>
		/// Maps each XML tag of a non-abstract descendant of ShapeClass to its DomainClassInfo.
		/// TryCreateInstance builds it on the first tag that is not "shapeClass", and the table
		/// stays until Reset sets it back to null.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>
			derivedClasses;
		#endregion // Derived classes lookup table

		#region Derived class monikers lookup table
		/// <summary>
		/// Maps each moniker tag of a descendant of ShapeClass to its DomainClassInfo, for
		/// TryCreateMonikerInstance. Like derivedClasses, it is built on first use and dropped by
		/// Reset.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>
			derivedClassMonikers;
		#endregion // Derived class monikers lookup table
		#endregion // Private constructed members

		#region Constructors
		/// <summary>
		/// ShapeClassSerializer Constructor
		/// </summary>
		public ShapeClassSerializer()
			: base()
		{
		}	
		#endregion // Constructors

		#region Overriden methods
		/// <summary>
		/// Reset ShapeClassSerializer state.
		/// </summary>
		public override void Reset()
		{
			// Base state is cleared first, then both lookup tables. Setting them to null is what
			// makes the next unknown tag rebuild them from the serializer directory and domain
			// data then in use; both Construct helpers assert that their table is null before they
			// build it.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion // Overriden methods
		
		#region DomainClassXmlSerializer members

		#region Properties
		/// <summary>
		/// XML tag name for ShapeClass instances.
		/// </summary>
		public override string XmlTagName
		{
			// Write uses this tag for the element's start tag, and TryCreateInstance matches
			// incoming element names against it with a culture-sensitive comparison before it
			// tries the derived-class table.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "shapeClass"; }
		}
		/// <summary>
		/// XML tag name for ShapeClassMoniker instances.
		/// </summary>
		public override string MonikerTagName
		{
			// WriteMoniker uses this tag for reference elements, and TryCreateMonikerInstance
			// matches it before it falls back to derivedClassMonikers.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "shapeClassMoniker"; }
		}
		/// <summary>
		/// XML attribute name for ShapeClassMoniker instances.
		/// </summary>
		public override string MonikerAttributeName
		{
			// The same attribute name serves WriteMoniker and CreateMonikerInstance, so a
			// reference written here reads back through the same attribute. CreateInstance reads
			// the element's own "Id" as a literal instead.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion // Properties

		#region DomainClassXmlSerializer Reader Methods

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Read(Microsoft.VisualStudio.Modeling.SerializationContext,System.Xml.XmlReader,Microsoft.VisualStudio.Modeling.ModelElement)" />
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Parameters validation

			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			// Each null check runs after its Debug.Assert, so debug builds stop at the assert
			// while release builds get the ArgumentNullException.
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			#endregion

			// Read all property attributes.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Child elements are only parsed when the attributes were read without a recorded
			// failure. Either way the final Skip still moves past this element, so the caller's
			// reader position stays consistent.
			if (!serializationContext.Result.Failed)
			{
				// This element has child elements, so we need to parse these child elements.
				if (!reader.IsEmptyElement) // There are nested elements
				{
					// Skip to the first child element
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Serializers that are handling model extensions
					// are attempting to read extensions before the
					// expected elements.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Child loop: each pass lets ReadElements consume what it recognizes. If the
					// reader is still on an element afterwards, that element is reported as
					// unexpected and skipped, and the loop tries again on the next sibling. The
					// loop ends at end of file, at the first non-element node (normally the
					// closing tag), or once a failure is recorded. A stray element placed before
					// "children" is therefore reported and skipped without blocking the read of
					// "children".
					while (!serializationContext.Result.Failed)
					{
						// End of file can be reached mid-element on truncated input, so it is
						// checked before NodeType is used.
						if(reader.EOF)
							break;
						if(reader.NodeType != global::System.Xml.XmlNodeType.Element)
							break;
							
						// Read child elements
						this.ReadElements(serializationContext, element, reader);

						// Reporting unexpected xml elements
						if (!serializationContext.Result.Failed)
						{
							// ReadElements may have consumed the last child, leaving the reader on
							// the end tag; these checks keep that case from being reported as
							// unexpected.
							if(reader.EOF)
								break;
							if(reader.NodeType != global::System.Xml.XmlNodeType.Element)
								break;
							
							// We report unexpected nested elements via the
							// serialization context.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);

							// Skip unexpected or unknown element.
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}

						// There could be more child elements.
					} //while
				}
			}

			// Skip this element
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlReader)" />
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer reads its own attributes first, and its failure state then gates
			// each ShapeClass attribute below.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Retrieving the actual model element instance being processed.
			ShapeClass typedElement = element as ShapeClass;

			#region Debug assert

			// The cast is only asserted, so a non-ShapeClass element passed in a release build
			// would fault at the first property assignment.
			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClass");

			#endregion
			// Each attribute follows the same pattern. If the attribute is absent, the property
			// keeps the value the element already has. If the text does not parse as the
			// property's type, IgnoredPropertyValue reports it and the property is left unchanged.
			// If it parses, the value is assigned. Every block is skipped once a failure has been
			// recorded.
			if (!serializationContext.Result.Failed)
			{
				// The value comes from the shared helper rather than directly from
				// reader.GetAttribute, so any handling the helper applies also covers these
				// properties.
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "defaultWidth");
				if(attribValue != null)
				{
					double val;
					// TryGetValue does the type conversion through the serialization context; a
					// false result is the only path to the IgnoredPropertyValue report below.
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<double>(serializationContext, attribValue, out val))
					{
						typedElement.DefaultWidth = val;
					}
					else
					{
						
						// Reporting an ignored value does not stop the read; later attributes are
						// still processed unless the report itself marks the result as failed.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "defaultWidth", typeof(double), attribValue);
					}
				}
			}

			// The height is read the same way as the width, with no check between the two values.
			if (!serializationContext.Result.Failed)
			{
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "defaultHeight");
				if(attribValue != null)
				{
					double val;
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<double>(serializationContext, attribValue, out val))
					{
						typedElement.DefaultHeight = val;
					}
					else
					{
						
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "defaultHeight", typeof(double), attribValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// Boolean attributes go through TryGetValue<bool>, so text that conversion rejects
				// leaves IsFixedWidth at its current value.
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isFixedWidth");
				if(attribValue != null)
				{
					bool val;
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribValue, out val))
					{
						typedElement.IsFixedWidth = val;
					}
					else
					{
						
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isFixedWidth", typeof(bool), attribValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isFixedHeight");
				if(attribValue != null)
				{
					bool val;
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribValue, out val))
					{
						typedElement.IsFixedHeight = val;
					}
					else
					{
						
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isFixedHeight", typeof(bool), attribValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// Read before relativeChildBehaviour; the two values are stored independently, and
				// nothing here makes one depend on the other.
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isRelativeChild");
				if(attribValue != null)
				{
					bool val;
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribValue, out val))
					{
						typedElement.IsRelativeChild = val;
					}
					else
					{
						
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isRelativeChild", typeof(bool), attribValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// The enum value is converted by TryGetValue<RelativeChildBehaviour>. Text that
				// does not convert to a member is reported as ignored and the property keeps its
				// value.
				global::System.String attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "relativeChildBehaviour");
				if(attribValue != null)
				{
					RelativeChildBehaviour val;
					if(global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<RelativeChildBehaviour>(serializationContext, attribValue, out val))
					{
						typedElement.RelativeChildBehaviour = val;
					}
					else
					{
						
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "relativeChildBehaviour", typeof(RelativeChildBehaviour), attribValue);
					}
				}
			}

		}
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlReader)" />
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer reads its own child elements first, and ShapeClass's children
			// are read only if the reader is still on an element afterwards.
			base.ReadElements(serializationContext, element, reader);

			// Retrieving the actual model element instance being processed.
			ShapeClass typedElement = element as ShapeClass;

			#region Debug assert

			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClass!");

			#endregion

			// These guards mirror the ones in Read, so calling ReadElements at end of file or on a
			// closing tag does nothing.
			if (!serializationContext.Result.Failed)
			{
				if(!reader.EOF)
				{
					if(reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// Only the element the reader is currently on is examined here; the while
						// loop in Read calls back in for each later sibling.
						ShapeClassSerializer.ReadChildElements(serializationContext, typedElement, reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Read all child elements of ShapeClass.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The ShapeClass instance being processed.</param>
		/// <param name="reader">The XmlReader to read serialized data from.</param>
		private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ShapeClass element, global::System.Xml.XmlReader reader)
		{
			if (!serializationContext.Result.Failed)
			{
				if(!reader.EOF)
				{
					if(reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{

						// Only the "children" collection is recognized, matched
						// culture-sensitively. Any other element is left untouched so that Read
						// reports it as unexpected.
						if (string.Compare(reader.LocalName, "children", global::System.StringComparison.CurrentCulture) == 0) // Child collection element
						{
							// An empty "<children/>" holds no links, so it is skipped in a single
							// step.
							if (reader.IsEmptyElement)
							{
								// Collection element is empty, could skip to next element right away.
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
							else
							{
								// The reader moves onto the first link inside the collection
								// before the link loop starts, since that loop expects to sit on
								// an element.
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
	
								// Reads every link inside the collection and stops at its closing
								// tag or on failure.
								ShapeClassSerializer.ReadShapeClassReferencesChildrenInstances(serializationContext, element, reader);
	
								// Moves past the closing "children" tag so that Read's loop
								// resumes at the next sibling.
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads each child of a "children" collection as a ShapeClassReferencesChildren link whose
		/// parent role is the given ShapeClass. Full-form links are created and read in place.
		/// Moniker-only entries are reported, but a link is still built to the moniker. Elements
		/// matching neither form are skipped without a report.
		/// </summary>
		private static void ReadShapeClassReferencesChildrenInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ShapeClass element, global::System.Xml.XmlReader reader)
		{
			// Each pass handles exactly one child element and must leave the reader on the next
			// node. Both branches below do this, either through the link serializer's Read or
			// through the explicit Skip.
			while (!serializationContext.Result.Failed)
			{
				if(reader.EOF)
					break;
				if(reader.NodeType != global::System.Xml.XmlNodeType.Element)
					break;

				// The serializer for the link class is looked up afresh on every pass; it decides
				// from the tag whether the element is a full-form link.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer classXmlSerializer = serializationContext.Directory.GetSerializer(ShapeClassReferencesChildren.DomainClassId);
					
				#region Debug assert

				global::System.Diagnostics.Debug.Assert(classXmlSerializer != null, "Cannot find serializer for ShapeClassReferencesChildren!");

				#endregion

				// TryCreateInstance returns null for elements it does not recognize, and also when
				// a failure is already recorded. That null is what sends the loop to the moniker
				// branch.
				ShapeClassReferencesChildren newElement = classXmlSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ShapeClassReferencesChildren;
				if (newElement != null)
				{
					// The parent role is bound before the link is read, so the link's own reader
					// already sees its ShapeClass end connected.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(newElement, ShapeClassReferencesChildren.ParentDomainRoleId, element);
				
					// Get the correct domain class before reading the element
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer elementSerializer = serializationContext.Directory.GetSerializer(newElement.GetDomainClass().Id);
			
					#region Debug assert

					global::System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for " + newElement.GetDomainClass().Name + "!");

					#endregion

		// Read consumes the whole link element, including its end, leaving the reader on the next
		// sibling.
		elementSerializer.Read(serializationContext, newElement, reader);
				}
				else
				{
					// Moniker parsing goes through the ShapeClass serializer, which also covers
					// moniker tags of derived classes through derivedClassMonikers.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(ShapeClass.DomainClassId);

					#region Debug assert

					global::System.Diagnostics.Debug.Assert(classSerializer != null, "Cannot find serializer for ShapeClass!");

					#endregion

					// The relationship id passed here is ShapeClassReferencesChildren's, which is
					// then stored in the moniker key built by CreateMonikerInstance.
					global::Microsoft.VisualStudio.Modeling.Moniker moniker = classSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ShapeClassReferencesChildren.DomainClassId, element.Partition);
					// A moniker in this collection is reported as a format error, but the link is
					// still created below so that the model keeps the reference.
					if (moniker != null)
					{		
						// Got a moniker; report error and construct an instance anyways to avoid subsequent failures.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ShapeClassReferencesChildren));
						
						// The constructor both creates the link and binds its roles: the parent
						// role to this ShapeClass and the child role to the unresolved moniker
						// rather than to an element.
						new ShapeClassReferencesChildren(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
							new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ShapeClassReferencesChildren.ParentDomainRoleId, element),
							new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ShapeClassReferencesChildren.ChildDomainRoleId, moniker)
						});
					}
				
					// Skipped after the moniker case and also when nothing matched, so an unknown
					// element inside "children" is dropped silently here instead of being
					// reported.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
		}
		#endregion // DomainClassXmlSerializer Reader Methods

		#region DomainClassXmlSerializer Factory Methods
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext,System.Xml.XmlReader,Microsoft.VisualStudio.Modeling.Partition)" />
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Parameters validation

			// Validation order matches the other entry points: the assert first for debug builds,
			// then the exception.
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			#endregion

			// Stays null, and is returned as null, on a recorded failure, at end of file, on a
			// non-element node, or on a tag that neither this class nor any derived class claims.
			global::Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			if (!serializationContext.Result.Failed)
			{
				if(!reader.EOF)
				{
					if(reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// LocalName ignores any namespace prefix, so "x:shapeClass" and
						// "shapeClass" are treated the same.
						string elementName = reader.LocalName;
						// A tag equal to "shapeClass" under the current culture creates a plain
						// ShapeClass. A derived-class tag is never checked on this path.
						if (string.Compare(elementName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
						{
							// Create ShapeClass instance from the current xml element.
							retVal = this.CreateInstance(serializationContext, reader, partition);
						}
						else
						{
							// See whether this element matches the XmlTagName of any
							// derived class
							global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
							// The table is built only when a foreign tag first appears. A file
							// that uses only "shapeClass" never walks the class hierarchy.
							if(this.derivedClasses == null)
								ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						
							#region Debug assert
						
							global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);
						
							#endregion

							// A tag found in the table names a concrete descendant. Tags not in
							// the table leave retVal null, which tells callers such as
							// ReadShapeClassReferencesChildrenInstances to try another form.
							if(this.derivedClasses.TryGetValue(elementName, out derivedClass))
							{
								if(derivedClass != null)
								{
									// The derived serializer has to be a ShapeClassSerializer,
									// because CreateInstance is protected and can only be reached
									// through that type.
									ShapeClassSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ShapeClassSerializer;
								
									#region Debug assert

									global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

									#endregion

								// The derived serializer builds an element of its own class, which
								// the caller then reads with the serializer for that class.
								retVal = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
								}
							}
						}
					}
				}
			}
			
			// The element is returned empty apart from its Id; its properties and children are
			// filled in by a later Read call.
			return retVal;
		}

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext,System.Xml.XmlReader,Microsoft.VisualStudio.Modeling.Partition)" />
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// GetAttribute returns null when the attribute is absent. That case and an empty value
			// both end up in the branch that creates a new Guid.
			string elementId = reader.GetAttribute("Id");
			try
			{
				global::System.Guid id;
				// A missing Id does not abort the load. A fresh Guid is made and MissingId reports
				// it, so the element still exists but cannot match older references to it.
				if (string.IsNullOrEmpty(elementId))
				{
					// Id is a required attribute and not found, generate a new Id for the element being read.
					id = global::System.Guid.NewGuid();

					// Report missing Id.
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Parsing accepts the standard Guid text forms. Text that is not a Guid throws
					// FormatException or OverflowException, which are caught below.
					id = new global::System.Guid(elementId);
				}
				// The Id is supplied at construction through IdPropertyAssignment, so the element
				// is created with the identity from the file rather than receiving a new one that
				// would then have to be changed.
				return new ShapeClass(partition,
					new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id)
				);
			}
			catch (global::System.ArgumentNullException)
			{
				// Log a serialization error with the serialization context:
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), elementId);

				// Returning null makes TryCreateInstance return null, and the caller treats that
				// like an unrecognized element, after the Id error has been reported.
				return null;
			}
			catch (global::System.FormatException)
			{
				// Bad Guid text such as "not-a-guid" lands here. The raw attribute text is passed
				// so the message shows what was in the file.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), elementId);
				
				return null;
			}
			catch (global::System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), elementId);
		
				return null;
			}
		}
		
		#region Helpers

		/// <summary>
		/// Helper to construct the private derivedClasses lookup table.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext in use.</param>
		/// <param name="domainDataDirectory">The domain data directory to be used.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			#region Debug assert

			// This runs only when the table is null; TryCreateInstance checks that before calling,
			// and Reset is the only place that nulls it again.
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);

			#endregion
			
			// Initialize lookup table
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Use the domain model info to walk the derived classes hierarchy
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(ShapeClass.DomainClassId);

			#region Debug assert
			
			// The base class info must exist in the domain data directory; without it,
			// AllDescendants below would throw.
			global::System.Diagnostics.Debug.Assert(baseDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			#endregion

			// Check derived classes (in no particular order)
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = baseDomainClassInfo.AllDescendants;
			// AllDescendants includes indirect subclasses, so a grandchild class's tag is found
			// directly without walking the levels.
			if(derivedDomainClasses != null)
			{
				foreach(global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					
					// Consider only non-abstract derived classes
					global::System.Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract classes are left out because their elements cannot be created, so
					// no tag maps to one.
					if(!implementationClass.IsAbstract) 
					{
						// Do we have a serializer for this derived class?
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassXmlSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						// A descendant with no registered serializer gets no entry, so its tag
						// falls through as unrecognized.
						if(domainClassXmlSerializer != null)
						{
							// The tag comes from the descendant's own serializer, so a subclass
							// that overrides XmlTagName is found under its new tag.
							string derivedXmlElementTag = domainClassXmlSerializer.XmlTagName;
							// Is there a specified xml tag
							if(!string.IsNullOrEmpty(derivedXmlElementTag))
							{
								#region Debug assert
							
								// Two descendants with the same tag would trip this assert in
								// debug builds. In release builds, Dictionary.Add throws
								// ArgumentException for the duplicate key.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlElementTag)); // Detect potential conflicts in Dsl
							
								#endregion
							
								// Only the class info is stored. The serializer is looked up again
								// through the directory each time the tag is used.
								this.derivedClasses.Add(derivedXmlElementTag, derivedDomainClass);
							}
						}
					}
				}
			}
		}
		#endregion // Helpers

		#endregion // DomainClassXmlSerializer Factory Methods
		
		#region DomainClassXmlSerializer Moniker Reader Methods
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext,System.Xml.XmlReader,Microsoft.VisualStudio.Modeling.ModelElement,System.Guid,Microsoft.VisualStudio.Modeling.Partition)" />
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Parameters validation

			// This is the same validation as in TryCreateInstance, with sourceRolePlayer also
			// required because CreateMonikerInstance passes it to the attribute reader.
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");
			#endregion
		    
			// Stays null, and is returned as null, on a recorded failure, a non-element node, end
			// of file, an unknown tag, or an Id that cannot be parsed.
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF)
				{
					if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						string elementName = reader.LocalName;
						// Matches only "shapeClassMoniker" for this class; moniker tags of
						// subclasses are resolved through the table below.
						if (string.Compare(elementName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
						{
							// Create ShapeClassMoniker instance from the current xml element.
							moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
						else
						{
							// See whether this element matches the XmlTagName of any
							// derived class
							global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
							// Built on first need, separately from derivedClasses, since moniker
							// tags can differ from element tags.
							if(this.derivedClassMonikers == null)
								ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						
							#region Debug assert
						
							global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
						
							#endregion
							
							// Unknown moniker tags leave the result null, and
							// ReadShapeClassReferencesChildrenInstances then skips the element.
							if(this.derivedClassMonikers.TryGetValue(elementName, out derivedClass))
							{						
								if(derivedClass != null)
								{
									ShapeClassSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ShapeClassSerializer;
								
									#region Debug assert

									global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

									#endregion

								// The derived serializer builds the moniker key with its own
								// domain class id, not ShapeClass's.
								moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
								}
							}
						}
					}
				}
			}
			
			// The moniker refers to an element that may be anywhere in the store and is not yet
			// resolved by this method.
			return moniker;
		}
		
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext,System.Xml.XmlReader,Microsoft.VisualStudio.Modeling.ModelElement,System.Guid,Microsoft.VisualStudio.Modeling.Partition)" />
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Read Id moniker attribute
			string monikerAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// An absent or empty Id gives no moniker; MissingMoniker names the expected attribute
			// so the message points at "Id".
			if (string.IsNullOrEmpty(monikerAttribute))
			{
				// Report missing moniker.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				// No link is created for this entry, because the caller's moniker branch requires
				// a non-null result.
				return null;
			}
			else
			{
				// Moniker Id attribute is a valid Guid string representation.
				try
				{
					// Only FormatException and OverflowException are caught, because the null and
					// empty case already returned above.
					global::System.Guid id = new global::System.Guid(monikerAttribute);
			
					// Format the attribute disregating case.
					monikerAttribute = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
				
		        	// The key combines the normalized Id, the relationship class id, ShapeClass's
		        	// class id, and the store of the target partition.
		        	global::Microsoft.VisualStudio.Modeling.Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(
						new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerAttribute, relDomainClassId, ShapeClass.DomainClassId, partition.Store), partition.Store);
					
					// The file location, and the line and column when the reader can supply them,
					// are recorded on the moniker, so later messages about this reference can
					// point to where it appeared.
					moniker.Location = serializationContext.Location;
					// Not every XmlReader implements IXmlLineInfo, so line and column are set only
					// when the cast succeeds.
					global::System.Xml.IXmlLineInfo xmlInfo = reader as global::System.Xml.IXmlLineInfo;
					if (xmlInfo != null)
					{
						moniker.Line = xmlInfo.LineNumber;
						moniker.Column = xmlInfo.LinePosition;
					}
					return moniker;
				}
				catch (global::System.FormatException)
				{
					// monikerAttribute still holds the raw text here, because the normalizing
					// assignment is only reached when parsing succeeds.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
					return null;
				}
				catch (global::System.OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerAttribute);
					return null;
				}
			}
		}
		
		#region Helpers
		/// <summary>
		/// Helper to construct the private derivedClassMonikers lookup table.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext in use.</param>
		/// <param name="domainDataDirectory">The domain data directory to be used.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			#region Debug assert

			// This runs only when the table is null, the same rule as for the instance table.
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);

			#endregion
			
			// Initialize lookup table
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Use the domain model info to walk the derived classes hierarchy
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo baseDomainClassInfo = domainDataDirectory.GetDomainClass(ShapeClass.DomainClassId);

			#region Debug assert
			
			global::System.Diagnostics.Debug.Assert(baseDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			#endregion

			// Check derived classes (in no particular order)
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedDomainClasses = baseDomainClassInfo.AllDescendants;
			// Walks every descendant, direct or indirect. Unlike the instance table, abstract
			// classes are not filtered out here, so every descendant with a serializer and a
			// non-empty moniker tag is entered.
			if(derivedDomainClasses != null)
			{
				foreach(global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					
					// Do we have a serializer for this derived class?
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassXmlSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					// A descendant without a serializer contributes no moniker tag.
					if(domainClassXmlSerializer != null)
					{
						// The descendant's own MonikerTagName is the key, so a subclass that keeps
						// "shapeClassMoniker" would collide with nothing, because the base tag is
						// matched before this table is consulted; a repeated tag among descendants
						// would.
						string derivedXmlMonikerTag = domainClassXmlSerializer.MonikerTagName;
						// Is there a specified xml tag
						if(!string.IsNullOrEmpty(derivedXmlMonikerTag))
						{
							#region Debug assert
							
							// A second descendant with the same moniker tag fails this assert in
							// debug builds, and Add throws ArgumentException for the duplicate key
							// in release builds.
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedXmlMonikerTag)); // Detect potential conflicts in Dsl
							
							#endregion
							
							this.derivedClassMonikers.Add(derivedXmlMonikerTag, derivedDomainClass);
						}
					}
				}
			}		
		}
		#endregion // Helpers

		#endregion // DomainClassXmlSerializer Moniker Reader Methods

		#region DomainClassXmlSerializer Writer Methods

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlWriter,Microsoft.VisualStudio.Modeling.ModelElement,Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer)" />
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Parameters validation

			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new global::System.ArgumentNullException("relSerializer");

			#endregion

			// The qualified name is the element's Id in "D" form; CreateMonikerInstance normalizes
			// to the same text on read, so written references resolve.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);

			#region Debug assert

			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			#endregion

			// The reference is written as an empty "shapeClassMoniker" element that carries only
			// the Id attribute, not the referenced element's properties.
			writer.WriteStartElement(this.MonikerTagName);
			// relSerializer and sourceRolePlayer are only validated here, not otherwise used; the
			// output depends only on the element's Id.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);

			// End of this element
			writer.WriteEndElement();
		}

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Write(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlWriter,Microsoft.VisualStudio.Modeling.RootElementSettings)" />
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Parameters validation

			// rootElementSettings is not validated, because null is a valid value meaning the
			// element is not a document root.
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");

			#endregion

			// Check whether this element should be written as root element of an XML serialization document
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Write this element with the specified namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// When a target namespace is given, the start tag uses it and the domain model
				// namespace declarations are added, which is needed only at the document root.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				// Start writing this element
				writer.WriteStartElement(this.XmlTagName);
			}
			// Version.ToString(4) requires all four version components to be defined, otherwise it
			// throws ArgumentException. This attribute is written only when settings are present.
			if(rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// Write the Id as an attribute, this is mandatory for every element.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Write Properties as attributes.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions go out only when root settings are present, matching Read, which reads
			// extensions right after moving to the first child.
			if(rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are only written for root elements.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write sub elements.
			if (!serializationContext.Result.Failed)
			{
				// Write child elements.
				this.WriteElements(serializationContext, element, writer);
			}
			
			// End of this element
			writer.WriteEndElement();
		}
		
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlWriter)" />
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Base attributes come first, and a failure there suppresses every ShapeClass
			// attribute below.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Retrieving the actual model element instance being processed.
			ShapeClass typedElement = element as ShapeClass;

			#region Debug assert

			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClass");

			#endregion
			// Each property follows the same pattern. The value is turned into text with
			// GetString, and the attribute is written only if that text differs from the default
			// text, unless WriteOptionalPropertiesWithDefaultValue is set. For example, if
			// GetString yields "150" for the width, nothing is written, while a width of 200
			// writes "200".
			if (!serializationContext.Result.Failed)
			{
				double propertyValue = typedElement.DefaultWidth;
				// Conversion failures are reported through the context, so Result.Failed is
				// checked again before the text is used.
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<double>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The comparison is ordinal, on text rather than numbers, so only text exactly
					// equal to "150" counts as the default.
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "150") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "defaultWidth", attributeValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				double propertyValue = typedElement.DefaultHeight;
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<double>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The default height text is "50"; when the attribute is omitted,
					// ReadPropertiesFromAttributes leaves DefaultHeight at whatever value the
					// element was created with.
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "50") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "defaultHeight", attributeValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = typedElement.IsFixedWidth;
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// "false" is treated as the default for IsFixedWidth, so only true values, or
					// all values when optional defaults are forced, reach the file.
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isFixedWidth", attributeValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = typedElement.IsFixedHeight;
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isFixedHeight", attributeValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = typedElement.IsRelativeChild;
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isRelativeChild", attributeValue);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				RelativeChildBehaviour propertyValue = typedElement.RelativeChildBehaviour;
				string attributeValue = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<RelativeChildBehaviour>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// Enum values are compared as text; "PositionRelativeToParent" is the omitted
					// value.
					if(serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, "PositionRelativeToParent") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "relativeChildBehaviour", attributeValue);
					}
				}
			}

		}

		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext,Microsoft.VisualStudio.Modeling.ModelElement,System.Xml.XmlWriter)" />
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Base child elements are written before the ShapeClass "children" collection, in the
			// same order ReadElements reads them.
			base.WriteElements(serializationContext, element, writer);
			
			// Retrieving the actual model element instance being processed.
			ShapeClass typedElement = element as ShapeClass;

			#region Debug assert

			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClass!");

			#endregion

			// Children are not written after a failure, but Write still closes this element with
			// WriteEndElement.
			if (!serializationContext.Result.Failed)
			{	
				// Write child elements of this element.
				ShapeClassSerializer.WriteChildElements(serializationContext, typedElement, writer);
			}
		}
		/// <summary>
		/// Write all child elements of ShapeClass.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The ShapeClass instance being processed.</param>
		/// <param name="writer">The XmlWriter to write serialized data to.</param>
		private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ShapeClass element, global::System.Xml.XmlWriter writer)
		{
			{
				// Check whether this element has ShapeClassReferencesChildren child element.
				global::System.Collections.ObjectModel.ReadOnlyCollection<ShapeClassReferencesChildren> links = ShapeClassReferencesChildren.GetLinksToChildren(element);
				// The "children" wrapper is written only when at least one link exists, so an
				// element without children has no empty wrapper; on read, a missing wrapper and an
				// empty one give the same result.
				if (!serializationContext.Result.Failed && links.Count > 0)
				{
					// The wrapper tag must stay "children", matching the literal that
					// ReadChildElements compares against.
					writer.WriteStartElement("children");

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer elementSerializer;
					foreach (ShapeClassReferencesChildren childElement in links)
					{
						// A failure during an earlier child stops the loop, but the wrapper is
						// still closed below so the XML stays well formed.
						if (serializationContext.Result.Failed)
						{
							break;
						}
						
						// Retrieve serializer for the child element.
						elementSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);

						#region Debug assert

						global::System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");

						#endregion
						// Links are written in full form, which is what
						// ReadShapeClassReferencesChildrenInstances expects; a moniker there would
						// be reported as an error.
						elementSerializer.Write(serializationContext, childElement, writer);
					}

					// Closes "children" after all links, or after the loop stopped on a failure.
					writer.WriteEndElement();
				}
			}
		}
		#endregion // DomainClassXmlSerializer Writer Methods

		#region DomainClassXmlSerializer Moniker Writer Methods
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory,Microsoft.VisualStudio.Modeling.ModelElement)" />
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Parameters validation

			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			#endregion

			// Retrieving the actual model element instance being processed.
			ShapeClass typedElement = element as ShapeClass;

			#region Debug assert

			global::System.Diagnostics.Debug.Assert(typedElement != null, "Expecting an instance of ShapeClass!");

			#endregion

		// Uses "D" format: 32 lowercase hex digits in five hyphen-separated groups, with no
		// braces. This is the same text CreateMonikerInstance produces after normalizing a read
		// Id.
		return typedElement.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <see cref="M:Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory,Microsoft.VisualStudio.Modeling.ModelElement)" />
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Parameters validation

			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			#endregion

			// An empty qualifier means ShapeClass monikers rely on the Id alone.
			return string.Empty; // Default Moniker qualifier
		}
		#endregion // DomainClassXmlSerializer Moniker Writer Methods

		#endregion // DomainClassXmlSerializer Members
	}
	#endregion // ShapeClass domain class
}
