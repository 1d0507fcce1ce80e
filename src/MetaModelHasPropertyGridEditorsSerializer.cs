using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// Serializer for MetaModelHasPropertyGridEditors.
    /// </summary>
    public class MetaModelHasPropertyGridEditorsSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
    {
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        #region Constructors
        /// <summary>
        /// MetaModelHasPropertyGridEditorsSerializer Constructor.
        /// </summary>
        public MetaModelHasPropertyGridEditorsSerializer() :
            base()
        {
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Reset method for recycling the XmlStore.
        /// </summary>
        public override void Reset()
        {
            // Both lookup tables depend on the directory and domain data of a single load, so they
            // are dropped here and rebuilt on next use.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        #endregion // Methods

        #region Public properties

        /// <summary>
        /// The XML element qualified xml tag name.
        /// Can be null, meaning this element does not exist in the store as an XmlElement.
        /// However, empty string value is not allowed.
        /// Interpreted by the base class as the qualified Xml tag name. To override give the property a new definition that returns a string.
        /// For example, XmlElement with name value @"&lt;Contact /&gt;" will have XmlTagName = "Contact"
        /// </summary>
        public override string XmlTagName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return @"metaModelHasPropertyGridEditors"; }
        }

        /// <summary>
        /// The moniker element qualified xml tag name.
        /// If empty string non-derived elements of this type cannot be monikerized using this serializer.
        /// If null, the serializer is assumed to not have a moniker.
        /// Interpreted by the base class as the qualified Xml tag name. To override give the property a new definition that returns a string.
        /// </summary>
        public override string MonikerTagName
        {
            // An empty moniker tag means non-derived links of this type cannot be written or read
            // as a moniker reference.
            [System.Diagnostics.DebuggerStepThrough]
            get { return string.Empty; }
        }

        /// <summary>
        /// The moniker element id xml attribute.
        /// Defaults to ID.
        /// </summary>
        public override string MonikerAttributeName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return string.Empty; }
        }

        #endregion // Public properties

        #region Read Methods

        /// <summary>
        /// The main entry point used by the Store to load the ModelElement
        /// from its external form.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">Element to load.</param>
        /// <param name="reader">XmlReader to read from.</param>
        public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext"); 
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element"); 
            Debug.Assert(reader != null);
            if (reader == null)
                throw new ArgumentNullException("reader");
            // Load the AttributeInfo from the XmlReader.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
    
            // Once a property attribute has failed to load, no child is read; the element is still
            // skipped further down, so the position stays consistent for the caller.
            if (!serializationContext.Result.Failed)
            {
                // A self-closing relationship element has no child to hold the target editor, so
                // the link would have no target; it is reported as dangling rather than left half
                // built.
                if (!reader.IsEmptyElement)
                {
                    // The reader must be on the first child before extensions are read. Extensions
                    // are consumed before the target, so the target is read from whatever element
                    // follows them.
                    SerializationUtilities.SkipToFirstChild(reader);
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
    
                    // The target role player must be read before the remaining elements, because
                    // ReadElements expects the reader on the next sibling after the target has
                    // been consumed.
                    ReadTargetRolePlayer(serializationContext, element, reader);
    
                    // Any element left after ReadElements returns is unknown to this relationship.
                    // It is reported and skipped one at a time until an end tag, EOF or a failure
                    // stops the loop.
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
                        ReadElements(serializationContext, element, reader);
    
                        // Calling Skip only while the reader still sits on an element keeps the
                        // end tag of the relationship for the final Skip call.
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
                            // An unexpected element is recorded as a message, not an exception, so
                            // loading carries on and the caller decides from the result whether it
                            // failed.
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasPropertyGridEditors");
                }
            }
            // Runs on every path, including failed and empty-element paths, so the reader always
            // moves past this relationship element and the caller's loop does not stall on it.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Reads and instantates the target of the relationship and deserializes that target.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">ModelElement to load.</param>
        /// <param name="reader">XmlReader to read from.</param>
        protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext"); 
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element"); 
            Debug.Assert(reader != null);
            if (reader == null)
                throw new ArgumentNullException("reader");
            
            // Declared outside the loop so the check after the loop can tell whether any element
            // matched.
            ModelElement target = null;
            DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(PropertyGridEditorBase.DomainClassId);
            Debug.Assert(targetSerializer != null, "Cannot find serializer for PropertyGridEditor!");
            // Tries each sibling element in turn until one can be turned into a property-grid
            // editor. Elements that do not match are reported and skipped, so junk before the
            // target does not make it dangling.
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                // TryCreateInstance on the PropertyGridEditorBase serializer also resolves tags of
                // derived editor classes, so any concrete editor subtype is accepted here.
                target = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
                if (target != null)
                {
                    // The target role is assigned before the editor's own Read runs, so the editor
                    // is already linked to this relationship while its content loads.
                    DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId, target);
                    // The serializer for the concrete class is looked up again because the created
                    // target may be a subtype whose own serializer reads extra content.
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
                    Debug.Assert(serializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
                    serializer.Read(serializationContext, target, reader);
                    // Only the first matching element becomes the target; any later editor
                    // elements are left for the caller's loop, which reports them as unexpected.
                    break;
                }
    
                TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                SerializationUtilities.Skip(reader);
            }
            // Stays null when the children ran out, hit EOF, or failed before any element matched,
            // so each of those cases is reported as a dangling relationship.
            if (target == null)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasPropertyGridEditors");
            }
        }

        /// <summary>
        /// Reads properties of MetaModelHasPropertyGridEditors domain relationship from XML attributes.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">ModelElement to load the properties into.</param>
        /// <param name="reader">XmlReader to read from.</param>
        protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }
        /// <summary>
        /// Reads the child elements of the XmlElement.
        /// The reader must be positioned on the first child element when this method is called.
        /// When this method returns, the reader will be positioned at EOF, after the last child element, or on the next child element of the parent.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">ModelElement to load.</param>
        /// <param name="reader">XmlReader to read from.</param>
        protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
        /// <summary>
        /// Called when deserializing from XML and a potential match to this serializer is encountered.
        /// If the method returns a value, deserialization continues, otherwise the XmlElement is skipped.
        /// The reader must be located on the XmlElement that is tested when this method is called.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="partition">Partition the created instance will live in.</param>
        /// <returns>New ModelElement.</returns>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext"); 
            Debug.Assert(reader != null);
            if (reader == null)
                throw new ArgumentNullException("reader"); 
            Debug.Assert(partition != null);
            if (partition == null)
                throw new ArgumentNullException("partition");

            return this.InternalTryCreateInstance(serializationContext, reader, partition, false /* derivedTypesOnly */);
        }

        /// <summary>
        /// Extension to TryCreateInstance - only creates instances of derived types.
        /// </summary>
        /// <param name="serializationContext"></param>
        /// <param name="reader"></param>
        /// <param name="partition"></param>
        /// <returns>Created ModelElement or null.</returns>
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext"); 
            Debug.Assert(reader != null);
            if (reader == null)
                throw new ArgumentNullException("reader"); 
            Debug.Assert(partition != null);
            if (partition == null)
                throw new ArgumentNullException("partition");

            return this.InternalTryCreateInstance(serializationContext, reader, partition, true /* derivedTypesOnly */) as ElementLink;
        }

        /// <summary>
        /// Internal implementation of the instance creator.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="partition">Partition the created instance will live in.</param>
        /// <param name="derivedTypesOnly">If true does not create an instance of this type, only a derived one.</param>
        /// <returns>Created ModelElement or null.</returns>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            // If the XmlReader is positioned at an unexpected location we may get a null ModelElement, so test for EOF.
            ModelElement newElement = null;
            // Fails softly: on EOF, on a non-element node, or after an earlier failure, null is
            // returned and the caller skips the element.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // The exact tag of this relationship is matched first, and only when derived types
                // are allowed; TryCreateDerivedInstance passes true so that only subtype tags can
                // match.
                if (!derivedTypesOnly &&
                    string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    // CreateInstance will throw an exception if an instance cannot be created.
                    newElement = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The derived-tag table is built lazily on first use and then kept until Reset
                    // clears it, so it must not be read before this check.
                    if (this.derivedClasses == null)
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClasses != null);
                    DomainClassInfo derivedClassInfo;
                    // An unknown tag yields null rather than an error; the caller reports it.
                    if (this.derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // If this is the xmlTag of the serializer for one of the derived domain classes then create it using the serializer for the derived class.
                        
                        MetaModelHasPropertyGridEditorsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as MetaModelHasPropertyGridEditorsSerializer;
                        Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
                        // CreateInstance will throw an exception if an instance cannot be created.
                        newElement = derivedTypeSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return newElement;
        }

        /// <summary>
        /// Instantiates a domain model element of the type associated with this element serializer. 
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="partition">Partition the created instance will live in.</param>
        /// <returns>New ModelElement.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // Both role players start as placeholders; the link is created before its ends are
            // known, and the target end is filled later by ReadTargetRolePlayer.
            return new Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] {Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.MetaModelDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId)});
        }

        /// <summary>
        /// Constructs the derivedClasses dictionary that maps any derived classes' XmlTagName to their respective DomainClassInfo.
        /// This is so that the derived classes can be instantiated by this DomainRelationshipXmlSerializer base class.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory used by the domain model.</param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClasses == null);
            // Tag lookups here and in InternalTryCreateInstance both use culture-sensitive
            // rules (CurrentCulture), so the two must stay the same for tags to match.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(MetaModelHasPropertyGridEditors.DomainClassId);
            Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> subClasses = rootClassInfo.AllDescendants;
            if (subClasses is object)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    // Abstract subclasses cannot be instantiated, so their tags are left out of
                    // the table and such tags fall through to an unmatched null.
                    if (!subClass.ImplementationClass.IsAbstract)
                    {
                        DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                        if (derivedClassSerializer is object)
                        {
                            string derivedClassFullTag = derivedClassSerializer.XmlTagName;
                            // A subclass serializer with a null or empty tag has no element form
                            // of its own and cannot be created from a tag.
                            if (!string.IsNullOrEmpty(derivedClassFullTag))
                            {
                                // Two subclasses with the same tag would make Add throw; the
                                // assert reports the clash earlier in debug builds.
                                Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassFullTag));
                                this.derivedClasses.Add(derivedClassFullTag, subClass);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Called when deserializing from XML and a potential match to this serializer is encountered.
        /// If the method returns a value, deserialization continues of the Moniker, otherwise the XmlElement is skipped.
        /// The reader must be located on the XmlElement that is tested when this method is called.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="sourceRolePlayer">Element at source end - monikerization does not apply to the relationship instance, rather the source.</param>
        /// <param name="relDomainClassId">Domain class relationship from which the link is derived.</param>
        /// <param name="partition">Partition to create the link in.</param>
        /// <returns>Moniker instance or null.</returns>
        public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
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

            // If the XmlReader is positioned at an unexpected location we may get a null ModelElement, so test for EOF.
            Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // MonikerTagName is empty, and an element's LocalName is never empty, so this
                // branch never matches for this type; only derived classes with a moniker tag can
                // produce a moniker.
                if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    // CreateMonikerInstance will throw an exception if an instance cannot be created.
                    newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built lazily and cleared by Reset, like the derived-class table.
                    if (this.derivedClassMonikers == null)
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClassMonikers != null);
                    DomainClassInfo derivedClassInfo;
                    if (this.derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
                    {
                        // If this is the xmlTag of the serializer for one of the derived domain classes then create it using the serializer for the derived class.
                        
                        MetaModelHasPropertyGridEditorsSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as MetaModelHasPropertyGridEditorsSerializer;
                        Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
                        // CreateMonikerInstance will throw an exception if an instance cannot be created.
                        newMoniker = derivedTypeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return newMoniker;
        }

        /// <summary>
        /// Instantiates a moniker of the type associated with this element serializer. 
        /// Never called if this element cannot be monikerized (as signified by an empty MonikerTagName).
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="reader">XmlReader to read from.</param>
        /// <param name="sourceRolePlayer">Element at source end - monikerization does not apply to the relationship instance, rather the source.</param>
        /// <param name="relDomainClassId">Domain class relationship from which the link is derived.</param>
        /// <param name="partition">Partition to create the link in.</param>
        /// <returns>Moniker instance.</returns>
        protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Unreachable through TryCreateMonikerInstance for this type, because the empty
            // MonikerTagName never matches a tag.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Constructs the derivedClassMonikers dictionary that maps any derived classes' monikerTags to their respective DomainClassInfo.
        /// This is so that the derived classes' monikers can be instantiated by this DomainClassXmlSerializer base class.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="domainDataDirectory">DomainDataDirectory used by the domain model.</param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(MetaModelHasPropertyGridEditors.DomainClassId);
            Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> subClasses = rootClassInfo.AllDescendants;
            if (subClasses is object)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    // Unlike the instance table, abstract subclasses are not filtered out here,
                    // since a moniker refers to an existing element and does not create a new one.
                    DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                    if (derivedClassSerializer is object)
                    {
                        string derivedClassMonikerTag = derivedClassSerializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(derivedClassMonikerTag))
                        {
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassMonikerTag));
                            this.derivedClassMonikers.Add(derivedClassMonikerTag, subClass);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Convert a ModelElement to a Moniker in XML.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">Element to save.</param>
        /// <param name="writer">XmlWriter to write to.</param>
        /// <param name="sourceRolePlayer">Element at source end - monikerization does not apply to the relationship instance, rather the source.</param>
        /// <param name="relSerializer">Relationship to create the link between source and element.</param>
        public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
        {
            // Saving this link as a reference is reported through the serialization messages
            // instead of throwing, so the save records the problem and goes on.
            TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "MetaModelHasPropertyGridEditors");
        }

        /// <summary>
        /// Saves a domain model element as a subelement to XmlElement
        /// by writing an XML representation of the element.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">Element to save.</param>
        /// <param name="writer">XmlWriter to write to.</param>
        /// <param name="rootElementSettings">RootElementSettings for this model serialization operation.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Saving through this method is not supported and throws. UsesFullForm is false, so
            // this serializer does not write the full relationship form.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves properties of the domain class to an XmlElement
        /// as XmlAttributes.
        /// The serializer must be positioned at an XmlElement wihch can have attributes - a domain class can always be an element,
        /// a moniker can only be an element if its target monikerAttributeName is equal to domainClass.Name.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">ModelElement being saved.</param>
        /// <param name="writer">XmlWriter to write to.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Saves child elements as subelements to an XmlElement.
        /// </summary>
        /// <param name="serializationContext">SerializationContext for this serializer.</param>
        /// <param name="element">ModelElement being saved.</param>
        /// <param name="writer">XmlWriter to write to.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }
        #endregion

        #region QualifiedName and MonikerQualifier methods

        /// <summary>
        /// Returns a fully qualified name for use as the MonikerQualifier.
        /// The base implementation defaults to the element's name.
        /// If the domain class identifier (or a derived class identifier) does not use the instance name as its identifier,
        /// then you must override this method to instead return the fully qualified xml tags that make up the identifier.
        /// XmlConstraint instances should override this method to handle targeting a specific type of XmlElement when they have a name.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">ModelElement being qualified.</param>
        /// <returns>Qualified name.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");

            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            MetaModelHasPropertyGridEditors link = element as MetaModelHasPropertyGridEditors;
            Debug.Assert(link != null, "Expecting an instance of MetaModelHasPropertyGridEditors!");

            // Qualified by the MetaModel end, the source role player, because that is the element
            // the link is reached from; a link with no MetaModel gets an empty name.
            ModelElement pointedRolePlayer = link.MetaModel;
            if (pointedRolePlayer is object)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(pointedRolePlayer.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + pointedRolePlayer.GetDomainClass().Name + "!");
                return serializer.CalculateQualifiedName(directory, pointedRolePlayer);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a fully qualified name of the monikerAttributeName property from the perspective of the source role player.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">ModelElement being qualified.</param>
        /// <returns>Qualified name</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");

            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            MetaModelHasPropertyGridEditors link = element as MetaModelHasPropertyGridEditors;
            Debug.Assert(link != null, "Expecting an instance of MetaModelHasPropertyGridEditors!");

            // Uses the same source-end rule as CalculateQualifiedName, so a link with no MetaModel
            // gets an empty qualifier.
            ModelElement pointedRolePlayer = link.MetaModel;
            if (pointedRolePlayer is object)
            {
                DomainClassXmlSerializer serializer = directory.GetSerializer(pointedRolePlayer.GetDomainClass().Id);
                Debug.Assert(serializer != null, "Cannot find serializer for " + pointedRolePlayer.GetDomainClass().Name + "!");
                return serializer.GetMonikerQualifier(directory, pointedRolePlayer);
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// True if this serializer serializes its instance's Id. False if deserialization does NOT restore the instance so that Id retains its original value.
        /// </summary>
        public override bool SerializesId { get { return false; } }

        /// <summary>
        /// True if this serializer always serializes the RelationshipInstance using its full form (using an XmlRelationship rather than just the monikerTag).
        /// </summary>
        public override bool UsesFullForm { get { return false; } }
    }
}
