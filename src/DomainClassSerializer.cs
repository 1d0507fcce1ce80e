/*
 * Converts DomainClass model elements to and from XML, and builds references to them. Reading
 * takes a "domainClass" element (or the tag of a concrete descendant class), creates the element
 * from its Id attribute, applies five boolean attributes, and reads an optional nested "baseClass"
 * element holding one DomainClassReferencesBaseClass link. Writing emits the same shape, and a
 * reference to a DomainClass is written as a "domainClassMoniker" element whose Id attribute holds
 * the element's Guid in "D" format. Two lazily built dictionaries map descendant tag names and
 * moniker tag names to their DomainClassInfo, so the Try methods can hand work to the matching
 * derived serializer. Almost every step first checks serializationContext.Result.Failed and does
 * nothing further once a failure has been recorded.
 */
namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Text;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;

    /// <summary>
    /// DomainClassSerializer serializes instances of custom domain class DomainClass.
    /// </summary>
    public class DomainClassSerializer : AttributedDomainElementSerializer
    {
        // A dictionary of all derived classes of the domain class DomainClass accessible by name:
        private Dictionary<string, DomainClassInfo> derivedClasses;

        // A dictionary of all derived classes of the domain class DomainClass accessible by monikerTag:
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;

        /// <summary>
        /// Constructs a new serializer.
        /// </summary>
        public DomainClassSerializer() : base()
        {
        }

        /// <summary>
        /// Reset domain class schema info.
        /// </summary>
        public override void Reset()
        {
            // Dropping both lookup tables makes the next TryCreateInstance or
            // TryCreateMonikerInstance call rebuild them from the serializer directory and domain
            // data directory it is then given.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

        /// <summary>
        /// Name of the XML element for instances of the domain class DomainClass.
        /// </summary>
        /// <returns>Tag name</returns>
        public override string XmlTagName
        {
            // TryCreateInstance compares this name case-sensitively against the current XML
            // element, and Write emits it as the start tag, so reading and writing stay in step.
            [DebuggerStepThrough]
            get { return "domainClass"; }
        }
        
        /// <summary>
        /// Name of the XML element that should be used to deserialize
        /// instances of the domain class DomainClass.
        /// </summary>
        /// <returns>Tag name</returns>
        public override string MonikerTagName
        {
            // TryCreateMonikerInstance matches this tag, and WriteMoniker emits it for references
            // to a DomainClass.
            [DebuggerStepThrough]
            get { return "domainClassMoniker"; }
        }

        /// <summary>
        /// Name of the XML attribute that should be used to deserialize
        /// instances of the domain class DomainClass.
        /// </summary>
        /// <returns>Attribute name</returns>
        public override string MonikerAttributeName
        {
            // This is the same attribute name Write uses for the element's own Guid, so a
            // moniker's Id and the referenced element's Id hold the same "D"-format string.
            [DebuggerStepThrough]
            get { return "Id"; }
        }

        /// <summary>
        /// Reads the attributes, extensions and child elements of the element from the XmlReader.
        /// </summary>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // Each argument is asserted in debug builds and still throws ArgumentNullException in
            // release builds.
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");

            #region Handle attributes.
            // Attributes are read while the reader still sits on the start tag; after
            // SkipToFirstChild they are no longer on the current node.
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            #endregion

            // If attribute reading recorded a failure, no children are read, but the closing Skip
            // below still runs.
            if (!serializationContext.Result.Failed)
            {
                // A self-closing element such as <domainClass Id="..."/> has no children, so it
                // goes straight to the closing Skip.
                if (!reader.IsEmptyElement)
                {
                    // Moves the reader onto the first child node, where extensions and child
                    // elements are read in that order.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Read domain extensions if they are available
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

                    // Each pass lets ReadElements consume the children it recognises. For children
                    // "unknown" then "baseClass", the first pass consumes nothing, so "unknown" is
                    // reported and skipped, and the second pass reads "baseClass". The loop ends
                    // at EOF, on any non-element node such as the end tag, or on failure.
                    while (!serializationContext.Result.Failed && !reader.EOF && 
                        (reader.NodeType == XmlNodeType.Element))
                    {
                        // Read all the child nodes of this element
                        this.ReadElements(serializationContext, element, reader);

                        // A reader still on an element here means ReadElements did not recognise
                        // it, since any element it handles has been moved past.
                        if (!serializationContext.Result.Failed &&
                            !reader.EOF && (reader.NodeType == XmlNodeType.Element))
                        {
                            // Unexpected element, skip it.
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            // Skipping only the unexpected element lets the following siblings
                            // still be read on the next pass.
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
            }

            // Runs in every case, including after a failure or for an empty element, to move the
            // reader on from this element.
            SerializationUtilities.Skip(reader);
        }

        /// <summary>
        /// Reads supported attributes and set properties.
        /// </summary>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // The base reads the inherited attributes first. Each of the five blocks below follows
            // one rule: a null string leaves the property unchanged, a convertible string sets it,
            // and any other text is reported as ignored and leaves the property unchanged.
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
            DomainClass instanceOfDomainClass = element as DomainClass;
            Debug.Assert(instanceOfDomainClass != null, "Expecting an instance of DomainClass");

            #region Handle attribute 'isDomainModel'
            if (!serializationContext.Result.Failed)
            {
                // For isDomainModel="true", TryGetValue<bool> yields true and IsDomainModel is
                // set. A missing attribute keeps the value the element was created with.
                string stringFromFile = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDomainModel");
                if (stringFromFile != null)
                {
                    bool value;
                    // Only a successful conversion assigns the property, so a bad value never
                    // overwrites the current one.
                    if (SerializationUtilities.TryGetValue<bool>(serializationContext, stringFromFile, out value))
                    {
                        instanceOfDomainClass.IsDomainModel = value;
                    }
                    else
                    {
                        // The report names the attribute, the expected type and the raw text. The
                        // property keeps its earlier value.
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isDomainModel", typeof(bool), stringFromFile);
                    }
                }
            }
            #endregion

            #region Handle attribute 'canCopy'
            // Works like isDomainModel. The writer omits canCopy when it is "true", so a missing
            // attribute relies on the element already holding that value.
            if (!serializationContext.Result.Failed)
            {
                // The attribute name must match the one WritePropertiesAsAttributes writes for
                // CanCopy.
                string stringFromFile = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "canCopy");
                if (stringFromFile != null)
                {
                    bool value;
                    if (SerializationUtilities.TryGetValue<bool>(serializationContext, stringFromFile, out value))
                    {
                        instanceOfDomainClass.CanCopy = value;
                    }
                    else
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "canCopy", typeof(bool), stringFromFile);
                    }
                }
            }
            #endregion

            #region Handle attribute 'canMove'
            // Works like canCopy. The writer omits this attribute when its value is "true".
            if (!serializationContext.Result.Failed)
            {
                // The attribute name must match the one WritePropertiesAsAttributes writes for
                // CanMove.
                string stringFromFile = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "canMove");
                if (stringFromFile != null)
                {
                    bool value;
                    if (SerializationUtilities.TryGetValue<bool>(serializationContext, stringFromFile, out value))
                    {
                        instanceOfDomainClass.CanMove = value;
                    }
                    else
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "canMove", typeof(bool), stringFromFile);
                    }
                }
            }
            #endregion

            #region Handle attribute 'canPaste'
            // Works like canCopy. The writer omits this attribute when its value is "true".
            if (!serializationContext.Result.Failed)
            {
                // The attribute name must match the one WritePropertiesAsAttributes writes for
                // CanPaste.
                string stringFromFile = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "canPaste");
                if (stringFromFile != null)
                {
                    bool value;
                    if (SerializationUtilities.TryGetValue<bool>(serializationContext, stringFromFile, out value))
                    {
                        instanceOfDomainClass.CanPaste = value;
                    }
                    else
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "canPaste", typeof(bool), stringFromFile);
                    }
                }
            }
            #endregion

            #region Handle attribute 'generateSpecificViewModel'
            // Works like isDomainModel. The writer omits this attribute when its value is "false".
            if (!serializationContext.Result.Failed)
            {
                // The attribute name must match the one WritePropertiesAsAttributes writes for
                // GenerateSpecificViewModel.
                string stringFromFile = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "generateSpecificViewModel");
                if (stringFromFile != null)
                {
                    bool value;
                    if (SerializationUtilities.TryGetValue<bool>(serializationContext, stringFromFile, out value))
                    {
                        instanceOfDomainClass.GenerateSpecificViewModel = value;
                    }
                    else
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "generateSpecificViewModel", typeof(bool), stringFromFile);
                    }
                }
            }
            #endregion
        }
        
        /// <summary>
        /// Read nested child elements of instances of the domain class DomainClass.
        /// </summary>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            // Inherited child elements are read first, so this class's own child handling starts
            // where the base stopped.
            base.ReadElements(serializationContext, element, reader);

            DomainClass instanceOfDomainClass = element as DomainClass;
            Debug.Assert(instanceOfDomainClass != null, "Expecting an instance of DomainClass!");

            #region Handle child elements.
            // The reader must be on an element for the baseClass check. On an end tag or at EOF
            // there is nothing of this class's to read.
            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
                ReadChildElements(serializationContext, instanceOfDomainClass, reader);
            #endregion
        }


        /// <summary>
        /// Read child elements from the location specified in the XmlReader.
        /// </summary>
        private static void ReadChildElements(SerializationContext serializationContext, DomainClass element, XmlReader reader)
        {
            // "baseClass" is the only child recognised here, compared case-sensitively. Any other
            // element is left unconsumed, so Read reports it as unexpected.
            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
            {
                if (string.Compare(reader.LocalName, "baseClass", StringComparison.CurrentCulture) == 0)
                {
                    // An empty <baseClass/> creates no link and is simply passed over.
                    if (reader.IsEmptyElement)
                    {
                        SerializationUtilities.Skip(reader);
                    }
                    else
                    {
                        // Steps into the wrapper, reads the link inside it, then skips the rest of
                        // the wrapper so the reader continues after </baseClass>.
                        SerializationUtilities.SkipToFirstChild(reader);
                        ReadDomainClassReferencesBaseClassInstance(serializationContext, element, reader);
                        SerializationUtilities.Skip(reader);
                    }
                }
                
            }
        }

        /// <summary>
        /// Reads all instances of DomainClassReferencesBaseClass from the location specified in the XmlReader
        /// and set its DerivedClass property to the input element.
        /// </summary>
        private static void ReadDomainClassReferencesBaseClassInstance(SerializationContext serializationContext, DomainClass element, XmlReader reader)
        {
            // GetElementLinks counts the links in which this element plays the DerivedClass role.
            // For a second baseClass element after one link exists, the Count is 1, so its content
            // is skipped.
            if (DomainRoleInfo.GetElementLinks<DomainClassReferencesBaseClass>(element, DomainClassReferencesBaseClass.DerivedClassDomainRoleId).Count > 0)
            {
                // The role player for this role has already been loaded, skip anything else as there must not be more than one.
                SerializationUtilities.Skip(reader);
                return;
            }

            // Children of the wrapper are tried one by one. The first child that yields a link or
            // a moniker ends the method, so at most one link is created per call, and children
            // yielding neither are skipped.
            while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
            {
                // The lookup uses the relationship's class Id. Its TryCreateInstance also accepts
                // tags of classes derived from the relationship.
                DomainClassXmlSerializer classSerializer = serializationContext.Directory.GetSerializer(DomainClassReferencesBaseClass.DomainClassId);
                Debug.Assert(classSerializer != null, "Cannot find serializer for DomainClassReferencesBaseClass!");

                // Try to create an element instance based on the current xml node.
                // TryCreateInstance will return null if the element is not of the required type
                DomainClassReferencesBaseClass childElement = classSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainClassReferencesBaseClass;
                // The DerivedClass end is set before Read is called, so the link already belongs
                // to this element while its serializer reads the rest.
                if (childElement != null)
                {
                    // Set RolePlayer for this relationship
                    DomainRoleInfo.SetRolePlayer(childElement, DomainClassReferencesBaseClass.DerivedClassDomainRoleId, element);

                    // Delegate the actual serialization to the appropriate serializer.
                    DomainClassXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
                    // The serializer is chosen from the class actually created, which may be a
                    // subclass of DomainClassReferencesBaseClass. That subclass's own Read then
                    // handles the content.
                    Debug.Assert(relationshipSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
                    // After this call, return stops the loop, so any later siblings in the wrapper
                    // are left to the Skip in ReadChildElements.
                    relationshipSerializer.Read(serializationContext, childElement, reader);
                    return;
                }

                // TryCreateInstance call above was unable to create/deserialize the contained element.
                // It remains to check whether it is defined to be serialized as a Moniker, though there are no derived
                // classes, so there can be no corresponding DomainClassMoniker element, only a DomainClass one.
                DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(DomainClass.DomainClassId);
                // The DomainClass serializer is asked because the base end of the link is a
                // DomainClass. A "domainClassMoniker" element, or a descendant's moniker tag,
                // yields a moniker here.
                Debug.Assert(monikerSerializer != null, "Cannot find serializer for DomainClass!");
                // relDomainClassId is the relationship's class Id, so the moniker key records
                // which relationship the reference belongs to.
                Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainClassReferencesBaseClass.DomainClassId, element.Partition);
                // A bare moniker where a full link element was expected is reported as an error.
                // The link is still built so the base class reference is kept.
                if (moniker != null)
                {
                    // Report deserialization error
                    TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainClassReferencesBaseClass));

                    // Recover by Creating a new element of this relationship type
                    new DomainClassReferencesBaseClass(element.Partition, 
                        new RoleAssignment(DomainClassReferencesBaseClass.DerivedClassDomainRoleId, element), 
                        new RoleAssignment(DomainClassReferencesBaseClass.BaseClassDomainRoleId, moniker));

                    // Skip the corresponding XML element in input
                    SerializationUtilities.Skip(reader);
                    // The link is complete at this point, so the method returns without looking at
                    // further children.
                    return;
                }
            
                // Nothing has been created -- skip over the current XML element
                SerializationUtilities.Skip(reader);
                // Continue with next element, if any
            }
        }

        /// <summary>
        /// Return a new instance of domain class DomainClass from the current location.
        /// </summary>
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The same argument checks as Read: asserted in debug builds and thrown in every
            // build.
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");

            ModelElement element = null;
            // null is returned if a failure is already recorded, at EOF, or when the reader is not
            // on an element. Callers use null to try another interpretation of the element.
            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
            {
                string localName = reader.LocalName;
                // An exact, case-sensitive match on this serializer's own tag creates the element
                // here. Every other tag falls through to the derived-class lookup.
                if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // Find out whether the element to be deserialized is a derived class of the current domain class
                    if (derivedClasses == null)
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    // After the lazy build the table exists, though it may be empty when no
                    // concrete descendants are registered.
                    Debug.Assert(derivedClasses != null);

                    DomainClassInfo derivedClass = null;
                    // An unknown tag leaves element null. For a tag registered for a concrete
                    // descendant, that descendant's serializer creates an instance of the derived
                    // type.
                    if (derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
                    {
                        // The cast to DomainClassSerializer gives access to the protected
                        // CreateInstance, so derived serializers are expected to extend this
                        // class.
                        DomainClassSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DomainClassSerializer;
                        Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
                        element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
        }
        
        /// <summary>
        /// Creates an instance of domain class DomainClass from the current location.
        /// </summary>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The Id is read straight from the reader, while the moniker path goes through the
            // helper's ReadAttribute.
            string id = reader.GetAttribute("Id");
            Guid elementId;
            ModelElement newElement = null;
            try
            {
                // A missing or empty Id still produces an element: a fresh Guid is generated and
                // MissingId is reported with that Guid.
                if (string.IsNullOrEmpty(id))
                {
                    elementId = Guid.NewGuid();
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
                }
                else
                {
                    // The Guid constructor throws FormatException or OverflowException for text it
                    // cannot parse. Those exceptions are caught below, reported through
                    // InvalidPropertyValue, and leave newElement null.
                    elementId = new Guid(id);
                }
                // The element is created with the Guid from the file, so monikers elsewhere that
                // carry the same "D" string can resolve to it.
                newElement = new DomainClass(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId));
            }
            catch (ArgumentNullException) {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
            }
            catch (FormatException) {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
            }
            catch (OverflowException) {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
            }
            // A null result means the Id could not be used, and the problem has already been
            // reported to the context.
            return newElement;
        }

        /// <summary>
        /// Constructs a lookup table of derived classes of domain class DomainClass.
        /// </summary>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Called at most once per reset, when derivedClasses is still null. The dictionary
            // uses a case-sensitive CurrentCulture comparer, matching the comparison in
            // TryCreateInstance.
            Debug.Assert(derivedClasses == null);
            derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            // Grab the DomainClassInfo for DomainClass:
            DomainClassInfo thisDomainClassInfo = domainDataDirectory.GetDomainClass(DomainClass.DomainClassId);
            Debug.Assert(thisDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            // AllDescendants covers indirect subclasses too, so a grandchild class's tag resolves
            // directly without a chain of lookups.
            ReadOnlyCollection<DomainClassInfo> allDescendants = thisDomainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClass in allDescendants)
                {
                    // Abstract classes are left out because CreateInstance could never build them
                    // from XML.
                    Type implType = descendantClass.ImplementationClass;
                    if (implType.IsAbstract == false)
                    {
                        // Only add the locator for non-abstract types:
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
                        // Descendants with no registered serializer or an empty tag are left out,
                        // so their tags go unrecognised.
                        if (serializer != null)
                        {
                            string xmlTagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(xmlTagName))
                            {
                                // Two descendants sharing a tag trip this assert in debug builds.
                                // In release builds, Dictionary.Add throws ArgumentException.
                                Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
                                derivedClasses.Add(xmlTagName, descendantClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return a new instance of moniker to domain class DomainClass from the current location.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The same argument checks as TryCreateInstance, with sourceRolePlayer also required
            // because it is passed to the attribute reader.
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");

            Moniker moniker = null;
            // null is returned without a report when the context has failed or the reader is not
            // on an element, so the caller can try something else.
            if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
            {
                string localName = reader.LocalName;
                // An exact match on "domainClassMoniker" builds the moniker here. Other tags are
                // looked up among the descendants' moniker tags.
                if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Find out whether the element to be deserialized is a derived class of the current domain class
                    if (derivedClassMonikers == null)
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    // The moniker table is built separately from the element table and may also be
                    // empty.
                    Debug.Assert(derivedClassMonikers != null);

                    DomainClassInfo derivedClass = null;
                    // An unknown moniker tag yields null. A descendant's moniker tag is handled by
                    // that descendant's serializer, through the protected CreateMonikerInstance.
                    if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
                    {
                        DomainClassSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DomainClassSerializer;
                        Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
                        moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
        }
                
        /// <summary>
        /// Creates an instance of moniker to domain class DomainClass from the current location.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
        {
            // The attribute is read on behalf of sourceRolePlayer, the element that holds the
            // reference, not the element being referenced.
            String monikerQualifier = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
            // A missing or empty Id is reported as MissingMoniker and gives no moniker.
            if (string.IsNullOrEmpty(monikerQualifier))
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
            
            try
            {
                // Parsing and reformatting normalises the qualifier: braced or upper-case input
                // becomes the lower-case, hyphenated 8-4-4-4-12 form that CalculateQualifiedName
                // produces, so both spellings give the same key.
                Guid qualifiedName = new Guid(monikerQualifier);
                monikerQualifier = qualifiedName.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
                // The key combines the normalised Guid string, the relationship class Id and the
                // DomainClass class Id, scoped to the partition's store.
                Moniker moniker = new Moniker(new MonikerKey(monikerQualifier, relDomainClassId, DomainClass.DomainClassId, partition.Store), partition.Store);
                // The file location and, when the reader implements IXmlLineInfo, the line and
                // column are stored so later problems with the moniker can point at the source.
                moniker.Location = serializationContext.Location;
                IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
                return moniker;
            }
            catch (FormatException)
            {
                // Unparseable text is reported with the original, unnormalised string, and no
                // moniker is returned.
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerQualifier);
                return null;
            }
            catch (OverflowException)
            {
                // Handled the same way as a format error: reported, and null returned.
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerQualifier);
                return null;
            }
        }

        /// <summary>
        /// Constructs a lookup table of derived classes of domain class DomainClass
        /// based upon their DomainClassMoniker tag names.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            // Built once per reset, like derivedClasses, and with the same case-sensitive comparer
            // used by TryCreateMonikerInstance.
            Debug.Assert(derivedClassMonikers == null);
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            // Grab the DomainClassInfo for DomainClass:
            DomainClassInfo thisDomainClassInfo = domainDataDirectory.GetDomainClass(DomainClass.DomainClassId);
            Debug.Assert(thisDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = thisDomainClassInfo.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo descendantClass in allDescendants)
                {
                    // Unlike the element table, abstract descendants are not filtered out, because
                    // a moniker only names an existing element and creates no instance of its
                    // class.
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
                    if (serializer != null)
                    {
                        string monikerTagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerTagName))
                        {
                            // Duplicate moniker tags assert in debug builds, and Dictionary.Add
                            // throws in release builds.
                            Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
                            derivedClassMonikers.Add(monikerTagName, descendantClass);
                        }
                    }
                }
            }
        }
        
        #region Methods used for saving

        /// <summary>
        /// Write the specified element as an XML piece to the specified XmlWriter.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            // Every argument is checked, including the role player and relationship serializer
            // supplied by the caller.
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

            // The qualifier is the element's Guid in "D" format, the same form
            // CreateMonikerInstance normalises to, so a written moniker reads back to an equal
            // key.
            string monikerQualifier = CalculateQualifiedName(serializationContext.Directory, element);
            Debug.Assert(!String.IsNullOrEmpty(monikerQualifier));
            // Produces <domainClassMoniker Id="..."/>, with the attribute written through the
            // helper.
            writer.WriteStartElement(this.MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerQualifier);
            
            // The moniker element always closes here, since it carries no content.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Write the specified element as an XML piece to the specified XmlWriter.
        /// </summary>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            // Null arguments throw. A null rootElementSettings is allowed and means no namespace,
            // no version and no extensions are written.
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null)
                throw new ArgumentNullException("writer");

            // With a target namespace, the element is written in that namespace, and the domain
            // model namespace prefixes are declared on it for use by descendants.
            if ((rootElementSettings != null) && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                // Write start xml element tag.
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);

                #region Handle xmlns:prefix="domainModelnamespaceURI" attributes that are required further down the line.
                // Write all namespace mapping
                SerializationUtilities.WriteDomainModelNamespaces(
                    serializationContext.Directory, 
                    writer, 
                    rootElementSettings.SchemaTargetNamespace);
                #endregion
            }
            else
            {
                // Write start xml element tag.
                writer.WriteStartElement(this.XmlTagName);
            }

            // dslVersion is written only when a version is supplied. Version.ToString(4) requires
            // all four components to be defined, for example 1.0.0.0. The Id attribute that
            // follows always uses the "D" Guid form.
            if (rootElementSettings != null && rootElementSettings.Version != null)
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            #region Handle attribute 'Id'.
            // Write attribute 'id' holding GUID of this element:
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            #endregion

            #region Handle attributes.
            // Attributes must come before any child content, so they are written straight after
            // the start tag.
            this.WritePropertiesAsAttributes(serializationContext, element, writer);
            #endregion

            // Write any extensions
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                // Extensions are written only when rootElementSettings is non-null.
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }
            // Write child elements
            if (!serializationContext.Result.Failed)
            {
                // Child elements are skipped once a failure is recorded, but the end tag below is
                // still written.
                this.WriteElements(serializationContext, element, writer);
            }
            // Always runs, even after a failure, so the writer's element nesting stays balanced.
            writer.WriteEndElement();
        }


        /// <summary>
        /// Writes supported properties as attributes.
        /// </summary>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // Inherited attributes are written first. Each block below writes a property only when
            // it differs from its default, or when WriteOptionalPropertiesWithDefaultValue forces
            // every value to be written.
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
            DomainClass instanceOfDomainClass = element as DomainClass;
            Debug.Assert(instanceOfDomainClass != null, "Expecting an instance of DomainClass");
            bool valueToSerialize;
            string stringToFile;

            #region Handle attribute isDomainModel.
            // The default of IsDomainModel is false: false yields "false" and is omitted, while
            // true is written as isDomainModel="true".
            if (!serializationContext.Result.Failed)
            {
                valueToSerialize = instanceOfDomainClass.IsDomainModel;
                stringToFile = SerializationUtilities.GetString(serializationContext, valueToSerialize);
                // The conversion itself may record a failure, so the result is checked again
                // before writing.
                if (!serializationContext.Result.Failed)
                {
                    if ((serializationContext.WriteOptionalPropertiesWithDefaultValue) || (String.CompareOrdinal(stringToFile, "false") != 0))
                    {
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDomainModel", stringToFile);
                    }
                }
            }
            #endregion
            #region Handle attribute canCopy.
            if (!serializationContext.Result.Failed)
            {
                // The default of CanCopy is true: true is omitted, while false is written as
                // canCopy="false".
                valueToSerialize = instanceOfDomainClass.CanCopy;
                stringToFile = SerializationUtilities.GetString(serializationContext, valueToSerialize);
                if (!serializationContext.Result.Failed)
                {
                    if ((serializationContext.WriteOptionalPropertiesWithDefaultValue) || (String.CompareOrdinal(stringToFile, "true") != 0))
                    {
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "canCopy", stringToFile);
                    }
                }
            }
            #endregion
            #region Handle attribute canMove.
            if (!serializationContext.Result.Failed)
            {
                // The default of CanMove is true, so only false is written unless optional values
                // are forced.
                valueToSerialize = instanceOfDomainClass.CanMove;
                stringToFile = SerializationUtilities.GetString(serializationContext, valueToSerialize);
                if (!serializationContext.Result.Failed)
                {
                    if ((serializationContext.WriteOptionalPropertiesWithDefaultValue) || (String.CompareOrdinal(stringToFile, "true") != 0))
                    {
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "canMove", stringToFile);
                    }
                }
            }
            #endregion
            #region Handle attribute canPaste.
            if (!serializationContext.Result.Failed)
            {
                // The default of CanPaste is true, so only false is written unless optional values
                // are forced.
                valueToSerialize = instanceOfDomainClass.CanPaste;
                stringToFile = SerializationUtilities.GetString(serializationContext, valueToSerialize);
                if (!serializationContext.Result.Failed)
                {
                    if ((serializationContext.WriteOptionalPropertiesWithDefaultValue) || (String.CompareOrdinal(stringToFile, "true") != 0))
                    {
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "canPaste", stringToFile);
                    }
                }
            }
            #endregion
            #region Handle attribute generateSpecificViewModel.
            if (!serializationContext.Result.Failed)
            {
                // The default of GenerateSpecificViewModel is false, so only true is written
                // unless optional values are forced.
                valueToSerialize = instanceOfDomainClass.GenerateSpecificViewModel;
                stringToFile = SerializationUtilities.GetString(serializationContext, valueToSerialize);
                if (!serializationContext.Result.Failed)
                {
                    if ((serializationContext.WriteOptionalPropertiesWithDefaultValue) || (String.CompareOrdinal(stringToFile, "false") != 0))
                    {
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "generateSpecificViewModel", stringToFile);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Write child elements of the specified element as an XML piece to the specified XmlWriter.
        /// </summary>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // Inherited child elements come first, mirroring the order ReadElements reads them in.
            base.WriteElements(serializationContext, element, writer);

            DomainClass instanceOfDomainClass = element as DomainClass;
            Debug.Assert(instanceOfDomainClass != null, "Expecting an instance of DomainClass!");

            // Write all child elements
            if (!serializationContext.Result.Failed)
                WriteChildElements(serializationContext, instanceOfDomainClass, writer);
            
        }

        /// <summary>
        /// Write child elements to the XmlWriter.
        /// </summary>
        private static void WriteChildElements(SerializationContext serializationContext, DomainClass element, XmlWriter writer)
        {
            // GetLinkToBaseClass gives the single link or null, so at most one baseClass element
            // is written and none when the element has no base class.
            DomainClassReferencesBaseClass linkToBaseClass = DomainClassReferencesBaseClass.GetLinkToBaseClass(element);
            if (!serializationContext.Result.Failed && (linkToBaseClass != null))
            {
                // The wrapper is named "baseClass", which is the only child name ReadChildElements
                // recognises.
                writer.WriteStartElement("baseClass");
                // The serializer is chosen from the link's actual class, so a subclass of the
                // relationship writes its own form inside the wrapper.
                DomainClassXmlSerializer serializerOfLinkToBaseClass = serializationContext.Directory.GetSerializer(linkToBaseClass.GetDomainClass().Id);
                Debug.Assert(serializerOfLinkToBaseClass != null, "Cannot find serializer for " + linkToBaseClass.GetDomainClass().Name + "!");
                // The link is written in full rather than as a moniker, matching what
                // ReadDomainClassReferencesBaseClassInstance expects and reports otherwise.
                serializerOfLinkToBaseClass.Write(serializationContext, linkToBaseClass, writer);
                writer.WriteEndElement();
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Create qualified name of the given element for creating a XML moniker.
        /// </summary>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            // Null arguments throw before the cast below.
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            // Build the moniker name
            DomainClass instance = element as DomainClass;
            Debug.Assert(instance != null, "Expecting an instance of DomainClass!");
            // The result depends only on the element's Id, giving lower-case, hyphenated,
            // 36-character text with no braces.
            return instance.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Method to get Moniker qualifier.
        /// </summary>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            // Both arguments are checked even though neither affects the result below.
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");
            // The same empty string is returned for every element.
            return string.Empty;
        }
        #endregion
        
    }
}
