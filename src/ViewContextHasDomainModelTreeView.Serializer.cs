namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Serializer ViewContextHasDomainModelTreeViewSerializer for DomainRelationship
	/// ViewContextHasDomainModelTreeView.
	/// </summary>
	public class ViewContextHasDomainModelTreeViewSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Maps each XML tag name to the non-abstract domain class derived from
		/// ViewContextHasDomainModelTreeView that uses it. It is built on first use and cleared by
		/// Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each moniker tag name to the derived domain class that uses it. Like
		/// derivedClasses, it is built on first use and cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor, Reset().

		/// <summary>
		/// Constructor
		/// </summary>
		public ViewContextHasDomainModelTreeViewSerializer()
		{
		}

		/// <summary>
		/// A virtual function called at start and end of each write operation.
		/// Overrides DomainXmlSerializer.Reset
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Clearing both lookup tables makes the next operation rebuild them from the directory
			// it is given, instead of reusing tables built for an earlier one.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Properties

		// DomainXmlMapInfo info - XmlTagName

 		/// <summary>
		/// XmlTagName.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "viewContextHasDomainModelTreeView"; }
		}
		// DomainXmlMapInfo info - MonikerTagName

 		/// <summary>
		/// MonikerTagName.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "viewContextHasDomainModelTreeViewMoniker"; }
		}
		// DomainXmlMapInfo info - MonikerAttributeName

 		/// <summary>
		/// MonikerAttributeName.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Read() and related methods

		// DomainXmlSerializer core

		/// <summary>
		/// ViewContextHasDomainModelTreeViewSerializer Read.
		/// Overrides DomainRelationshipXmlSerializer.Read
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - element to read from.</param>
		/// <param name="reader">XmlReader - From which Xml Data needs to be read.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			// The Debug.Assert only fires in debug builds. The explicit check also rejects null in
			// release builds.
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If reading attributes failed, the body is not read. The final Skip still consumes
			// the element so the reader stays in step.
			if(!serializationContext.Result.Failed)
			{
				// An empty element cannot hold the target role player, so it is reported as a
				// dangling link.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Extensions are read before the target role player. This matches the order
					// Write uses: extensions, then the target, then the nested elements.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Process role player element for the TargetRole role.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// Runs until failure, end of input or a non-element node such as the closing
					// tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						// Check for unexpected element here and skip it.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unexpected element advances the reader. Without it the
							// loop would keep seeing the same element.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Flag dangling link
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewContextHasDomainModelTreeView");
				}
			}

			// Move past the rest of this element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Customized deserialization code for embedded mappings where TargetRole must
		/// be the embedded role on the embedded classes. Deserializes the TargetRole role player of the current link.
		/// </summary>
		/// <param name="serializationContext">TestDsl serialization context.</param>
		/// <param name="element">Link to which to deserialize TargetRole role player.</param>
		/// <param name="reader">Reader from which to deserialize.</param>
		/// <exclude/>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");

			ModelElement child = null;

			// Look up domain model serializer that handles type for this element
			DomainClassXmlSerializer targetClassSerializer = serializationContext.Directory.GetSerializer(DomainModelTreeView.DomainClassId);
			Debug.Assert(targetClassSerializer != null, "Cannot find serializer for DomainModelTreeView!");

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// A null result means the tag is not the tree view's or a derived one. The element
				// is reported as unexpected and skipped, and the search goes on with the next
				// sibling.
				child = targetClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (child != null)
				{
					// Set the role player and deserialize any child elements
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId, child);

					DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
					domainSerializer.Read(serializationContext, child, reader);
					// Only one DomainModelTreeView is taken as the target role player. Any
					// elements after it are left to the ReadElements loop in Read.
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}

			// A null child means the loop found no usable element before failure, end of file or a
			// non-element node. The link then has no target and is reported as dangling.
			if (child == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewContextHasDomainModelTreeView");
			}
		}

		/// <summary>
		/// Read Xml Attributes and initialize properties for ViewContextHasDomainModelTreeView.
		/// Overrides DomainXmlSerializer.ReadPropertiesFromAttributes
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - element to read from.</param>
		/// <param name="reader">XmlReader - From which Xml Data needs to be read.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Read nested elements and initialize properties for ViewContextHasDomainModelTreeView.
		/// Overrides DomainXmlSerializer.ReadElements
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - element to read from.</param>
		/// <param name="reader">XmlReader - From which Xml Data needs to be read.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Try and create an instance of this type from the corresponding XmlTagName.
		/// Overrides DomainXmlSerializer.TryCreateInstance
		/// </summary>
		/// <param name="serializationContext">SerializationContext - SerializationContext.</param>
		/// <param name="reader">XmlReader containing XmlData.</param>
		/// <param name="partition">Partition in which to create element.</param>
		/// <result type="ModelElement">ModelElement - instance of ViewContextHasDomainModelTreeView if tagName matches, else null.</result>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if(partition == null) throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// This method tries to search all derived types of ViewContextHasDomainModelTreeView to find one
		/// whose XmlTagName matches the current xml element being deserialized. In such a scenario, null will be returned by
		/// this method instead of returning an ElementLink.
		/// </summary>
		/// <param name="serializationContext">SerializationContext - SerializationContext.</param>
		/// <param name="reader">XmlReader containing XmlData.</param>
		/// <param name="partition">Partition in which to create the element link.</param>
		/// <result type="ElementLink">Returns null if no ElementLink instance can be created by this method for the specified content.</result>
		/// <exclude/>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if(partition == null) throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// When derivedTypesOnly is true, this class's own tag is not matched.
				// TryCreateDerivedInstance therefore returns only instances of derived link
				// classes.
				if (!derivedTypesOnly && string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on the first tag that is not this class's own.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo domainClassInfo = null;
					if (derivedClasses.TryGetValue(tagName, out domainClassInfo) == true && domainClassInfo != null)
					{	// This is a derived serilaizable domain class.
						// A derived tag is created by that derived class's own serializer, so its
						// CreateInstance override is used.
						ViewContextHasDomainModelTreeViewSerializer classSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ViewContextHasDomainModelTreeViewSerializer;
						Debug.Assert(classSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						element = classSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Create a ViewContextHasDomainModelTreeView instance from the corresponding XmlTagName.
		/// Overrides DomainXmlSerializer.CreateInstance
		/// </summary>
		/// <param name="serializationContext">SerializationContext - SerializationContext.</param>
		/// <param name="reader">XmlReader containing XmlData.</param>
		/// <param name="partition">Partition in which to create element.</param>
		/// <result type="ModelElement">ModelElement - new instance of ViewContextHasDomainModelTreeView.</result>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string strId = reader.GetAttribute("Id");

			Guid id;
			try
			{
				if (string.IsNullOrEmpty(strId))
				{
					// When the Id attribute is missing, a fresh Guid lets the link still be
					// created. The substitution is reported through MissingId.
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(strId);
				}

				// Both roles start as placeholders so the link can exist before its players are
				// known. The target role is set later by ReadTargetRolePlayer.
				return new ViewContextHasDomainModelTreeView( partition,
					new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ViewContextHasDomainModelTreeView.ViewContextDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId)},
					new PropertyAssignment[]{
						new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)});
			}
			catch (Exception e)	// Catch exceptions from Guid
			{
				// The Guid constructor throws FormatException for a malformed string and
				// OverflowException for out-of-range parts. These become a reported invalid value
				// and a null result. Any other exception is rethrown.
				if (e is ArgumentNullException || e is FormatException || e is OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strId);
					return null;
				}
				else
				{
					throw;
				}
			}
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);

			// Dictionary.Add throws on a duplicate key, so two derived classes sharing a tag name
			// would stop the table from being built.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get DomainClassInfo for class from store to retrieve derived domain classes
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ViewContextHasDomainModelTreeView.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Retrieve all derived domain classes
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if(allDescendants != null)
			{
				foreach(DomainClassInfo descendant in allDescendants)
				{
					string xmlTagName;

					// Skip abstract classes.
					Type implementationClass = descendant.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no tag entry.
					if(implementationClass.IsAbstract)
						continue;

					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{	// add entries for each domain class which has a specified XmlTagName.
						xmlTagName = serializer.XmlTagName;
						// Classes whose serializer gives a null or empty tag name cannot be
						// matched and are left out.
						if (string.IsNullOrEmpty(xmlTagName) == false)
						{
							Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
							derivedClasses.Add(xmlTagName, descendant);
						}
					}
				}
			}
		}
		#endregion

		#region TryCreateMonikerInstance and CreateMonikerInstance methods
		/// <summary>
		/// Try and create an instance of ViewContextHasDomainModelTreeView moniker from the corresponding XmlTagName.
		/// Overrides DomainXmlSerializer.TryCreateMonikerInstance
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="reader">XmlReader - From which Xml Data needs to be read.</param>
		/// <param name="sourceRolePlayer">ModelElement - role player for Source role.</param>
		/// <param name="relDomainClassId">Guid - relationship id.</param>
		/// <param name="partition">Partition in which to create the new moniker.</param>
		/// <result type="Moniker">Moniker - Instance of ViewContextHasDomainModelTreeView moniker if tagName matches, else null.</result>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if(partition == null) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (string.Compare(tagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily and cached in the same way as derivedClasses.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo domainClassInfo = null;
					if (derivedClassMonikers.TryGetValue(tagName, out domainClassInfo) == true && domainClassInfo != null)
					{
						ViewContextHasDomainModelTreeViewSerializer classSerializer =
							serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ViewContextHasDomainModelTreeViewSerializer;
						Debug.Assert(classSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
						moniker = classSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create a ViewContextHasDomainModelTreeView moniker instance from the corresponding xml element content.
		/// Overrides DomainXmlSerializer.CreateMonikerInstance
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="reader">XmlReader - From which Xml Data needs to be read.</param>
		/// <param name="sourceRolePlayer">ModelElement - role player for Source role.</param>
		/// <param name="relDomainClassId">Guid - relationship id.</param>
		/// <param name="partition">Partition in which to create the new moniker.</param>
		/// <result type="Moniker">Moniker - Instance of ViewContextHasDomainModelTreeView moniker.</result>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string strId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// An empty or missing reference Id is reported and gives no moniker, so no lookup is
			// tried.
			if (string.IsNullOrEmpty(strId))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;}
			try
			{
				// Validate strId is a valid Guid
				Guid guid = new Guid(strId);
				// Re-formatting as "D" gives one canonical form: 32 hex digits in groups of
				// 8-4-4-4-12 with hyphens and no braces, 36 characters in all. A braced or
				// otherwise equivalent input therefore yields the same moniker key.
				strId = guid.ToString("D", CultureInfo.CurrentCulture);

				// Create the moniker
				Moniker moniker = new Moniker(new MonikerKey(strId, relDomainClassId, ViewContextHasDomainModelTreeView.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are recorded so later messages about this moniker can
				// point to where it appeared in the file.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (Exception e)	// Catch exceptions from Guid
			{
				// Only Guid parse failures are reported as invalid values. Other exceptions
				// propagate to the caller.
				if (e is FormatException || e is OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), strId);
					return null;
				}
				else
				{
					throw;
				}
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the instance table, this one does not skip abstract classes. Each descendant
			// with a non-empty moniker tag is added.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get DomainClassInfo for class from store to retrieve derived domain classes
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ViewContextHasDomainModelTreeView.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Retrieve all derived domain classes
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if(allDescendants != null)
			{
				foreach(DomainClassInfo descendant in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{	// add entries for each domain class which has a specified MonikerTagName.
						string monikerTagName = serializer.MonikerTagName;
						if (string.IsNullOrEmpty(monikerTagName) == false)
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, descendant);
						}
					}
				}
			}
		}
		#endregion

		#region Write() and related methods
		/// <summary>
		/// Writes moniker for ViewContextHasDomainModelTreeViewSerializer.
		/// Overrides DomainXmlSerializer.WriteMoniker
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - element which is the reference link.</param>
		/// <param name="writer">XmlWriter - To which to write Xml Data.</param>
		/// <param name="sourceRolePlayer">ModelElement - role player for Source role.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer - Serializer for backreference.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if(relSerializer == null) throw new ArgumentNullException("relSerializer");

			// The qualified name is the link's Id in "D" form. A moniker written here therefore
			// matches the Id attribute that Write produces.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write ViewContextHasDomainModelTreeView relationship to Xml.
		/// Overrides DomainXmlSerializer.Write
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - root element to write.</param>
		/// <param name="rootElementSettings">RootElementSettings - To write root element container and xml schema namespace.</param>
		/// <param name="writer">XmlWriter - To which to write Xml Data.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if(writer == null) throw new ArgumentNullException("writer");

			// Write the root element
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The schema namespace and the domain model namespaces are declared only when this
				// link is written with a target namespace.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written in "D" form. CreateInstance reads this same attribute back,
			// which keeps the link identity across a save and reload.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are supplied.
			if (rootElementSettings != null && !serializationContext.Result.Failed )
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			ViewContextHasDomainModelTreeView modelElement = element as ViewContextHasDomainModelTreeView;
			Debug.Assert(modelElement != null, "Expecting an instance of ViewContextHasDomainModelTreeView!");

			// Write the target role player
			ModelElement targetElement = modelElement.DomainModelTreeView;
			DomainClassXmlSerializer targetClassSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetClassSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			targetClassSerializer.Write(serializationContext, targetElement, writer);

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// Write closing XmlTagName for outermost container element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes properties as Xml attributes for ViewContextHasDomainModelTreeView.
		/// Overrides DomainXmlSerializer.WritePropertiesAsAttributes
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - root element to write.</param>
		/// <param name="writer">XmlWriter - To which to write Xml Data.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes nested elements for ViewContextHasDomainModelTreeView.
		/// Overrides DomainXmlSerializer.WriteElements
		/// </summary>
		/// <param name="serializationContext">SerializationContext - custom context.</param>
		/// <param name="element">ModelElement - root element to write.</param>
		/// <param name="writer">XmlWriter - To which to write Xml Data.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion

		#region Methods for Moniker serialization / deserialization
		/// <summary>
		/// Method used by both Read() and Write() for moniker serialization that needs to generate a qualified name for a ModelElement.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory - Directory containing serializers for name mangling scheme.</param>
		/// <param name="element">ModelElement for which to retrieve qualified name.</param>
		/// <result type="string">Name for the ModelElement.</result>
		/// <exclude/>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");

			ViewContextHasDomainModelTreeView link = element as ViewContextHasDomainModelTreeView;
			Debug.Assert(link != null, "Expecting an instance of ViewContextHasDomainModelTreeView!");
			// The qualified name depends only on the link Id, not on any name or path.
			return link.Id.ToString("D", CultureInfo.CurrentCulture);

		}

		/// <summary>
		/// Get the moniker qualifier - used for trailing and disambiguating monikers
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory</param>
		/// <param name="element">ModelElement for which to retrieve the qualifier.</param>
		/// <result type="string">Moniker qualifier - must not be null or empty when trailing monikers are used.</result>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");

			// No qualifier is used for this link, so its monikers are never trailing or
			// disambiguated.
			return string.Empty;
		}
		#endregion

		#region Public boolean properties
		/// <summary>
		/// Returns false if serializer is for embedded element
		/// (one extreme) and true if for ElementLink (other extreme).
		/// </summary>
		public override bool SerializesId { get { return true; } }

		/// <summary>
		/// Returns true if the serializer uses monikers for linked elements.
		/// </summary>
		public override bool UsesFullForm { get { return true; } }
		#endregion
	}
}
