using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainRoleReferencesDomainRoleSerializer

	/// <summary>
	/// Serializer for the reference relationship <see cref="SerializedDomainRoleReferencesDomainRole"/>: the link is written in full form, with its Id,
	/// and the DomainRole role player written inside it as a moniker.
	/// </summary>
	public class SerializedDomainRoleReferencesDomainRoleSerializer : DomainRelationshipXmlSerializer
	{
		#region Local variables
		/// <summary>
		/// Maps the XML tag names of non-abstract descendant classes to their class info. Null
		/// until first needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag names of descendant classes, abstract ones included, to their class
		/// info. Null until first needed.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion // Local variables

		#region Constructor
		/// <summary>
		/// SerializedDomainRoleReferencesDomainRoleSerializer Constructor
		/// </summary>
		public SerializedDomainRoleReferencesDomainRoleSerializer()
		{
		}
		#endregion // Constructor

		#region Overridden DomainClassXmlSerializer methods
		/// <summary>
		/// Clears out all cached serializer information.
		/// </summary>
		public override void Reset()
		{
			// Dropping both tables makes the next lookup rebuild them from the serializer
			// directory in use at that time.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// The XML tag (i.e. element name) used to serialize a <see cref="SerializedDomainRoleReferencesDomainRole"/> relationship instance.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializedDomainRoleReferencesDomainRole";
			}
		}

		/// <summary>
		/// The XML tag (i.e. element name) used to serialize a moniker to a <see cref="SerializedDomainRoleReferencesDomainRole"/> relationship instance.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializedDomainRoleReferencesDomainRoleMoniker";
			}
		}

		/// <summary>
		/// Name of the XML attribute used for serializing a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion // Overridden DomainClassXmlSerializer methods

		#region Entry point methods
		/// <summary>
		/// Reads a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance from XML.
		/// Entry point called by the serializer of the SerializedDomainRole that owns the link, after it has set the SerializedDomainRole role player.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The SerializedDomainRoleReferencesDomainRole instance to read into.</param>
		/// <param name="reader">XmlReader, positioned at the start tag of the link.</param>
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

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once reading the attributes has failed no children are read, but the element is
			// still skipped below.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The DomainRole moniker is expected right after any extension data and before
					// other child elements, the same order Write emits them in.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass reads the known child elements; anything still sitting on an
					// element afterwards is reported and skipped, so an unknown child cannot stall
					// the loop.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element cannot hold the DomainRole moniker, so the link is reported as
					// dangling.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializedDomainRoleReferencesDomainRole");
				}
			}
			// Runs on every path, so the reader always ends past this link's element and the
			// caller goes on with the next sibling.
			SerializationUtilities.Skip(reader);
		}
		#endregion // Entry point methods

		#region Helper serialization methods
		/// <summary>
		/// Reads the DomainRole role player from a moniker serialized as an XML element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The SerializedDomainRoleReferencesDomainRole instance to read into.</param>
		/// <param name="reader">XmlReader, positioned at the first child of the link.</param>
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
			// The moniker is parsed by the serializer for DomainRole, which also knows the moniker
			// tags of the classes derived from it.
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for DomainRole!");
			// Child elements that come before the first one yielding a moniker are reported as
			// unexpected and skipped. Only the first moniker found is used.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				moniker = targetElementSerializer.TryCreateMonikerInstance(serializationContext, reader, ((SerializedDomainRoleReferencesDomainRole)element).SerializedDomainRole, SerializedDomainRoleReferencesDomainRole.DomainClassId, element.Partition);
				if (moniker != null)
				{
					// Records the moniker for the DomainRole role; it is resolved to the element
					// once the whole file has been read.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, SerializedDomainRoleReferencesDomainRole.DomainRoleDomainRoleId, moniker);
					// Moves past the moniker element and stops, leaving any later siblings for
					// ReadElements in Read.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached when no child element produced a moniker, or when the context failed or the
			// reader ran out before one was found.
			if (moniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializedDomainRoleReferencesDomainRole");
			}
		}

		/// <summary>
		/// Reads the properties of a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance from XML attributes.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The SerializedDomainRoleReferencesDomainRole instance to read into.</param>
		/// <param name="reader">XmlReader, positioned at the start tag of the link.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads the child elements of a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance other than its DomainRole role player.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The SerializedDomainRoleReferencesDomainRole instance to read into.</param>
		/// <param name="reader">XmlReader, positioned at a child element of the link.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion // Helper serialization methods

		#region TryCreateInstance methods
		/// <summary>
		/// Tries to create a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance from Xml.
		/// Returns null if the current node's name doesn't match.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>A SerializedDomainRoleReferencesDomainRole instance, or null.</returns>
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

			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Tries to create an instance of a class derived from <see cref="SerializedDomainRoleReferencesDomainRole"/> from XML.
		/// Returns null if the current node's name doesn't match, or if the type is not a derived type of <see cref="SerializedDomainRoleReferencesDomainRole"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>An instance of a class derived from SerializedDomainRoleReferencesDomainRole, or null.</returns>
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

			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Shared by TryCreateInstance and TryCreateDerivedInstance. Returns null when the context
		/// has failed, the reader is not on an element, or the tag is unknown.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// When derivedTypesOnly is true, the own tag is never matched here, so only tags
				// of descendant classes can produce an instance.
				if (!derivedTypesOnly && String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on first use, and kept until Reset.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo elementClassInfo = null;
					if (derivedClasses.TryGetValue(elementName, out elementClassInfo) && elementClassInfo != null)
					{
						// A descendant's serializer is used only if it derives from this
						// serializer. Its own CreateInstance then builds the instance.
						SerializedDomainRoleReferencesDomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as SerializedDomainRoleReferencesDomainRoleSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						retVal = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Helper to create a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance with the Id read from the XML.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>The new SerializedDomainRoleReferencesDomainRole, or null if the Id is malformed.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Guid id;
			// A missing or empty Id does not fail the read: a fresh Guid is issued, reported
			// through MissingId, and the link is still created. A malformed Id is reported and
			// yields null.
			string idString = reader.GetAttribute("Id"); // required
			try
			{
				if (String.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(idString);
				}
				// Both role players start as placeholders. The SerializedDomainRole end is set by the
				// serializer of the owning element, the DomainRole end gets its moniker in ReadTargetRolePlayer.
				return new SerializedDomainRoleReferencesDomainRole(partition,
					new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(SerializedDomainRoleReferencesDomainRole.DomainRoleDomainRoleId) },
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			return null;
		}

		/// <summary>
		/// Builds the table of the XML tag names of the non-abstract classes derived from <see cref="SerializedDomainRoleReferencesDomainRole"/>.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(SerializedDomainRoleReferencesDomainRole.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for SerializedDomainRoleReferencesDomainRole!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantInfo in descendants)
				{
					Type descendantType = descendantInfo.ImplementationClass;
					// Abstract classes are left out because an element tag cannot produce an
					// instance of them.
					if (!descendantType.IsAbstract)
					{
						DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
						if (descendantSerializer != null)
						{
							string elementName = descendantSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(elementName))
							{
								// Tag names must be unique among descendants. A duplicate makes
								// Add throw ArgumentException.
								Debug.Assert(!this.derivedClasses.ContainsKey(elementName));
								this.derivedClasses.Add(elementName, descendantInfo);
							}
						}
					}
				}
			}
		}
		#endregion // TryCreateInstance methods

		#region TryCreateMonikerInstance methods
		/// <summary>
		/// Tries to create a moniker to a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance from the next element in an XmlReader.
		/// Returns null if the current node's name doesn't match, or if the type is not a moniker or a derived type of a moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainRelationship ID from the opposite role player pointing to this element.</param>
		/// <param name="partition">Partition to place a new instance in, if needed to resolve moniker. Optional.</param>
		/// <returns>A Moniker, or null.</returns>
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

			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (String.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo elementClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out elementClassInfo) && elementClassInfo != null)
					{
						SerializedDomainRoleReferencesDomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as SerializedDomainRoleReferencesDomainRoleSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						retVal = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Helper to create a moniker to a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance from the Id in the moniker element.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainRelationship ID from the opposite role player pointing to this element.</param>
		/// <param name="partition">Partition to place a new instance in, if needed to resolve moniker. Optional.</param>
		/// <returns>Moniker, or null if the Id is missing or malformed.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute read is the one named by MonikerAttributeName, "Id". A missing or
			// empty value is reported and yields null.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (String.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					// The Id is parsed and written back in "D" form, the text CalculateQualifiedName
					// produces, so every layout that Guid parsing accepts yields one key.
					Guid idGuid = new Guid(monikerString);
					monikerString = idGuid.ToString("D", CultureInfo.CurrentCulture);
					Moniker retVal = new Moniker(new MonikerKey(monikerString, relDomainClassId, SerializedDomainRoleReferencesDomainRole.DomainClassId, partition.Store), partition.Store);
					retVal.Location = serializationContext.Location;
					// Line and column are stored only when the reader tracks positions, so reports
					// about this moniker can point at its place in the file.
					IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
					if (xmlLineInfo != null)
					{
						retVal.Line = xmlLineInfo.LineNumber;
						retVal.Column = xmlLineInfo.LinePosition;
					}
					return retVal;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
					return null;
				}
			}
		}

		/// <summary>
		/// Builds the table of the moniker tag names of the classes derived from <see cref="SerializedDomainRoleReferencesDomainRole"/>.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(SerializedDomainRoleReferencesDomainRole.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for SerializedDomainRoleReferencesDomainRole!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantInfo in descendants)
				{
					// Unlike the instance table, abstract descendants are included here, since a
					// moniker only names a link and creates nothing.
					DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
					if (descendantSerializer != null)
					{
						string monikerName = descendantSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerName));
							this.derivedClassMonikers.Add(monikerName, descendantInfo);
						}
					}
				}
			}
		}
		#endregion // TryCreateMonikerInstance methods

		#region Write methods
		/// <summary>
		/// Writes a moniker element that refers to a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance by its Id.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The link to refer to.</param>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relSerializer">Serializer for the relationship.</param>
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

			// The qualified name is this link's own Id in "D" form, which CreateMonikerInstance
			// reads back.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance to XML: the link element with its Id, then a moniker to the DomainRole role player.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The link to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="rootElementSettings">The root element settings, or null for a nested link.</param>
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

			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The target namespace and the domain model namespace declarations are written
				// only when root settings name a namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Always written, because CreateInstance reads it back; without it the link would get
			// a new Id on every load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			SerializedDomainRoleReferencesDomainRole instance = element as SerializedDomainRoleReferencesDomainRole;
			Debug.Assert(instance != null, "Expecting an instance of SerializedDomainRoleReferencesDomainRole!");
			// The DomainRole role player is written as a moniker, by the serializer of its actual
			// class, before the other elements because Read looks for it first. A link without it
			// fails here.
			ModelElement target = instance.DomainRole;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
			targetSerializer.WriteMoniker(serializationContext, target, writer, instance.SerializedDomainRole, this);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties of a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance as XML attributes.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The link to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes the child elements of a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance after its DomainRole role player.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The link to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion // Write methods

		#region Helper methods
		/// <summary>
		/// Calculates the qualified name of a <see cref="SerializedDomainRoleReferencesDomainRole"/> instance: its Id.
		/// </summary>
		/// <param name="directory">The directory used to get the serializer.</param>
		/// <param name="element">The relationship instance.</param>
		/// <returns>Qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			SerializedDomainRoleReferencesDomainRole instance = element as SerializedDomainRoleReferencesDomainRole;
			Debug.Assert(instance != null, "Expecting an instance of SerializedDomainRoleReferencesDomainRole!");
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the moniker qualifier for <see cref="SerializedDomainRoleReferencesDomainRole"/> monikers: none, since the Id
		/// identifies the link by itself.
		/// </summary>
		/// <param name="directory">The directory used to get the serializer.</param>
		/// <param name="element">The SerializedDomainRoleReferencesDomainRole instance.</param>
		/// <returns>empty string</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			return string.Empty;
		}

		/// <summary>
		/// Creates a moniker to the DomainRole role player from the moniker string (local or fully qualified).
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="sourceElement">The SerializedDomainRole being deserialized.</param>
		/// <param name="domainClassId">The domain class expected for the role player.</param>
		/// <param name="monikerString">The string found in the XML moniker attribute.</param>
		/// <param name="store">The store.</param>
		/// <returns>Moniker</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is SerializedDomainRole, "Expecting an instance of SerializedDomainRole!");
			Debug.Assert(!String.IsNullOrEmpty(monikerString));
			if (String.IsNullOrEmpty(monikerString))
				throw new ArgumentNullException("monikerString");
			Debug.Assert(store != null);
			if (store == null)
				throw new ArgumentNullException("store");

			MonikerKey monikerKey = null;
			// A fully qualified string is kept as is. A local one gets the source element's
			// qualifier and a slash prepended, the reverse of the shortening in SerializeReference.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, SerializedDomainRoleReferencesDomainRole.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceElementSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string qualifier = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), SerializedDomainRoleReferencesDomainRole.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}

		/// <summary>
		/// Serializes the reference to the DomainRole role player by its moniker key, as the serializer
		/// of its class qualifies it, simplified when source and target share the qualifier.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext</param>
		/// <param name="sourceElement">The SerializedDomainRole being serialized.</param>
		/// <param name="targetElement">The DomainRole referenced.</param>
		/// <returns>String</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is SerializedDomainRole, "Expecting an instance of SerializedDomainRole!");
			Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new ArgumentNullException("targetElement");
			Debug.Assert(targetElement is DomainRole, "Expecting an instance of DomainRole!");

			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			// The fully qualified moniker string of the target element.
			string monikerString = targetElementSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			// Only a non-empty target qualifier can be stripped from the moniker.
			string targetQualifier = targetElementSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!String.IsNullOrEmpty(targetQualifier))
			{
				DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceElementSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceQualifier = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The string is shortened only when source and target share the same qualifier.
				if (String.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(monikerString.StartsWith(targetQualifier + "/", StringComparison.CurrentCulture));
					string localMonikerString = monikerString.Substring(targetQualifier.Length + 1);
					// The local form is kept only if it cannot be misread as fully qualified.
					if (!SimpleMonikerResolver.IsFullyQualified(localMonikerString))
						monikerString = localMonikerString;
				}
			}
			return monikerString;
		}
		#endregion // Helper methods

		#region Public serializer properties
		/// <summary>
		/// Returns <see langword="true"/> since <see cref="SerializedDomainRoleReferencesDomainRole"/> serializes its Id.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns <see langword="true"/> since <see cref="SerializedDomainRoleReferencesDomainRole"/> is written as its own element around its DomainRole role player.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				return true;
			}
		}
		#endregion // Public serializer properties
	}
	#endregion // SerializedDomainRoleReferencesDomainRoleSerializer
}
