#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region Domain model

	#region LibraryModelContextHasRelationshipsSerializer

	/// <summary>
	/// Serializer LibraryModelContextHasRelationshipsSerializer for DomainRelationship LibraryModelContextHasRelationships.
	/// </summary>
	public class LibraryModelContextHasRelationshipsSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// A table containing the new XmlTags for all derived classes.
		/// The key is the the new name, the value is the DomainClassInfo for the ancestor.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = null;

		/// <summary>
		/// A table containing the new MonikerXmlTags for all derived classes.
		/// The key is the the new name, the value is the DomainClassInfo for the ancestor.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers = null;

		/// <summary>
		/// Constructor for LibraryModelContextHasRelationshipsSerializer.
		/// </summary>
		public LibraryModelContextHasRelationshipsSerializer()
			:
			base()
		{
		}

		/// <summary>
		/// Resets this serializer instance. To be implemented by the user.
		/// </summary>
		public override void Reset()
		{
			// Both lookup tables are built lazily on first use, so clearing them here makes the
			// next lookup rebuild them from the domain data directory and serializer directory in
			// effect at that time.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		/// <summary>
		/// Read a LibraryModelContextHasRelationships relationship instance from xml.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be setup from the xml information.</param>
		/// <param name="reader">The XmlReader object to use for the deserialization of the relationship instance.</param>
	    public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) 
        {
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			
            // Attributes are read before any child element, so a failure here leaves the element
            // unread apart from the final Skip, which still moves the reader past the whole
            // element.
            ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Only continue, if we could successfully read the properties from the XML attributes.
			//
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children and therefore no target role player, so
				// it is reported as a dangling relationship rather than read further.
				if (!reader.IsEmptyElement)
				{
					// The reader has to sit on the first child before extensions and the target
					// role player are read; the target role player must come first among the role
					// and property elements.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Read property/role elements until end element
					// (or eof) is found.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// ReadElements is expected to consume the elements it knows. An element
						// still sitting under the reader afterwards is reported and skipped, so
						// the loop always moves forward and cannot spin on the same node.
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Element is empty, so target role data is missing.
					//
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasRelationships");
				}
			}

			// This runs on success, failure and empty elements alike, and leaves the reader
			// positioned after this relationship's element for the caller.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
        }

		/// <summary>
		/// Method for Reading the target role playerXML'data.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be setup from the xml information.</param>
		/// <param name="reader">The XmlReader object to use for the deserialization of the relationship instance.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) 
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
				
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = null;
			// The target is found through the serializer for the DomainRelationship class, so any
			// class it or its descendants can create from the current tag is accepted as the
			// target role player.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainRelationship.DomainClassId);
			System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DomainRelationship!");

			// Read until we found the targetRolePlayer, or until error (EOF)
			//
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// TryCreateInstance returns null for an element it does not recognise. Such
				// elements are reported and skipped until one matches, or until the context fails
				// or the element's children run out.
				targetRolePlayer = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayer != null)
				{
					// The target role is assigned before the target's own content is read, so the
					// link already refers to the target while that content is being deserialized.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId, targetRolePlayer);
					
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");

					// found our target role player
					targetSerializer.Read(serializationContext, targetRolePlayer, reader);
					// Only the first matching element becomes the target role player; later
					// siblings are left for the loop in Read.
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
			
			// If no child matched, the link keeps the placeholder target from CreateInstance, and
			// a dangling-relationship message is logged instead of an exception being thrown.
			if (targetRolePlayer==null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasRelationships");
			}
		}

		/// <summary>
		/// Method for Reading the properties from XML attributes.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be setup from the xml information.</param>
		/// <param name="reader">The XmlReader object to use for the deserialization of the relationship instance.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) 
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Method for Reading the property/role elements, if any. To be implemented by the user.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be setup from the xml information.</param>
		/// <param name="reader">The XmlReader object to use for the deserialization of the relationship instance.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) 
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Tries to create an instance of LibraryModelContextHasRelationships in the partition for
		/// the given partition, if the xml points to LibraryModelContextHasRelationships or a derived class.
		/// </summary>
		/// <param name="serializationContext">Used to do tasks done during the serialization, e.g. reporting errors, exceptions, ...</param>
		/// <param name="reader">The XmlReader object to use for the test. The reader must be positioned on an XmlElement.</param>
		/// <param name="partition">The partition in which an instance should be created in.</param>
		/// <returns>An instance of LibraryModelContextHasRelationships, if the reader points to LibraryModelContextHasRelationships or a derived class, null otherwise.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) 
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
			
			// False means only this exact tag is tried here, and derived tags are looked up in the
			// table. The inline comment names the parameter, not the value passed.
			return InternalTryCreateInstance(serializationContext, reader, partition, /* only derived types */ false);
		}

		/// <summary>
		/// Tries to create an instance of a derived type relationship in the partition for
		/// the given partition, if the xml presents a derived type of LibraryModelContextHasRelationships.
		/// </summary>
		/// <param name="serializationContext">Used to do tasks done during the serialization, e.g. reporting errors, exceptions, ...</param>
		/// <param name="reader">The XmlReader object to use for the test. The reader must be positioned on an XmlElement.</param>
		/// <param name="partition">The partition in which an instance should be created in.</param>
		/// <returns>An instance of a derived type relationship, if the reader points to a derived type of LibraryModelContextHasRelationships, null otherwise.</returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) 
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// The cast yields null if a derived serializer produced an element that is not an
			// ElementLink.
			return InternalTryCreateInstance(serializationContext, reader, partition, /* only derived types */ true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		
		/// <summary>
		/// Tries to create an instance of LibraryModelContextHasRelationships or a derived type in the partition for
		/// the given partition, if the xml points to LibraryModelContextHasRelationships or a derived type.
		/// </summary>
		/// <param name="serializationContext">Used to do tasks done during the serialization, e.g. reporting errors, exceptions, ...</param>
		/// <param name="reader">The XmlReader object to use for the test. The reader must be positioned on an XmlElement.</param>
		/// <param name="partition">The partition in which an instance should be created in.</param>
		/// <param name="derivedTypesOnly">If true, only types of derived types are handled. Otherwise only types of this exact type.</param>
		/// <returns>An instance of LibraryModelContextHasRelationships or a derived type, if the reader points to LibraryModelContextHasRelationships or a derived type, null otherwise.</returns>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly) 
		{
			Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// The exact tag is matched with a culture-sensitive comparison, and the derived
				// table uses the same comparer. When derivedTypesOnly is true, even an exact tag
				// match goes to the derived table, which contains only descendants, so it returns
				// null.
				if (!derivedTypesOnly && string.Compare(xmlTag, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer instance, from the partition seen on
					// the first call, and lives until Reset.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClasses != null);
					
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					// An unknown tag leaves instance null. Callers read that as "not this
					// relationship" and report the element as unexpected.
					if (derivedClasses.TryGetValue(xmlTag, out domainClassInfo) && (domainClassInfo != null))
					{
						// The instance is created by the descendant's own serializer, so that
						// serializer's CreateInstance and Id handling apply.
						LibraryModelContextHasRelationshipsSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as LibraryModelContextHasRelationshipsSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");

						// This is called on a serializer of this type, so that serializer must
						// derive from LibraryModelContextHasRelationshipsSerializer. Otherwise the
						// cast above gives null and this call throws.
						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}
		
		#region CreateInstance
		
		/// <summary>
		/// Create an instance of type LibraryModelContextHasRelationships for the given partition.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="reader">The XmlReader object to use for the deserialization of the relationship instance.</param>
		/// <param name="partition">The partition in which the instance will be created in.</param>
		/// <returns>The relationship instance created.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) 
		{
			// A missing or empty Id attribute does not fail the read: a fresh GUID is generated
			// and a MissingId message is logged with it.
			string id = reader.GetAttribute("Id");
			System.Guid elementId;

			try
			{
				if (string.IsNullOrEmpty(id))
				{
					elementId = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
				}
				else
				{
					// The Guid string constructor throws FormatException for text it cannot parse.
					// Such an Id is logged as an invalid property value and null is returned, so
					// the caller treats the element as unrecognised.
					elementId = new System.Guid(id);
				}
				// Both role players start as placeholders. The source is filled in by the code
				// reading the owning context, and the target by ReadTargetRolePlayer; until then
				// the link has no real ends.
				return new LibraryModelContextHasRelationships(partition,
					new Microsoft.VisualStudio.Modeling.RoleAssignment[]{Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId)}	, 
					new Microsoft.VisualStudio.Modeling.PropertyAssignment[]{new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, elementId)});
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
			}
			// This is reached only after one of the caught exceptions has been logged.
			return null;
		}
		
		#endregion

		#region ConstructDerivedClassesLookupTable

		/// <summary>
		/// Constructs the derivedClasses table
		/// Key = the xml tag for the derived class.
		/// Value = the domain class info for the ancestor.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="domainDataDirectory">The domainDataDirectory that contains this relationship.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// This is only called while the table is null, so each key set is built once per
			// Reset.
			System.Diagnostics.Debug.Assert(derivedClasses == null);

		    // Keys use the current culture comparer so that lookups agree with the
		    // culture-sensitive comparison used against XmlTagName.
		    derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasRelationships.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants leaves out this class itself, which is why the exact tag is checked
			// separately before the table is consulted.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
				    System.Type classType = derivedClassInfo.ImplementationClass;
				    // Abstract descendants cannot be created from XML, so their tags are left out
				    // and such elements go unrecognised.
				    if (!classType.IsAbstract)
				    {
				        Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
				        if (serializer != null)
				        {
				            string xmlTag = serializer.XmlTagName;
				            if (!string.IsNullOrEmpty(xmlTag))
				            {
				                // Two descendants with the same tag would make Add throw in every
				                // build, so tags must be unique among creatable descendants.
				                System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(xmlTag));
				                derivedClasses.Add(xmlTag, derivedClassInfo);
				            }
				        }

                    }
                }
			}
		}
		#endregion

		/// <summary>
		/// Write out the XML Tag of this serializer
		/// A class needs to override this method if its XML
		/// tag does not follow the following naming rule: "MonikerTagName"
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This tag is written by Write and matched exactly by InternalTryCreateInstance;
				// changing it stops existing files from being recognised.
				return "libraryModelContextHasRelationships";
			}
		}

		
        #region TryCreateMonikerInstance
		/// <summary>
		/// Tries to create a Moniker that identifies a relationship instance.
		/// </summary>
		/// <param name="serializationContext">Used to do tasks done during the serialization, e.g. reporting errors, exceptions, ...</param>
		/// <param name="reader">The XmlReader object to use for the test. The reader must be positioned on an XmlElement.</param>
		/// <param name="sourceRolePlayer">Moniker is for a relationship where sourceRolePlayer is at the source point of the link</param>
		/// <param name="relDomainClassId">The DomainClassId of the relationship.</param>
		/// <param name="partition">The partition in which the instance will be created.</param>
		/// <returns>The Moniker of the relationship instance if the reader points to a xml tag that represents a LibraryModelContextHasRelationships relationship, null otherwise.</returns>
	    public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) 
	    {
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
				
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// Moniker tags are looked up separately from element tags because a relationship's
				// reference form uses a different name, here the element tag followed by
				// "Moniker".
				if (string.Compare(xmlTag, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This table is built lazily like derivedClasses, but abstract descendants are
					// included, since a moniker only names an existing link and does not create
					// one.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClassMonikers != null);
					
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(xmlTag, out domainClassInfo) && (domainClassInfo != null))
					{
						LibraryModelContextHasRelationshipsSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as LibraryModelContextHasRelationshipsSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");

						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
			        }
			    }
			}
			return moniker;
		}

        /// <summary>
		/// Method for creating a Moniker from XML. This method returns the core moniker which identifies
		/// the relationship instance irrespective of the qualifier. This is because DI Packages can modify
		/// the value of the qualifier.
        /// </summary>
		/// <param name="serializationContext">Used to do tasks done during the serialization, e.g. reporting errors, exceptions, ...</param>
		/// <param name="reader">The XmlReader object to use for the test. The reader must be positioned on an XmlElement.</param>
	    /// <param name="sourceRolePlayer">Moniker is for a relationship where sourceRolePlayer is at the source point of the link</param>
	    /// <param name="relDomainClassId">The DomainClassId of the relationship.</param>
		/// <param name="partition">The partition in which the instance will be created in.</param>
        /// <returns>The Moniker for the relationship</returns>
	    protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) 
        {
			// The moniker attribute is "Id", and an empty one is reported as a missing moniker;
			// null is returned so the reference goes unresolved instead of throwing.
			string qualifiedName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(qualifiedName))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				System.Guid guid = new System.Guid(qualifiedName);
				// The Id is reparsed and written back in "D" form, for example 32 hex digits in
				// 8-4-4-4-12 groups with hyphens and no braces, so a reference matches the key
				// that CalculateQualifiedName produces however the GUID was spelled in the file.
				qualifiedName = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture); 
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(qualifiedName, relDomainClassId, LibraryModelContextHasRelationships.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are stored so that an unresolved reference can be
				// reported against the place in the file where it occurred.
				moniker.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo xmlLineInfo = reader as System.Xml.IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
        }
		#endregion

		#region ConstructDerivedClassMonikersLookupTable

		/// <summary>
		/// Constructs the derivedClassMonikers table
		/// Key = the xml tag for the derived class.
		/// Value = the domain class info for the ancestor.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="domainDataDirectory">The domainDataDirectory that contains this relationship.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// This is only called while the table is null, so each key set is built once per
			// Reset.
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);

		    derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasRelationships.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = domainClass.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo in derivedClassInfos)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						string xmlTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(xmlTag));
							derivedClassMonikers.Add(xmlTag, derivedClassInfo);
						}
					}
				}
			}
		}
		#endregion
        /// <summary>
        /// This tag must differ from every descendant's moniker tag, or lookups of those
        /// descendants would be handled as this exact type.
        /// </summary>
        public override string MonikerTagName
        {
			[System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "libraryModelContextHasRelationshipsMoniker";
            }
        }
        public override string MonikerAttributeName
        {
			[System.Diagnostics.DebuggerStepThrough]
            get
            {
                return "Id";
            }
        }
        #region WriteMoniker
		
		/// <summary>
		/// Writes a Moniker to xmlwriter, identifying a relationship instance.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance for which a Moniker may be written.</param>
		/// <param name="writer">The XmlWriter object to use for the serialization of the moniker.</param>
		/// <param name="sourceRolePlayer">SourceRolePlayer element of the relationship.</param>
		/// <param name="relSerializer">Serializer for the relationship.</param>
	    public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer) 
        {
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");
			
			// The written Id uses the same "D" form that CreateMonikerInstance normalises to, so
			// written references resolve on reading.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
        }

		#endregion

		#region Write
		/// <summary>
	    /// Method for writing an element instance to XML. This will write out all 
	    /// properties that have no defined default values or have values that
	    /// do not equal the default.
	    /// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The element instance for which the XML should be written.</param>
		/// <param name="writer">The XmlWriter object to use for the serialization of the relationship instance.</param>
		/// <param name="rootElementSettings">This is not null, if the relationship is dependent. In that case it contains the settings
		/// for the dependent owner chain.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings) 
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
				
			// A namespace is written only when root settings supply one, meaning this link is
			// being written as the root of a document; otherwise the element inherits its parent's
			// namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
				writer.WriteStartElement(XmlTagName);

			// ToString(4) needs all four version components to be defined, or it throws.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// The Id is always written, so reading it back keeps the link's identity and existing
			// monikers keep resolving.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when root settings are given, whereas Read always
				// reads them.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write out the model element (properties and relationship) for this relatinship instance
			LibraryModelContextHasRelationships domainInstance = element as LibraryModelContextHasRelationships;
			System.Diagnostics.Debug.Assert(domainInstance != null, "Expecting an instance of LibraryModelContextHasRelationships!");
			
			#region Write Target Role Player
			
			// The target role player is written as the first child, matching Read, which expects
			// it before any other element. A null DomainRelationship would throw here.
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer =  domainInstance.DomainRelationship;			
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetRolePlayerSerializer =  serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			System.Diagnostics.Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			targetRolePlayerSerializer.Write(serializationContext, targetRolePlayer, writer);
			
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			
			#endregion
			
			writer.WriteEndElement();
		}
		#endregion

		/// <summary>
		/// Method for writing the properties of an ElementLink instance to XML.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be written in XML.</param>
		/// <param name="writer">The XmlWriter object to use for the serialization of the relationship instance.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) 
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Method for writing the property/role elements to XML, if any. To be implemented by the user.
		/// </summary>
		/// <param name="serializationContext">The serialization context this serializer instance is part of.</param>
		/// <param name="element">The relationship instance to be written in XML.</param>
		/// <param name="writer">The XmlWriter object to use for the serialization of the relationship instance.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) 
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculates a qualified name from a relationship instance in this partition
		/// </summary>
		/// <param name="directory">Serializer directory this serializer is part of.</param>
		/// <param name="element">The relationship instance for which the qualified name shall be calculated.</param>
		/// <returns>The method should return a string that identifies the relationship instance.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) 
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			
			LibraryModelContextHasRelationships domainInstance = element as LibraryModelContextHasRelationships;
			System.Diagnostics.Debug.Assert(domainInstance != null, "Expecting an instance of LibraryModelContextHasRelationships!");
			// The qualified name is just the link's GUID in "D" form, so it stays unique without a
			// name or a qualifier.
			return domainInstance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
	    }

		/// <summary>
		/// Gets a qualifier for Moniker serialization, if required. Only valid for roots and embedded elements.
		/// In contrast to the NameQualifiers, a moniker qualifier is always written.
		/// </summary>
		/// <param name="directory">Serializer directory this serializer is part of.</param>
		/// <param name="element">The element for which a qualifier is required.</param>
		/// <returns>String to qualify identifiers, e.g. a DomainModel name.</returns>
	    public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) 
	    {
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
				
			// An empty qualifier means monikers carry no model-name prefix, only the GUID.
			return string.Empty;
	    }

	    /// <summary>
	    /// Gets an indication that this item serializer serializes its element ids rather than
	    /// using monikers.
	    /// </summary>
	    public override bool SerializesId
	    {
	        // True means references to this link are written as its Id GUID rather than as a name
	        // path, which matches CalculateQualifiedName.
	        get { return true; }
	    }
	    
       /// <summary>
        /// Gets an indication that this serializer writes out elementIds in the
        /// long form (as opposed to short form).
        /// </summary>
		public override bool UsesFullForm
        {
            get
            {
                return true;
            }
        }
    }
	#endregion
	#endregion
}
#pragma warning restore 1591
