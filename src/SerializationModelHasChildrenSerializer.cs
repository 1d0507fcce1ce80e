namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Microsoft.VisualStudio.Modeling;
    using System.Diagnostics;
    using System.Xml;
    using System.Globalization;
    
    /// <summary>
    /// Serializer for SerializationModelHasChildren.
    /// </summary>
    public class SerializationModelHasChildrenSerializer : DomainRelationshipXmlSerializer 
    {
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        #region Constructor
        /// <summary>
        /// SerializationModelHasChildrenSerializer Constructor.
        /// </summary>
        public SerializationModelHasChildrenSerializer()
            : base()
        {
        }
        #endregion // Constructor

        #region DerivedType Map methods
        /// <summary>
        /// Resets resources used by this serializer, as if the serializer was
        /// newly created. Resets the caching of deserialized derived types.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Both lookup tables are cleared so they are rebuilt from the directory on next use.
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        /// <summary>
        /// XmlTagName for relationship.
        /// </summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "serializationModelHasChildren";
            }
        }
        #endregion // DerivedType Map methods

        #region Moniker methods
        /// <summary>
        /// XmlTagName for moniker.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "serializationModelHasChildrenMoniker";
            }
        }
        /// <summary>
        /// Name of XmlAttribute that stores moniker.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return "Id";
            }
        }
        #endregion // Moniker methods

        #region Read methods
        /// <summary>
        /// Read handler, called when relationship is encountered. 
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element encountered by reader, typically the root element.</param>
        /// <param name="reader">Currently open XmlReader.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader"); 
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    // The first child must hold extensions and then the target role player, in
                    // that order; any further elements are offered to ReadElements.
                    SerializationUtilities.SkipToFirstChild(reader);
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
                    this.ReadTargetRolePlayer(serializationContext, element, reader);
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
                        this.ReadElements(serializationContext, element, reader);
                        // Anything ReadElements left unread is unexpected: it is reported and
                        // skipped so the loop always moves forward and cannot spin on the same
                        // element.
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    // An empty element cannot carry the target role player, so the link is
                    // dangling.
                    TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationModelHasChildren");
                }
            }
            // Position reader at next element
            SerializationUtilities.Skip(reader);
        }
        
        /// <summary>
        /// A target rolePlayer stored as a child element of that link. Will recursively read the role player.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Link element encountered by reader.</param>
        /// <param name="reader">Currently open XmlReader.</param>
        /// <remarks>This method is a candidate to be extended with user code.</remarks>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
        
            ModelElement rolePlayer = null;
            DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(SerializationClass.DomainClassId);
            Debug.Assert(classSerializer != null, "Cannot find serializer for SerializationClass!");
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // Sibling elements are tried in order until one creates a SerializationClass;
                // every element before it is reported as unexpected and skipped, and the loop
                // stops at the first match, so at most one role player is taken.
                rolePlayer = classSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (rolePlayer != null)
                {
                    // Hook up the role player
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, SerializationModelHasChildren.SerializationClassDomainRoleId, rolePlayer);
                    // Recurse on the element
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer((rolePlayer.GetDomainClass().Id));
                    Debug.Assert(serializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
                    serializer.Read(serializationContext, rolePlayer, reader);
                    break;
                }
                TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }
            // No role player created, then report a dangling relationship. Need at least one child for MustHaveOne.
            if (rolePlayer == null)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationModelHasChildren");
            }
        }
    
        /// <summary>
        /// Reads the SerializationModelHasChildren's properties serialized as attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">SerializationModelHasChildren element.</param>
        /// <param name="reader">XmlReader.</param>
        /// <remarks>This method is a candidate to be extended with user code.</remarks>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }

        /// <summary>
        /// Reads the SerializationModelHasChildren child elements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">SerializationModelHasChildren element.</param>
        /// <param name="reader">XmlReader.</param>
        /// <remarks>This method is a candidate to be extended with user code.</remarks>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
    
        /// <summary>
        /// Returns a new SerializationModelHasChildren instance if the current position of the
        /// XmlReader matches the element name of the SerializationModelHasChildren relationship.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="reader">XmlReader.</param>
        /// <param name="partition">The partition to contain the new ElementLink.</param>
        /// <returns>New relationship instance if reader is at right position, otherwise null.</returns>
        /// <remarks>Although normally you should not override this method, you can override it if
        /// you want to customize the serialization process.</remarks>      
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }
        
        /// <summary>
        /// Returns a new SerializationModelHasChildren instance if the current position of the XmlReader matches
        /// the element name of a relationship derived from SerializationModelHasChildren.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="reader">XmlReader.</param>
        /// <param name="partition">The partition to contain the ElementLink.</param>
        /// <returns>New relationship instance of right type if reader is at right position, otherwise null.</returns>
        /// <remarks>Although normally you should not override this method, you can override it if
        /// you want to customize the serialization process.</remarks>      
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement newInstance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tagName = reader.LocalName;
                // The exact tag creates this type; derivedTypesOnly is set by
                // TryCreateDerivedInstance so only subclasses are matched and the base tag is
                // ignored there.
                if (!derivedTypesOnly && string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    newInstance = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // Check to determine if the xml element corresponds to the type or any of the derived types.
                    // We construct the lookup table to map from TagName to DomainClassInfo for all the derived
                    // classes. Note that the lookup table is constructed only the first time a serializer is
                    // encountered.
                    if (this.derivedClasses == null) this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClasses != null);
                    DomainClassInfo derivedClassInfo;
                    if (this.derivedClasses.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // The matched subclass's own serializer creates the instance so it gets
                        // its own type; that serializer must derive from this class or the cast
                        // yields null.
                        SerializationModelHasChildrenSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SerializationModelHasChildrenSerializer;
                        Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
                        newInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return newInstance;
        }

        /// <summary>
        /// Creates a new SerializationModelHasChildren instance with placeholder role players and the Id read from the reader.
        /// </summary>
        /// <remarks>
        /// A new Id is generated if the Id attribute is missing; null is returned if the Id is invalid.
        /// </remarks>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            string idStr = reader.GetAttribute("Id");
            Guid id;
            try
            {
                if (string.IsNullOrEmpty(idStr))
                {
                    // A missing or empty Id is not fatal: a fresh GUID is generated and a
                    // MissingId message is logged, so the link still loads but gets a different
                    // identity each time the file is read until it is saved again.
                    id = Guid.NewGuid();
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // A non-empty Id that is not a GUID throws FormatException or
                    // OverflowException, caught below; the element is then reported as an invalid
                    // property value and null is returned, so the caller treats the tag as not
                    // matching.
                    id = new Guid(idStr);
                }
                // Both role players start as placeholders because the target class is only read
                // later, by ReadTargetRolePlayer, and the source is supplied by the containing
                // element; the Id is set through the factory property assignment so the link keeps
                // the identity read from the file.
                return new SerializationModelHasChildren(partition, new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(SerializationModelHasChildren.SerializationModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(SerializationModelHasChildren.SerializationClassDomainRoleId)},
                    new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) }
                );
            }
            catch (ArgumentNullException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
            }
            // Reached only after one of the catch blocks has reported the bad Id; callers see null
            // exactly as if the element had not matched.
            return null;
        }

        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClasses == null);
            // Tags compare by the current culture, matching the string.Compare used for the direct
            // tag check.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SerializationModelHasChildren.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo dci in allDescendants)
                {
                    Type implType = dci.ImplementationClass;
                    // Abstract classes cannot be instantiated, so they get no tag entry; the
                    // moniker table below has no such filter because a moniker only refers to a
                    // link.
                    if (!implType.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
                        if (serializer != null)
                        {
                            string tagName = serializer.XmlTagName;
                            if (!string.IsNullOrEmpty(tagName))
                            {
                                // Two subclasses sharing a tag would make Add throw, so tag names
                                // must be unique across all descendants.
                                Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
                                this.derivedClasses.Add(tagName, dci);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new SerializationModelHasChildren moniker instance if the current position of the
        /// XmlReader matches the element name of the SerializationModelHasChildren relationship moniker.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="reader">XmlReader.</param>
        /// <param name="sourceRolePlayer">SerializationModelHasChildren's source role player.</param>
        /// <param name="relDomainClassId">SerializationModelHasChildren's relationship domain class id.</param>
        /// <param name="partition">The partition to contain the new Moniker.</param>
        /// <returns>New relationship moniker instance if reader is at right position, otherwise null.</returns>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
            Moniker newInstance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string tagName = reader.LocalName;
                if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    newInstance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Check to determine if the xml element corresponds to the type or any of the derived types.
                    // We construct the lookup table to map from MonikerTagName to DomainClassInfo for all the derived
                    // classes. Note that the lookup table is constructed only the first time a serializer is
                    // encountered.
                    if (this.derivedClassMonikers == null) this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClassMonikers != null);
                    DomainClassInfo derivedClassInfo;
                    if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        SerializationModelHasChildrenSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SerializationModelHasChildrenSerializer;
                        Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
                        newInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return newInstance;
        }
        
        /// <summary>
        /// Base method, called if the current position of the reader provides a valid moniker for the
        /// SerializationModelHasChildren relationship.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="reader">XmlReader.</param>
        /// <param name="sourceRolePlayer">SerializationModelHasChildren's source role player.</param>
        /// <param name="relDomainClassId">SerializationModelHasChildren's relationship domain class id.</param>
        /// <param name="partition">The partition to contain the new Moniker.</param>
        /// <returns>New SerializationModelHasChildren moniker instance.</returns>
       protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            string idStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
            if (string.IsNullOrEmpty(idStr))
            {
                // An empty or missing Id attribute cannot identify the link at all, so unlike
                // CreateInstance no GUID is generated here; the moniker is reported missing and
                // null is returned.
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            try
            {
                // The GUID is parsed and then reformatted in "D" form, so a moniker written as
                // braces, without hyphens, or in a different case still resolves to the same key
                // as the one produced by CalculateQualifiedName.
                Guid id = new Guid(idStr);
                idStr = id.ToString("D", CultureInfo.CurrentCulture);
                // The key pairs the normalized Id with the relationship class, so only a link of
                // SerializationModelHasChildren with that Id can satisfy it when monikers are
                // resolved.
                Moniker moniker = new Moniker(new MonikerKey(idStr, relDomainClassId, SerializationModelHasChildren.DomainClassId, partition.Store), partition.Store);
                moniker.Location = serializationContext.Location;
                // Line and column are recorded only when the reader exposes IXmlLineInfo, so an
                // unresolved moniker can be reported at its position in the file; otherwise they
                // stay unset.
                IXmlLineInfo info = reader as IXmlLineInfo;
                if (info != null)
                {
                    moniker.Line = info.LineNumber;
                    moniker.Column = info.LinePosition;
                }
                return moniker;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
            }
            return null ;
        }

        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SerializationModelHasChildren.DomainClassId);
            Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo dci in allDescendants)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
                    if (serializer != null)
                    {
                        string tagName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(tagName))
                        {
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
                            this.derivedClassMonikers.Add(tagName, dci);
                        }
                    }
                }
            }
        }
        #endregion // Read methods

        #region Write methods
        /// <summary>
        /// Writes the moniker representing the relationship to the Xml format.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="element">SerializationModelHasChildren relationship to be serialized.</param>
        /// <param name="writer">XmlWriter.</param>
        /// <param name="sourceRolePlayer">SerializationModelHasChildren's source role player.</param>
        /// <param name="relSerializer">SerializationModelHasChildren's dsl serializer.</param>        
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null) throw new ArgumentNullException("writer");
            Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            Debug.Assert(relSerializer != null);
            if (relSerializer == null) throw new ArgumentNullException("relSerializer");
            // Calculate the QualifiedName
            string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
            Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
            
            // A moniker is written as an empty element carrying only the Id, which
            // CreateMonikerInstance later parses back into the same key.
            writer.WriteStartElement(MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes SerializationModelHasChildren element and all its contained elements.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="element">SerializationModelHasChildren relationship instance to be serialized.</param>
        /// <param name="writer">XmlWriter.</param>
        /// <param name="rootElementSettings">XmlWriterSettings to write the root element (for XmlDocument based serialization only).</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null) throw new ArgumentNullException("writer");
            // A root-level write carries the schema namespace and the domain model namespace
            // declarations; a nested write uses the plain tag.
            if ((rootElementSettings != null) && (!string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }
            // The four-part version is written only for the root element, so nested links never
            // carry dslVersion.
            if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            // The Id is always written because SerializesId is true; monikers elsewhere refer to
            // the link by this value.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            this.WritePropertiesAsAttributes(serializationContext, element, writer);
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }
            SerializationModelHasChildren relInstance = element as SerializationModelHasChildren;
            Debug.Assert(relInstance != null, "Expecting an instance of SerializationModelHasChildren!");
            // The target role player is written inside the link, so the XML mirrors the order Read
            // expects: extensions, then the target, then other elements.
            ModelElement targetRolePlayer = relInstance.SerializationClass;
            DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
            Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
            targetRolePlayerSerializer.Write(serializationContext, targetRolePlayer, writer);

            // The remaining elements are skipped once the context has failed, but the end element
            // is still written so the XML stays well-formed.
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes SerializationModelHasChildren's properties serialized as attributes.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="element">SerializationModelHasChildren relationship instance to be serialized.</param>
        /// <param name="writer">XmlWriter.</param>
        /// <remarks>This method is a candidate to be extended with user code.</remarks>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Writes SerializationModelHasChildren's child elements.
        /// </summary>
        /// <param name="serializationContext">Context for this serialization operation.</param>
        /// <param name="element">SerializationModelHasChildren relationship instance to be serialized.</param>
        /// <param name="writer">XmlWriter.</param>
        /// <remarks>This method is a candidate to be extended with user code.</remarks>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }
        #endregion // Write methods

        #region Moniker support methods
        /// <summary>
        /// Calculates the QualifiedName for element that represents a moniker. This is assigned
        /// an attribute in the start element.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">SerializationModelHasChildren relationship that is to be have its QualifiedName calculated.</param>
        /// <returns>QualifiedName as a string.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            SerializationModelHasChildren SerializationModelHasChildren = element as SerializationModelHasChildren;
            Debug.Assert(SerializationModelHasChildren != null, "Expecting an instance of SerializationModelHasChildren!");
            // The qualified name is just the link's Id in "D" form, with no qualifier, which is
            // why GetMonikerQualifier returns an empty string.
            return SerializationModelHasChildren.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a string representing the qualifier of moniker tag, specified as an attribute to the moniker tag.
        /// This qualifier determines that the serializer handling the element that is the source for this moniker.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">SerializationModelHasChildren relationship that is to be have its Moniker qualifier returned</param>
        /// <returns>Moniker Qualifier as a string</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            // No qualifier is needed since the Id alone identifies the link.
            return string.Empty;
        }
        #endregion // Moniker support methods

        #region Properties
        /// <summary>
        /// Property SerializesId (see base class for details).
        /// </summary>
        public override bool SerializesId
        {
            // True so the Id attribute is written and read back, keeping the link's identity
            // stable across saves.
            get { return true; }
        }

        /// <summary>
        /// Property UsesFullForm (see base class for details).
        /// </summary>
        public override bool UsesFullForm
        {
            get { return true; }
        }
        #endregion // Properties
    }
 }
