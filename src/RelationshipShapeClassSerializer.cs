namespace Synedor.PDE.LanguageDSL
{
	#region RelationshipShapeClassSerializer class

	/// <summary>
	/// Serializer for RelationshipShapeClass
	/// </summary>
	public class RelationshipShapeClassSerializer : PresentationElementClassSerializer
	{
		#region Fields
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion // Fields
		#region Construction
		/// <summary>
		/// RelationshipShapeClassSerializer Constructor
		/// </summary>
		public RelationshipShapeClassSerializer()
		{
		}
		/// <summary>
		/// Reset any cached information between serializations
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing the cached lookup tables forces them to be rebuilt against the directory of
			// the next serialization.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion // Construction
		#region Properties
		/// <summary>
		/// ExtensionElementSerializer override
		/// Get the name for the XMl tag when the concrete element is serialized.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "relationshipShapeClass"; }
		}
		/// <summary>
		/// ExtensionElementSerializer override
		/// Get the name for the XMl tag when the concrete element's moniker is serialized.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "relationshipShapeClassMoniker"; }
		}
		/// <summary>
		/// ExtensionElementSerializer override
		/// Get the name for the XML attribute that stores the Xml Moniker for the concrete class.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion // Properties

		#region Read methods
		/// <summary>
		/// Serialize in an element and all its properties, roles, and elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to deserialize the Xml into.</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		/// <remarks>If an error occurs on deserialization then whether or how much of the element has been successfully deserialized is indeterminate.</remarks>
		public override void
			Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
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

			// Read attributes that are serialized as Properties.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Ignore everything else until error
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no end tag, so moving to its first child would step past it
				// into the parent's next sibling.
				if (!reader.IsEmptyElement)
				{
					// Proceed to the child Elements
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Extension data is read before the known child elements, so it is expected
					// first in the child list.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// If no error, attempt to deserialize child elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

                        // If ReadElements consumed nothing and the reader still sits on an
                        // element, that element is reported and skipped; without this the loop
                        // would never advance on an unknown tag.
                        if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
							// This element was not recognized
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unrecognized element keeps the reader moving, so an
							// unknown child costs a warning rather than an endless loop.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Ensure processing advances to next tag
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read the child elements and properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to deserialize the Xml into.</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Base class children are read first, so their elements must come before
			// referenceRelationship in the saved file.
			base.ReadElements(serializationContext, element, reader);

			RelationshipShapeClass obj = element as RelationshipShapeClass;
			System.Diagnostics.Debug.Assert(obj != null, "Expecting an instance of RelationshipShapeClass!");

			// Read child element: is deserialized eagerly
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, obj, reader);
		}

		/// <summary>
		/// Read the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to deserialize the Xml into.</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		private static void
			ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, RelationshipShapeClass element, System.Xml.XmlReader reader)
		{
			// Ignore everything else until error
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The relationship is serialized with the RelationshipShapeClass as the
				// host role player, in the child element referenceRelationship.

				if (System.String.Compare(reader.LocalName, "referenceRelationship", System.StringComparison.CurrentCulture) == 0)
				{
					// An empty referenceRelationship element creates no link, which leaves the
					// shape without a depicted relationship rather than raising an error.
					if (reader.IsEmptyElement)
					{
						// No children, nothing to create.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// Advance to first child
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

						// Create RelationshipShapeClassReferencesReferenceRelationship
						ReadRelationshipShapeClassReferencesReferenceRelationshipInstance(serializationContext, element, reader);

						// Ensure processing advances to next tag.
						// The case where RelationshipShapeClass has non empty Xml, but there is no
						// Xml Element for the child role is handled by the containing element.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Reads RelationshipShapeClassReferencesReferenceRelationship instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to deserialize the Xml into.</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		private static void
			ReadRelationshipShapeClassReferencesReferenceRelationshipInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, RelationshipShapeClass element, System.Xml.XmlReader reader)
		{
			// A shape holds at most one link to the relationship it depicts; if one already
			// exists, this child element is skipped without reading it, so the first link read
			// wins and later ones are dropped.
			bool roleHasElements = (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<RelationshipShapeClassReferencesReferenceRelationship>(element, RelationshipShapeClassReferencesReferenceRelationship.RelationshipShapeClassDomainRoleId).Count > 0);

			if (roleHasElements)
			{
				// The role already has a link, so the element is skipped.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}

			// Ignore everything else until error or a RelationshipShapeClassReferencesReferenceRelationship is processed.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.Diagnostics.Debug.Assert(serializationContext.Directory.GetSerializer(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId) != null, "Cannot find serializer for RelationshipShapeClassReferencesReferenceRelationship!");
				// Two forms are accepted. The full form is a link element that the link serializer
				// can create; failing that, the element is tried as a bare moniker of the target
				// relationship, which is reported as not being full form but still produces a
				// link.
				RelationshipShapeClassReferencesReferenceRelationship relRelationshipShapeClassReferencesReferenceRelationship = serializationContext.Directory.GetSerializer(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId).TryCreateInstance(serializationContext, reader, element.Partition) as RelationshipShapeClassReferencesReferenceRelationship;
				if (relRelationshipShapeClassReferencesReferenceRelationship != null)
				{
					// Fixup the relationship
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(relRelationshipShapeClassReferencesReferenceRelationship, RelationshipShapeClassReferencesReferenceRelationship.RelationshipShapeClassDomainRoleId, element);

					// Call its serializer
					System.Diagnostics.Debug.Assert(serializationContext.Directory.GetSerializer(relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Id) != null, "Cannot find serializer for " + relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Name + "!");
					serializationContext.Directory.GetSerializer(relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Id).Read(serializationContext, relRelationshipShapeClassReferencesReferenceRelationship, reader);

					// Only one link is read per referenceRelationship element; anything after it
					// is passed over by the caller's Skip.
					return;
				}
				else
				{
					System.Diagnostics.Debug.Assert(serializationContext.Directory.GetSerializer(ReferenceRelationship.DomainClassId) != null, "Cannot find serializer for ReferenceRelationship!");
					// The moniker is resolved later against the store, so the target need not be
					// loaded yet; a moniker that never resolves is left for the framework to
					// report.
					Microsoft.VisualStudio.Modeling.Moniker targetMoniker = serializationContext.Directory.GetSerializer(ReferenceRelationship.DomainClassId).TryCreateMonikerInstance(serializationContext, reader, element, RelationshipShapeClassReferencesReferenceRelationship.DomainClassId, element.Partition);
					if (targetMoniker != null)
					{
						// We don't need the relationship instance
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(RelationshipShapeClassReferencesReferenceRelationship));
						// The link is created with a moniker in the target role rather than the
						// element itself; the constructed link is kept by the partition, so its
						// reference is not stored here.
						new RelationshipShapeClassReferencesReferenceRelationship(
							element.Partition,
							new Microsoft.VisualStudio.Modeling.RoleAssignment(RelationshipShapeClassReferencesReferenceRelationship.RelationshipShapeClassDomainRoleId, element),
							new Microsoft.VisualStudio.Modeling.RoleAssignment(RelationshipShapeClassReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, targetMoniker));

						// Ensure processing advances to next tag
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						// Returning here ends the loop after the first usable moniker, so any
						// sibling elements are skipped by the caller.
						return;
					}
				}

				// Not recognized; advance to the next element and keep looping.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}
		/// <summary>
		/// Creates an instance of RelationshipShapeClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		/// <param name="partition">Partition in which the new element will be created.</param>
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

			Microsoft.VisualStudio.Modeling.ModelElement instance = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.String name = reader.LocalName;

				// Test if the current Xml element should create an instance of 'RelationshipShapeClass' or one of its derived classes
				if (System.String.Compare(name, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// The exact tag creates this class directly; other tags fall through to the
					// derived class lookup.
					instance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// There may be a derived class that serializes in this XmlTagName, check the list of derived DomainClasses.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClasses != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo concreteClass = null;
					// A tag that matches no concrete descendant yields null, letting the caller
					// try the next serializer or report the element as unknown.
					if (derivedClasses.TryGetValue(name, out concreteClass) && (concreteClass != null))
					{
						RelationshipShapeClassSerializer concreteSerializer = serializationContext.Directory.GetSerializer(concreteClass.Id) as RelationshipShapeClassSerializer;
						System.Diagnostics.Debug.Assert(concreteSerializer != null, "Cannot find serializer for " + concreteClass.Name + "!");
						// Creation goes through the derived serializer so that its own
						// CreateInstance produces the concrete type.
						instance = concreteSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return instance;
		}
		/// <summary>
		/// Creates an instance of RelationshipShapeClass using the Guid
		/// read in from <paramref name="reader"/> as the Id.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader"><see cref="System.Xml.XmlReader"/> reading from the file containing the serialized element.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which the new element will be created.</param>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// An absent or empty Id gets a fresh Guid and a warning instead of failing, so
			// references to the old identity from elsewhere will not resolve to this shape.
			System.String idValueStr = reader.GetAttribute("Id");
			System.Guid idValue;

			try
			{
				if (System.String.IsNullOrEmpty(idValueStr))
				{
					// Handle missing value.
					idValue = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// The Guid constructor accepts several layouts, for example with or without
					// braces or hyphens; on reading any of them gives the same Id, while writing
					// always uses the hyphenated "D" form.
					idValue = new System.Guid(idValueStr);
				}

				return new RelationshipShapeClass(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idValue));
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValueStr);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValueStr);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValueStr);
			}
			// Returning null signals the caller that no element was created for this tag.
			return null;
		}
		/// <summary>
		/// Constructs the derived class lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory</param>
		private void
			ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClasses == null);

			// Tags are compared with the current culture and are case sensitive, the same as the
			// direct tag test in TryCreateInstance.
			derivedClasses = new System.Collections.Generic.Dictionary<System.String, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(RelationshipShapeClass.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassesCollection = rootClassInfo.AllDescendants;
			if (derivedClassesCollection != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassesCollection)
				{
					System.Type type = derivedClass.ImplementationClass;
					// Only concrete classes can be created from an Xml element.
					if (!type.IsAbstract)
					{
						// Check to make sure that this element is resolvable as an Xml element.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							System.String tagName = serializer.XmlTagName;
							if (!System.String.IsNullOrEmpty(tagName))
							{
								// Two concrete descendants sharing a tag name would make Add throw
								// in release builds; the assert catches the clash earlier in debug
								// builds.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Serialize in a moniker instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Reader from which to deserialize the element.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">DomainClass Id of the implied relationship.</param>
		/// <param name="partition">Partition in which the new element will be created.</param>
		public override Microsoft.VisualStudio.Modeling.Moniker
			TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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

			Microsoft.VisualStudio.Modeling.Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.String tagName = reader.LocalName;

				// Test if the current Xml element should create a moniker of 'RelationshipShapeClass' or one of its derived classes
				if (System.String.Compare(tagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					result = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// There may be a derived class that serializes in this XmlTagName, check the list of derived DomainClasses.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClassMonikers != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo concreteClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out concreteClass) && (concreteClass != null))
					{
						RelationshipShapeClassSerializer concreteSerializer = serializationContext.Directory.GetSerializer(concreteClass.Id) as RelationshipShapeClassSerializer;
						System.Diagnostics.Debug.Assert(concreteSerializer != null, "Cannot find serializer for " + concreteClass.Name + "!");
						result = concreteSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Creates a moniker for RelationshipShapeClass using the Guid
		/// read in from <paramref name="reader"/> as the QualifiedName.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader"><see cref="System.Xml.XmlReader"/> reading from the file containing the serialized element.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">DomainClass Id of the implied relationship.</param>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> in which the new element will be created.</param>
		protected override Microsoft.VisualStudio.Modeling.Moniker
			CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id is read through the helper so that extension handling for the source role
			// player can take part.
			System.String monikerStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Check for null reference first.
			if (System.String.IsNullOrEmpty(monikerStr))
			{
				// Missing "Moniker" attribute
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// This is a "normal" moniker that we can serialize.
				System.Guid monikerValue = new System.Guid(monikerStr);
				// Calculate the normalized QualifiedName for the new Moniker.
				monikerStr = monikerValue.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key pairs the qualified name with the relationship and the target class, so
				// the same Guid used under a different relationship is a different key.
				Microsoft.VisualStudio.Modeling.Moniker retVal = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerStr, relDomainClassId, RelationshipShapeClass.DomainClassId, partition.Store), partition.Store);
				// File and line are recorded so that a moniker that fails to resolve can be
				// reported at its place in the source.
				retVal.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo lineInfoReader = reader as System.Xml.IXmlLineInfo;
				if (lineInfoReader != null)
				{
					retVal.Line = lineInfoReader.LineNumber;
					retVal.Column = lineInfoReader.LinePosition;
				}
				return retVal;
			}
			catch (System.FormatException)
			{
				// Moniker attribute is not a Guid.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerStr);
			}
			catch (System.OverflowException)
			{
				// Moniker attribute is too big to fit in a Guid
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerStr);
			}
			return null;
		}
		/// <summary>
		/// Constructs the derived class moniker lookup table.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void
			ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);

			derivedClassMonikers = new System.Collections.Generic.Dictionary<System.String, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(RelationshipShapeClass.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassesCollection = rootClassInfo.AllDescendants;
			if (derivedClassesCollection != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassesCollection)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						System.String monikerTagName = serializer.MonikerTagName;
						if (!System.String.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// Serialize out the moniker for this element if the element is replaced by a moniker
		/// while serializing this element's parent relationship
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Output writer to which to serialize the element.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relSerializer">The DomainRelationshipXmlSerializer that is calling this method.</param>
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

			// The qualified name is the element's Id in "D" form, which is the form
			// CreateMonikerInstance builds when reading, so written monikers resolve on reload.
			System.String qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!System.String.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion // Read methods
		#region Write methods
		/// <summary>
		/// Serializes an instance of RelationshipShapeClass.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer"><see cref="System.Xml.XmlWriter"/> to write to.</param>
		/// <param name="rootElementSettings">RootElementSettings to use if this element is written out as a root element.</param>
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

            // The namespace and domain model namespace declarations are written only when this
            // element is the root of the file; nested elements take the parent's namespace.
            if (rootElementSettings != null && !System.String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// dslVersion is written with all four version parts so the reader can compare it
			// exactly.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Id is written before the other properties so every saved shape carries the identity
			// that monikers refer to.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for a root element here; nested elements write theirs
			// through the parent's handling.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer"><see cref="System.Xml.XmlWriter"/> to write to.</param>
        protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			RelationshipShapeClass obj = element as RelationshipShapeClass;
			System.Diagnostics.Debug.Assert(obj != null, "Expecting an instance of RelationshipShapeClass!");

			// Write child elements
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, obj, writer);
		}

		/// <summary>
		/// Serialize out this class's child elements.
		/// </summary>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, RelationshipShapeClass element, System.Xml.XmlWriter writer)
		{
			// Write relationship: RelationshipShapeClassReferencesReferenceRelationship
			RelationshipShapeClassReferencesReferenceRelationship relRelationshipShapeClassReferencesReferenceRelationship = RelationshipShapeClassReferencesReferenceRelationship.GetLinkToReferenceRelationship(element);

			// Nothing is written once an error has been recorded, so a failed save does not add
			// further children.
			if (!serializationContext.Result.Failed)
			{
				// A shape with no depicted relationship writes no referenceRelationship element,
				// which reads back as no link.
				if (relRelationshipShapeClassReferencesReferenceRelationship != null)
				{
					writer.WriteStartElement("referenceRelationship");
					System.Diagnostics.Debug.Assert(serializationContext.Directory.GetSerializer(relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Id) != null, "Cannot find serializer for " + relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Name + "!");
					serializationContext.Directory.GetSerializer(relRelationshipShapeClassReferencesReferenceRelationship.GetDomainClass().Id).Write(serializationContext, relRelationshipShapeClassReferencesReferenceRelationship, writer);
					writer.WriteEndElement();
				}
			}
		}
		/// <summary>
		/// Calculates the qualified name of the moniker for the given element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element to calculate the qualified name for.</param>
		public override System.String CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			RelationshipShapeClass obj = element as RelationshipShapeClass;
			System.Diagnostics.Debug.Assert(obj != null, "Expecting an instance of RelationshipShapeClass!");

			// Calulcate moniker QualifiedName
			return obj.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Gets the moniker qualifier string.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element to get the qualifier for.</param>
		public override System.String GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// The qualifier is always empty, so the Guid alone identifies a shape in a moniker.
			return System.String.Empty;
		}
		#endregion // Write methods
	}
	#endregion // RelationshipShapeClassSerializer class
}
