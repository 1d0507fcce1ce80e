using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Diagnostics;
using System.Xml;
using Microsoft.VisualStudio.Modeling;


namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer class for DomainRelationshipHasRoles.
	/// </summary>
	public partial class DomainRelationshipHasRolesSerializer : DomainRelationshipXmlSerializer
	{
		#region Private members

		/// <summary>
		/// Lookup table for derived classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table for derived class monikers.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion  // Private members

		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DomainRelationshipHasRolesSerializer()
		{
		}
		#endregion // Constructor

		/// <summary>
		/// Reset member variables so a single serializer instance can be reused.
		/// This method is typically called from <see cref="DomainClassXmlSerializer.TryCreateInstance"/>.
		/// </summary>
		public override void Reset()
		{
			// The base state must be cleared too, otherwise a reused instance would keep what the
			// previous load left behind.
			base.Reset();

			// Reset our own private data.
			this.derivedClasses = null;
			// Clearing both tables makes them rebuild on next use from the directory of the new
			// load.
			this.derivedClassMonikers = null;
		}

		#region Serialization

		#region Properties

		/// <summary>
		/// Name of the outermost XML element in a file that contains serialized
		/// instances of the DomainClassInfo that is handled by this serializer.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "domainRelationshipHasRoles"; }
		}

		/// <summary>
		/// Name of the outermost XML element in a file that contains serialized
		/// monikers of the DomainClassInfo that is handled by this serializer.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "domainRelationshipHasRolesMoniker"; }
		}

		/// <summary>
		/// Name of the attribute of the outermost XML element in a file that
		/// contains serialized monikers of the DomainRelationshipHasRoles that is handled by this serializer.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion  // Properties

		#region Read Methods

		/// <summary>
		/// Read the XmlReader and initialize the model element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to initialize.</param>
		/// <param name="reader">XmlReader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }
			Debug.Assert(reader != null);
			if (reader == null) { throw new ArgumentNullException("reader"); }

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// After attributes fail, children are not read, but the element is still skipped below
			// so the reader leaves this element.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Read extensions first (if any).
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// The embedded role element must be read before the loop below, since the loop
					// treats any element that ReadElements leaves unconsumed as unexpected and
					// skips it.
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						// Whatever element ReadElements did not consume is reported and skipped,
						// so the loop always advances and cannot spin on the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has no embedded role, so the link cannot be completed and
					// is reported as dangling.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainRelationshipHasRoles");
				}
			}

			// Skip past the outermost EndElement.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// InternalRead helper method for reading (child) roleplayers in the XmlReader that are not in their own Xml element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to initialize.</param>
		/// <param name="reader">XmlReader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }
			Debug.Assert(reader != null);
			if (reader == null) { throw new ArgumentNullException("reader"); }

			ModelElement targetRolePlayer = null;

			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for DomainRole!");

			//it is valid for a relationship to have no roleplayer in its xml; just read until we hit the end of the relationship element
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Try instantiate the element.
				targetRolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				// Only the first element that the DomainRole serializer recognises becomes the
				// role player; elements before it are reported and skipped, and reading stops
				// after it so later elements are left for ReadElements.
				if (targetRolePlayer != null)
				{
					// Set role player.
					DomainRoleInfo.SetRolePlayer(
						element as ElementLink,
						DomainRelationshipHasRoles.RoleDomainRoleId,
						targetRolePlayer);

					// Get serializer for derived class and read the element.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, targetRolePlayer, reader);
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// Reached when no child element could be turned into a role player, including when the
			// context failed or the children ran out first.
			if (targetRolePlayer == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainRelationshipHasRoles");
			}
		}

		/// <summary>
		/// InternalRead helper method for reading properties in the XmlReader that are serialized as attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to initialize.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// InternalRead helper method for reading elements in the XmlReader that are serialized as inline elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to initialize.</param>
		/// <param name="reader">XmlReader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		#endregion  // Read mehods

		#region Create Methods

		/// <summary>
		/// Creates a new instance of the DomainClassInfo that is handled by this serializer and returns it.
		/// If the reader does not represent an element representing a model element of the exact type
		/// handled by the serializer (e.g. if it's of a derived type), no instance is created.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition where the model element will be created.</param>
		/// <remarks>
		/// Implementations of this method must return null iff the element being read is in
		/// an unknown namespace or has an unknown/unexpected local name, and should
		/// emit "unrecognized element encountered" errors in the serializationContext.Result
		/// as part of the returned ExtensionContent.
		/// </remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(reader != null);
			if (reader == null) { throw new ArgumentNullException("reader"); }
			Debug.Assert(partition != null);
			if (partition == null) { throw new ArgumentNullException("partition"); }

			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Creates a new instance of the DomainClassInfo that is handled by this serializer and returns it.
		/// If the reader does not represent an element representing a model element of the exact type
		/// handled by the serializer (e.g. if it's of a derived type), no instance is created.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition where the model element will be created.</param>
		/// <remarks>
		/// Implementations of this method must return null iff the element being read is in
		/// an unknown namespace or has an unknown/unexpected local name, and should
		/// emit "unrecognized element encountered" errors in the serializationContext.Result
		/// as part of the returned ExtensionContent.
		/// </remarks>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(reader != null);
			if (reader == null) { throw new ArgumentNullException("reader"); }
			Debug.Assert(partition != null);
			if (partition == null) { throw new ArgumentNullException("partition"); }

			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Helper method for instantiating serialized model elements corresponding to this DomainClassInfo (or its derived ones).
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="partition">Partition where the model element will be created.</param>
		/// <param name="derivedTypesOnly">True if only derived types should be considered. Otherwise false.</param>
		/// <remarks>
		/// Implementations of this method must return null and emit "unrecognized element encountered" errors in
		/// serializationContext.Result if the element being read is in an unknown namespace or has an
		/// unknown/unexpected local name.
		/// </remarks>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			// Cannot operate on failed serialization context.
			ModelElement result = null;

			// On a failed context, at end of file or off an element, nothing is created and null
			// is returned.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// The exact tag is accepted only when derivedTypesOnly is false;
				// TryCreateDerivedInstance passes true so that only tags of derived relationship
				// classes match.
				if (!derivedTypesOnly && (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					// Need to handle both cases of having the propertyName to be the XmlTagName
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Build lookup table on first time.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					// Look up corresponding DomainClassInfo.
					DomainClassInfo derivedInfo = null;
					// A tag that is neither this class's nor a known derived class's leaves the
					// result null, which callers treat as an unrecognised element.
					if (derivedClasses.TryGetValue(localName, out derivedInfo) && (derivedInfo != null))
					{
						// Retrieve serializer.
						DomainRelationshipHasRolesSerializer serializer
							= serializationContext.Directory.GetSerializer(derivedInfo.Id) as DomainRelationshipHasRolesSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedInfo.Name + "!");

						// Callback on serializer.
						result = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates an instance of a model element handled by this serializer.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader representing the model element.</param>
		/// <param name="partition">Partition where the model element will be created.</param>
		/// <returns>ModelElement representing the serialized XML element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idText = reader.GetAttribute("Id");

			Guid id;

			try
			{
				if (!string.IsNullOrEmpty(idText))
				{
					// Accepts any format the Guid constructor parses, such as braces or no
					// hyphens; the id is then stored as a Guid, so the text form in the file need
					// not match what is written back.
					id = new Guid(idText);
				}
				else
				{
					// A missing or empty Id still yields a link: a fresh Guid is generated and a
					// MissingId message is logged, so loading continues but the id differs on
					// every load.
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}

				// Both role players start as placeholders, so the link can exist before either end
				// is known; the role end is set later by ReadTargetRolePlayer and the relationship
				// end comes from the enclosing element that owns this link.
				return new DomainRelationshipHasRoles(
					partition,
					new RoleAssignment[]{ RoleAssignment.CreatePlaceholderRoleAssignment(DomainRelationshipHasRoles.RelationshipDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(DomainRelationshipHasRoles.RoleDomainRoleId)},
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (Exception e)
			{
				// Only the parsing errors turn into a reported invalid Id and a null result; any
				// other exception, including one raised while constructing the link, is rethrown.
				if (
					e is ArgumentNullException
					|| e is FormatException
					|| e is OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idText);
					return null;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Builds the lookup tables for the derived classes for this serializer.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainRelationshipHasRoles.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				// We want to filter out the abstract ones.
				foreach (DomainClassInfo descendantInfo in allDerivedClasses)
				{
					Type concreteClass = descendantInfo.ImplementationClass;
					// Abstract descendants are left out because no instance can be created for
					// them; the moniker table below keeps them, since a reference can name any
					// class.
					if (!concreteClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer
							= serializationContext.Directory.GetSerializer(descendantInfo.Id);

						// Descendants without a registered serializer or with an empty tag name
						// are skipped, and so can never be matched by tag.
						if (serializer != null)
						{
							string xmlName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlName))
							{
								// Two descendants sharing one tag name would make Add throw; the
								// assert reports it first in debug builds.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlName));
								this.derivedClasses.Add(xmlName, descendantInfo);
							}
						}
					}
				}
			}
		}

		#endregion	// Create methods

		#region Moniker Methods

		/// <summary>
		/// Tries to create the moniker corresponding to this DomainMoniker.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">The source of the relationship instance handled by this serializer whose moniker is about to be created.</param>
		/// <param name="relDomainClassId">Id of the relationship corresponding to the reader.</param>
		/// <param name="partition">Partition.</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(reader != null);
			if (reader == null) { throw new ArgumentNullException("reader"); }
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			Debug.Assert(partition != null);
			if (partition == null) { throw new ArgumentNullException("partition"); }

			Moniker moniker = null;

			// Cannot operate on failed serialization context.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// Moniker tags are matched separately from element tags because a reference is
				// written with MonikerTagName, not XmlTagName.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Need to handle both cases of having the propertyName to be the XmlTagName
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Build lookup table on first time.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);

					// Look up corresponding DomainClassInfo.
					DomainClassInfo derivedInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedInfo) && (derivedInfo != null))
					{
						// Retrieve serializer.
						DomainRelationshipHasRolesSerializer serializer
							= serializationContext.Directory.GetSerializer(derivedInfo.Id) as DomainRelationshipHasRolesSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedInfo.Name + "!");

						// Callback on serializer.
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Create a moniker with the previously-read xml.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">The source of the relationship instance handled by this serializer whose moniker is about to be created.</param>
		/// <param name="relDomainClassId">Id of the relationship corresponding to the reader.</param>
		/// <param name="partition">Partition where the element is created.</param>
		/// <returns>Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Read through the helper so that extension handling can take part in reading the
			// attribute, as it does on write.
			string idVal = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			Guid idGuid;

			// A missing attribute reports MissingMoniker and returns null rather than throwing, so
			// the caller sees no moniker and reading goes on.
			if (string.IsNullOrEmpty(idVal))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				idGuid = new Guid(idVal);

				// Normalises the text to the hyphenated "D" form so it matches the qualified name
				// that CalculateQualifiedName produces for the link; for example "{0A1B...}" and
				// "0a1b..." resolve to the same moniker key.
				idVal = idGuid.ToString("D", CultureInfo.CurrentCulture);

				// The key combines the normalised id, the relationship the reader belongs to and
				// this link's class id; an empty id was already rejected above, so a key is never
				// built from empty text.
				Moniker moniker = new Moniker(new MonikerKey(idVal, relDomainClassId, DomainRelationshipHasRoles.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are kept so that an unresolved moniker can be reported
				// at its place in the file; the line data is only filled when the reader tracks
				// line information.
				moniker.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (Exception e)
			{
				if (
					e is FormatException
					|| e is OverflowException)
				{
					// The invalid text is reported as read from the file, because normalisation
					// above was not reached.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idVal);
					return null;
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Builds the lookup table for the derived classes monikers for this serializer.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainRelationshipHasRoles.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = domainClassInfo.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (DomainClassInfo descendantInfo in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer
						= serializationContext.Directory.GetSerializer(descendantInfo.Id);

					if (serializer != null)
					{
						// The table is keyed by moniker tag names, so a derived class's references
						// are found by the tag its own serializer writes.
						string xmlName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlName));
							this.derivedClassMonikers.Add(xmlName, descendantInfo);
						}
					}
				}
			}
		}


		/// <summary>
		/// Writes the moniker for an element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">Element whose moniker is to be serialized.</param>
		/// <param name="writer">XmlWriter to write into.</param>
		/// <param name="sourceRolePlayer">The source of the relationship instance handled by this serializer whose moniker is about to be created.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }
			Debug.Assert(writer != null);
			if (writer == null) { throw new ArgumentNullException("writer"); }
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) { throw new ArgumentNullException("sourceRolePlayer"); }
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) { throw new ArgumentNullException("relSerializer"); }

			// Start monikers.
			string moniker = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(moniker));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, moniker);
			writer.WriteEndElement();
		}

		#endregion  // Moniker Methods

		#region Write Methods

		/// <summary>
		/// InternalWrite the model element to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="rootElementSettings">Xml namepace information for the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Parameter contract.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) { throw new ArgumentNullException("serializationContext"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }
			Debug.Assert(writer != null);
			if (writer == null) { throw new ArgumentNullException("writer"); }

			// The namespace and the domain model namespace declarations are written only when the
			// link is the root of the document; nested links inherit the namespace from their
			// parent.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Id is written unconditionally because SerializesId is true and CreateInstance reads
			// it back; dropping it would give the link a new Guid on every load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only at the root, mirroring the read side where they are read
			// as the first child.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Write out extensions as the first element beneath the root.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write out the relationship target, the role (embedded inside the relationship).
			DomainRelationshipHasRoles relationship = element as DomainRelationshipHasRoles;
			Debug.Assert(relationship != null, "Expecting an instance of DomainRelationshipHasRoles!");

			// The role player is embedded in full inside the link rather than written as a
			// reference, which is why ReadTargetRolePlayer creates it from the child element.
			ModelElement targetRolePlayer = relationship.Role;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");

			// The role is written before WriteElements so it comes first on read, where
			// ReadTargetRolePlayer expects it ahead of other children.
			targetRolePlayerSerializer.Write(serializationContext, targetRolePlayer, writer);

			if (!serializationContext.Result.Failed)
			{
				// We do not write out moniker roles (they've already been serialized at this point without an increment to depth.
				// This is because while CalculateQualifiedName is context free, at this point they've been implicitly added).
				this.WriteElements(serializationContext, element, writer);
			}

			// Always closes the element, even after a failure, so the writer stays balanced for
			// the caller.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes out properties as attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes out properties as elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext to track serialization progress.</param>
		/// <param name="element">The model element to serialize.</param>
		/// <param name="writer">XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion  // Write methods

		#region Misc

		/// <summary>
		/// Calculates the qualified name of a model element handled by this serializer.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">Element.</param>
		/// <returns>Qualified name.</returns>
		/// <remarks>
		/// For this relationship the qualified name is the id of the link.
		/// </remarks>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Parameter contract.
			Debug.Assert(directory != null);
			if (directory == null) { throw new ArgumentNullException("directory"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }

			DomainRelationshipHasRoles relationship = element as DomainRelationshipHasRoles;
			Debug.Assert(relationship != null, "Expecting an instance of DomainRelationshipHasRoles!");
			// The qualified name depends only on the link id, so it never changes when role names
			// change; this is the value written in monikers.
			return relationship.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Calculates the qualifier corresponding the model element handled by this serializer.
		/// This qualifier is used in monikers' MonikerKey.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">Element.</param>
		/// <returns>Moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Parameter contract.
			Debug.Assert(directory != null);
			if (directory == null) { throw new ArgumentNullException("directory"); }
			Debug.Assert(element != null);
			if (element == null) { throw new ArgumentNullException("element"); }

			// Default (as opposed to subtype or contained types handling) is no qualifier.
			return string.Empty;
		}

		/// <summary>
		/// Gets a value to determine whether this serializer includes "Id" attribute in the serialized xml or not.
		/// </summary>
		public override bool SerializesId
		{
			// True because Write always emits the Id attribute and CreateInstance reads it.
			get { return true; }
		}

		/// <summary>
		/// Gets a value to determine whether this serialized model element should be written in
		/// full (with all nested children) or short (only the name) form.
		/// </summary>
		public override bool UsesFullForm
		{
			// Full form means the embedded role is written with its content inside the link, not
			// as a short reference.
			get { return true; }
		}

		#endregion  // Misc
	}
	#endregion // Serialization
}
