using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
    public class MetaModelHasDomainTypesSerializer : DomainRelationshipXmlSerializer
    {
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// Constructor
        public MetaModelHasDomainTypesSerializer()
        {
        }

        /// Resets the object into its expected initial state and initializes defaults.
        public override void Reset()
        {
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

        /// The XML tag name for the XML element representing instances of MetaModelHasDomainTypes.
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                return @"metaModelHasDomainTypes";
            }
        }

        /// The XML element tag name to be used when serializing monikers for MetaModelHasDomainTypes.
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {
                return string.Empty;
            }
        }

        /// The XML attribute name to be used when serializing monikers for MetaModelHasDomainTypes.
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return string.Empty;
            }
        }

        /// Read an instance of MetaModelHasDomainTypes from Xml.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">MetaModelHasDomainTypes instance to be deserialized.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
            {
                throw new ArgumentNullException(@"serializationContext");
            }

            Debug.Assert(element != null);
            if (element == null)
            {
                throw new ArgumentNullException(@"element");
            }

            Debug.Assert(reader != null);
            if (reader == null)
            {
                throw new ArgumentNullException(@"reader");
            }

            
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            // Child content is read only when reading the attributes did not fail; the final Skip
            // still runs in either case, so the reader always moves past this element.
            if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    // Move into first child element if there is one
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Deserialize the NestedChildElements extensions.
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
                    
                    // The target role player is read before any other child element, so the nested
                    // domain type must be the first child after any extensions; elements ahead of
                    // it are reported as unexpected and skipped by ReadTargetRolePlayer.
                    ReadTargetRolePlayer(serializationContext, element, reader);
                    
                    // After the target is read, remaining child elements go to ReadElements;
                    // anything it leaves at an element node is reported and skipped, so the loop
                    // always advances and ends at the end tag, at end of file or on failure.
                    while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
                    {
                        ReadElements(serializationContext, element, reader);
                        if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
                        {
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                    
                }
                else
                {
                    // A self-closing tag has no nested domain type, so the link has no target role
                    // player and is reported as dangling rather than created half-filled.
                    TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, @"MetaModelHasDomainTypes");
                }
            }
            
            // Read past the end element tag and move to the next element
            SerializationUtilities.Skip(reader);
        }

        /// Read target role player from Xml and create it if it doesn't exist.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">The ElementLink instance being deserialized.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
            {
                throw new ArgumentNullException(@"serializationContext");
            }

            Debug.Assert(element != null);
            if (element == null)
            {
                throw new ArgumentNullException(@"element");
            }

            Debug.Assert(reader != null);
            if (reader == null)
            {
                throw new ArgumentNullException(@"reader");
            }

            ModelElement targetEl = null;
            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainTypeBase.DomainClassId);
            Debug.Assert(serializer != null, @"Cannot find serializer for DomainType!");

            // Each candidate child is offered to the domain type serializer; non-matching elements
            // are reported and skipped until one creates an instance, the input fails, or no
            // element node remains.
            while ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
            {
                // TryCreateInstance returns null when the tag names neither the domain type nor a
                // known derived class, which sends control to the unexpected-element branch.
                targetEl = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (targetEl != null)
                {
                    // Hook up the target role player
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasDomainTypes.DomainTypeDomainRoleId, targetEl);
                    // The child is read by the serializer registered for its actual class, so
                    // derived domain types read their own properties rather than only those of the
                    // base type.
                    DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetEl.GetDomainClass().Id);
                    Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetEl.GetDomainClass().Name + @"!");
                    targetSerializer.Read(serializationContext, targetEl, reader);
                    // Only the first matching child becomes the target role player; any later
                    // domain type elements are left for the loop in Read, which reports them as
                    // unexpected.
                    break; // There is only one child element.
                }
                else
                {
                    TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                    SerializationUtilities.Skip(reader);
                }
            }

            // A null target here means no child could be created, whether there were no children
            // or all were unrecognised, so the link is dangling.
            if (targetEl == null)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, @"MetaModelHasDomainTypes");
            }
        }
        
        /// Read properties from Xml attributes.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Instance to be deserialized.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
           base.ReadPropertiesFromAttributes(serializationContext, element, reader);
           
        }

        /// Read child serializable elements from Xml.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Parent element instance representing corresponding parent XML element.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
            
        }

        /// Creates an instance of MetaModelHasDomainTypes and initializes its defaults.
        /// Reads in and assigns the MetaModelHasDomainTypes identifier if it exists in Xml.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        /// <param name="partition">Partition where instance should be stored.</param>
        /// <returns>Created MetaModelHasDomainTypes instance.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
            {
                throw new ArgumentNullException(@"serializationContext");
            }

            Debug.Assert(reader != null);
            if (reader == null)
            {
                throw new ArgumentNullException(@"reader");
            }

            Debug.Assert(partition != null);
            if (partition == null)
            {
                throw new ArgumentNullException(@"partition");
            }

            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

        /// Tries to create an ElementLink instance for the relationship MetaModelHasDomainTypes using the specified XmlReader and partition
        /// Reads in and assigns the ElementLink identifier if it exists in Xml.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        /// <param name="partition">Partition where the ElementLink instance should be stored.</param>
        /// <returns>Created ElementLink instance for the relationship MetaModelHasDomainTypes.</returns>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
            {
                throw new ArgumentNullException(@"serializationContext");
            }

            Debug.Assert(reader != null);
            if (reader == null)
            {
                throw new ArgumentNullException(@"reader");
            }

            Debug.Assert(partition != null);
            if (partition == null)
            {
                throw new ArgumentNullException(@"partition");
            }

            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }
        
        /// Tries to create an derived class instance.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        /// <param name="partition">Partition where the ElementLink instance should be stored.</param>
        /// <param name="derivedTypesOnly">Only deserialize derived types if true</param>
        /// <returns>Created ElementLink instance for the relationship MetaModelHasDomainTypes.</returns>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement instance = null;

            if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
            {
                string elementLocalName = reader.LocalName;
                // With derivedTypesOnly true the tag of this class itself is ignored, so
                // TryCreateDerivedInstance only returns links of descendant classes.
                if ((!derivedTypesOnly) && (string.Compare(elementLocalName, this.XmlTagName, StringComparison.CurrentCulture) == 0))
                {
                    instance = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The lookup table is built once on first use and kept until Reset clears it.
                    if (derivedClasses == null)
                    {
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    Debug.Assert(derivedClasses != null);
                    DomainClassInfo domainClassInfo = null;
                    // A tag that is neither this class's nor a registered derived tag yields null,
                    // which callers read as "not this relationship".
                    if (derivedClasses.TryGetValue(elementLocalName, out domainClassInfo) && (domainClassInfo != null))
                    {
                        // The serializer registered for a derived class must derive from this
                        // serializer; otherwise the cast gives null and the debug assertion fires.
                        MetaModelHasDomainTypesSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as MetaModelHasDomainTypesSerializer;
                        Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
                        instance = domainClassSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }

            return instance;
        }
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Both roles start as placeholders; the target is set later in ReadTargetRolePlayer,
            // and the source role is left to the caller that reads the owning meta-model.
            return new MetaModelHasDomainTypes(partition, new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasDomainTypes.MetaModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasDomainTypes.DomainTypeDomainRoleId) });
        }
        /// <summary>
        /// Maps XML tag names to non-abstract descendant classes of this relationship so a derived
        /// tag can be routed to its own serializer.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(derivedClasses == null);
            // Keys use current-culture comparison, matching the comparison used on the tag in
            // InternalTryCreateInstance.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelHasDomainTypes.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in allDescendants)
                {
                    Type classImplType = derivedClass.ImplementationClass;
                    // Abstract classes cannot be created from XML, so they get no entry and their
                    // tags fall through as unrecognised.
                    if (!classImplType.IsAbstract)
                    {
                        DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (derivedClassSerializer != null)
                        {
                            string xmlTagName = derivedClassSerializer.XmlTagName;
                            // Descendants whose serializer has no tag name cannot be matched
                            // against an element and are left out.
                            if (!string.IsNullOrEmpty(xmlTagName))
                            {
                                // Two descendants sharing a tag would make routing ambiguous; in
                                // release builds Add throws on the duplicate instead.
                                Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
                                this.derivedClasses.Add(xmlTagName, derivedClass);
                            }
                        }
                    }
                    else
                    {
                        // Do not construct a serializer for abstract classes
                    }
                }
            }
        }

        /// Tries to create an instance of MetaModelHasDomainTypes using a moniker
        /// stored in the XmlReader. Returns null if the element stored in the reader
        /// is null, does not match either the XmlTagName or the MonikerTagName, or the
        /// moniker cannot be resolved.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XmlReader to read serialized data from.</param>
        /// <param name="sourceRolePlayer">DomainElement Instance hooked up to the RolePlayer</param>
        /// <param name="relDomainClassId">Guid representing the ElementLink type of this moniker.</param>
        /// <param name="partition">Partition where instance should be stored.</param>
        /// <returns>MetaModelHasDomainTypes instance with the moniker as its identifier if it exists</returns>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
            {
                throw new ArgumentNullException(@"serializationContext");
            }

            Debug.Assert(reader != null);
            if (reader == null)
            {
                throw new ArgumentNullException(@"reader");
            }

            Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null)
            {
                throw new ArgumentNullException(@"sourceRolePlayer");
            }

            Debug.Assert(partition != null);
            if (partition == null)
            {
                throw new ArgumentNullException(@"partition");
            }

            Moniker monikerInstance = null;
            if ((!serializationContext.Result.Failed) && (!reader.EOF) && (reader.NodeType == XmlNodeType.Element))
            {
                string elementLocalName = reader.LocalName;
                // MonikerTagName is empty here, while a reader on an element always has a
                // non-empty local name, so this branch is never taken and only derived monikers
                // can be created.
                if (string.Compare(elementLocalName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    monikerInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    if (derivedClassMonikers == null)
                    {
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    }

                    Debug.Assert(derivedClassMonikers != null);
                    DomainClassInfo domainClassInfo = null;
                    if (derivedClassMonikers.TryGetValue(elementLocalName, out domainClassInfo) && (domainClassInfo != null))
                    {
                        MetaModelHasDomainTypesSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as MetaModelHasDomainTypesSerializer;
                        Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
                        monikerInstance = domainClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return monikerInstance;
        }
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Maps moniker tag names to descendant classes; unlike the instance table, abstract
        /// classes are kept, since a moniker refers to an existing element rather than creating
        /// one.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelHasDomainTypes.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in allDescendants)
                {
                    DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (derivedClassSerializer != null)
                    {
                        string monikerTagName = derivedClassSerializer.MonikerTagName;
                        // Classes with an empty moniker tag, this class included, cannot be
                        // referred to by moniker and get no entry.
                        if (!string.IsNullOrEmpty(monikerTagName))
                        {
                            Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
                            derivedClassMonikers.Add(monikerTagName, derivedClass);
                        }
                    }
                }
            }
        }

        /// Writes a  moniker to an XML element representing an instance of MetaModelHasDomainTypes.
        /// <param name="serializationContext">Serialization context</param>
        /// <param name="element">MetaModelHasDomainTypes instance to be serialized</param>
        /// <param name="writer">XmlWriter to write serialized data to.</param>
        /// <param name="sourceRolePlayer">The sourceRolePlayer instance.</param>
        /// <param name="relSerializer">The serializer responsible for this ElementLink.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Links of this relationship have no moniker form, so a request to write one is
            // reported through the serialization messages rather than written.
            TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"MetaModelHasDomainTypes");
        }

        /// Write out an MetaModelHasDomainTypes to Xml.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to be serialized</param>
        /// <param name="writer">XmlWriter to write serialized data to.</param>
        /// <param name="rootElementSettings">Optional root element information to serialize as part of a serialized document.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Writing is unsupported; saving a model that holds this link fails here.
            throw new NotSupportedException();
        }

        /// Write out instance properties as Xml attributes.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to be serialized</param>
        /// <param name="writer">XmlWriter to write serialized data to.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        
        /// Write out child serializable elements as Xml child elements.
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">The element instance to be serialized.</param>
        /// <param name="writer">XmlWriter to write serialized data to.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }
        
        /// Calculates the qualified name for recursive child. This is used when
        /// qualifying the identifier for referenced elements. For monikers the 
        /// fully qualified name of the element is stored.
        /// <param name="directory">Domain Model serializer directory.</param>
        /// <param name="element">The element being serialized.</param>
        /// <returns>Qualified name of the element if any.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
            {
                throw new ArgumentNullException(@"directory");
            }

            Debug.Assert(element != null);
            if (element == null)
            {
                throw new ArgumentNullException(@"element");
            }

            MetaModelHasDomainTypes el = element as MetaModelHasDomainTypes;
            Debug.Assert(el != null, "Expecting an instance of MetaModelHasDomainTypes!");

            // Qualifier from rolePlayer MetaModel
            ModelElement rolePlayerEl = el.MetaModel;
            // The qualified name comes from the owning meta-model; a link with no meta-model
            // yields an empty string.
            if (rolePlayerEl != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(rolePlayerEl.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + rolePlayerEl.GetDomainClass().Name + @"!");
                return serializer.CalculateQualifiedName(directory, rolePlayerEl);
            }
            else
            {
                return string.Empty;
            }
        }

        /// Calculates the qualifier for the moniker used in calculating the qualified name. 
        /// For ElementLinks the role player identifier is used.
        /// <param name="directory">Domain Model serializer directory.</param>
        /// <param name="element">The element being serialized.</param>
        /// <returns>Qualified name of the element if any.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
            {
                throw new ArgumentNullException(@"directory");
            }

            Debug.Assert(element != null);
            if (element == null)
            {
                throw new ArgumentNullException(@"element");
            }

            MetaModelHasDomainTypes el = element as MetaModelHasDomainTypes;
            Debug.Assert(el != null, "Expecting an instance of MetaModelHasDomainTypes!");

            // Qualifier from rolePlayer MetaModel
            ModelElement rolePlayerEl = el.MetaModel;
            // The qualifier also comes from the owning meta-model, empty when there is none.
            if (rolePlayerEl != null)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(rolePlayerEl.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + rolePlayerEl.GetDomainClass().Name + @"!");
                return serializer.GetMonikerQualifier(directory, rolePlayerEl);
            }
            else
            {
                return string.Empty;
            }
        }

        /// Gets a value indicating whether this serializer is responsible for serializing unique identifiers 
        /// for instances of MetaModelHasDomainTypes.
        public override bool SerializesId
        {
            // No identifier attribute is read or written for this link, so it cannot be the target
            // of a reference by identifier.
            get { return false; }
        }

        /// Returns true if the serializer uses full form, that is outputs at least one attribute.
        public override bool UsesFullForm
        {
            // False means no attributes are written for this link, which fits
            // ReadPropertiesFromAttributes adding nothing to the base behaviour.
            get { return false; }
        }
    }
}
