using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// XML Serializer for DesignerDiagramClass.
	/// </summary>
	public class DesignerDiagramClassSerializer : DiagramClassSerializer
	{
		#region Data members

		/// <summary>
		/// Cache mapping element tag name to derived domain class. It stays null until the first
		/// unknown tag is seen.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Cache mapping moniker tag name to derived domain class. It stays null until the first
		/// unknown moniker tag is seen.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public DesignerDiagramClassSerializer()
		{
		}

		/// <summary>
		/// Clears all cached data to free memory.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes them be rebuilt from the next partition's domain data on
			// their next use.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#region DomainClassXmlSerializer overrides

		/// <summary>
		/// Xml tag name for element of the associated domain class.
		/// </summary>
		public override string XmlTagName {
			// The debugger steps over this getter because it only returns a constant.
			[DebuggerStepThrough]
			get { return "designerDiagramClass"; }
		}

		/// <summary>
		/// Xml tag name for moniker of the associated domain class.
		/// </summary>
		public override string MonikerTagName {
			[DebuggerStepThrough]
			get { return "designerDiagramClassMoniker"; }
		}

		/// <summary>
		/// Xml name of deserialized moniker attribute.
		/// </summary>
		public override string MonikerAttributeName {
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Reads data from serialized XML into existing instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to read.</param>
		/// <param name="reader">XML reader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			Debug.Assert(serializationContext != null);
			// The asserts only fire in debug builds. These checks keep the argument rules in
			// release builds as well.
			if (serializationContext == null) 
                throw new ArgumentNullException("serializationContext"); 
			Debug.Assert(element != null);
            if (element == null) 
                throw new ArgumentNullException("element"); 
			Debug.Assert(reader != null);
            if (reader == null) 
                throw new ArgumentNullException("reader"); 
			
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            // When attribute reading fails, child elements are not read at all. The element is
            // still skipped below, so the reader stays in step.
            if (!serializationContext.Result.Failed) 
            {
                // An empty element such as <designerDiagramClass ... /> has no children to descend
                // into. SkipToFirstChild would move past it.
                if (!reader.IsEmptyElement) 
                {
                    // Moves the reader onto the first child node. Extensions are read before the
                    // regular children, so extension data has to come first in the file.
                    SerializationUtilities.SkipToFirstChild(reader);

                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

                    // Each pass lets ReadElements consume the children it recognizes. The loop
                    // stops on failure, at end of file, or when the reader reaches a non-element
                    // node such as this element's end tag.
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
                    {
                        ReadElements(serializationContext, element, reader);
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
                        {
                            // If the reader is still on an element after ReadElements, that child
                            // was not recognized. It is reported and skipped so the loop keeps
                            // advancing instead of stopping on the same node forever.
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
            }
            // Runs on every path (success, failure or empty element) so the caller's reader ends
            // up past this element's end tag, at the next sibling.
            SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Try to construct (but not initialize) an instance of the ModelElement subclass that
		/// this serializer handles.  
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">Containing partition for the new instance.</param>
		/// <returns>Deserialized model element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) 
                throw new ArgumentNullException("serializationContext"); 
			Debug.Assert(reader != null);
            if (reader == null) 
                throw new ArgumentNullException("reader"); 
			Debug.Assert(partition != null);
			if (partition == null) 
                throw new ArgumentNullException("partition");

            ModelElement element = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
            {
                String localName = reader.LocalName;
                // Only the exact tag of this class creates a DesignerDiagramClass directly.
                // Derived tags go through the lookup table.
                if (String.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0) 
                {
                    element = CreateInstance(serializationContext, reader, partition);
                } 
                else 
                {
                    // Try see if this is a derived class that passed the element filtering of the element factory.
                    if (derivedClasses == null) {
                        // The lookup table is built on first need and then reused until Reset
                        // clears it.
                        ConstructDerivedClassesLookupTable(
                            serializationContext, 
                            partition.DomainDataDirectory);
                    }
                    Debug.Assert(derivedClasses != null);

                    DomainClassInfo derived = null;
                    // A tag that is neither this class's tag nor a registered derived tag leaves
                    // the result null. Null means this serializer does not handle the tag.
                    if (derivedClasses.TryGetValue(localName, out derived) && derived != null)
                    {
                        // The derived serializer is cast to this type so its protected
                        // CreateInstance can be called. The derived class then creates the
                        // instance of its own type.
                        DesignerDiagramClassSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id) as DesignerDiagramClassSerializer;
                        Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + 
                            derived.Name + "!"); 

                        element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
		}

        /// <summary>
        /// Create an instance of this class when it appears as an element name.
        /// Override this if the class has a custom constructor.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="partition">Partition to place the element in.</param>
        /// <returns>Model element instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			string xmlId = reader.GetAttribute("Id");
            Guid id;
            DesignerDiagramClass element;
            try
            {
                // A missing or empty Id still yields an element, with a freshly generated Guid.
                // The new id is reported as a message. References in the file that used an older
                // id will then not resolve to this element.
                if (string.IsNullOrEmpty(xmlId))
                {
                    id = Guid.NewGuid();
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // The Guid constructor throws FormatException for text that is not a valid
                    // Guid. That is reported below, and no element is created.
                    id = new Guid(xmlId);
                }
                // The Guid is assigned through the element factory's id property, so the element
                // keeps the id found in the file. Monikers written as that id then resolve to it.
                element = new DesignerDiagramClass(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
            }
            catch (ArgumentNullException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), xmlId);
                // Returning null after reporting lets reading continue with the rest of the file
                // instead of aborting.
                return null;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), xmlId);
                return null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), xmlId);
                return null;
            }
            return element;
		}

		#endregion
		#region DerivedElement support

		/// <summary>
		/// Construct a lookup table of value of element name to the domain class id.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(
			SerializationContext serializationContext,
			DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// The table maps an XML tag name to the domain class that the tag creates.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo parentClass = domainDataDirectory.GetDomainClass(DesignerDiagramClass.DomainClassId);
			Debug.Assert(parentClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants covers every level of derivation, not only direct subclasses.
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = parentClass.AllDescendants;
			if (allDerivedClasses != null) 
            {
				foreach (DomainClassInfo derived in allDerivedClasses) 
                {
					Type derivedType = derived.ImplementationClass;
					// Abstract classes are left out because no instance can be created from their
					// tag. The moniker table below keeps them, since a reference only names an
					// existing element.
					if (!derivedType.IsAbstract) 
                    {
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
						if (derivedSerializer != null)
                        {
							String derivedTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedTagName)) 
                            {
								// Each tag must map to exactly one class. Dictionary.Add throws
								// ArgumentException on a duplicate key even in builds where the
								// assert is gone.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedTagName));
								this.derivedClasses.Add(derivedTagName, derived);
							}
						}
					}
				}
			}
		}

		#endregion
		#region Moniker support

		/// <summary>
		/// Try to construct a Moniker (but not initialize) that this serializer handles.  
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">The RolePlayer for the moniker's SourceRole.</param>
		/// <param name="relDomainClassId">The DomainClassId for the containing relationship for the new instance.</param>
		/// <param name="partition">Containing partition for the new instance.</param>
		/// <returns>Moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(
			SerializationContext serializationContext, XmlReader reader,
			ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) 
                throw new ArgumentNullException("serializationContext"); 
			Debug.Assert(reader != null);
            if (reader == null) 
                throw new ArgumentNullException("reader"); 
			Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) 
                throw new ArgumentNullException("sourceRolePlayer"); 
			Debug.Assert(partition != null);
			if (partition == null) 
                throw new ArgumentNullException("partition");

            Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                String localName = reader.LocalName;
                if (String.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0) 
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                } 
                else 
                {
				    // Try see if this is a moniker of a derived class of the moniker element that passes the filtering.
				    if (derivedClassMonikers == null) {
					    ConstructDerivedClassMonikersLookupTable(
						    serializationContext,
						    partition.DomainDataDirectory);
				    }
				    // After the table is built it exists even when it is empty, so the lookup
				    // below never sees null.
				    Debug.Assert(derivedClassMonikers != null);

                    DomainClassInfo derived = null;
                    // An unknown moniker tag returns null so the caller can try other serializers.
                    if (derivedClassMonikers.TryGetValue(localName, out derived) && derived != null)
                    {
                        DesignerDiagramClassSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id) as DesignerDiagramClassSerializer;
                        Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + 
                            derived.Name + "!"); 

                        moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
		}

        /// <summary>
        /// Create an instance of this class when it appears as an element name.
        /// Override this if the class has a custom constructor.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="sourceRolePlayer">Source RolePlayer for the new Moniker.</param>
        /// <param name="relDomainClassId">Relationship domain class for the new Moniker.</param>
        /// <param name="partition">Partition to place the element in.</param>
        /// <returns>ModelElement instance.</returns>
		protected override Moniker CreateMonikerInstance(
			SerializationContext serializationContext, XmlReader reader,
			ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {

			string monikerAttributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A reference without an Id value cannot be resolved. It is reported as a missing
			// moniker and dropped.
			if (string.IsNullOrEmpty(monikerAttributeValue)) 
            {
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try 
            {
                // The text is parsed and rewritten in "D" form so that it matches the key produced
                // by CalculateQualifiedName. For example, "{01234567-89AB-CDEF-0123-456789ABCDEF}"
                // becomes "01234567-89ab-cdef-0123-456789abcdef".
                Guid id = new Guid(monikerAttributeValue);
                monikerAttributeValue = id.ToString("D", CultureInfo.CurrentCulture);
                // The key combines the id text, the relationship class and this domain class. Two
                // references to the same element through the same relationship therefore produce
                // equal keys.
                Moniker moniker = new Moniker(
                    new MonikerKey(monikerAttributeValue, relDomainClassId, DesignerDiagramClass.DomainClassId, partition.Store),
                    partition.Store);
                // File location, line and column are stored on the moniker so that a later failure
                // to resolve it can be reported at the place in the file where the reference
                // appeared.
                moniker.Location = serializationContext.Location;
                IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                // Line information is only available when the reader implements IXmlLineInfo.
                // Otherwise line and column keep their defaults.
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
				return moniker;
			}
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerAttributeValue);
                return null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerAttributeValue);
                return null;
            }

		}

		#region DerivedElement support

		/// <summary>
		/// Construct a lookup table of value of element name to the domain class id.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(
			SerializationContext serializationContext,
			DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// Built from the same class hierarchy as the element table, but keyed by moniker tag
			// name instead of element tag name.
			DomainClassInfo parentClass = domainDataDirectory.GetDomainClass(DesignerDiagramClass.DomainClassId);
			Debug.Assert(parentClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = parentClass.AllDescendants;
			if (allDerivedClasses != null) 
            {
				foreach (DomainClassInfo derived in allDerivedClasses) 
                {
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derived.Id);
					if (derivedSerializer != null) 
                    {
						String derivedMonikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName)) 
                        {
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							// As with element tags, a duplicate moniker tag makes Add throw.
							this.derivedClassMonikers.Add(derivedMonikerTagName, derived);
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Writes the given moniker under the given writer in the unqualified form.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DesignerDiagramClass instance to write out as Moniker.</param>
		/// <param name="writer">XML writer.</param>
		/// <param name="sourceRolePlayer">The RolePlayer for the moniker's SourceRole.</param>
		/// <param name="relSerializer">XmlSerializer for the containing relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) 
                throw new ArgumentNullException("serializationContext"); 
			Debug.Assert(element != null);
            if (element == null) 
                throw new ArgumentNullException("element"); 
			Debug.Assert(writer != null);
            if (writer == null) 
                throw new ArgumentNullException("writer"); 
			Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) 
                throw new ArgumentNullException("sourceRolePlayer"); 
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) 
                throw new ArgumentNullException("relSerializer");

			// The reference is written as the element's Guid in "D" form. This is the same form
			// that CreateMonikerInstance normalizes to, so written references read back to equal
			// keys.
			string monikerAttributeValue = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerAttributeValue));
			// Writes a single moniker element with only the Id attribute. The referenced element's
			// content is written elsewhere.
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerAttributeValue);
			writer.WriteEndElement();
		}
		#endregion

		#region Root serialization support

		/// <summary>
		/// Serializes the given model element to XML as a root element.
		/// Implementation is similar to base Write(), but also needs to:
		///		add domain namespaces to the xml writer.
		///		add schema namespace if one is defined for the domain model.
		///		write out xml tag and namespace declarations.
		///		write out extensions.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to write.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="rootElementSettings">Root element options.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			Debug.Assert(serializationContext != null);
            if (serializationContext == null) 
                throw new ArgumentNullException("serializationContext"); 
			Debug.Assert(element != null);
            if (element == null) 
                throw new ArgumentNullException("element"); 
			Debug.Assert(writer != null);
			if (writer == null) 
                throw new ArgumentNullException("writer");

            // The root element gets a namespace only when a schema target namespace is set. The
            // domain model namespaces are declared on it so that nested elements can use them.
            if (rootElementSettings != null &&
                !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);

                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }
            // The version is written with all four parts, for example 1.0.0.0. The attribute is
            // left out when no version is given.
            if (rootElementSettings != null && rootElementSettings.Version != null)
                writer.WriteAttributeString(@"dslVersion", rootElementSettings.Version.ToString(4));
			// The root always writes its Id in "D" form. CreateInstance reads it back, so the
			// element keeps its identity across save and load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are supplied, and only while no error
			// has occurred.
			if (rootElementSettings != null && !serializationContext.Result.Failed) {
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed) {
				WriteElements(serializationContext, element, writer);
			}
			// The end element is written even after a failure, so the open start tag is always
			// closed.
			writer.WriteEndElement();
		}
		#endregion
		#region MappedXML support

        /// <summary>
        /// Create a name that uniquely identifies this object within the current Xml document.
        /// This is used to generate monikers for model elements, so references to them can be serialized. The name should include an indication of the type of the element, 
        /// if duplicate ids can exist amongst the different types being serialized in the same document.
        /// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory containing this serializer.</param>
        /// <param name="element">The element to name.</param>
        /// <returns>Returns the qualified name for <paramref name="element" />, or null if the element is not serialized.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            DesignerDiagramClass designerDiagramClass = element as DesignerDiagramClass;
            Debug.Assert(designerDiagramClass != null, "Expecting an instance of DesignerDiagramClass!");

			// Only the Guid is used, with no type prefix, so references stay unique only while ids
			// do not repeat across the types serialized in one document.
			return element.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the string that is prefixed to the qualified name to create a unique Id.
		/// Used with CalculateQualifiedName.
		/// </summary>
        /// <param name="directory">The DomainXmlSerializerDirectory containing this serializer.</param>
        /// <param name="element">The element to retrieve the qualifier for.</param>
        /// <returns>Returns the qualifier for <paramref name="element" />, or an empty string if there is no qualifier for this type of element.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

			// An empty qualifier means no prefix is added to the Guid-based qualified name.
			return string.Empty;
		}

		#endregion
	}
}
