namespace Synedor.PDE.LanguageDSL
{
	#region Base serializer class for derived custom selector classes

	/// <summary>
	/// Base serializer class for the derived classes of DomainModelTreeView class which can be used within custom selectors for model element instance serialization and deserialization purposes.
	/// </summary>
	/// <note>
	/// <para>
	/// WARNING: This class is designed for internal use within DSL Tools framework and should not be called directly from applications!
	/// </para>
	/// <para>
	/// Serializer classes are attached to model element types (classes derived from ModelElement), relationship types
	/// (classes derived from ElementLink) and serializable ModelElement extension objects (classes implementing ISerializableExtension interface)
	/// through DomainModelXmlSerializerAttribute custom attribute. Each DSL model element must have a serializer class
	/// assigned either by using default DSL serializer, by overriding the GetSerializerType method in the custom serializer behaviors class
	/// or by adding the DomainModelXmlSerializerAttribute custom attribute specification to the class declaration.
	/// </para>
	/// </note>
	public abstract class DomainModelTreeViewSerializerBase : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
	#region Constructors
		/// <summary>
		/// Initializes the serializer base.
		/// </summary>
		protected DomainModelTreeViewSerializerBase()
		{
		}
	#endregion

	#region Methods and properties
		#region Reset snippet
		/// <summary>
		/// Resets the cached lookup tables between reading actions on the same serializer class instance.
		/// </summary>
		public override void Reset()
		{
			// The lookup tables are built lazily on the first unrecognised tag. Clearing them here
			// makes the next read rebuild them from whatever domain data directory it is given,
			// instead of reusing mappings from an earlier read.
			base.Reset();
			// A null here is the signal TryCreateInstance checks before it rebuilds the tag-name
			// table.
			this.derivedClasses = null;
			// A null here is the signal TryCreateMonikerInstance checks before it rebuilds the
			// moniker-tag table.
			this.derivedClassMonikers = null;
		}
		#endregion

		#region XmlTagName snippet
		/// <summary>
		/// Returns the XML tag name used for the full form description of the current model element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The full-form tag matches case-sensitively against reader.LocalName in
				// TryCreateInstance. Renaming it makes files written before the change unreadable
				// by this serializer.
				return "domainModelTreeView";
			}
		}
		#endregion

		#region MonikerTagName snippet
		/// <summary>
		/// Returns the XML tag name for the current model element when describing a forward link to the element instance.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// TryCreateMonikerInstance compares this tag against reference elements. It must
				// differ from XmlTagName so a reference is never mistaken for a full element.
				return "domainModelTreeViewMoniker";
			}
		}
		#endregion

		#region MonikerAttributeName snippet
		/// <summary>
		/// Returns the XML attribute name that contains the unique identifier of the current model element when
		/// describing a forward link to the element instance.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Both the full form (written in Write) and the moniker form (read in
				// CreateMonikerInstance) use this attribute name. Changing it means changing both
				// sides together.
				return "Id";
			}
		}
		#endregion

		#region ReadMethod snippet
		/// <summary>
		/// Reads the properties, extensions and child elements from the XML input stream into the instance of the model element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element where the properties and references should be copied from the XML input stream.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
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

			// Attributes are read while the reader still sits on the start tag. Once
			// SkipToFirstChild moves past it, they can no longer be read.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Serialize child elements
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <domainModelTreeView Id="..." /> has no children and no
				// end tag, so only the final Skip below is needed to move past it.
				if (!reader.IsEmptyElement)
				{
					// Consume the current node
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Read any serializable extensions that might be embedded inside the current element
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Each pass lets ReadElements consume every child it recognises. It stops at
					// the first element it does not recognise, so the loop is still positioned on
					// an element.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Reads the specified type of child element(s)
						ReadElements(serializationContext, element, reader);

						// Skip unprocessed child elements
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// Report that there is an XML element that does not map to a serializer for this
							// model element element.
							Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// The unknown element is skipped as a whole subtree after being
							// reported. This keeps reading going instead of failing the whole
							// file, and the loop then tries the next sibling.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// The last node must be EndElement tag for the current element or another element if the content
			// of the current element was not recognized (and there was an error reported by one of the sections
			// above).
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion

		#region ReadPropertiesFromAttributesMethod snippet
		/// <summary>
		/// Reads the properties from the XML attributes into the instance of the model element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element where the properties should be copied from the XML input stream.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element,
			System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		#endregion

		#region ReadElementsMethod snippet
		/// <summary>
		/// Reads the child element(s) from the XML input stream.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element for which the child element(s) should be read.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base class reads any children defined further up the hierarchy before this class
			// looks for its own containers.
			base.ReadElements(serializationContext, element, reader);

			// An element of any other type gives null here. The assert catches that only in debug
			// builds.
			DomainModelTreeView domainModelTreeView = element as DomainModelTreeView;
			System.Diagnostics.Debug.Assert(domainModelTreeView != null, "Expecting an instance of DomainModelTreeView!");
			// Read all child elements
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, domainModelTreeView, reader);
		}
		/// <summary>
		/// Reads the rootNodes and modelTreeNodes collections from the XML input stream.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element for which the child element(s) should be read.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DomainModelTreeView element, System.Xml.XmlReader reader)
		{
			// The containers may appear in either order and may repeat. The loop keeps dispatching
			// until it meets a tag that is neither container.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Tag names match case-sensitively and must agree with the names
				// WriteChildElements writes.
				switch (reader.LocalName)
				{
					case "rootNodes":
						if (reader.IsEmptyElement)
						{
							// Consume the element that contains no child elements (e.g. <container />)
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							// Consume the current node
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

							// Read instances of DomainModelTreeViewReferencesRootNodes
							ReadDomainModelTreeViewReferencesRootNodesInstances(serializationContext, element, reader);

							// Consume the EndElement tag
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						// After either branch the reader sits on the element that follows the
						// container, so the loop can test the next sibling.
						break;
					case "modelTreeNodes":
						if (reader.IsEmptyElement)
						{
							// Consume the element that contains no child elements (e.g. <container />)
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							// Consume the current node
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

							// Read instances of DomainModelTreeViewHasModelTreeNodes
							ReadDomainModelTreeViewHasModelTreeNodesInstances(serializationContext, element, reader);

							// Consume the EndElement tag
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						break;
					// An unknown tag is left unconsumed and handed back to Read. Read reports it
					// as unexpected and skips it, so it is never dropped here without a message.
					default:
						return;
				}
			}
		}
		/// <summary>
		/// Reads instances of DomainModelTreeViewReferencesRootNodes from the XML input stream.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element for which the child element(s) should be read.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		private static void ReadDomainModelTreeViewReferencesRootNodesInstances(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DomainModelTreeView element, System.Xml.XmlReader reader)
		{
			// Every child of the rootNodes container is one link. The loop ends at the container's
			// EndElement, which the caller then consumes.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The serializer is looked up on every pass. This keeps each pass independent of
				// the previous one's reader position and result.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainModelTreeViewReferencesRootNodesSerializer = serializationContext.Directory.GetSerializer(DomainModelTreeViewReferencesRootNodes.DomainClassId);
				System.Diagnostics.Debug.Assert(domainModelTreeViewReferencesRootNodesSerializer != null, "Cannot find serializer for DomainModelTreeViewReferencesRootNodes!");
				// TryCreateInstance gives null when the tag is not a full-form link, including its
				// derived link types. That null is what sends the reader into the moniker fallback
				// below.
				DomainModelTreeViewReferencesRootNodes domainModelTreeViewReferencesRootNodes = domainModelTreeViewReferencesRootNodesSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainModelTreeViewReferencesRootNodes;
				if (domainModelTreeViewReferencesRootNodes != null)
				{
					// The source role is set to this view before the link's own serializer reads
					// it. The link is therefore already attached when its target reference is
					// read.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(domainModelTreeViewReferencesRootNodes, DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId, element);
					// The serializer is chosen by the link's actual domain class, so a derived
					// link type is read with its own serializer and not the base link serializer.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainModelTreeViewReferencesRootNodes.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainModelTreeViewReferencesRootNodes.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, domainModelTreeViewReferencesRootNodes, reader);
				}
				else
				{
					// Let's try with a Moniker element
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerElementSerializer = serializationContext.Directory.GetSerializer(Synedor.PDE.LanguageDSL.RootNode.DomainClassId);
					System.Diagnostics.Debug.Assert(monikerElementSerializer != null, "Cannot find serializer for RootNode!");
					// Here the file holds a bare RootNode reference directly inside rootNodes,
					// with no enclosing link element. The moniker is keyed by the link's domain
					// class id, so it is resolved later as that relationship's target.
					Microsoft.VisualStudio.Modeling.Moniker monikerElement = monikerElementSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainModelTreeViewReferencesRootNodes.DomainClassId, element.Partition);
					if (monikerElement != null)
					{
						// Link it directly; We should not have a MonikerTag inside the relationship XML element; trigger a warning
						Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainModelTreeViewReferencesRootNodes));
						// The link is built with both role players at once because no link element
						// exists to read. The warning above records that the short form was
						// accepted.
						new DomainModelTreeViewReferencesRootNodes(element.Partition,
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId, element),
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId, monikerElement));
						// The moniker element has been fully handled, so the reader moves to the
						// next sibling.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// This element is neither a link nor a RootNode reference. It is skipped
						// without a message here, and the loop continues with its sibling.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Reads instances of DomainModelTreeViewHasModelTreeNodes from the XML input stream.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element for which the child element(s) should be read.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		private static void ReadDomainModelTreeViewHasModelTreeNodesInstances(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DomainModelTreeView element, System.Xml.XmlReader reader)
		{
			// Every child of the modelTreeNodes container is one embedding link, or, in the short
			// form, a bare ModelTreeNode.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainModelTreeViewHasModelTreeNodesSerializer = serializationContext.Directory.GetSerializer(DomainModelTreeViewHasModelTreeNodes.DomainClassId);
				System.Diagnostics.Debug.Assert(domainModelTreeViewHasModelTreeNodesSerializer != null, "Cannot find serializer for DomainModelTreeViewHasModelTreeNodes!");
				// A null means the tag is not a full-form link, so the reader tries it as a
				// directly embedded ModelTreeNode below.
				DomainModelTreeViewHasModelTreeNodes domainModelTreeViewHasModelTreeNodes = domainModelTreeViewHasModelTreeNodesSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainModelTreeViewHasModelTreeNodes;
				if (domainModelTreeViewHasModelTreeNodes != null)
				{
					// The container role is set before Read so that the embedded node read by the
					// link serializer is parented to this view.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(domainModelTreeViewHasModelTreeNodes, DomainModelTreeViewHasModelTreeNodes.DomainModelTreeViewDomainRoleId, element);
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainModelTreeViewHasModelTreeNodes.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainModelTreeViewHasModelTreeNodes.GetDomainClass().Name + "!");
					domainClassSerializer.Read(serializationContext, domainModelTreeViewHasModelTreeNodes, reader);
				}
				else
				{
					// Short form embedding relationship; create the intermediary; it will get added to the container of its opposite relationship role
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer elementSerializer = serializationContext.Directory.GetSerializer(Synedor.PDE.LanguageDSL.ModelTreeNode.DomainClassId);
					System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for ModelTreeNode!");
					// TryCreateInstance also resolves ModelTreeNode subclasses by their own tags.
					// The resulting instance may therefore be of a derived type.
					Synedor.PDE.LanguageDSL.ModelTreeNode modelTreeNode = elementSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as Synedor.PDE.LanguageDSL.ModelTreeNode;
					if (modelTreeNode != null)
					{
						// Create the link and add it to the container
						Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainModelTreeViewHasModelTreeNodes));
						// Adding the node to the collection creates the embedding link implicitly.
						// This must happen before Read so the node already has its container while
						// its children are read.
						element.ModelTreeNodes.Add(modelTreeNode);
						// The node is re-read with the serializer of its actual class, which may
						// be a subclass of ModelTreeNode.
						elementSerializer = serializationContext.Directory.GetSerializer(modelTreeNode.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(elementSerializer != null, "Cannot find serializer for " + modelTreeNode.GetDomainClass().Name + "!");
						elementSerializer.Read(serializationContext, modelTreeNode, reader);
					}
					else
					{
						// This element is neither a link nor a tree node. It is skipped without a
						// message, and the loop continues with its sibling.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion

		#region TryCreateInstanceMethod snippet
		/// <summary>
		/// Tries to create a new ModelElement instance based on the XML definition provided via reader. The element is created
		/// by this serializer if the tag matches XmlTagName, otherwise by the serializer of a derived class whose tag matches.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance or its reference</param>
		/// <param name="partition">Partition which will store the instance currently under the construction process</param>
		/// <returns>Resulting ModelElement instance, or null if the current XML element is not recognized.</returns>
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

			// The result stays null when the context has already failed, at end of file, or off an
			// element. Callers treat null as "not mine" and try another path.
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Identify the type of the XML tag for the current reader element
				string xmlTagName = reader.LocalName;

				// Create the element based on its XML tag name
				if (System.String.Compare(xmlTagName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Create an instance of the current element type
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built once per serializer instance and reused
					// until Reset clears it.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					// Tags that match no concrete subclass give null. The caller then falls back
					// to a moniker or to skipping.
					if (this.derivedClasses.TryGetValue(xmlTagName, out domainClassInfo) && domainClassInfo != null)
					{
						// The derived class's serializer creates the instance, so subclasses that
						// override CreateInstance are honoured.
						DomainModelTreeViewSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DomainModelTreeViewSerializerBase;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}
		/// <summary>
		/// Creates a new ModelElement instance based on the information in the XML input stream. 
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="reader">An XmlReader containing XML definition for the deserialized model element instance.
		/// reader.NodeType is XmlNodeType.Element and reader.LocalName equals XmlTagName.</param>
		/// <param name="partition">The partition in which the instance will be created.</param>
		/// <returns>A new instance of the type described by the XmlTag of reader and located in partition.
		/// May  return null.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// GetAttribute gives null when the attribute is absent. Both null and empty take the
			// generate-an-id branch.
			string id = reader.GetAttribute("Id");
			System.Guid guid;
			Microsoft.VisualStudio.Modeling.ModelElement element;
			try
			{
				// A missing id is not fatal. A fresh guid is generated and reported, so any
				// references to this element in the file cannot resolve to it.
				if (string.IsNullOrEmpty(id))
				{
					// Generate an identifier for this instance
					guid = System.Guid.NewGuid();
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else
				{
					// The Guid constructor accepts the usual textual forms, for example "D" with
					// hyphens or "B" with braces. Any other text throws FormatException, which is
					// caught below.
					guid = new System.Guid(id);
				}
				// The id is assigned at construction time so that monikers elsewhere in the file,
				// which were written from this same id, can resolve to this element.
				element = new DomainModelTreeView(partition,
					new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, guid));
			}
			catch (System.ArgumentNullException)
			{
				// A malformed id is reported and null is returned. The caller then treats the
				// element as unrecognised and skips it.
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
				element = null;
			}
			catch (System.FormatException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
				element = null;
			}
			catch (System.OverflowException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), id);
				element = null;
			}
			return element;
		}
		/// <summary>
		/// Constructs a lookup table that maps derived element names to their corresponding class infos
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Only called when the table is null. Building it twice would trip the duplicate-key
			// assert below.
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// Current-culture lookup mirrors the CurrentCulture comparison used
			// against XmlTagName in TryCreateInstance.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo;
			domainClassInfo = domainDataDirectory.GetDomainClass(DomainModelTreeViewBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Iterate through all derived classes and for each class that is not abstract, create a mapping
			// from its XmlTagName to its corresponding class.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClassInfo in allDerivedClasses)
				{
					System.Type implementationClass = derivedDomainClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out of this
					// table. This table drives instance creation only.
					if (!implementationClass.IsAbstract)
					{
						// Get the corresponding serializer class
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// A derived serializer with no tag name cannot be matched by tag, so
							// it is left out instead of being mapped under an empty key.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two concrete subclasses sharing a tag would make the lookup
								// ambiguous. Add throws on the second one in any case.
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Tries to create a new Moniker based on the XML definition provided via reader. The moniker is created
		/// by this serializer if the tag matches MonikerTagName, otherwise by the serializer of a derived class whose moniker tag matches.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="reader">An XML reader containing XML definition for the deserialized model element instance.</param>
		/// <param name="sourceRolePlayer">Element which created the reference (e.g. role player)</param>
		/// <param name="relDomainClassId">Domain class id of the relationship which has created the reference</param>
		/// <param name="partition">Partition which will store the instance currently under the construction process</param>
		/// <returns>Resulting Moniker instance, or null if the current XML element is not recognized.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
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
			// As with TryCreateInstance, null here means the current element is not a reference
			// this serializer understands.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Identify the type of the XML tag for the current reader element
				string xmlTagName = reader.LocalName;

				// Create the moniker based on its XML tag name
				if (System.String.Compare(xmlTagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// Create a moniker of the current element type
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is cached separately from the instance table because it is
					// keyed by MonikerTagName, not XmlTagName.
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(xmlTagName, out domainClassInfo) && domainClassInfo != null)
					{
						// The derived serializer builds the moniker, so any override of
						// CreateMonikerInstance in a subclass takes effect.
						DomainModelTreeViewSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DomainModelTreeViewSerializerBase;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}
		/// <summary>
		/// Creates a new Moniker instance based on the information in the XML input stream. 
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="reader">An XmlReader containing the Xml definition to be read to construct the moniker.</param>
		/// <param name="sourceRolePlayer">Element which created the reference (e.g. role player)</param>
		/// <param name="relDomainClassId">Domain class id of the relationship which has created the reference</param>
		/// <param name="partition">The partition in which the moniker will be created.</param>
		/// <returns>A new Moniker instance, or null if the moniker attribute is missing or invalid.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute is read through the helper, not reader.GetAttribute, so any
			// helper-level handling applies to this attribute as it does to others in the model.
			string rawid = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(rawid))
			{
				// A reference without an id cannot be resolved. It is reported, and null makes the
				// caller skip the element.
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(
					serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					// Parsing checks that the text is a guid. Reformatting it to "D" then makes
					// keys written in different forms compare equal. For example, "{0A1B...}" in
					// braces becomes the 36-character hyphenated form that CalculateQualifiedName
					// produces.
					System.Guid id = new System.Guid(rawid);
					rawid = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
					// The key combines the normalised id, the relationship class and this domain
					// class. A reference is therefore resolved only against elements registered
					// under the same key shape when monikers are bound.
					Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(rawid, relDomainClassId, DomainModelTreeViewBase.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					// Position information is attached when the reader supplies it, so
					// unresolved-reference messages can point at a line and column. Readers
					// without line info leave these unset.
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
					// The raw text is reported unchanged, because rawid is only overwritten after
					// a successful parse.
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), rawid);
					return null;
				}
				catch (System.OverflowException)
				{
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), rawid);
					return null;
				}
			}
		}
		/// <summary>
		/// Constructs a lookup table that maps derived moniker tag names to their corresponding class infos
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo;
			domainClassInfo = domainDataDirectory.GetDomainClass(DomainModelTreeViewBase.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Iterate through all derived classes and create a mapping from the MonikerTagName
			// of their serializer to the corresponding class.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			// Unlike the instance table, abstract classes are not filtered out here. A reference
			// may name an element whose declared type is abstract.
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedDomainClassInfo in allDerivedClasses)
				{
						// Get the corresponding serializer class
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Duplicate moniker tags among descendants would make reference
							// resolution ambiguous. Add throws on the second one in any case.
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedDomainClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a model element as a Moniker XML element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element that should be represented as a reference.</param>
		/// <param name="writer">The XmlWriter where the element's data should be written.</param>
		/// <param name="sourceRolePlayer">Element which this element is referenced by.</param>
		/// <param name="relSerializer">Serializer of the relationship which references this element.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer,
			Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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

			// The name that will identify the current instance in the source role player
			string name = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(name));

			// Monikers are written as empty elements carrying only the id attribute, which is
			// exactly what CreateMonikerInstance reads.
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, name);
			writer.WriteEndElement();
		}
		#endregion

		#region WriteMethod snippet
		/// <summary>
		/// Writes the full description of the model element instance, including its properties, extensions and child elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element that should be written.</param>
		/// <param name="writer">The XmlWriter where the element's data should be written.</param>
		/// <param name="rootElementSettings">Settings of the root element; null if the current element is not written as the root element.</param>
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

			// The target namespace and the namespace declarations are only written for the
			// document root. Nested elements inherit them from the root.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
			   writer.WriteAttributeString("dslVersion" , rootElementSettings.Version.ToString(4));
			// The id is always written in "D" form, for example 8-4-4-4-12 hex digits with
			// hyphens. Monikers elsewhere in the file use the same form.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			// Write Xml-persisted properties of the model element
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write all serializable extensions of the model element
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// If the model element has custom child elements, call the WriteElements method that will do the actual writing
			if (!serializationContext.Result.Failed)
			{
				// Once the context has failed, no children are written. The end tag below is still
				// written so the XML stays well-formed.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes Xml-persisted properties as Xml attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element whose properties should be written.</param>
		/// <param name="writer">The XmlWriter where the element's data should be written.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Writes the child elements of the model element after its properties have been written.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element whose child elements should be written.</param>
		/// <param name="writer">The XmlWriter where the element's data should be written.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// The base class writes inherited children first, matching the order ReadElements
			// reads them in.
			base.WriteElements(serializationContext, element, writer);

			DomainModelTreeView domainModelTreeView = element as DomainModelTreeView;
			System.Diagnostics.Debug.Assert(domainModelTreeView != null, "Expecting an instance of DomainModelTreeView!");
			// Write child element(s)
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, domainModelTreeView, writer);
		}
		/// <summary>
		/// Writes the rootNodes and modelTreeNodes link collections of the input model element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct indicating the state of the serialization operation.</param>
		/// <param name="element">Model element whose child elements should be written.</param>
		/// <param name="writer">The XmlWriter where the element's data should be written.</param>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DomainModelTreeView element, System.Xml.XmlWriter writer)
		{
			// Write each set of links to root nodes as a collection
			System.Collections.ObjectModel.ReadOnlyCollection<DomainModelTreeViewReferencesRootNodes> rootNodesLinks =
				DomainModelTreeViewReferencesRootNodes.GetLinksToRootNodes(element);
			// An empty collection writes no container at all. ReadChildElements handles a missing
			// container as well as an empty <rootNodes />.
			if (!serializationContext.Result.Failed && rootNodesLinks.Count > 0)
			{
				writer.WriteStartElement("rootNodes");
				foreach (DomainModelTreeViewReferencesRootNodes domainModelTreeViewReferencesRootNodes in rootNodesLinks)
				{
					// Stopping at the first failure leaves the remaining links unwritten. The
					// container is still closed below.
					if (serializationContext.Result.Failed)
						break;
					// Write the relationship instance
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainModelTreeViewReferencesRootNodes.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainModelTreeViewReferencesRootNodes.GetDomainClass().Name + "!");
					domainClassSerializer.Write(serializationContext, domainModelTreeViewReferencesRootNodes, writer);
				}
				writer.WriteEndElement();
			}
			// Write each set of links to modelTreeNodes as a collection
			System.Collections.ObjectModel.ReadOnlyCollection<DomainModelTreeViewHasModelTreeNodes> modelTreeNodesLinks =
				DomainModelTreeViewHasModelTreeNodes.GetLinksToModelTreeNodes(element);
			// As with rootNodes, the container is left out when there are no tree nodes.
			if (!serializationContext.Result.Failed && modelTreeNodesLinks.Count > 0)
			{
				writer.WriteStartElement("modelTreeNodes");
				foreach (DomainModelTreeViewHasModelTreeNodes domainModelTreeViewHasModelTreeNodes in modelTreeNodesLinks)
				{
					if (serializationContext.Result.Failed)
						break;
					// Write the relationship instance
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(domainModelTreeViewHasModelTreeNodes.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(domainClassSerializer != null, "Cannot find serializer for " + domainModelTreeViewHasModelTreeNodes.GetDomainClass().Name + "!");
					// The link serializer writes the embedded node in full inside the link
					// element. The full-form reading path above expects this layout.
					domainClassSerializer.Write(serializationContext, domainModelTreeViewHasModelTreeNodes, writer);
				}
				writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Gets the value of the Id, required for references.
		/// </summary>
		/// <param name="directory">Serializer directory providing access to Element serializers.</param>
		/// <param name="element">Model element whose qualified name the method will calculate. The Moniker keys are based on this value.</param>
		/// <returns>Qualified Moniker key (Id attribute value) of the given model element</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			DomainModelTreeView domainModelTreeView = element as DomainModelTreeView;
			System.Diagnostics.Debug.Assert(domainModelTreeView != null, "Expecting an instance of DomainModelTreeView!");
			// This value is the moniker key. It must stay identical in format to the Id written in
			// Write and to the normalisation in CreateMonikerInstance, or references will not
			// resolve.
			return domainModelTreeView.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns an extra qualification for the Moniker key for the input model element given the serializer directory.
		/// </summary>
		/// <param name="directory">Serializer directory providing access to Element serializers.</param>
		/// <param name="element">Model element whose qualified name the method will calculate</param>
		/// <returns>Empty string to disable any additional qualification of Monikers.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// Ids are unique on their own, so no extra qualifier is added to moniker keys.
			return string.Empty;
		}
		#endregion
	#endregion

	#region Fields
		#region DerivedClassesField snippet
		/// <summary>
		/// Caches a lookup table (tag name -> Domain class info) for all derived classes of this domain class.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		#endregion

		#region DerivedClassMonikersField snippet
		/// <summary>
		/// Caches a lookup table (moniker tag name -> Domain class info) for all derived classes of this domain class.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
	#endregion
	}
	#endregion

	#region Base serializer class for the derived classes concrete implementations

	/// <summary>
	/// Serializer class which defines default behavior for DomainModelTreeView class and provides serialization capabilities for all the model element instances
	/// of type DomainModelTreeView. This class can be inherited to provide additional behavior support for DomainModelTreeView element instances.
	/// </summary>
	/// <note>
	/// <para>
	/// Useful methods to consider overriding are CalculateQualifiedName , CreateMonikerInstance , CreateInstance , GetMonikerQualifier , ReadElements , ReadPropertiesFromAttributes , TryCreateInstance ,
	/// TryCreateMonikerInstance , Write , WriteElements , WriteMoniker , and WritePropertiesAsAttributes .
	/// </para>
	/// <para>
	/// WARNING: This class is designed for internal use within DSL Tools framework and should not be called directly from applications!
	/// </para>
	/// </note>
	public class DomainModelTreeViewSerializer : DomainModelTreeViewSerializerBase
	{
		#region Constructors
		/// <summary>
		/// Instantiates a serializer for the current domain class.
		/// </summary>
		/// <note>
		/// Domain class serializers should not be directly instantiated by applications; the serializers are
		/// instantiated by the framework during serialization and deserialization operations.
		/// Since each serializer preserves the state between different serialization and deserialization actions, applications must always
		/// create a new serializer instance during each serialization or deserialization (or call Reset method to reset any state attributes
		/// set during earlier read/write operations).
		/// </note>
		public DomainModelTreeViewSerializer()
		{
		}
		#endregion
	}
	#endregion
}
