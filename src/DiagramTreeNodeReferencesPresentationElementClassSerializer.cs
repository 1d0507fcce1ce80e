using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
namespace Synedor.PDE.LanguageDSL
{
    #region DiagramTreeNodeReferencesPresentationElementClass XML Serializer
    
    public class DiagramTreeNodeReferencesPresentationElementClassSerializer : DomainRelationshipXmlSerializer
    {
        #region Member variables
        private Dictionary<string, DomainClassInfo> derivedClasses;
        private Dictionary<string, DomainClassInfo> derivedClassMonikers;
        #endregion // Member variables
        #region Constructor
	    /// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass relationship serializer. This relationship has been defined in the domain model, and code is generated for it by the DSL generator.
		/// </summary>
        public DiagramTreeNodeReferencesPresentationElementClassSerializer() 
		{
        }
        #endregion // Constructor
        #region Overrides
        /// <summary>
        /// Reset the serializer
        /// </summary>
        public override void Reset()
        {
            // Clearing both lookup tables forces them to be rebuilt from the domain data directory
            // on the next read, so a reused serializer does not keep tag mappings from an earlier
            // load.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        /// <summary>
        /// Gets the root xml element name to use when serializing an instance of this element. 
        /// </summary>
        /// <value>XmlTagName property string.</value>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "diagramTreeNodeReferencesPresentationElementClass";
            }
        }
        /// <summary>
        /// Gets the xml tag name to use when serializing a reference (moniker) to an instance of this element. 
        /// </summary>
        /// <value>MonikerTagName property string.</value>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {                
                return "diagramTreeNodeReferencesPresentationElementClassMoniker";
            }
        }
        /// <summary>
        /// Gets the xml attribute name to use for the moniker attribute when serializing a reference (moniker) to an instance of this element. 
        /// </summary>
        /// <value>MonikerAttributeName property string.</value>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return "Id";
            }
        }
		/// <summary>
		/// Reads domain property value attributes, elements such as CustomSerializedProperties and CustomSerializedAttributes, and nested relationship elements for this element. Calls ReadTargetRolePlayer to read the element or moniker for the target role player.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">In-memory element corresponding to the serialized attributes and elements read from reader.</param>
		/// <param name="reader">XmlReader to read from.</param>
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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

			// Read domain property attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
            // Child content is read only when the attributes were read without error; a failed
            // result skips straight to the final Skip.
            if (!serializationContext.Result.Failed)
            {
				// Domain properties are not empty elements, so they must have element content or empty line following the opening tag, not a closing tag or EOF.
                if (!reader.IsEmptyElement)
                {
					// Read to first child, skipping comments/non-significant whitespace.
					SerializationUtilities.SkipToFirstChild(reader);

                    // read all CustomSerializedProperties and CustomSerializedAttributes
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read the target role. We currently support only one.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// Read out all nested relationship elements. We currently do not expect any.
                    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
                        // ReadElements is expected to consume any element it supports; the check
                        // below catches one it left in place.
                        this.ReadElements(serializationContext, element, reader);

                        // If after reading this element the reader is still on a child element, then it is an unsupported element (it is a child element of this relationship element
                        // but it is not a supported element of this          
                        if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
                        {
                            // The element is reported and skipped so loading continues; without
                            // the Skip the while loop would see the same element again and never
                            // end.
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
				    // An empty element cannot hold the target moniker, so the link has no target
				    // and is reported as dangling.
				    TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramTreeNodeReferencesPresentationElementClass");
                }
            }

			// Skip past the end tag. Note that for Relationships, the reader may be on an empty-element closing tag if there are no child elements or content to read. It still must be skipped past.
		    SerializationUtilities.Skip(reader);
        }
		/// <summary>
		/// Reads the xml element for the target role player.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">In-memory element corresponding to the serialized attributes and elements read from reader.</param>
		/// <param name="reader">XmlReader to read from.</param>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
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

			Moniker moniker = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(PresentationElementClass.DomainClassId);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for PresentationElementClass!");

			// If there are any XmlElements, they will be monikers to the target role.
			// This is a forward only, non-caching reader. It is the responsibility of ReadTargetRolePlayer to read to the first child before returning.
			// This is also the responsibility of all other methods which read into the XmlReader. Do not assume that they are reading the correct element - the loaded xml may not confirm to the schema!
		    while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The moniker is resolved against the diagram tree node role player, so the cast
				// assumes the element passed in is this relationship type; any other element type
				// throws InvalidCastException here.
				moniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((DiagramTreeNodeReferencesPresentationElementClass)element).DiagramTreeNode, DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, element.Partition);
				// If there is anything after the moniker, then the xml is invalid and will cause a schema exception reading it back in. We will log that in TryCreateMonikerInstance.
				if (moniker != null) // Got the sole allowed moniker.
				{
					// Associate the moniker with the relationship
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId, moniker);
					// Skip past - only if we got the moniker. Else, an unexpected element fall through will do this later.
					SerializationUtilities.Skip(reader); 
					// Only the first valid moniker is taken; any further child elements are left
					// for the loop in Read, which reports them as unexpected.
					break; // There can only be one referenced element - the next should be the closing tag.
				}

				// Unrecognized element. Log it, and skip it.
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				// Skipping advances past the unrecognised element so the loop can try the next
				// sibling; without it the same element would be read forever.
				SerializationUtilities.Skip(reader);
			}

			// A null moniker means no child element produced a target, either because there were
			// none or all were rejected, so the link is reported as dangling rather than failing
			// the load.
			if (moniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramTreeNodeReferencesPresentationElementClass");
			}
		}
		/// <summary>
		/// Reads domain property attributes. Do not read attributes for relationship roles.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">In-memory element corresponding to the serialized attributes and elements read from reader.</param>
		/// <param name="reader">XmlReader to read from.</param>
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }
		/// <summary>
		/// This relationship does not support nested elements. Therefore, if there are any elements after this point, they will all be unexpected and should be ignored.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">In-memory element corresponding to the serialized attributes and elements read from reader.</param>
		/// <param name="reader">XmlReader to read from.</param>
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
		/// <summary>
		/// Try to create an instance of the <see cref="Microsoft.VisualStudio.Modeling::DiagramTreeNodeReferencesPresentationElementClass">DiagramTreeNodeReferencesPresentationElementClass</see> relationship or a subclass, based on the element name on the reader. If the element name on the reader does not match the name for this class or any subclass of this class, return null.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the element name and any attributes from.</param>
		/// <param name="partition">Partition in which the new element or link should be created.</param>
		/// <returns>ModelElement instance or null.</returns>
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

            return InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

		/// <summary>
		/// Try to create an instance of a derived type of <see cref="Microsoft.VisualStudio.Modeling::DiagramTreeNodeReferencesPresentationElementClass">DiagramTreeNodeReferencesPresentationElementClass</see> relationship, based on the element name on the reader.
		/// If the element name on the reader matches the name for this class, return null. If the element name does not match the name for this class or any subclass, return null.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the element name and any attributes from.</param>
		/// <param name="partition">Partition in which the new element or link should be created.</param>
		/// <returns>ElementLink instance or null.</returns>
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

            return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }
		/// <summary>
		/// Try to create an appropriately typed instance of this relationship or a subclass.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the element name and any attributes from.</param>
		/// <param name="partition">Partition in which the new element or link should be created.</param>
		/// <param name="derivedTypesOnly">If true, do not attempt to create an instance of this relationship, only derived types.</param>
		/// <returns>ElementLink instance or null.</returns>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement instance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;

                // Look to see if it is this type
				if (!derivedTypesOnly &&
                    string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    instance = this.CreateInstance(serializationContext, reader, partition);
                }
                else // Look to see if it is a derived type
                {
                    // Get mapping of derived domain class names to DomainClassInfo, if it is not yet available.
                    if (this.derivedClasses == null)
                        this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClasses != null);

                    DomainClassInfo derivedClass = null;
                    // A tag found in neither this class nor any concrete descendant leaves
                    // instance null, which tells the caller the element is not a link of this
                    // kind.
                    if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
                    {
                        DiagramTreeNodeReferencesPresentationElementClassSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as DiagramTreeNodeReferencesPresentationElementClassSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

                        // Creation is delegated to the derived class's own serializer so its
                        // CreateInstance builds the derived link type.
                        instance = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }

            return instance;
        }
		/// <summary>
		/// Create an instance of this <see cref="Microsoft.VisualStudio.Modeling::DiagramTreeNodeReferencesPresentationElementClass">DiagramTreeNodeReferencesPresentationElementClass</see> relationship.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the element name and any attributes from.</param>
		/// <param name="partition">Partition in which the new element or link should be created.</param>
		/// <returns>DiagramTreeNodeReferencesPresentationElementClass instance.</returns>
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            // The Id attribute is read straight from the reader here, not through the
            // serialization helper used for the moniker attribute.
            string idString = reader.GetAttribute("Id");           
            try
            {
                Guid id;
                if (String.IsNullOrEmpty(idString))
                {
                    // A missing or empty Id does not fail the load: a fresh Guid is generated and
                    // a MissingId message is logged, so the link gets a new identity on every load
                    // until the file is saved again.
                    id = Guid.NewGuid();
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
                }
                else
                {
                    // new Guid throws FormatException for text that is not a Guid and
                    // OverflowException for out-of-range hex parts; both are caught below and
                    // turned into an InvalidPropertyValue message, and the method then returns
                    // null.
                    id = new Guid(idString);
                }

                // Both role players start as placeholders; the source is filled from the enclosing
                // diagram tree node element and the target is resolved later from the moniker set
                // in ReadTargetRolePlayer.
                RoleAssignment[] roleAssignments = new RoleAssignment[]
                                {
                                    RoleAssignment.CreatePlaceholderRoleAssignment(DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId),
                                    RoleAssignment.CreatePlaceholderRoleAssignment(DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId)
                                };

                return new DiagramTreeNodeReferencesPresentationElementClass(partition,
                    roleAssignments,
                    new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) }
                );
            }
            catch (ArgumentNullException) 
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
            }
            catch (OverflowException) 
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
            }

            // Reached only after an invalid Id was reported; callers get null and no link is
            // created.
            return null;
        }

        /// <summary>
		/// Construct mapping from local element tag name to DomainClassInfo. XML serialized element tag names must be unique.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory containing all available DSL definitions, to aid in type lookup.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
            // Keys are XmlTagName values of concrete descendants, for example a subclass whose
            // serializer returns "myLink" maps "myLink" to that DomainClassInfo.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Obtain the mapping of local element tag name to DomainClassInfo. XML element tag names are unique.
            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId);
            Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in derivedClasses)
                {
                    Type type = derivedClass.ImplementationClass;
                    // Abstract classes are skipped because no instance of them can be created from
                    // a tag.
                    if (!type.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (serializer != null)
                        {
                            string tag = serializer.XmlTagName;
                            if (!string.IsNullOrEmpty(tag))
                            {
                                // Two descendants sharing one tag would make lookup ambiguous; Add
                                // throws ArgumentException on a duplicate key even in release
                                // builds.
                                Debug.Assert(!this.derivedClasses.ContainsKey(tag));
                                this.derivedClasses.Add(tag, derivedClass);
                            }
                        }
                    }
                }
            }
        }

		#endregion // Overrides
		#region Monikers
		/// <summary>
		/// Re-creates an instance of a DiagramTreeNodeReferencesPresentationElementClass moniker based on schema information carried on the reader.
		/// Locates the appropriate serializer to use if the schema information maps directly to a serializer for a subclass.
		/// Relationship classes don't have unique monikers, since they may be defined by the same element-local property and the parent class. Instead, they are located by using
		/// the source role player from the relationship, and the relationship type. Resolution code is in the XmlRelationshipMonikerResolver.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the <![CDATA[<Moniker/>]]> element from.</param>
		/// <param name="sourceRolePlayer">The source role player instance.</param>
		/// <param name="relDomainClassId">Domain class ID for the relationship class being resolved.</param>
		/// <param name="partition">Partition in which new monikers should be created.</param>
		/// <returns>DiagramTreeNodeReferencesPresentationElementClass instance reconstructed from reader.</returns>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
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

            Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;

                // Look to see if it is this type
                if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else // Look to see if it is a derived type
                {
                    // Get mapping of derived domain class monikers to DomainClassInfo, if it is not yet available.
                    if (this.derivedClassMonikers == null)
                        this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(this.derivedClassMonikers != null);

                    DomainClassInfo derivedMonikerClass = null;
                    if (derivedClassMonikers.TryGetValue(localName, out derivedMonikerClass) && derivedMonikerClass != null)
                    {
						// Relationship monikers don't have unique moniker tags, since they may be defined by the same element-local property and the parent class.
						// Instead, they are located by relationship role and ClassId, and hence we do not expect to find an actual serializer here. 
						// So, we're unlikely to hit this code path at this point. However, it is present for completeness and in case that resolution behaviour changes.
						DiagramTreeNodeReferencesPresentationElementClassSerializer serializer = serializationContext.Directory.GetSerializer(derivedMonikerClass.Id) as DiagramTreeNodeReferencesPresentationElementClassSerializer;
                        Debug.Assert(serializer != null, "Cannot find serializer for " + derivedMonikerClass.Name + "!");

                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }
		/// <summary>
		/// Creates an instance of a DiagramTreeNodeReferencesPresentationElementClass moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="reader">XmlReader to read the <![CDATA[<Moniker/>]]> element from.</param>
		/// <param name="sourceRolePlayer">The source role player instance.</param>
		/// <param name="relDomainClassId">Domain class ID for the relationship class being resolved.</param>
		/// <param name="partition">Partition in which new monikers should be created.</param>
		/// <returns>DiagramTreeNodeReferencesPresentationElementClass instance reconstructed from reader.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
			// Relationships do not have unique monikers. They are instead identified by their source role player and relationship type (RelDomainClassId).
			// This moniker is actually based on the unique moniker of the target role player, so resolution still works.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
   
 			// Without an Id attribute there is nothing to key the reference on, so a
 			// MissingMoniker message is logged and null tells the caller no moniker was found.
 			if (String.IsNullOrEmpty(monikerString))
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            try
            {
                Guid guid = new Guid(monikerString);
				// Parsing then re-formatting normalises the value to the "D" form, for example
				// braces and upper case are dropped, so it matches the text written by
				// CalculateQualifiedName.
				monikerString = guid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker =
					new Moniker(new MonikerKey(monikerString, relDomainClassId, DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, partition.Store),
					partition.Store);
				// Location, line and column let unresolved-reference messages point back into the
				// source file; line data is only set when the reader tracks positions.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}
				return moniker;
            }
            catch (FormatException) 
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
                return null;
            }
            catch (OverflowException) 
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
                return null;
            }
        }
		/// <summary>
		/// Construct mapping from local moniker element tag name to DomainClassInfo. XML serialized element tag names must be unique.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory containing all available DSL definitions, to aid in type lookup.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
            // Unlike the instance table, abstract descendants are included, since a moniker only
            // names a reference and does not create an object.
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Obtain the mapping of local element tag name to DomainClassInfo. XML element tag names are unique.
            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId);
            Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in derivedClasses)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (serializer != null)
                    {
                        string tag = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(tag))
                        {
                            // Add throws ArgumentException on a duplicate moniker tag even when
                            // the assertion is compiled out.
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(tag));
                            this.derivedClassMonikers.Add(tag, derivedClass);
                        }
                    }
                }
            }
        }
		#endregion // Monikers
		#region Write
		/// <summary>
		/// Writes an XmlElement representing a monikerized version of the provided element instance to support cross file element references.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">Element instance to use to generate the moniker string.</param>
		/// <param name="writer">XmlWriter to write XML output to.</param>
		/// <param name="sourceRolePlayer">The source role player instance.</param>
		/// <param name="relSerializer">The XML serializer for the containing relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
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

			// There may be multiple outbound relationship references to this element. These will be disambiguated with regard
			// to source element.
			string monikerString = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));

			// MonikerTagName and MonikerAttributeName here must match what
			// TryCreateMonikerInstance and CreateMonikerInstance look for, or the reference cannot
			// be read back.
			writer.WriteStartElement(MonikerTagName);
			// Attribute names and values must be valid.
			// Alternatively, override ReadMoniker and CreateMonikerInstance to handle custom moniker attribute content.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes domain property value attributes, nested elements such as CustomSerializedProperties and CustomSerializedAttributes, and finally an element containing a moniker to the target role. 
		/// Does not write element role attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">Element for which to write serialized domain property elements and attributes.</param>
		/// <param name="writer">XmlWriter to write XML output to.</param>
		/// <param name="rootElementSettings">If not null, write attributes related to a root serialized element to the writer. This parameter is generally null in the case of nested serialized elements.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null)
                throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null)
                throw new ArgumentNullException("writer");

            // Only a root element carries the schema namespace and the domain model namespace
            // declarations; nested links are written without a namespace.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
				// This tag's element is in the schema's namespace. Include our own.
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(this.XmlTagName);
               
            }

            // Write the Id attribute before all other domain attributes (best practice), and always following any explicitly specified formats, of it exists.
            if (rootElementSettings != null && rootElementSettings.Version != null)
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            // The Id is written in "D" form, the same form CreateInstance parses with new Guid.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

            // Write domain attributes
            this.WritePropertiesAsAttributes(serializationContext, element, writer);

            // Extensions are written only for a root element, while Read tries to read them for
            // every element.
            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
                // write all CustomSerializedProperties and CustomSerializedAttributes
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }

			// Write out role target information: the target element's moniker.
			DiagramTreeNodeReferencesPresentationElementClass relElement = element as DiagramTreeNodeReferencesPresentationElementClass;
			Debug.Assert(relElement != null, "Expecting an instance of DiagramTreeNodeReferencesPresentationElementClass!");
			ModelElement targetElement = relElement.PresentationElementClass;
            DomainClassXmlSerializer elementSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
            Debug.Assert(elementSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

		    // If there is any error writing out the element, CalcQualName and WriteMon etc. may set error status on the serializationContext. Therefore, 
			// we write the moniker out first to allow unexpected errors to cancel the whole thing before writing out any open relationship elements.
			elementSerializer.WriteMoniker(serializationContext, targetElement, writer, relElement.DiagramTreeNode, this);

            // A failure while writing the moniker stops nested elements from being written, though
            // the end tag below is still written so the XML stays well formed.
            if (!serializationContext.Result.Failed)
            {
			    // Write out nested children relationship elements
                this.WriteElements(serializationContext, element, writer);
            }

            writer.WriteEndElement();
        }
		/// <summary>
		/// Writes domain property value attributes. Does not write element role attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">Element for which to write serialized domain property attributes.</param>
		/// <param name="writer">XmlWriter to write XML output to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Two opportunities to write inner xml for the relationship:
		///		WriteTargetRolePlayer is responsible for writing out any target role related XmlElements (optional - ReadSourceRolePlayer/ReadTargetRolePlayer are not called on read if no XmlElements), in addition to supporting CustomSerialization types.
		///		WriteElements can also be used to write any necessary child relationship elements.
		///	Note that given a single-file serialization model, references to the opposite element are best written as elements to support relationship element local names. If the target role is a root element instance of a different type, an XmlElement is required.
		///	In a multi-file serialization model, each file is an XmlDocument with a single root element. The one exception to this is that they all share an XmlDocument parent element, so the first element to write out is always the root element for the file (not the case for inner/child XmlElements, but always the case for the root element). Therefore, with a multi-file serialization model, references to other elements must always be written out as XmlElements with attributes containing the target element's moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="element">Element for which to write serialized children elements.</param>
		/// <param name="writer">XmlWriter to write XML output to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion // Write
		#region Helpers
	    /// <summary>
        /// A qualified name for the element, in a file-system friendly format.
        /// </summary>
        /// <returns>Qualified name string unique to the model element, to use during serialization.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            // This relationship does not have a unique global partial name since it may be defined by the same property
            // as a different relationship class, and the partial name would also then need the defining element's partial name.
            // Instead, we key relationship instances with their ids.

			DiagramTreeNodeReferencesPresentationElementClass relElement = element as DiagramTreeNodeReferencesPresentationElementClass;
			Debug.Assert(relElement != null, "Expecting an instance of DiagramTreeNodeReferencesPresentationElementClass!");
			// The qualified name is the link's own Id in "D" form, for example
			// "0f8fad5b-d9cb-469f-a165-70867728950e", with no path prefix.
			return ((ModelElement)relElement).Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the string (if any) that should precede the qualified name calculated for an element in an outer XML element.
        /// </summary>
        /// <returns>String.Empty is returned by default. Otherwise, any prefix may be returned.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null)
                throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null)
                throw new ArgumentNullException("element");

            // This relationship does not a unique global partial name since it may be defined by the same property
            // as a different relationship class, and the partial name would also then need the defining element's partial name.
            // Instead, we key relationship instances with their ids.

            return String.Empty; // In other words, no qualifier. The qualified name is always a GUID.
        }

	    /// <summary>
		/// Parse the string from a moniker to reconstruct the value as an instance of MonikerKey.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="sourceElement">The source element instance, as outer schema context.</param>
		/// <param name="domainClassId">Domain class of relationship being loaded.</param>
		/// <param name="monikerString">The string value obtained from the element moniker tag.</param>
		/// <param name="store">Store associated with miker key.</param>
		/// <returns>MonikerKey instance, for use in creating a new Moniker.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
            Debug.Assert(sourceElement is DiagramTreeNode, "Expecting an instance of DiagramTreeNode!");

			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString))
				throw new ArgumentNullException("monikerString");
			Debug.Assert(store != null);
			if (store == null)
				throw new ArgumentNullException("store");

		    MonikerKey key = null;
			// A fully qualified moniker is used as written; otherwise it is prefixed with the
			// source's qualifier, for example qualifier "Root" and "Node1" give "Root/Node1".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				key = new MonikerKey(monikerString, DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourcePartialName = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				key = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", sourcePartialName, monikerString), DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, domainClassId, store);
			}
			return new Moniker(key, store);
		}
		/// <summary>
		/// Formats a string for a moniker to point to an element, handling element-local property navigations in outer XML schema context. If this type of class can be resolved using identifiers, it should return the unqualified value of calling this.CalculateQualifiedName, or the string written as an attribute in WriteMoniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext containing serialization state information.</param>
		/// <param name="sourceElement">The source element that SerializeReference was called from, as context.</param>
		/// <param name="targetElement">The target element that SerializeReference was called for. This will be a role player of the current relationship if we're serializing a relationship.</param>
		/// <returns>Qualified name string, or unqualified name string for use in GetMonikerQualifier.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
            Debug.Assert(sourceElement is DiagramTreeNode, "Expecting an instance of DiagramTreeNode!");
			Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new ArgumentNullException("targetElement");
            Debug.Assert(targetElement is PresentationElementClass, "Expecting an instance of PresentationElementClass!");

            DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
            Debug.Assert(serializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			string qualifiedName = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string partialName = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// The target's qualifier is compared with the source's only when the target has one;
			// an empty qualifier keeps the full qualified name.
			if (!string.IsNullOrEmpty(partialName))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourcePartialName = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// When source and target share a qualifier, the shared prefix and its slash are
				// removed, for example "Root/Node1" becomes "Node1", unless what remains is itself
				// qualified.
				if (string.Compare(partialName, sourcePartialName, StringComparison.CurrentCulture) == 0)
				{
					// Assert case sensitivity issues are not a concern here.
					Debug.Assert(qualifiedName.StartsWith(partialName + "/", StringComparison.CurrentCulture));
					string localName = qualifiedName.Substring(partialName.Length + 1);
					if (!SimpleMonikerResolver.IsFullyQualified(localName)) // Do not accept a qualified path.
						qualifiedName = localName; // Trim outer context redundancy for tag moniker use
				}
			}
			return qualifiedName;
		}

		/// <summary>
		/// Returns true if the target element is serialized using an id. If a file-system friendly qualified name using element identifiers is always used instead, return false!
		/// </summary>
		public override bool SerializesId
		{
			// The reference is keyed on the element id, which matches the Guid-based moniker read
			// and written above.
			get { return true; }
		}

        /// <summary>
        /// Returns true if the target element always serializes as a full form, or qualified name. If a shorthand identifier or simple name is possible, return false!
        /// </summary>
        public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion //Helpers
    }
    #endregion // DiagramTreeNodeReferencesPresentationElementClass XML Serializer
}
