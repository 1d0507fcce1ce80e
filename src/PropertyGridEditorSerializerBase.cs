using Microsoft.VisualStudio.Modeling;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Base class of custom serialization behavior
	/// </summary>
	public abstract partial class PropertyGridEditorSerializerBase : DomainClassXmlSerializer
	{
	#region Data
/// <summary>
/// Maps an XML tag name to the concrete domain class below PropertyGridEditor that owns it. It is
/// built on the first unknown tag and cleared by Reset.
/// </summary>
private Dictionary<string, DomainClassInfo> derivedClasses;
/// <summary>
/// Maps a moniker tag name to the domain class below PropertyGridEditor that owns it. It is built
/// lazily, like derivedClasses.
/// </summary>
private Dictionary<string, DomainClassInfo> derivedClassMonikers;
	#endregion
	#region Constructor, domain-specific Reset, and XML tag names

        protected PropertyGridEditorSerializerBase()
        {

        }

        /// <summary>
        /// Resets the object to its default constructor state so it can be cached.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

			// The lookup tables depend on the serializer directory and domain data of the last
			// use. Clearing them lets a cached serializer rebuild them for the next context.
			derivedClasses = null;
			derivedClassMonikers = null;
        }

        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "propertyGridEditor";
            }
        }

        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "propertyGridEditorMoniker";
            }
        }

        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return "name";
            }
        }

	#endregion
		#region Deserialization

        /// <summary>
        /// Reads element information from reader into instance elements
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization</param>
        /// <param name="element">The ModelElement to read data into</param>
        /// <param name="reader">The XmlReader to read data from</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null); if(serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null); if(element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null); if(reader == null) throw new ArgumentNullException("reader");

            // Read all the properties which are encoded as attribute values
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A failure while reading attributes skips all child elements. The final Skip still
			// runs, so the reader ends up past this element either way.
			if(!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Move to the first child element
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Move read only and read extension elements
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Children are consumed only while the reader sits on an element start. End
					// tags, EOF or an earlier failure end the loop.
					while (!serializationContext.Result.Failed && !reader.EOF &&  reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						// Make sure we always make forward progress in the XmlReader or we can get into an infinite loop
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// No child element was read, so just ignore
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// ReadElements left the reader on the same element. Skipping it
							// guarantees the loop advances and cannot spin forever on an unknown
							// child.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
            // Move the reader to after the end of this element
			SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Reads properties from attributes. They are in the format of PropertyName="PropertyValue" in the element tag. 
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization.</param>
        /// <param name="element">Element to be serialized.</param>
        /// <param name="reader">Reader to read serialized element from.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);

            PropertyGridEditor instanceOfT = element as PropertyGridEditor;
            Debug.Assert(instanceOfT != null, "Expecting an instance of PropertyGridEditor");

			#region Name property handling

			// Each attribute block checks Failed first, so the first failure stops all later
			// attributes from being applied.
			if(!serializationContext.Result.Failed)
			{
				string strValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element,
					reader ,"name");
				// If the attribute is absent, the property keeps the default given when the
				// instance was created. Write relies on this when it omits default values.
				if(strValue != null)
				{
					string propValue;
					// A value that cannot be converted is reported as ignored, and the property is
					// left unchanged instead of an exception being thrown.
					if (SerializationUtilities.TryGetValue(serializationContext, strValue, out propValue))
					{
						instanceOfT.Name = propValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), strValue);
					}
				}
			}
			#endregion

			#region Namespace property handling

			if(!serializationContext.Result.Failed)
			{
				string strValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element,
					reader ,"namespace");
				if(strValue != null)
				{
					string propValue;
					if (SerializationUtilities.TryGetValue(serializationContext, strValue, out propValue))
					{
						instanceOfT.Namespace = propValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "namespace", typeof(string), strValue);
					}
				}
			}
			#endregion

			#region ShouldBeGenerated property handling

			if(!serializationContext.Result.Failed)
			{
				string strValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element,
					reader ,"shouldBeGenerated");
				if(strValue != null)
				{
					bool propValue;
					if (SerializationUtilities.TryGetValue(serializationContext, strValue, out propValue))
					{
						instanceOfT.ShouldBeGenerated = propValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "shouldBeGenerated", typeof(bool), strValue);
					}
				}
			}
			#endregion

			#region EditorBaseType property handling

			if(!serializationContext.Result.Failed)
			{
				string strValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element,
					reader ,"editorBaseType");
				if(strValue != null)
				{
					EditorBaseType propValue;
					// The text must convert to an EditorBaseType value. Anything else falls to the
					// ignored-value report below.
					if (SerializationUtilities.TryGetValue(serializationContext, strValue, out propValue))
					{
						instanceOfT.EditorBaseType = propValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "editorBaseType", typeof(EditorBaseType), strValue);
					}
				}
			}
			#endregion

			#region RequiresContextMenuBar property handling

			if(!serializationContext.Result.Failed)
			{
				string strValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element,
					reader ,"requiresContextMenuBar");
				if(strValue != null)
				{
					bool propValue;
					if (SerializationUtilities.TryGetValue(serializationContext, strValue, out propValue))
					{
						instanceOfT.RequiresContextMenuBar = propValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "requiresContextMenuBar", typeof(bool), strValue);
					}
				}
			}
			#endregion
        }

        /// <summary>
        /// This method will read the childs elements, others than attributes from XML. The basic implementation will pass this call to the base
        /// class, unless the base class is ElementGroupPrototype.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization.</param>
        /// <param name="element">Element to be serialized.</param>
        /// <param name="reader">Reader to read serialized element from</param>
        protected override void ReadElements
			(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }

        /// <summary>
        /// Attempts to create an instance of the class corresponding to the current xml element.
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">Xml Reader</param>
        /// <param name="partition">Partition of the new element</param>
        /// <returns>A new instance of subclass of PropertyGridEditorSerializerBase or null</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null); if(serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null); if(reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null); if(partition == null) throw new ArgumentNullException("partition");

			// NOTE : Make sure that the reader is currently on the start element of the current node being read.
			//        Upon returning from this function, the reader should still be on the start of the element. 
			//        It is the caller of this function that will advance the reader to the next node.
			ModelElement element = null;
			// The reader must be on the start tag of the candidate element. Neither branch
			// advances it; the caller moves past the element.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// This culture-sensitive comparison matches the CurrentCulture comparer of the
				// lookup table. A tag that fails here also fails there.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// NOTE : If this serializer does not know how to create instance for this tag, we check to see if
					//        any subclass knows how to create th instance. If none found, we just skip it.
					if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo implClass = null;
					// An unknown tag returns null, so the caller decides whether to skip it.
					if (derivedClasses.TryGetValue(localName, out implClass) && implClass != null)
					{
						PropertyGridEditorSerializerBase serializer = serializationContext.Directory.GetSerializer(implClass.Id) as PropertyGridEditorSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + implClass.Name + "!");

						// The subclass serializer creates the instance, so the element gets its
						// most derived type and its own defaults.
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
        }

		/// <summary>
        /// Creates an instance of this class. This will return a new instance of PropertyGridEditor
		/// with all the properties initialized to default values. If this class is a composite class, it will
		/// also create all the child elements in the containment relationship.
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization.</param>
        /// <param name="reader"></param>   
        /// <param name="partition">Partition to place new element in.</param>
        /// <returns></returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {            
			// Creating the element only places it in the partition. Its properties are filled
			// afterwards by Read.
			return new PropertyGridEditor(partition);
        }
		
		/// <summary>
		/// Builds derivedClasses from every concrete descendant whose serializer has a non-empty
		/// tag name. Descendants without a serializer or tag are left out and can never be created
		/// from XML.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);

			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PropertyGridEditorBase.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					Type implClass = domainClassInfo.ImplementationClass;
					// Abstract classes are skipped because no element can be created for them. The
					// moniker table below keeps them, since a reference may name any class.
					if (!implClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag name would make Add throw
								// ArgumentException, so tag names must be unique in this
								// hierarchy.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, domainClassInfo);
							}
						}
					}
				}
			}			
		}
		
		/// <summary>
		/// Attempts to create a Moniker instance for this type.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Model element on the source end of the relationship</param>
		/// <param name="relDomainClassId">Id of the DomainRelationship that we are trying to create a moniker for</param>
		/// <param name="partition">Partition into which the new Moniker should be assigned</param>
		/// <returns>Moniker value</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
            Debug.Assert(serializationContext != null); if(serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null); if(reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null); if(sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null); if(partition == null) throw new ArgumentNullException("partition");

			Moniker monikerInstance = null;
			// As with TryCreateInstance, the reader stays on the moniker start tag, and an
			// unmatched tag yields null.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// NOTE : If this serializer does not know how to create Moniker instance, we check to see if
					//        any subclass knows how to create it. If none found, we just skip it.
					if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo implClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out implClass) && implClass != null)
					{
						PropertyGridEditorSerializerBase serializer = serializationContext.Directory.GetSerializer(implClass.Id) as PropertyGridEditorSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + implClass.Name + "!");
						
						monikerInstance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return monikerInstance;
		}

        /// <summary>
        /// Create instance for a moniker for the current type with the given relationship and role player info
        /// </summary>
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="reader">XmlReader</param>
        /// <param name="sourceRolePlayer">Model element on the source end of the relationship</param>
        /// <param name="relDomainClassId">Id of the DomainRelationship that we are trying to create a moniker for</param>
        /// <param name="partition">Partition into which the new Moniker should be assigned</param>
        /// <returns>Moniker value</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			string monikerName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty name attribute is reported, and no moniker is created. The caller
			// gets null.
			if(string.IsNullOrEmpty(monikerName))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(relSerializer != null, "Cannot find serializer for DomainRelationship with Id " + relDomainClassId + "!");
                
				// Only an unresolved moniker is built here, keyed by the name text. It is matched
				// to a PropertyGridEditor later, once all elements exist in the store.
				Moniker monikerInstance = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, PropertyGridEditorBase.DomainClassId, monikerName, partition.Store);
				// Location, line and column let a failed resolution point at the file position of
				// the reference. Line and column stay unset if the reader gives no line info.
				monikerInstance.Location = serializationContext.Location;
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					monikerInstance.Line = xmlLineInfo.LineNumber;
					monikerInstance.Column = xmlLineInfo.LinePosition;
				}

				return monikerInstance;
			}
		}

		/// <summary>
		/// Builds derivedClassMonikers from every descendant, abstract ones included, that has a
		/// serializer with a non-empty moniker tag. Duplicate moniker tags make Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(PropertyGridEditorBase.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, domainClassInfo);
						}
					}
				}
			}
		}

	#endregion
		#region Serialization
		
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null); if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null); if(element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null); if(writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null); if(sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null); if(relSerializer == null) throw new ArgumentNullException("relSerializer");

			// The relationship serializer decides how the reference is written relative to
			// sourceRolePlayer. An empty result breaks the later CreateMonikerInstance, which
			// rejects an empty name.
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerName));

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}

        /// <summary>
        /// Writes element information and all the children to writer
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization</param>
        /// <param name="element">The ModelElement to write</param>
        /// <param name="writer">The XmlWriter to write data to</param>
        /// <param name="rootElementSettings">The information if the ModelElement to write is a root element or not</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            Debug.Assert(serializationContext != null); if(serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null); if(element == null) throw new ArgumentNullException("element");
            Debug.Assert(writer != null); if(writer == null) throw new ArgumentNullException("writer");
			
			// Write Opening Xml Start Tag
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);

				// Because the root element has a specified namespace namespace, we include xmlns declarations for
				// the uses DomainModel namespaces.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// Write dslVersion.
			if((rootElementSettings != null) && (rootElementSettings.Version != null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// Write XML attributes for the properties
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Write read only and read extension elements
			if(rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			if (!serializationContext.Result.Failed)
			{
		        WriteElements(serializationContext, element, writer);
			}
			
			// The end tag is written even after a failure, so the XML stays well formed.
			writer.WriteEndElement();
			           
        }

		
		/// <summary>
        /// Writes element properties to the Xml output
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization.</param>
        /// <param name="element">Element to be serialized.</param>
        /// <param name="writer">Writer to write elements' xml to.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            
            PropertyGridEditor instanceOfT = element as PropertyGridEditor;
            Debug.Assert(instanceOfT != null, "Expecting an instance of PropertyGridEditor");
			
			string propValue;
			if(!serializationContext.Result.Failed)
			{
				#region Name property handling
				propValue = instanceOfT.Name;
				
				if(!serializationContext.Result.Failed)
				{
					// Name is always written, even when empty, because monikers and qualified
					// names are built from it.
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", propValue);
				}
				#endregion
			}
			if(!serializationContext.Result.Failed)
			{
				#region Namespace property handling
				propValue = instanceOfT.Namespace;
				
				if(!serializationContext.Result.Failed)
				{
					// A null or empty namespace is left out. On reading, the missing attribute
					// leaves the property at its creation default.
					if(!string.IsNullOrEmpty(propValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "namespace", propValue);
				}
				#endregion
			}
			if(!serializationContext.Result.Failed)
			{
				#region ShouldBeGenerated property handling
				bool boolValue=instanceOfT.ShouldBeGenerated;
				propValue = SerializationUtilities.GetString(serializationContext, boolValue);
				
				if(!serializationContext.Result.Failed)
				{
					// "true" is treated as the default and omitted. This round-trips only while
					// the creation default of ShouldBeGenerated is true; if that default changes,
					// this literal must change with it.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propValue, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "shouldBeGenerated", propValue);
					}
				}
				#endregion
			}
			if(!serializationContext.Result.Failed)
			{
				#region EditorBaseType property handling
				EditorBaseType enumValue=instanceOfT.EditorBaseType;
				propValue = SerializationUtilities.GetString(serializationContext, enumValue);
				
				if(!serializationContext.Result.Failed)
				{
					// The enum is compared by its serialized name, so renaming the
					// PropertyEditorViewModel member or changing the default requires updating
					// this literal.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propValue, "PropertyEditorViewModel") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "editorBaseType", propValue);
					}
				}
				#endregion
			}
			if(!serializationContext.Result.Failed)
			{
				#region RequiresContextMenuBar property handling
				bool boolValue=instanceOfT.RequiresContextMenuBar;
				propValue = SerializationUtilities.GetString(serializationContext, boolValue);
				
				if(!serializationContext.Result.Failed)
				{
					// "false" is omitted as the default of RequiresContextMenuBar, under the same
					// round-trip rule as shouldBeGenerated.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(propValue, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "requiresContextMenuBar", propValue);
					}
				}
				#endregion
			}
        }

        /// <summary>
        /// Write all non attribute properties in the DomainModel to the XmlWriter
        /// </summary>
        /// <param name="serializationContext">The SerializationContext to use for serialization.</param>
        /// <param name="element">Element to be serialized.</param>
        /// <param name="writer">Writer to write elements' xml to.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
			base.WriteElements(serializationContext, element, writer);
        }


        /// <summary>
        /// Get the qualified name of the specified element using a dot as separator
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory</param>
        /// <param name="element">Element for which we need to calculate qualified name</param>
        /// <returns>Qualified name</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null); if(directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null); if(element == null) throw new ArgumentNullException("element");

			PropertyGridEditor instance = element as PropertyGridEditor;
			Debug.Assert(instance != null, "Expecting an instance of PropertyGridEditor!");

			// The qualified name joins the model's qualified name and this element's name with
			// "/". For example, an element "Grid" under a model whose name is not fully qualified,
			// "Lang", gives "/Lang/Grid".
			string elementName = instance.Name;

			// The Model defines the namespace we should use for this element
			string modelName = null;

			// The owning model is resolved through its own serializer, so its naming rules decide
			// the prefix. With no owning model, the result is just "/" plus the element name.
			ModelElement metaModel = instance.MetaModel;
			if(metaModel != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(metaModel.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + metaModel.GetDomainClass().Name + "!");
				modelName = serializer.CalculateQualifiedName(directory, metaModel);
			}



			// NOTE : The element is used to scope the element name as well as the qualifier name. So, we omit the qualifier name
			//        if we are serializing to a location that has that qualifier in a parent path.
			if(string.IsNullOrEmpty(modelName))
			{
			// The Model does not define a namespace, but the Element has one,
			// so we use it by itself
				return string.Format(CultureInfo.CurrentCulture, "/{0}", elementName);
			}
			else if(SimpleMonikerResolver.IsFullyQualified(modelName))
			{
			// The Model and the Element both have a namespace.  The Element
			// namespace is scoped in the model
				return string.Format(CultureInfo.CurrentCulture, "{0}/{1}", modelName, elementName);
			}

			// The Model's namespace is not a fully qualified path, so it is rooted with a leading "/"
			return string.Format(CultureInfo.CurrentCulture, "/{0}/{1}", modelName, elementName);
		}
		
		/// <summary>
		/// Gets the namespace to be used when serializing this element.  The namespace is automatically
		/// scoped within the namespace declared by the Model.
		/// </summary>
		/// <param name="directory">Serializer Directory</param>
		/// <param name="element">Instance of the element</param>
		/// <returns>String representing a namespace</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null); if(directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null); if(element == null) throw new ArgumentNullException("element");

			PropertyGridEditor instance = element as PropertyGridEditor;
			Debug.Assert(instance != null, "Expecting an instance of PropertyGridEditor!");

			// The Model defines the namespace we should use for this element
			ModelElement metaModel = instance.MetaModel;
			if(metaModel != null)
			{
				DomainClassXmlSerializer metaModelSerializer = directory.GetSerializer(metaModel.GetDomainClass().Id);
				Debug.Assert(metaModelSerializer != null, "Cannot find serializer for " + metaModel.GetDomainClass().Name + "!");
				return metaModelSerializer.GetMonikerQualifier(directory, metaModel);
			}
			return string.Empty;
		}
	#endregion
	}
}
