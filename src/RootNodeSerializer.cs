/*
 * Reads and writes RootNode model elements as XML for the modeling store, and resolves
 * cross-references to them through moniker elements. Read takes the attributes first, then
 * extensions, then child elements, reporting and skipping any child element it does not handle.
 * TryCreateInstance and TryCreateMonikerInstance compare the current element name with this
 * serializer's own tag. On a miss they look the name up in a table of descendant-class tags, built
 * on first use, and hand the call to that class's serializer. Elements and monikers both carry the
 * element's Guid in an "Id" attribute, formatted "D". Reset drops both tables so they are rebuilt
 * on the next lookup.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region RootNodeSerializer class

	/// <summary>
	/// Serializer for RootNode instances.
	/// </summary>
	public class RootNodeSerializer : TreeNodeSerializer
	{
		#region Constructor, Reset

		/// <summary>
		/// RootNodeSerializer Constructor
		/// </summary>
		public RootNodeSerializer()
		{
		}

		#region CustomCode

		/// <summary>
		/// Maps the XML tag names of non-abstract RootNode descendants to their class info. It is
		/// built the first time TryCreateInstance meets a tag other than its own, and Reset sets it
		/// back to null.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps descendant moniker tag names to their class info. Its builder does not filter out
		/// abstract classes, so it can hold entries that derivedClasses lacks.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		/// <summary>
		/// Reset this instance.
		/// </summary>
		public override void Reset()
		{
			// The base state is reset first, then the lookup tables are cleared so that the next
			// lookup rebuilds them.
			base.Reset();

			#region CustomCode

			// Setting null, rather than emptying the dictionary, is what makes the lookups
			// rebuild: TryCreateInstance checks for null, and the builders assert that the field
			// is null on entry.
			derivedClasses = null;
			derivedClassMonikers = null;

			#endregion
		}

		#endregion

		#region XmlTagName property

		/// <summary>
		/// Name of the definition.
		/// </summary>
		/// <returns>XML definition name.</returns>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Written as the element name by Write, and matched exactly against
				// reader.LocalName in TryCreateInstance.
				return "rootNode";
			}
		}
		#endregion
		#region MonikerTagName property

		/// <summary>
		/// Name of the moniker definition.
		/// </summary>
		/// <returns>XML moniker definition name.</returns>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Written by WriteMoniker, and matched against the element name in
				// TryCreateMonikerInstance before the descendant table is consulted.
				return "rootNodeMoniker";
			}
		}
		#endregion
		#region MonikerAttributeName property

		/// <summary>
		/// Returns name of default identifier X-link moniker attribute.
		/// </summary>
		/// <returns>Moniker attribute name.</returns>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same attribute name that Write uses for the element's own Guid, so a
				// moniker's value and its target's Id attribute share one format.
				return "Id";
			}
		}
		#endregion
		#region Read method

		/// <summary>
		/// Read the content of the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement.</param>
		/// <param name="reader">XmlReader.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Each argument is checked twice: a debug assertion, plus an exception that still
			// fires in release builds.
			System.Diagnostics.Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(null != element);
			if (null == element)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(null != reader);
			if (null == reader)
				throw new System.ArgumentNullException("reader");

			#region CustomCode

			// Attributes are read while the reader is still on the start tag. Once
			// SkipToFirstChild moves the reader, the current node is a child and the root's
			// attributes are no longer the ones exposed.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If reading the attributes failed, no children are read, but the final Skip still
			// runs so the reader leaves this element.
			if (false == serializationContext.Result.Failed)
			{
				// A self-closing root such as <rootNode Id="..."/> has no children to step into.
				if (false == reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					// Read extensions prior to all elements, if any.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read child elements.
					while (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// ReadElements is expected to consume the elements it recognizes. The loop
						// ends when the reader reaches a non-element node such as the closing tag,
						// reaches EOF, or a failure is recorded.
						ReadElements(serializationContext, element, reader);

						// If the serializer didn't handle the current element, let's skip it.
						if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// If the reader still sits on an element, nothing consumed it.
							// Reporting it and skipping it is what moves the loop forward; without
							// the Skip, the same element would be seen again on every pass.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			#endregion

			// Moves the reader past the rootNode element, whether or not its children were read,
			// so the caller continues at the following node.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion
		#region TryCreateInstance method

		/// <summary>
		/// Figure out the name of root element and create instance accordingly.
		/// In usual scenario (not for subclasses), this method is supposed to
		/// check for the current XML element and instantiate it.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>ModelElement or null.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(null != reader);
			if (null == reader)
				throw new System.ArgumentNullException("reader");

			System.Diagnostics.Debug.Assert(null != partition);
			if (null == partition)
				throw new System.ArgumentNullException("partition");

			#region CustomCode

			// Stays null when a failure is already recorded, when the reader is not on an element,
			// or when the name matches neither this tag nor any descendant tag.
			global::Microsoft.VisualStudio.Modeling.ModelElement newInstance = null;

			if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// An ordinal-free but case-sensitive culture comparison. For example, "RootNode"
				// does not equal "rootNode", so it falls through to the descendant table.
				if (0 == string.Compare(elementName, this.XmlTagName, System.StringComparison.CurrentCulture))
				{
					newInstance = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on the first miss and kept until Reset.
					if (null == this.derivedClasses)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(null != derivedClasses);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					// A name absent from the table leaves newInstance null, and nothing is
					// reported here. The reader is not moved, so the caller decides what to do
					// with the element.
					if (derivedClasses.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Try to dispatch the call to the appropriate serializer.
						RootNodeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as RootNodeSerializer;
						System.Diagnostics.Debug.Assert(null != serializer, "Cannot find serializer for " + derivedClassInfo.Name + "!");

						// Calls the descendant serializer's CreateInstance, so the instance
						// created is of that derived class rather than a RootNode.
						newInstance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return newInstance;

			#endregion
		}
		#endregion
		#region CreateInstance method

		/// <summary>
		/// Creates an instance of the RootNode class.
		/// Override the method if you want to provide custom instantiation.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Domain element.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region CustomCode

			// The Id is read directly from the attribute, unlike the moniker path, which reads
			// through the serialization helper.
			string idString = reader.GetAttribute("Id");

			System.Guid id;
			global::Microsoft.VisualStudio.Modeling.ModelElement element;
			try
			{
				// A missing or empty Id does not stop loading. A fresh Guid is made, a MissingId
				// message is reported with it, and the element is still created.
				if (string.IsNullOrEmpty(idString))
				{
					// Never serialized an element without Id.
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed string such as "abc" throws FormatException. That is caught
					// below, reported as an invalid "Id", and the method returns null instead of
					// an element.
					id = new System.Guid(idString);
				}

				// The Id is assigned at creation time, so monikers that carry this Guid can later
				// be resolved to this element.
				element = new RootNode(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}

			// A null result means the Id could not be parsed. Any failure has already been
			// recorded in the serialization context.
			return element;

			#endregion
		}
		#region ConstructDerivedClassesLookupTable method
		/// <summary>
		/// Constructs a dictionary that maps Xml element names to the domain classes of derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Runs at most once between resets; the callers only invoke it when the field is null.
			System.Diagnostics.Debug.Assert(null == derivedClasses);
			// Uses the same culture comparison as TryCreateInstance, so lookups agree with the
			// direct tag match.
			derivedClasses = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			// Collects every descendant of RootNode known to the domain data directory, not only
			// its direct subclasses.
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(RootNode.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = classInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (var derivedClassInfo in derivedClassInfos)
				{
					// Ignore abstract classes.
					System.Type implClass = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because there is no instance of them to
					// create. A tag belonging to one therefore yields null from TryCreateInstance.
					if (false == implClass.IsAbstract)
					{
						// Get the XML definition name from the serializer.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						// Descendants with no serializer or an empty tag name get no entry, so
						// their elements are not recognized here.
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (false == string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag trip the assertion in debug
								// builds. In every build, Dictionary.Add then throws
								// ArgumentException for the duplicate key.
								System.Diagnostics.Debug.Assert(false == this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region TryCreateMonikerInstance method

		/// <summary>
		/// Try to create instance of x-link reference.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Linked reference holder.</param>
		/// <param name="relDomainClassId">Relationship type.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Instance of seralized element.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(null != reader);
			if (null == reader)
				throw new System.ArgumentNullException("reader");

			System.Diagnostics.Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer)
				throw new System.ArgumentNullException("sourceRolePlayer");

			System.Diagnostics.Debug.Assert(null != partition);
			if (null == partition)
				throw new System.ArgumentNullException("partition");

			#region CustomCode

			// Follows the same pattern as TryCreateInstance, but uses moniker tags and the moniker
			// table; it returns null in the same cases.
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			if (false == serializationContext.Result.Failed && false == reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// For example, "rootNodeMoniker" builds a moniker here, while any other name is
				// looked up among the descendant moniker tags.
				if (0 == string.Compare(elementName, this.MonikerTagName, System.StringComparison.CurrentCulture))
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is built lazily, separately from derivedClasses, and is
					// also cleared by Reset.
					if (null == this.derivedClassMonikers)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(null != derivedClassMonikers);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Try to dispatch the call to the appropriate serializer.
						RootNodeSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as RootNodeSerializer;
						System.Diagnostics.Debug.Assert(null != serializer, "Cannot find serializer for " + derivedClassInfo.Name + "!");

						// Hands the call to the descendant serializer so its CreateMonikerInstance
						// override builds the moniker.
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;

			#endregion
		}
		#region CreateMonikerInstance method

		/// <summary>
		/// Create instance of x-link reference.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Linked reference holder.</param>
		/// <param name="relDomainClassId">Relationship type id.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Instance of seralized element.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region CustomCode

			// The attribute is read through the helper with the source role player, unlike
			// CreateInstance, which reads the raw attribute.
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(idString))
			{
				// A moniker without an Id is reported and skipped. No Guid is invented here,
				// unlike a missing element Id.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// Parsing and then reformatting with "D" normalizes the key. Braced or uppercase
				// spellings of one Guid all become the same 36-character lowercase, hyphenated
				// string, matching what CalculateQualifiedName writes.
				System.Guid id = new System.Guid(idString);
				idString = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				// The key combines the normalized Id, the relationship id and the RootNode class
				// id, and is later resolved against the element whose Guid matches.
				global::Microsoft.VisualStudio.Modeling.Moniker moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(idString, relDomainClassId, RootNode.DomainClassId, partition.Store), partition.Store);

				// Set location information.
				moniker.Location = serializationContext.Location;
				// Line and column are set only when the reader exposes line info; otherwise they
				// keep their defaults.
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}

				return moniker;
			}
			catch (System.FormatException)
			{
				// An unparsable value is reported as an invalid Guid for the moniker attribute,
				// and execution falls through to return null.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}

			return null;

			#endregion
		}
		#region ConstructDerivedClassMonikersLookupTable method

		/// <summary>
		/// Constructs a dictionary that maps Xml moniker definition names to the domain classes of derived classes.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Same contract as the element table: it is built once per reset.
			System.Diagnostics.Debug.Assert(null == derivedClassMonikers);
			// Uses the culture comparer, matching the comparison in TryCreateMonikerInstance.
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(RootNode.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassInfos = classInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				// Abstract descendants are included here, because a moniker can refer to an
				// element through any class in the hierarchy.
				foreach (var derivedClassInfo in derivedClassInfos)
				{
					// Get the moniker definition name from the serializer.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (false == string.IsNullOrEmpty(monikerTagName))
						{
							// A duplicate moniker tag asserts in debug builds, and Dictionary.Add
							// throws ArgumentException in every build.
							System.Diagnostics.Debug.Assert(false == this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region WriteMoniker method

		/// <summary>
		/// Write a link.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="sourceRolePlayer">Linked reference holder.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(null != element);
			if (null == element)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(null != writer);
			if (null == writer)
				throw new System.ArgumentNullException("writer");

			System.Diagnostics.Debug.Assert(null != sourceRolePlayer);
			if (null == sourceRolePlayer)
				throw new System.ArgumentNullException("sourceRolePlayer");

			System.Diagnostics.Debug.Assert(null != relSerializer);
			if (null == relSerializer)
				throw new System.ArgumentNullException("relSerializer");

			#region CustomCode

			// The qualified name is the element's Guid, so the output looks like <rootNodeMoniker
			// Id="..."/>, which CreateMonikerInstance reads back.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(this.MonikerTagName);
			// The attribute is written through the helper, mirroring the helper-based read in
			// CreateMonikerInstance.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();

			#endregion
		}
		#endregion
		#region Write method

		/// <summary>
		/// For serializing the content of the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">Root element level settings.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(null != serializationContext);
			if (null == serializationContext)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(null != element);
			if (null == element)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(null != writer);
			if (null == writer)
				throw new System.ArgumentNullException("writer");

			#region CustomCode

			// The namespace, plus the domain model namespace declarations, is written only when
			// root settings are passed with a non-empty target namespace. Otherwise a plain
			// element is written.
			if (null != rootElementSettings && false == string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write version number if one is set.
			if (null != rootElementSettings && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write Id.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			// Properties follow dslVersion and Id. Every attribute must be written before any
			// child content, since XmlWriter rejects attributes once content has started, so
			// extensions and elements come after.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are supplied and no failure has been
			// recorded.
			if (null != rootElementSettings && false == serializationContext.Result.Failed)
			{
				// Write extensions, if any.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (false == serializationContext.Result.Failed)
			{
				// Child elements are skipped after a failure, but the end element below is still
				// written, so the open tag is always closed.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();

			#endregion
		}
		#endregion
		#region CalculateQualifiedName method

		/// <summary>
		/// Calculates the qualified moniker string for the specified element.
		/// </summary>
		/// <param name="directory">File-level Xml serialization directory.</param>
		/// <param name="element">Domain element.</param>
		/// <returns>Qualified moniker string.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(null != directory);
			if (null == directory)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(null != element);
			if (null == element)
				throw new System.ArgumentNullException("element");

			#region CustomCode

			// The element is expected to be a RootNode. Any other type makes the cast null, which
			// the assertion reports in debug builds.
			RootNode rootNode = element as RootNode;
			System.Diagnostics.Debug.Assert(rootNode != null, "Expecting an instance of RootNode!");

			// Uses the same "D" format as the Id attribute written by Write and the key normalized
			// in CreateMonikerInstance, so written monikers and element Ids compare equal.
			return rootNode.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

			#endregion
		}
		#endregion
		#region GetMonikerQualifier method

		/// <summary>
		/// Gets the qualifier for the moniker of the specified element.
		/// </summary>
		/// <param name="directory">File-level Xml serialization directory.</param>
		/// <param name="element">Domain element.</param>
		/// <returns>Qualifier for the moniker of the specified element.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(null != directory);
			if (null == directory)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(null != element);
			if (null == element)
				throw new System.ArgumentNullException("element");

			// A Guid is unique on its own, so these monikers use an empty qualifier.
			return string.Empty;
		}
		#endregion

		#endregion
	}
	#endregion

}
