#pragma warning disable 1591 // disable warnings about missing comments etc

namespace Synedor.PDE.LanguageDSL
{
	#region Imports
	using System;
	using System.Xml;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Microsoft.VisualStudio.Modeling;
	#endregion

	/// <summary>
	/// Serializer SerializationClassHasPropertiesSerializer for domain relationship SerializationClassHasProperties.
	/// </summary>
	public partial class SerializationClassHasPropertiesSerializer : DomainRelationshipXmlSerializer
	{
		#region Member variables
		/// <summary>
		/// Built lazily on the first tag that is not this class's own tag, and cleared by Reset.
		/// Keys are compared with the current culture, the same as the tag comparison in
		/// InternalTryCreateInstance.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;		// lookup of XML tag names for derived classes
		/// <summary>
		/// Kept apart from derivedClasses because moniker tags differ from element tags, and this
		/// table also lists abstract descendants.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;	// lookup of atomic element XML tag names for derived class monikers
		#endregion

		#region Construction
		public SerializationClassHasPropertiesSerializer()
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Clearing both lookup tables makes the next lookup rebuild them from whatever serializer
		/// directory is in use at that point, so tag names cached from an earlier load never carry
		/// over.
		/// </summary>
		public override void Reset()
		{
			// Don't forget to call the base class.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Get the name for XML tag representing SerializationClassHasProperties
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough] get { return @"serializationClassHasProperties"; }
		}

		/// <summary>
		/// Get the moniker tag for XML representing the source or target reference within the SerializationClassHasProperties relationship
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough] get { return @"serializationClassHasPropertiesMoniker"; }
		}

		/// <summary>
		/// Get the moniker attribute name for XML representing the source or target reference within the SerializationClassHasProperties relationship
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion

		#region Deserialization
		/// <summary>
		/// Reads one relationship element. Attributes come first, then extensions, then exactly one
		/// target role player, then any schema-defined child elements. This matches the order Write
		/// emits them in, so the two must change together.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			#region Read and validate properties from attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion
			#region Read and validate required nested elements (relationship target or relationship class end serializer elements)
			// After a failure nothing more is parsed, but the Skip at the end still runs, so the
			// reader always leaves this element.
			if (!serializationContext.Result.Failed)
			{
				// An empty tag cannot hold the role player, so the link is reported as dangling
				// rather than half-built.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					#region Read required extension
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					#endregion
					#region Read required role player element

					// The role player is read before the other child elements because the loop
					// below treats any leftover element it cannot place as unexpected.
					ReadTargetRolePlayer(serializationContext, element, reader);

					#endregion
					#region Read schema defined elements till EOF
					// Each pass lets ReadElements consume what it knows. Anything still sitting on
					// an element is reported and skipped, so the loop always advances and cannot
					// stall on one node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
					#endregion
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassHasProperties");
				}
			}
			#endregion
			#region Finish parsing
			// Moves the reader past this element's end tag (or past the empty tag), so the caller
			// resumes at the next sibling whatever happened above.
			SerializationUtilities.Skip(reader);
			#endregion
		}

		/// <summary>
		/// Reads the role player serializer element serialized as tag serializedDomainProperty into serializedDomainProperty role of SerializationClassHasProperties relationship
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");

			#region Create the target of the DomainRole
			// The instance is created and attached to the link before its own content is read.
			// Nested reads can then already reach it through the relationship.
			ModelElement target = null;	// The serialized properties of the partner may use the target DomainRole (e.g. via a deferred role player assignment),
										// so we first create but do not initialize the role player instance.
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializedDomainProperty.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for SerializedDomainProperty!");
			// Elements the target serializer cannot turn into an instance are reported and skipped
			// one at a time until one succeeds. If none succeeds, target stays null and the link
			// is reported as dangling.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				target = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (target != null)
				{
					// Once we have created the role player instance, set the DomainRole on the relationship instance...
					DomainRoleInfo.SetRolePlayer(element as ElementLink, SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId, target);

					// .. and then read properties and elements of the role player.
					#region Read properties and elements from role player's xml tag
					DomainClassXmlSerializer serializerOfDomainClass = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
					Debug.Assert(serializerOfDomainClass != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
					serializerOfDomainClass.Read(serializationContext, target, reader);
					#endregion
					// Only the first matching element becomes the role player. Later elements are
					// left for the ReadElements loop in Read.
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			if (target == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassHasProperties");
			}

			#endregion
		}

		/// <summary>
		///  Parse properties from attributes
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Read elements and build representation.
		/// </summary>

		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion

		#region Deserialization Helpers
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Shared by both entry points. When derivedTypesOnly is true, an element tagged with this
		/// class's own name is not created here and only descendant tags are accepted. Returns null
		/// on failure, on a non-element node or on an unknown tag, and it consumes no input in any
		/// of these cases.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Select serializer
				string localName = reader.LocalName;
				if (!derivedTypesOnly && string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once and reused until Reset.
					if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag found in the table is created by that descendant's serializer, so the
					// link gets the descendant's concrete type.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						SerializationClassHasPropertiesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SerializationClassHasPropertiesSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
				#endregion
			}
			return element;
		}

		#region Instance construction
		/// <summary>
		/// Instantiate the domain relationship SerializationClassHasProperties.
		/// </summary>
		/// <returns>Instance of SerializationClassHasProperties</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Read relationship guid value from schema defined location only
			string relationshipIdValue = reader.GetAttribute("Id");
			Guid relationshipId;
			try
			{
				// A missing or empty Id is not fatal. A fresh guid is assigned and a message is
				// logged, so references written against the old id will not resolve to this link.
				if (string.IsNullOrEmpty(relationshipIdValue))
				{
					relationshipId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, relationshipId);
				}
				else
				{
					// Any text that does not parse as a guid ends in one of the catch blocks
					// below. It is reported as an invalid Id and no link is created.
					relationshipId = new Guid(relationshipIdValue);
				}

				return new SerializationClassHasProperties(
					partition,
					new RoleAssignment[]
					{
						RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassHasProperties.SerializationClassDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId)
					},
					new PropertyAssignment[]
					{
						new PropertyAssignment(ElementFactory.IdPropertyAssignment, relationshipId)
					}
				);
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), relationshipIdValue);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), relationshipIdValue);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), relationshipIdValue);
			}
			// Reached only when the Id failed to parse. Callers treat null as "no instance".
			return null;
		}
		#endregion

		#region Derived relationship lookup helper
		/// <summary>
		/// Maps each concrete descendant's XML tag to its class info. Abstract classes are left out
		/// because they can never be instantiated from a tag. Descendants with no serializer or an
		/// empty tag name are also left out.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// Create the map
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// In order to populate the map, first get DomainClassInfo describing the relationship
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(SerializationClassHasProperties.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Then get informations about the derived relationships
			ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;

			// Populate the map
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClasses)
				{
					Type derivedClassType = derivedClassInfo.ImplementationClass;
					if (!(derivedClassType.IsAbstract))
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.XmlTagName;
							if (!(string.IsNullOrEmpty(tagName)))
							{
								// Note that any collision should be resolved by Xsd validation.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								// A duplicate tag would make Add throw, and the assert above only
								// catches that in debug builds.
								this.derivedClasses.Add(tagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region Monikers
		// This part of the serializer implements moniker support for the relationship.
		// Monikers support unified referencing of elements during deserialization even when the same XML elements can occur in multiple XML documents
		// (e.g. For .dsl or .dslDiagram files). The monikers have a text representation and a partition qualifier and model element qualifier.
		// Also, several legacy serialized links do not use monikers at all as they serialize the links via the id attribute of the
		// serialized role player. With the current framework, links must be serializable at least via the qualifier.

		#region Deserialization Helpers
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				#region Select serializer
				string localName = reader.LocalName;
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						SerializationClassHasPropertiesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as SerializationClassHasPropertiesSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
				#endregion
			}
			return moniker;
		}

		/// <summary>
		/// The Id is read through the helper so that extensions can intercept it. An absent or
		/// empty value is reported and yields no moniker.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerIdAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerIdAttribute))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					Guid guid = new System.Guid(monikerIdAttribute);

					// Use normalized guid as qualifier
					monikerIdAttribute = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
					Moniker moniker = new Moniker(
						new MonikerKey(
							monikerIdAttribute,
							relDomainClassId,
							SerializationClassHasProperties.DomainClassId,
							partition.Store),
						partition.Store);
					// Location, line and column let an unresolved moniker be reported at the place
					// it appeared in the file.
					moniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerIdAttribute);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerIdAttribute);
					return null;
				}
			}
		}

		/// <summary>
		/// Unlike the element tag table, abstract descendants are included here, since a reference
		/// may name any descendant's moniker tag.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			// Create the map
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// In order to populate the map, first get DomainClassInfo describing the relationship
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(SerializationClassHasProperties.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Then get informations about the derived relationships
			ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;

			// Then populate the map...
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClasses)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string tagName = derivedSerializer.MonikerTagName;
						if (!(string.IsNullOrEmpty(tagName)))
						{
							// Note that any collision should be resolved by Xsd validation.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));

							this.derivedClassMonikers.Add(tagName, derivedClassInfo);
						}
					}
				}
			}
		}
		#endregion

		#region Serialization Helpers
		/// <summary>
		/// Writes a reference as a single moniker element whose Id attribute holds the link's
		/// qualified name, which is its id. CreateMonikerInstance reads exactly this back.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new System.ArgumentNullException("relSerializer");

			// Either the instance qualifier...
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion
		#endregion

		#region Serialization
		/// <summary>
		/// When a target namespace is given, it and all model namespaces are declared on this
		/// element, so the element can stand as a document root.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
			#region Write relationship header
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);	// Write the namespace if available...
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);	// And write all model and specialized namespaces that are in the current directory.
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The id is always written because SerializesId is true. It uses the same "D" form
			// that monikers are resolved against.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			#endregion
			#region Write all properties of element as XmlAttribute
			WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion
			#region Write extension elements....
			// Extensions are written only when root settings are supplied.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			#endregion
			#region Write out the target of the role. Same inlined or not within the relationship by default.

			SerializationClassHasProperties relationship = element as SerializationClassHasProperties;
			Debug.Assert(relationship != null, "Expecting an instance of SerializationClassHasProperties!");
			// The property is always written inline inside the link, before the other child
			// elements, matching the order that Read expects.
			ModelElement target = relationship.SerializedDomainProperty;

			DomainClassXmlSerializer serializerOfTarget = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
			Debug.Assert(serializerOfTarget != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
			serializerOfTarget.Write(serializationContext, target, writer);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
			#endregion
		}

		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion

		#region Helpers for Serialization

		/// <summary>
		/// Calculates the qualifier for the link.
		/// Qualfiers can be used to represent links in the DSL Document in order to
		/// avoid explicit type and id information on referenced link instances.
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="element"></param>
		/// <returns></returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");

			SerializationClassHasProperties link = element as SerializationClassHasProperties;
			Debug.Assert(link != null, "Expecting an instance of SerializationClassHasProperties!");

			// The id serves as the qualifier. This avoids collisions in qualifiers and is used to
			// resolve links to elements.
			return link.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Provides an element local component of the links qualifier
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			// Overwrite if you have custom property which is semantically meaningful...
			return string.Empty;
		}

		/// <summary>
		/// SerializationClassHasProperties elements serialize id
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// Must stay true while UsesFullForm is true, since the id is what keeps qualifiers
				// unique.
				return true;
			}
		}

		/// <summary>
		/// SerializationClassHasProperties elements always serialize their qualifier. SerializesId must be true if
		/// UsesFullForm is true in order to avoid qualifier collision.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				return true;
			}
		}
		#endregion

	}
}
#pragma warning restore 1591
