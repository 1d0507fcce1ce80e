namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Xml;
    using Microsoft.VisualStudio.Modeling;


    #region serializer
    /// <summary>
    /// An XML serializer for instances of domain class MetaModelHasAdditionalInformation.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    public class MetaModelHasAdditionalInformationSerializer : DomainRelationshipXmlSerializer
    {
        #region Constructor
        /// <summary>
        /// Serializer constructor.
        /// </summary>
        public MetaModelHasAdditionalInformationSerializer()
            :
            base()
        {
        }

        /// <summary>
        /// Resets this instance to its initial state.
        /// </summary>
        /// <remarks>
        /// This method is used to reset the serializer if it is requested to serialize
        /// a different model or package root, so that persistent state from the previous
        /// use does not interfere with the new serialization.
        /// IMPORTANT NOTE: We need to manually modified this class because, actual version create an instance of the derivedClasses as soon
        /// as the serializer directory is created. At that point, a node might be not accessible because the actual node type hierarchy has not been
        /// created inside the semantic model.See the ReadPropertiesFromAttributes from LanguageDSL.Dsl.cs file.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override void Reset()
        {
            // Clears the per-model state the base serializer keeps before the lookup tables are
            // dropped. The tables are set to null rather than emptied so that the next read
            // rebuilds them from the domain data directory of the new model.
            base.Reset();
            // It is very important to just reset the derivedClasses object in order to clean the derivedClasses hashmaps
            // content. If we recreate the dictionaryes, once we try to reopen a model, we recreate references to enum types and will get a
            // runtime error.
            this.derivedClasses = null;
            // Dropped together with derivedClasses. Both tables are built lazily on first use, so
            // after a reset neither holds DomainClassInfo entries from the previous model.
            this.derivedClassMonikers = null;
        }

        #endregion

        #region Read single instance methods

        ///<summary>
        /// Gets the XML element tag name used when reading a single instance of the 'MetaModelHasAdditionalInformation' domain relationship.
        ///</summary>
        public override string XmlTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "metaModelHasAdditionalInformation"; 
            }
        }

        /// <summary>
        /// Gets the XML element tag name used when reading a moniker for single instance of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// </summary>
        public override string MonikerTagName
        {
            [DebuggerStepThrough]
            get
            {
                return "metaModelHasAdditionalInformationMoniker"; 
            }
        }

        /// <summary>
        /// Gets the XML element attribute name used when reading a moniker for a single instance of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// </summary>
        public override string MonikerAttributeName
        {
            [DebuggerStepThrough]
            get
            {
                return "Id"; 
            }
        }

        /// <summary>
        /// Reads an XML element into an element of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to deserialize into.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <remarks>
        /// The XmlReader should be positioned at an element node whose Name corresponds
        /// to the domain XML name of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// At the method exit, the XmlReader will be positioned beyond the end element tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
        public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            
            // Attributes are read before the reader moves to the children, because they are only
            // available while the reader is on the start tag.
            ReadPropertiesFromAttributes(serializationContext, element, reader);
            
					if (!serializationContext.Result.Failed)
            {
                if (!reader.IsEmptyElement)
                {
                    // Moves the reader from the start tag to the first child. Extensions, the role
                    // player and the remaining elements are then consumed in that order.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Extension data is read ahead of the role player, so it must come first among
                    // the children when written.
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
                    
                    this.ReadTargetRolePlayer(serializationContext, element, reader);
										// This loop stops on an end tag, at EOF, or once a failure
										// has been recorded, so a single bad child ends the read
										// of the whole relationship.
										while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                    {
											this.ReadElements(serializationContext, element, reader);

											if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                        {
													// ReadElements returned while the reader was still
													// on an element it did not consume. The element is
													// reported and skipped to avoid looping on it
													// forever.
													TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
													SerializationUtilities.Skip(reader);
                        }
                    }
                }
                else
                {
                    // An empty element cannot contain the AdditionalInformation role player, so
                    // the link is reported as dangling.
                    TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasAdditionalInformation");
                }
            }
            
							// Skip past end tag. Note that if we didn't read to this position, then Skip() does nothing.
            SerializationUtilities.Skip(reader);
        }
        
        /// <summary>
        /// Reads the element's role playing domain element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to deserialize into.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <remarks>
        /// Derived classes should override this method to implement custom behavior.
        /// </remarks>
        protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            
						ModelElement rolePlayer = null;
						// Resolved once, before the loop, so that every candidate child is offered
						// to the same serializer.
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(AdditionalInformation.DomainClassId);
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for AdditionalInformation!");
            while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
							// Any element whose tag the AdditionalInformation serializer, or one
							// of its derived serializers, does not recognise yields null. That
							// element is then reported as unexpected and skipped.
							rolePlayer = derivedClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
							if (rolePlayer != null)
                {
									// The relationship was created with placeholder role
									// assignments in CreateInstance. This call fills in the
									// AdditionalInformation end before the role player's own
									// content is read.
									DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId, rolePlayer);
									// The serializer is looked up again from the concrete class of
									// the created instance, so that a derived
									// AdditionalInformation type reads its own properties.
									DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
									Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
									derivedSerializer.Read(serializationContext, rolePlayer, reader);
									// Only the first recognised child becomes the role player. Any
									// further elements are left for the ReadElements loop in Read,
									// which reports them as unexpected.
									break;
								}

								TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								SerializationUtilities.Skip(reader);
							}

						// Covers both an empty child list and a list in which every child was
						// skipped. In either case the link has no AdditionalInformation end.
						if (rolePlayer == null)
            {
							TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasAdditionalInformation");
						}
        }

        
        /// <summary>
        /// Reads XML element's attributes into a domain element's properties.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to deserialize into.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);
        }

        /// <summary>
        /// Reads XML child elements into a domain element's roles.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Element instance to deserialize into.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <remarks>
        /// The XmlReader is positioned immediately after the element itself.
        /// Derived classes can override this method to read child elements for roles, and should read up to and including their own end tags. The caller will skip the reader to the next element.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
        {
            base.ReadElements(serializationContext, element, reader);
        }
        #endregion

        #region Create single instance methods
        /// <summary>
        /// Creates and reads a 'MetaModelHasAdditionalInformation' domain relationship instance from an XML element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <param name="partition">Partition to create the element in.</param>
        /// <remarks>
        /// The XmlReader should be positioned at an element node whose Name corresponds
        /// to the domain XML name of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// At the method exit, the XmlReader will be positioned beyond the end element tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
            return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
        }

        /// <summary>
        /// Creates and reads a 'MetaModelHasAdditionalInformation' domain relationship instance from an XML element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <param name="partition">Partition to create the element in.</param>
        /// <remarks>
        /// The XmlReader should be positioned at an element node whose Name corresponds
        /// to the domain XML name of the 'MetaModelHasAdditionalInformation' domain relationship.
        /// At the method exit, the XmlReader will be positioned beyond the end element tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(reader != null);
            if (reader == null) throw new ArgumentNullException("reader");
            Debug.Assert(partition != null);
            if (partition == null) throw new ArgumentNullException("partition");
            return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
        }

        /// <summary>
        /// Finds the derived most serializer capable of creating the MetaModelHasAdditionalInformation instance
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <param name="partition">Partition to create the element in.</param>
        /// <param name="derivedTypesOnly">Only create subclasses</param>
        private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
        {
            ModelElement newElement = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string elementName = reader.LocalName;
                // The comparison is culture-sensitive and case-sensitive.
                // "metaModelHasAdditionalInformation" matches only this exact tag; any other tag
                // falls through to the derived-class lookup.
                if (!derivedTypesOnly && string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    // When derivedTypesOnly is true, the base tag is never created here, even on
                    // an exact match. Only tags registered by subclasses can produce an instance.
                    newElement = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // Initialize lookup table for derived classes. 
                    if (derivedClasses == null) this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    Debug.Assert(derivedClasses != null);

                    DomainClassInfo derivedClass = null;
                    // An unknown tag leaves newElement null, which tells the caller that this
                    // serializer does not handle the element.
                    if (derivedClasses.TryGetValue(elementName, out derivedClass) && derivedClass != null)
                    {
											// The cast assumes that every derived relationship
											// serializer inherits from this class. If it does not,
											// derivedSerializer is null and the call below throws.
											MetaModelHasAdditionalInformationSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasAdditionalInformationSerializer;
											Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
                        newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return newElement;
        }

        /// <summary>
        /// Creates and reads a 'MetaModelHasAdditionalInformation' domain relationship instance from an XML element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <param name="partition">Partition to create the element in.</param>
        /// <remarks>
        /// Derived classes can override this method to customize element creation.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification="Generated code. Message catalogs are not supported in generated code; we are using the standard exceptions that are available. Users and can remove this suppression if they wish.")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Generated code. Premature generalization.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
        {
            String elementIdString = reader.GetAttribute("Id");
            Guid elementId;
            try
            {
                if (String.IsNullOrEmpty(elementIdString))
                {
                    // If there is no Id property attribute, then one has to be generated. 
                    elementId = Guid.NewGuid();
                    // A missing Id is tolerated. A new GUID is used and a message records it, so
                    // the element gets a different identity on each load until it is saved again.
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
                }
                else
                {
                    // A non-empty value that is not a valid GUID throws FormatException here,
                    // which is caught below. For example, "abc" fails, while
                    // "3f2504e0-4f89-11d3-9a0c-0305e82c3301" parses.
                    elementId = new Guid(elementIdString);
                }
				// Both role ends start as placeholders. The AdditionalInformation end is set later
				// in ReadTargetRolePlayer, and the MetaModel end is set by the caller that owns
				// the relationship.
				return new MetaModelHasAdditionalInformation(partition, new RoleAssignment[]
							{
								RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasAdditionalInformation.MetaModelDomainRoleId),
								RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId),
							},
						new PropertyAssignment[]
							{
								new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId),
							});
			}
            catch (ArgumentNullException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementIdString);
                // Returning null tells the caller that no instance was created for this element.
                return null;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementIdString);
                return null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementIdString);
                return null;
            }
        }

 
				private Dictionary<string, DomainClassInfo> derivedClasses;
				private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
				{
					// Populate the derivedClasses field with xml name/DomainClassInfo pairs from the derived classes of MetaModelHasAdditionalInformation
					// so that we can look up the DomainClassInfo of an xml element with their name directly, instead of retrieving them all and compare names.
					Debug.Assert(this.derivedClasses == null);
					// The keys are XML tag names. Because the comparer is culture-sensitive and
					// case-sensitive, it matches the way InternalTryCreateInstance compares the
					// base tag.
					this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
					DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(MetaModelHasAdditionalInformation.DomainClassId);
					Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
					ReadOnlyCollection<DomainClassInfo> subClasses = baseClass.AllDescendants;
					if (subClasses != null)
					{
						foreach (DomainClassInfo subClass in subClasses)
						{
							Type implementationClass = subClass.ImplementationClass;
							// Abstract subclasses cannot be instantiated from XML, so they get no
							// tag entry.
							if (!implementationClass.IsAbstract)
							{
								DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
								if (subClassSerializer != null)
								{
									string subClassXmlTagName = subClassSerializer.XmlTagName;
									// Subclasses whose serializer has no tag name cannot be
									// matched by element name and are left out.
									if (!string.IsNullOrEmpty(subClassXmlTagName))
									{
										// Two subclasses with the same tag would make Add throw in
										// a release build. The assert only reports this in debug
										// builds.
										Debug.Assert(!this.derivedClasses.ContainsKey(subClassXmlTagName));
										this.derivedClasses.Add(subClassXmlTagName, subClass);
									}
								}
							}
						}
					}
				}
        #endregion

        #region Moniker methods
 
				private Dictionary<string, DomainClassInfo> derivedClassMonikers;
				/// <summary>
				/// Creates a MetaModelHasAdditionalInformation element from an XML element representing a moniker for the element.
				/// </summary>
				/// <param name="serializationContext">Serialization context.</param>
				/// <param name="reader">XML reader to read the input from.</param>
				/// <param name="sourceRolePlayer">Element which will play the source role of the element we are deserializing.</param>
				/// <param name="relDomainClassId">Id of the relationship being deserialized</param>
				/// <param name="partition">Partition to create the element in.</param>
				/// <remarks>
				/// If the moniker cannot be immediately resolved, this method is required to create a dangling moniker object which
				/// will enable later stages in the overall deserialization process to reconnect the element to the rest of the model.
				/// </remarks>
				[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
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
					Moniker createdMoniker = null;
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
						string tag = reader.LocalName;
						// Moniker tags are matched separately from element tags, so
						// "metaModelHasAdditionalInformationMoniker" is the only base form
						// accepted here.
						if (string.Compare(tag, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
                        {
							createdMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        }
                        else
                        {
							// Initialize lookup table for DomainClassInfo of derived classes. 
							if (derivedClassMonikers == null) this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
							Debug.Assert(derivedClassMonikers != null);

							DomainClassInfo derivedClass = null;
							// An unrecognised moniker tag returns null, which signals to the
							// caller that it was not handled.
							if (derivedClassMonikers.TryGetValue(tag, out derivedClass) && derivedClass != null)
                        {
								MetaModelHasAdditionalInformationSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasAdditionalInformationSerializer;
								Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
								createdMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                        }
                    }
                }
                return createdMoniker;
            }

        /// <summary>
        /// Creates a MetaModelHasAdditionalInformation element from an XML element representing a moniker for the element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">XML reader to read the input from.</param>
        /// <param name="sourceRolePlayer">Element which will play the source role of the element we are deserializing.</param>
        /// <param name="relDomainClassId">Id of the relationship being deserialized</param>
        /// <param name="partition">Partition to create the element in.</param>
        /// <remarks>
        /// If the moniker cannot be immediately resolved, this method is required to create a dangling moniker object which
        /// will enable later stages in the overall deserialization process to reconnect the element to the rest of the model.
        ///
        /// Derived classes can override this method to customize behavior.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification="Generated code. Premature generalization.")]
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
                    // The Id is read through the helper rather than straight from the reader, so
                    // the helper controls how the attribute value is obtained.
                    string idAttributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
            if (string.IsNullOrEmpty(idAttributeValue))
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }
            try
            {   
                // Normalize the Id
                Guid guid = new Guid(idAttributeValue);
				// The "D" format gives 32 lowercase hex digits in five hyphen-separated groups,
				// which is the same form that Write and CalculateQualifiedName emit. This lets a
				// moniker key match the Id written for the element.
				idAttributeValue = guid.ToString("D", CultureInfo.CurrentCulture);

					// The moniker is keyed by the normalised Id together with both domain class
					// ids. It is resolved later against the element that has that Id.
					Moniker moniker = new Moniker(new MonikerKey(idAttributeValue, relDomainClassId, MetaModelHasAdditionalInformation.DomainClassId, partition.Store), partition.Store);
                moniker.Location = serializationContext.Location;

                // Store line and column number for error/warning messages related to references
                IXmlLineInfo lineInfo = reader as IXmlLineInfo;
                // Line information is only available when the reader implements IXmlLineInfo.
                // Otherwise Line and Column keep their defaults.
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
                return moniker;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idAttributeValue);
                return null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idAttributeValue);
                return null;
            }
        }

				private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
				{
					// Populate the derivedClassMonikers field with xml name/DomainClassInfo pairs from the derived classes of MetaModelHasAdditionalInformation
					// so that we can look up the DomainClassInfo of an xml element with their name directly, instead of retrieving them all and compare names.
					Debug.Assert(this.derivedClassMonikers == null);
					// Built independently of derivedClasses because it is keyed by moniker tags.
					// Unlike that table, abstract subclasses are not excluded here.
					this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
					DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(MetaModelHasAdditionalInformation.DomainClassId);
					Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
					ReadOnlyCollection<DomainClassInfo> subClasses = baseClass.AllDescendants;
					if (subClasses != null)
					{
						foreach (DomainClassInfo subClass in subClasses)
						{
							DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
							if (subClassSerializer != null)
							{
								string subClassMonikerXmlTagName = subClassSerializer.MonikerTagName;
								if (!string.IsNullOrEmpty(subClassMonikerXmlTagName))
								{
									Debug.Assert(!this.derivedClassMonikers.ContainsKey(subClassMonikerXmlTagName));
									this.derivedClassMonikers.Add(subClassMonikerXmlTagName, subClass);
								}
							}
						}
					}
				}
        #endregion
    
        #region Write single instance methods

        /// <summary>
        /// Writes an 'MetaModelHasAdditionalInformation' domain element as a moniker.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Domain element instance to serialize.</param>
        /// <param name="writer">XML writer to write the output to.</param>
        /// <param name="sourceRolePlayer">The source role player, which knows how to qualify the moniker appropriately.</param>
        /// <param name="relSerializer">The relationship serializer determining the overall serialization style.</param>
        /// <remarks>
        /// At the method exit, the XmlWriter should be positioned immediately after	
        /// the just-written 'MetaModelHasAdditionalInformation' element's end tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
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
        	string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
            // Since UsesFullForm is true, the moniker always carries the full Id string, so an
            // empty name would write a moniker that cannot be resolved.
            Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
        	writer.WriteStartElement(this.MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes an 'MetaModelHasAdditionalInformation' domain element as a domain XML element.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Domain element instance to serialize.</param>
        /// <param name="writer">XML writer to write the output to.</param>
        /// <param name="rootElementSettings">Settings present only on serialization roots.</param>
        /// <remarks>
        /// At the method exit, the XmlWriter should be positioned immediately after	
        /// the just-written 'MetaModelHasAdditionalInformation' element's end tag.
        /// </remarks>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new ArgumentNullException("serializationContext");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            Debug.Assert(writer != null);
            if (writer == null) throw new ArgumentNullException("writer");
            // The namespace and the dslVersion attribute are written only when this relationship
            // is the root of the file. Nested writes pass null settings.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
								SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
        		writer.WriteStartElement(this.XmlTagName);
            }
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
        	// The Id is always written. This matches SerializesId and the "D" form that
        	// CreateMonikerInstance normalises to when it reads monikers.
        	writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            this.WritePropertiesAsAttributes(serializationContext, element, writer);

            if (rootElementSettings != null && !serializationContext.Result.Failed)
            {
								// Extensions are written only at the root, and they come before
								// the role player, which is the order Read expects.
								LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }
				MetaModelHasAdditionalInformation selfInstance = element as MetaModelHasAdditionalInformation;
				Debug.Assert(selfInstance != null, "Expecting an instance of MetaModelHasAdditionalInformation!");
				// The role player is written inline as the first child after any extensions. If it
				// is null, the GetDomainClass call below throws.
				ModelElement rolePlayer = selfInstance.AdditionalInformation;
				DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
				// The serializer is chosen from the role player's concrete class, so derived
				// AdditionalInformation types write their own tag, and Read can recreate them
				// through TryCreateInstance.
				derivedSerializer.Write(serializationContext, rolePlayer, writer);
            if (!serializationContext.Result.Failed)
            {
                this.WriteElements(serializationContext, element, writer);
            }
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a domain element's properties as XML attributes.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Domain element instance to serialize.</param>
        /// <param name="writer">XML writer to serialize into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Writes domain element's roles as inner XmlElements.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">Domain element instance to serialize.</param>
        /// <param name="writer">XML writer to serialize into.</param>
        /// <remarks>
        /// Serializes the "child" role instances of an element.
        /// Derived classes can override this method to write child elements for roles.
        /// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WriteElements(serializationContext, element, writer);
        }
        #endregion

        #region Other methods

        /// <summary>
        /// Calculates a qualified name for an element suitable for use in domain model monikers.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">element being serialized.</param>
        /// <returns>Returns a string.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            MetaModelHasAdditionalInformation link = element as MetaModelHasAdditionalInformation;
            Debug.Assert(link != null, "Expecting an instance of MetaModelHasAdditionalInformation!");
            // The qualified name is just the link's Id in "D" form, with no path. This keeps it
            // equal to the value that CreateMonikerInstance produces after normalising.
            return link.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Calculates a locally unique qualifier for an element suitable for use in domain model monikers.
        /// </summary>
        /// <param name="directory">Serializer directory.</param>
        /// <param name="element">element being serialized.</param>
        /// <returns>Returns a string.</returns>
        /// <remarks>If we can't find one, that's ok. <see cref="CalculateQualifiedName"/></remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            Debug.Assert(directory != null);
            if (directory == null) throw new ArgumentNullException("directory");
            Debug.Assert(element != null);
            if (element == null) throw new ArgumentNullException("element");
            // No local qualifier is needed because monikers always use the full Id form.
            return string.Empty; 
        }

        /// <summary>
        /// Returns whether this serializer instance will be used to serialize identifiers.
        /// </summary>
        public override bool SerializesId 
        {
            // True, so the Id attribute is expected on every element of this relationship.
            get { return true; }
        }
        
        /// <summary>
        /// Returns whether this serializer instance will always use a fully-qualified form for monikers.
        /// </summary>
        public override bool UsesFullForm 
        {
            // True, so monikers always carry the full qualified name, which here is the Id.
            get { return true; }
        }        
        #endregion
    }  // End of the serializer class.
    #endregion
}
