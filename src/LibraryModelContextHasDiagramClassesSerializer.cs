#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;

	/// <summary>
	/// LibraryModelContextHasDiagramClasses Serializer
	/// </summary>
	public class LibraryModelContextHasDiagramClassesSerializer : DomainRelationshipXmlSerializer
	{
		#region Private Fields

		// Derived Classes
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;

		// Derived Class Monikers
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
				
		#endregion

		#region Construction

		/// <summary>
		/// Construct a LibraryModelContextHasDiagramClassesSerializer.
		/// </summary>
		public LibraryModelContextHasDiagramClassesSerializer()
			: base()
		{
		}

		/// <summary>
		/// This method is called to reset the serializer back to its initial state. 
		/// This is used to avoid unnecessary allocations while processing extremely large models.
		/// </summary>
		public override void Reset()
		{
			// The base state is cleared along with both lazily built lookup tables, so the next
			// use rebuilds them.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion // Construction

		#region Reading

		/// <summary>
		/// Tag Name used when writing serialized XML for this element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "libraryModelContextHasDiagramClasses"; }
		}

		/// <summary>
		/// Tag Name used when writing XML for monikers for this element.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "libraryModelContextHasDiagramClassesMoniker"; }
		}

		/// <summary>
		/// Attribute Name used when writing XML for monikers for this element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Read a LibraryModelContextHasDiagramClasses element.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Attributes are read first, while the reader still sits on the link's start tag. Once
			// SkipToFirstChild runs, they can no longer be reached.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Moves the reader from the link's start tag onto its first child, so that the
					// extension, role-player and element readers all start on an element node.
					SerializationUtilities.SkipToFirstChild(reader);

					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// The target role player must be read before any other child elements.
					// ReadTargetRolePlayer takes the first element the DiagramClass serializer can
					// create, and ReadElements then only sees what follows it.
					ReadTargetRolePlayer(serializationContext, element, reader);

					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// Found something that doesn't belong here.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping after the report keeps the loop moving. Without it, the
							// same element would stay current and the while loop would never end.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty link element cannot contain its target role player, so it is
					// reported as dangling. The Skip below still moves past it.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasDiagramClasses");
				}
			}
			// This final skip runs on every path, including failure and the dangling case, so the
			// reader always leaves past the whole link element and the caller's loop can go on
			// with the next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read the/an element(s) that should become the link(s)' target role's player.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement that is the root of the serialized relationship.</param>
		/// <param name="reader">reader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			ModelElement rolePlayer = null;

			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(DiagramClass.DomainClassId);
			System.Diagnostics.Debug.Assert(childSerializer != null, "Cannot find serializer for DiagramClass!");

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				rolePlayer = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (rolePlayer != null)
				{
					DomainRoleInfo.SetRolePlayer(element as ElementLink, LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId, rolePlayer);

					DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
					rolePlayerSerializer.Read(serializationContext, rolePlayer, reader);

					// Only one role player is taken per link. Stopping here leaves any later
					// siblings for ReadElements and for the unexpected-element check in Read.
					break;
				}
				else
				{
					// Found something that doesn't belong here.
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// Unrecognised elements ahead of the role player are reported and skipped one
					// at a time, so a single stray element costs a warning rather than the whole
					// link.
					SerializationUtilities.Skip(reader);
				}
			}

			// The link was built with a placeholder target role. If no player was set here, the
			// role stays unfilled, and it is reported as dangling rather than thrown.
			if (rolePlayer == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasDiagramClasses");
			}
		}

		/// <summary>
		/// Process attribute(s) of a LibraryModelContextHasDiagramClasses element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Process element(s) of a LibraryModelContextHasDiagramClasses element.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Try to Create a new LibraryModelContextHasDiagramClasses instance, based on XmlReader reading an element or a derived type of the element.
		/// The expected tag name must match with XmlTagName or be the TagName of a derived type.
		/// Otherwise returns null if it fails to create such an instance.
		/// Automatically chooses the right serializer to deserialize a potential derived type, 
		/// based on the current element name.
		/// Caller should make sure the object type is what they expect after this call, nothing will be partially created.
		/// </summary>
		/// <param name="serializationContext">Current serialization context.</param>
		/// <param name="reader">XmlReader to read.</param>
		/// <param name="partition">Partition where the new element is supposed to be created.</param>
		/// <returns>LibraryModelContextHasDiagramClasses instance, or a derived type of LibraryModelContextHasDiagramClasses if the current element
		/// is a derived type, null if no. Instance actually isn't created until SetPropertyInfo is called.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Try to Create a new derived element of LibraryModelContextHasDiagramClasses instance, based on XmlReader reading a derived element of LibraryModelContextHasDiagramClasses.
		/// The expected tag name must be the TagName of a derived type of LibraryModelContextHasDiagramClasses.
		/// Automatically chooses the right serializer to deserialize a potential derived type, 
		/// based on the current element name.
		/// Caller should make sure the object type is what they expect after this call, nothing will be partially created.
		/// </summary>
		/// <param name="serializationContext">Current serialization context.</param>
		/// <param name="reader">XmlReader to read.</param>
		/// <param name="partition">Partition where the new element is supposed to be created.</param>
		/// <returns>A derived type of LibraryModelContextHasDiagramClasses if the current element
		/// is a derived type, null if the current element is not a derived type. Instance actually isn't created until SetPropertyInfo is called.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localname = reader.LocalName;
				// When derivedTypesOnly is true, this class's own tag is never matched, so
				// TryCreateDerivedInstance gives only subclasses.
				if (!derivedTypesOnly &&
					string.Compare(localname, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-tag table is built lazily on first use and kept until Reset.
					// Reset clears it so that a reused serializer rebuilds it against the current
					// directory.
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					DomainClassInfo derivedClassInfo = null;
					// A tag that maps to no derived class gives null. That tells
					// ReadTargetRolePlayer-style callers that the element does not belong to this
					// serializer.
					if (this.derivedClasses.TryGetValue(localname, out derivedClassInfo) && derivedClassInfo != null)
					{
						LibraryModelContextHasDiagramClassesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as LibraryModelContextHasDiagramClassesSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Try to Create a new LibraryModelContextHasDiagramClasses instance.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			string idStr = reader.GetAttribute("Id");
	
			System.Guid id;
			ModelElement element;
			try
			{
				// A missing or empty Id does not fail the read. A fresh Guid is made and reported,
				// so the element still loads but gets a new identity each time it is read.
				if (string.IsNullOrEmpty(idStr))
				{
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Any text that the Guid constructor rejects is caught below and reported as
					// an invalid Id. In that case the method returns null instead of throwing.
					id = new System.Guid(idStr);
				}
				// Both roles start as placeholders because the players are not known yet. The
				// target is set later in ReadTargetRolePlayer, and the source is left to the
				// caller that owns this link.
				element = new LibraryModelContextHasDiagramClasses(partition,
					new RoleAssignment[] { 
						RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasDiagramClasses.LibraryModelContextDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId) },
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				element = null;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				element = null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				element = null;
			}
			return element;
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasDiagramClasses.DomainClassId);
			System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = rootDomainClass.AllDescendants;
			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
				{
					System.Type domainImplementationClass = domainClass.ImplementationClass;
					// Abstract descendants are left out because they can never be instantiated
					// from XML, so no tag is kept for them.
					if (!domainImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (serializer != null)
						{
							string derivedClassXmlTag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedClassXmlTag))
							{
								// Each derived class must have its own tag. A repeated tag would
								// make Add throw, since the table resolves a tag to exactly one
								// class.
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassXmlTag));
								this.derivedClasses.Add(derivedClassXmlTag, domainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to Create a new LibraryModelContextHasDiagramClasses instance in a Moniker based XmlDocument viewer.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localname = reader.LocalName;
				if (string.Compare(localname, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localname, out derivedClassInfo) && derivedClassInfo != null)
					{
						LibraryModelContextHasDiagramClassesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as LibraryModelContextHasDiagramClassesSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Try to Create a new LibraryModelContextHasDiagramClasses moniker instance.  Give back an id for it.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string idStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A reference without an Id cannot be resolved. It is reported and gives null, so no
			// moniker is created for it.
			if (string.IsNullOrEmpty(idStr))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				System.Guid monikerGuid = new System.Guid(idStr);
				// The Id is rewritten in the "D" form, for example
				// 0f8fad5b-d9cb-469f-a165-70867728950e, so that keys written in other Guid formats
				// still match the identity string used when the link is written.
				idStr = monikerGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture); // Normalize
				Moniker moniker = new Moniker(
					new MonikerKey(idStr, relDomainClassId, LibraryModelContextHasDiagramClasses.DomainClassId, partition.Store),
					partition.Store);
				// Location, line and column are recorded so that a later failure to resolve the
				// moniker can point at the place in the file where it was read.
				moniker.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idStr);
				return null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idStr);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			// Unlike the element table, this one keeps abstract descendants as well, because a
			// moniker only refers to an existing element and never creates one.
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasDiagramClasses.DomainClassId);
			System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = rootDomainClass.AllDescendants;
			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in allDerivedDomainClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (serializer != null)
					{
						string derivedClassMonikerTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedClassMonikerTag))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassMonikerTag));
							this.derivedClassMonikers.Add(derivedClassMonikerTag, domainClass);
						}
					}
				}
			}
		}
				
		#endregion // Reading

		#region Writing

		/// <summary>
		/// Write a moniker to an element's monikerized relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement to write as a moniker.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">Source role player of the underlying relationship.</param>
		/// <param name="relSerializer">Relationship serializer for <paramref name="element"/>.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");

			// The moniker text is the link's own Id in "D" form. That is the same form
			// CreateMonikerInstance normalises to on reading, so written references resolve back
			// to this link.
			string monikerString = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerString));

			writer.WriteStartElement(MonikerTagName);

			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerString);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Serialize an element to Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to serialize. This must be of type LibraryModelContextHasDiagramClasses.</param>
		/// <param name="writer">XmlWriter to write serialized xml into. <paramref name="writer"/> must be positioned at the start of a element.</param>
		/// <param name="rootElementSettings">If element will become the root element on a save operation, this will indicate parameters
		/// that will affect the resulting xml.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			// The namespace and the domain model namespace declarations are written only when this
			// link is the root of a saved document. When it is nested, it takes the namespace of
			// its enclosing element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// Check if we need to write out dslVersion property
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id attribute is always written, matching SerializesId. CreateInstance reads it
			// back so that the link keeps its identity between saves.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when rootElementSettings is given. The same settings
			// object also decides the namespace and the dslVersion attribute.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			LibraryModelContextHasDiagramClasses instance = element as LibraryModelContextHasDiagramClasses;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of LibraryModelContextHasDiagramClasses!");

			// The DiagramClass is written in full inside the link element, before the other child
			// elements. This matches the order in which Read expects to find the role player.
			ModelElement rolePlayer = instance.DiagramClass;
			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
			System.Diagnostics.Debug.Assert(childSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
			childSerializer.Write(serializationContext, rolePlayer, writer);

			// Further elements are skipped once the context has failed, but the end tag below is
			// still written, so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}			

			writer.WriteEndElement();
		}

		/// <summary>
		/// Handle the serialization of attributes for a LibraryModelContextHasDiagramClasses instance.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Handle the serialization of elements for a LibraryModelContextHasDiagramClasses instance.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion // Writing

		#region Qualified name lookup

		/// <summary>
		/// Compute the value of a qualified name reference for an element.
		/// </summary>
		/// <param name="directory">Directory to lookup schemas.</param>
		/// <param name="element">Element to lookup qualified name.</param>
		/// <returns>Qualified name for <paramref name="element"/>.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			LibraryModelContextHasDiagramClasses instance = element as LibraryModelContextHasDiagramClasses;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of LibraryModelContextHasDiagramClasses!");
			
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the qualified name lookup scheme for an element
		/// </summary>
		/// <param name="directory">Directory to lookup schemas.</param>
		/// <param name="element">Element to lookup qualified name scheme.</param>
		/// <returns>Xml reference scheme for <paramref name="element"/>.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// Links are identified by Guid alone, so no qualifier is needed to look them up.
			return string.Empty;
		}

		#endregion // Qualified name lookup

		#region SerializationBehavior Properties

		/// <summary>
		/// Indicates if an xml string attribute should be created with the Id of the serialized element.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Indicates if the serialized relationship may be written using full form (inside parent element in serialized xml), or should always be implemented as a reference (moniker).
		/// Returns true for implicit and typical full instances, else returns false.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// With true, the link may be written in full inside its parent. This is the form
				// Write produces, with the DiagramClass nested inside.
				return true;
			}
		}

		#endregion // SerializationBehavior Properties
	}
}
