/*
 * Reads and writes the XML for PresentationDomainClassElement model elements, centred on the
 * nested "domainClass" element that carries the element's ShapeClassReferencesDomainClass link. On
 * reading, ReadElements passes control to ReadChildElements, which steps into the wrapper and
 * reads either a full link through the link's own serializer or a short moniker form, from which
 * it still builds the link after reporting a message. TryCreateInstance and
 * TryCreateMonikerInstance pick a descendant class's serializer by the current XML element's local
 * name, using two tag-name tables built lazily on first use and cleared by Reset. Writing emits
 * the wrapper around the link only when a link exists. Direct Read, Write and CreateInstance throw
 * NotSupportedException, and WriteMoniker only reports that the element cannot be written as a
 * moniker.
 */
namespace Synedor.PDE.LanguageDSL {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Diagrams;
    
    
    /// <summary>
    /// Serializer PresentationDomainClassElementSerializer for DomainClass PresentationDomainClassElement.
    /// </summary>
    public class PresentationDomainClassElementSerializer : PresentationElementClassSerializer {
        
        /// <summary>
        /// Maps an XML element tag name to the non-abstract descendant class whose serializer
        /// declares that tag; null until the first TryCreateInstance builds it.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClasses;
        
        /// <summary>
        /// Maps a moniker tag name to the descendant class whose serializer declares it; null until
        /// the first TryCreateMonikerInstance builds it.
        /// </summary>
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public PresentationDomainClassElementSerializer() {
        }
        
        /// <summary>
        /// Reset cached data on types of the domain model.
        /// </summary>
        public override void Reset() {
            // Setting both tables back to null makes the next TryCreateInstance or
            // TryCreateMonikerInstance rebuild them from the serializer directory of that call.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        
        public override string XmlTagName {
            [DebuggerStepThrough()]
            get {
                // Both lookup builders skip a class whose serializer returns an empty tag, so a
                // class served by this exact serializer type never gets an entry in either table.
                return string.Empty;
            }
        }
        
        public override string MonikerTagName {
            [DebuggerStepThrough()]
            get {
                return string.Empty;
            }
        }
        
        public override string MonikerAttributeName {
            [DebuggerStepThrough()]
            get {
                // Used as the attribute name in CreateMonikerInstance, both for reading the
                // attribute and in its error messages.
                return string.Empty;
            }
        }
        
        /// <summary>
        /// <see cref="DomainXmlSerializer.Read"/> is the core method of all Domain XML Serializers. It deserializes an element from xml.
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
            // Direct reading is rejected; this serializer adds its content only through the
            // ReadElements override.
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Read the XML elements contributed by this serializer for instances of PresentationDomainClassElement.
        /// </summary>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
            base.ReadElements(serializationContext, element, reader);
            PresentationDomainClassElement typedElement = (element as PresentationDomainClassElement);
            Debug.Assert((typedElement != null), "Expecting an instance of PresentationDomainClassElement!");
            // Child content is read only when no earlier failure is recorded and the reader sits
            // on an element start; otherwise the reader is left where it is.
            if (((serializationContext.Result.Failed == false) 
                        && ((reader.EOF == false) 
                        && (reader.NodeType == XmlNodeType.Element)))) {
                PresentationDomainClassElementSerializer.ReadChildElements(serializationContext, typedElement, reader);
            }
        }
        
        /// <summary>
        /// Custom code to deserialize child elements of the element.
        /// </summary>
        private static void ReadChildElements(SerializationContext serializationContext, PresentationDomainClassElement element, XmlReader reader) {
            if (((serializationContext.Result.Failed == false) 
                        && ((reader.EOF == false) 
                        && (reader.NodeType == XmlNodeType.Element)))) {
                // Only a "domainClass" child is handled; any other element is left unconsumed for
                // the caller, and the comparison is culture-sensitive and case-sensitive.
                if ((string.Compare(reader.LocalName, "domainClass", StringComparison.CurrentCulture) == 0)) {
                    // An empty <domainClass/> carries no link, so it is skipped and nothing is
                    // created.
                    if (reader.IsEmptyElement) {
                        SerializationUtilities.Skip(reader);
                    }
                    else {
                        // Enters the wrapper, reads at most one link from its children, and the
                        // trailing Skip moves past what remains of the wrapper.
                        SerializationUtilities.SkipToFirstChild(reader);
                        PresentationDomainClassElementSerializer.ReadShapeClassReferencesDomainClassInstance(serializationContext, element, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
            }
        }
        
        /// <summary>
        /// The shape-class side allows one link here, so if the element already has one, the whole
        /// content is skipped instead of adding a second link. Otherwise each child element is
        /// tried first as a full link and then as a moniker to a DomainClass, the first match ends
        /// the loop, and unrecognised children are skipped one at a time.
        /// </summary>
        private static void ReadShapeClassReferencesDomainClassInstance(SerializationContext serializationContext, PresentationDomainClassElement element, XmlReader reader) {
            if ((DomainRoleInfo.GetElementLinks<ShapeClassReferencesDomainClass>(element, ShapeClassReferencesDomainClass.ShapeClassDomainRoleId).Count > 0)) {
                SerializationUtilities.Skip(reader);
            }
            else {
                while (((serializationContext.Result.Failed == false) 
                            && ((reader.EOF == false) 
                            && (reader.NodeType == XmlNodeType.Element)))) {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ShapeClassReferencesDomainClass.DomainClassId);
                    Debug.Assert((serializer != null), "Cannot find serializer for ShapeClassReferencesDomainClass!");
                    // Yields null when the current tag is not one the link serializer recognises,
                    // and control then falls through to the moniker attempt.
                    ShapeClassReferencesDomainClass link = (serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ShapeClassReferencesDomainClass);
                    if ((link != null)) {
                        // The source role is set before reading, so the link is attached to this
                        // element while its content is read by the serializer of the link's actual
                        // class, which may be a derived relationship.
                        DomainRoleInfo.SetRolePlayer(link, ShapeClassReferencesDomainClass.ShapeClassDomainRoleId, element);
                        DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
                        Debug.Assert((linkSerializer != null), ("Cannot find serializer for " 
                                        + (link.GetDomainClass().Name + "!")));
                        linkSerializer.Read(serializationContext, link, reader);
                        // Stops after the first link, so any later children are left for the
                        // wrapper's trailing Skip.
                        break;
                    }
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(DomainClass.DomainClassId);
                    Debug.Assert((monikerSerializer != null), "Cannot find serializer for DomainClass!");
                    // Fallback for the short form, where the child is only a reference to a
                    // DomainClass and not a full link element.
                    Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ShapeClassReferencesDomainClass.DomainClassId, element.Partition);
                    if ((moniker != null)) {
                        // The short form is reported as a message, but the link is still created
                        // with the moniker as its DomainClass role player, so the reference is not
                        // lost.
                        TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ShapeClassReferencesDomainClass));
                        new ShapeClassReferencesDomainClass(element.Partition, new RoleAssignment(ShapeClassReferencesDomainClass.ShapeClassDomainRoleId, element), new RoleAssignment(ShapeClassReferencesDomainClass.DomainClassDomainRoleId, moniker));
                        // The reference element itself is skipped so the reader moves past it
                        // before the loop ends.
                        SerializationUtilities.Skip(reader);
                        break;
                    }
                    // An element that is neither a link nor a moniker is skipped; the loop then
                    // ends when the reader is no longer on an element start, such as at the
                    // wrapper's end tag, or when a failure is recorded.
                    SerializationUtilities.Skip(reader);
                }
            }
        }
        
        /// <summary>
        /// <see cref="DomainXmlSerializer.TryCreateInstance"/> tries to create an element instance if the XML element name of the current element matches the Xml tag name defined for the serializer.
        /// </summary>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
            // Each argument is checked twice: the assert stops debug builds early, and the
            // exception also guards release builds.
            Debug.Assert((serializationContext != null));
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            Debug.Assert((reader != null));
            if ((reader == null)) {
                throw new System.ArgumentNullException("reader");
            }
            Debug.Assert((partition != null));
            if ((partition == null)) {
                throw new System.ArgumentNullException("partition");
            }
            ModelElement newElement = null;
            // Returns null without reading when a failure is already recorded or the reader is not
            // on an element start.
            if (((serializationContext.Result.Failed == false) 
                        && ((reader.EOF == false) 
                        && (reader.NodeType == XmlNodeType.Element)))) {
                string elementName = reader.LocalName;
                // The table is built once per serializer instance, using the partition's domain
                // data directory, and is reused until Reset.
                if ((this.derivedClasses == null)) {
                    this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                }
                Debug.Assert((this.derivedClasses != null));
                DomainClassInfo derivedClass = null;
                // Lookup uses the local name only, so the namespace prefix plays no part; a tag
                // with no entry yields null, which callers read as "not this kind of element".
                if (((this.derivedClasses.TryGetValue(elementName, out derivedClass) 
                            && (derivedClass != null)))) {
                    // The cast is needed because C# allows calling the protected CreateInstance
                    // only through a reference of this class type.
                    PresentationDomainClassElementSerializer domainClassSerializer = (serializationContext.Directory.GetSerializer(derivedClass.Id) as PresentationDomainClassElementSerializer);
                    Debug.Assert((domainClassSerializer != null), ("Cannot find serializer for " 
                                    + (derivedClass.Name + "!")));
                    // Creation is handed to the matched descendant's serializer, since this
                    // class's own CreateInstance throws.
                    newElement = domainClassSerializer.CreateInstance(serializationContext, reader, partition);
                }
            }
            return newElement;
        }
        
        /// <summary>
        /// Create an instance and return.
        /// </summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
            // TryCreateInstance never reaches this on a serializer of exactly this type, because
            // its empty XmlTagName keeps it out of the lookup table.
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Construct the lookup table of all derived classes of PresentationDomainClassElement.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
            Debug.Assert((this.derivedClasses == null));
            // The culture-sensitive comparer matches the StringComparison used for tag names in
            // ReadChildElements.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(PresentationDomainClassElement.DomainClassId);
            Debug.Assert((rootClassInfo != null), "Cannot find DomainClassInfo for ModelRoot!");
            // Walks every descendant of PresentationDomainClassElement known to the directory; a
            // null collection leaves the table empty, so every later lookup misses.
            ReadOnlyCollection<DomainClassInfo> derivedClasses = rootClassInfo.AllDescendants;
            if ((derivedClasses != null)) {
                foreach (DomainClassInfo derivedClass in derivedClasses) {
                    Type implementationClass = derivedClass.ImplementationClass;
                    // Abstract classes are excluded because no instance of them can be created
                    // from XML.
                    if (implementationClass.IsAbstract) {
                        continue;
                    }
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if ((serializer == null)) {
                        continue;
                    }
                    string xmlTagName = serializer.XmlTagName;
                    if (string.IsNullOrEmpty(xmlTagName)) {
                        continue;
                    }
                    // Tags must be unique: the assert flags a clash in debug builds, and
                    // Dictionary.Add throws ArgumentException on a duplicate key in any build.
                    Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
                    this.derivedClasses.Add(xmlTagName, derivedClass);
                }
            }
        }
        
        /// <summary>
        /// Create an instance of Moniker using the local tag name defined for the serializer.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
            // Same argument checks as TryCreateInstance, with sourceRolePlayer also required
            // because the moniker is read in its context.
            Debug.Assert((serializationContext != null));
            if ((serializationContext == null)) {
                throw new System.ArgumentNullException("serializationContext");
            }
            Debug.Assert((reader != null));
            if ((reader == null)) {
                throw new System.ArgumentNullException("reader");
            }
            Debug.Assert((sourceRolePlayer != null));
            if ((sourceRolePlayer == null)) {
                throw new System.ArgumentNullException("sourceRolePlayer");
            }
            Debug.Assert((partition != null));
            if ((partition == null)) {
                throw new System.ArgumentNullException("partition");
            }
            Moniker newMoniker = null;
            if (((serializationContext.Result.Failed == false) 
                        && ((reader.EOF == false) 
                        && (reader.NodeType == XmlNodeType.Element)))) {
                string elementName = reader.LocalName;
                // Built lazily like derivedClasses, and likewise cleared by Reset.
                if ((this.derivedClassMonikers == null)) {
                    this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                }
                Debug.Assert((this.derivedClassMonikers != null));
                DomainClassInfo derivedMonikerClass = null;
                if (((this.derivedClassMonikers.TryGetValue(elementName, out derivedMonikerClass) 
                            && (derivedMonikerClass != null)))) {
                    // Cast for the same protected-access reason as in TryCreateInstance; the
                    // descendant's serializer then builds the moniker.
                    PresentationDomainClassElementSerializer monikerSerializer = (serializationContext.Directory.GetSerializer(derivedMonikerClass.Id) as PresentationDomainClassElementSerializer);
                    Debug.Assert((monikerSerializer != null), ("Cannot find serializer for " 
                                    + (derivedMonikerClass.Name + "!")));
                    newMoniker = monikerSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }
            return newMoniker;
        }
        
        /// <summary>
        /// Create an instance from Moniker.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
            // A missing or empty attribute is reported through MissingMoniker, and null is
            // returned so the caller treats the element as no moniker.
            string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
            if (string.IsNullOrEmpty(monikerString)) {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
            try {
                // The attribute must be text the Guid constructor accepts; re-formatting with "D"
                // normalises it, so a braced form and a plain hyphenated form of the same GUID
                // give the same key string.
                Guid monikerGuid = new Guid(monikerString);
                monikerString = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
                // The key combines the normalised GUID text, the relationship class id and
                // PresentationDomainClassElement's class id, within the partition's store.
                Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, PresentationDomainClassElement.DomainClassId, partition.Store), partition.Store);
                // Location, line and column are kept for later error reporting; line and column
                // are set only when the reader implements IXmlLineInfo.
                moniker.Location = serializationContext.Location;
                IXmlLineInfo xmlLineInfo = (reader as IXmlLineInfo);
                if ((xmlLineInfo != null)) {
                    moniker.Line = xmlLineInfo.LineNumber;
                    moniker.Column = xmlLineInfo.LinePosition;
                }
                return moniker;
            }
            catch (FormatException ) {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
                return null;
            }
            catch (OverflowException ) {
                // Handled exactly like a FormatException: the same message is reported and null is
                // returned.
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
                return null;
            }
        }
        
        /// <summary>
        /// Construct the lookup table of all derived Moniker classes of PresentationDomainClassElement.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
            // Built like the element table, except that abstract classes are not excluded and only
            // the moniker tag name is checked.
            Debug.Assert((this.derivedClassMonikers == null));
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(PresentationDomainClassElement.DomainClassId);
            Debug.Assert((rootClassInfo != null), "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> derivedClasses = rootClassInfo.AllDescendants;
            if ((derivedClasses != null)) {
                foreach (DomainClassInfo derivedClass in derivedClasses) {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if ((serializer == null)) {
                        continue;
                    }
                    string monikerTagName = serializer.MonikerTagName;
                    if (string.IsNullOrEmpty(monikerTagName)) {
                        continue;
                    }
                    Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
                    this.derivedClassMonikers.Add(monikerTagName, derivedClass);
                }
            }
        }
        
        /// <summary>
        /// <see cref="DomainXmlSerializer.WriteMoniker"/> writes the element as a Moniker.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
            // Nothing is written to the XML; the only effect is the CannotMonikerizeElement
            // message recorded in the context.
            TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PresentationDomainClassElement");
        }
        
        /// <summary>
        /// <see cref="DomainXmlSerializer.Write"/> is the core method of all Domain XML Serializers. It serializes an element to xml.
        /// </summary>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
            // Direct writing is rejected; this serializer adds its content only through the
            // WriteElements override.
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Write the XML elements contributed by this serializer for instances of PresentationDomainClassElement.
        /// </summary>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
            // The base class writes its elements first, so any "domainClass" wrapper follows them
            // in the output.
            base.WriteElements(serializationContext, element, writer);
            PresentationDomainClassElement typedElement = (element as PresentationDomainClassElement);
            Debug.Assert((typedElement != null), "Expecting an instance of PresentationDomainClassElement!");
            if ((serializationContext.Result.Failed == false)) {
                PresentationDomainClassElementSerializer.WriteChildElements(serializationContext, typedElement, writer);
            }
        }
        
        /// <summary>
        /// Custom code to serialize child elements of the element.
        /// </summary>
        private static void WriteChildElements(SerializationContext serializationContext, PresentationDomainClassElement element, XmlWriter writer) {
            // With no link, or after a failure, nothing is written, not even an empty wrapper.
            ShapeClassReferencesDomainClass link = ShapeClassReferencesDomainClass.GetLinkToDomainClass(element);
            if (((serializationContext.Result.Failed == false) 
                        && (link != null))) {
                // The wrapper name matches the one ReadChildElements looks for, so written output
                // can be read back.
                writer.WriteStartElement("domainClass");
                DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
                Debug.Assert((serializer != null), ("Cannot find serializer for " 
                                + (link.GetDomainClass().Name + "!")));
                // The link is written in full form by its own class's serializer, which matches
                // the TryCreateInstance path taken first when reading.
                serializer.Write(serializationContext, link, writer);
                writer.WriteEndElement();
            }
        }
        
        /// <summary>
        /// <see cref="DomainXmlSerializer.DefaultQualifyName"/> provides a default way of calculating the qualified name of an element.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
            Debug.Assert((directory != null));
            if ((directory == null)) {
                throw new System.ArgumentNullException("directory");
            }
            Debug.Assert((element != null));
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            PresentationDomainClassElement typedElement = (element as PresentationDomainClassElement);
            Debug.Assert((typedElement != null), "Expecting an instance of PresentationDomainClassElement!");
            // The qualified name is the element's Id in "D" GUID format, the same form
            // CreateMonikerInstance normalises moniker text into.
            return typedElement.Id.ToString("D", CultureInfo.CurrentCulture);
        }
        
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
            Debug.Assert((directory != null));
            if ((directory == null)) {
                throw new System.ArgumentNullException("directory");
            }
            Debug.Assert((element != null));
            if ((element == null)) {
                throw new System.ArgumentNullException("element");
            }
            // No qualifier is added, so the qualified name from CalculateQualifiedName stands
            // alone.
            return string.Empty;
        }
    }
}
