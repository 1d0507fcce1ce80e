using Microsoft.VisualStudio.Modeling;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer SerializedEmbeddingRelationshipSerializer for DomainRelationship SerializedEmbeddingRelationship
	/// </summary>
	public class SerializedEmbeddingRelationshipSerializer : SerializedRelationshipSerializer
	{
		// Associated derived classes for this serializer.
		private Dictionary<string, DomainClassInfo> derivedClasses;
		// Associated derived monikers for this serializer.
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// Constructor.
		/// </summary>
		public SerializedEmbeddingRelationshipSerializer()
		: base()
		{
		}

		/// <summary>
		/// Reset the cached fields. (Release references.)
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes the next lookup rebuild them from the current directory.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// The XML tag name of the element used to serialize instances of the current serializer or monikers.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "serializedEmbeddingRelationship"; }
		}

        public override string MonikerTagName
        {
          [DebuggerStepThrough]
          get { return "serializedEmbeddingRelationshipMoniker"; }
        }

        public override string MonikerAttributeName
        {
          [DebuggerStepThrough]
          get { return "Id"; }
        }

		/// <summary>
		/// Read legacy XML to create the current serializer instance within the current context.
		/// The serializer must consume the current full element, that is it must advance past its own XML sub-tree.
		/// </summary>
		/// <param name="serializationContext">The context within which instances are being re-serialized or copied.</param>
		/// <param name="element">The current serializer instance to deserialize XML into.</param>
		/// <param name="reader">The XmlReader with the current XML to read.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Extensions are read right after moving to the first child, so extension
					// markup is expected before any other nested element.
					SerializationUtilities.SkipToFirstChild(reader);
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						ReadElements(serializationContext, element, reader);
						// ReadElements returning while still on an element means no handler
						// consumed it; it is reported and skipped so the loop cannot spin on the
						// same node.
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// This final Skip consumes the end tag, or the whole element when it is empty or
			// reading failed, so the caller's reader lands on the next sibling as Read must
			// guarantee.
			SerializationUtilities.Skip(reader);
		}


		/// <summary>
		/// An override for additional markup within the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element instance being serialized</param>
		/// <param name="reader">XmlReader for reading the additional XML.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			SerializedEmbeddingRelationship theRelationship = element as SerializedEmbeddingRelationship;
			Debug.Assert(theRelationship != null, "Expecting an instance of SerializedEmbeddingRelationship!");
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					ReadChildElements(serializationContext, theRelationship, reader);
		}
		/// <summary>
		/// Reads or skips nested elements for the current relationship.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, SerializedEmbeddingRelationship element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Child tags other than embeddingRelationship are left in place so the Read loop
				// reports them as unexpected.
				if (string.Compare(reader.LocalName, "embeddingRelationship", System.StringComparison.CurrentCulture) == 0)
				{
					if (!reader.IsEmptyElement)
					{
						SerializationUtilities.SkipToFirstChild(reader);
						ReadSerializedEmbeddingRelationshipReferencesEmbeddingRelationshipInstance(serializationContext, element, reader);
						// After the inner read, Skip moves past the end tag of
						// embeddingRelationship.
						SerializationUtilities.Skip(reader);
					}
					else
						SerializationUtilities.Skip(reader);
				}
			}
		}
		/// <summary>
		/// Reads an element in role SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationship.
		/// </summary>
		private static void ReadSerializedEmbeddingRelationshipReferencesEmbeddingRelationshipInstance(SerializationContext serializationContext, SerializedEmbeddingRelationship element, XmlReader reader)
		{
			// A reference link already attached to this element means one was read before; the
			// extra nested element is skipped so the element keeps only the first link.
			int relationshipCount = DomainRoleInfo.GetElementLinks<SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>(element, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId).Count;
			if (relationshipCount > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}
            while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Each pass tries the full link form first, then the moniker form; a child that is
				// neither is skipped and the loop moves to the next sibling.
				DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId);
				Debug.Assert(relSerializer != null, "Cannot find serializer for SerializedEmbeddingRelationshipReferencesEmbeddingRelationship!");
				SerializedEmbeddingRelationshipReferencesEmbeddingRelationship fullRel = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedEmbeddingRelationshipReferencesEmbeddingRelationship;
				if (fullRel != null)
				{
					// The source role is set before the link's own serializer reads it, so that
					// serializer sees the link already attached to this element.
					DomainRoleInfo.SetRolePlayer(fullRel, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId, element);
					DomainClassXmlSerializer roleInstanceSerializer;
					roleInstanceSerializer = serializationContext.Directory.GetSerializer(fullRel.GetDomainClass().Id);
					Debug.Assert(roleInstanceSerializer != null, "Cannot find serializer for " + fullRel.GetDomainClass().Name + "!");
					roleInstanceSerializer.Read(serializationContext, fullRel, reader);
					// Only one full-form link is read; any further siblings are left for the
					// caller's Skip, which moves past the whole embeddingRelationship element.
					return;
				}

				DomainClassXmlSerializer monSerializer = serializationContext.Directory.GetSerializer(EmbeddingRelationship.DomainClassId);
				Debug.Assert(monSerializer != null, "Cannot find serializer for EmbeddingRelationship!");
				// The relationship id passed in tells the moniker which kind of link it resolves
				// for, so EmbeddingRelationship's serializer builds a moniker for this role and
				// not its own.
				Moniker mon = monSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId, element.Partition);
				if (mon != null)
				{
					// A moniker is accepted here but reported, because this role is expected in
					// full form; the link is still built so the reference is not lost.
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship));
					// create the instance with a dummy moniker that will not be resolved!
					SerializedEmbeddingRelationshipReferencesEmbeddingRelationship instance = new SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(element.Partition,
						new RoleAssignment(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId, element),
						new RoleAssignment(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId, mon));
					// Break rather than return, which here has the same effect: after one
					// moniker-form link nothing else inside the element is read.
					SerializationUtilities.Skip(reader);
					break;
				}
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Attempts to create an instance of the type associated with the serializer at the current node of the reader, and advances the reader to the next node.
		/// The node must be an element node.
		/// </summary>
		/// <param name="serializationContext">The context of the read operation, including directory, store, messages, root node configuration.</param>
		/// <param name="reader">XmlReader polsitioned at a node, element or text.</param>
		/// <param name="partition">Partition for the root element that triggered the read operation.</param>
		/// <returns>An instance of the serializer's type on successful instance creation, or null if no such instance can be created by current serializer..</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");

			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// First check if this is the right type of element for this serializer
				string tagName = reader.LocalName;
				// If this serializer does not match we need to find one that does!
				if (string.Compare(tagName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// See if any of the derived classes matches the current node.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo descendantClass = null;
					// A tag with no entry yields null, letting the caller try other serializers;
					// descendants create their instance through their own serializer.
					if (derivedClasses.TryGetValue(tagName, out descendantClass) && (descendantClass != null))
					{
						SerializedEmbeddingRelationshipSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantClass.Id) as SerializedEmbeddingRelationshipSerializer;
						Debug.Assert(descendantSerializer != null, "Cannot find serializer for " + descendantClass.Name + "!");
						instance = descendantSerializer.CreateInstance(serializationContext, reader, partition);						
					}
				}
			}
			return instance;
		}

		/// <summary>
		/// Construct <see cref="SerializedEmbeddingRelationship"/>.	
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Id 
			string stringId = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing Id does not stop the read: a fresh Guid is assigned and a message
				// records it, so each load of such a file gives the element a different Id.
				if (string.IsNullOrEmpty(stringId))
				{
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor accepts several textual forms, such as with or without
					// braces or hyphens; text in none of them ends in a FormatException below.
					id = new Guid(stringId);
				}
				return new SerializedEmbeddingRelationship(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException) // This should never happen!
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), stringId);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), stringId);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), stringId);
			}
			// Reached only after an invalid Id was reported; a null return means no instance was
			// created for this node.
			return null;
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tags are matched with the current culture's rules, the same as the direct tag
			// comparison in TryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find the DomainClassInfo for the SerializedEmbeddingRelationship class.
			DomainClassInfo parentClass = domainDataDirectory.GetDomainClass(SerializedEmbeddingRelationship.DomainClassId);
			Debug.Assert(parentClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Find all descendants of the SerializedEmbeddingRelationship class.
			ReadOnlyCollection<DomainClassInfo> allDescendants = parentClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendantClass in allDescendants)
				{
					// Get the definition for the custom class.
					Type classDefinition = descendantClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (classDefinition.IsAbstract)
						continue;

					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
					if (xmlSerializer != null)
					{
						string tagName = xmlSerializer.XmlTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Two descendants sharing a tag name would make Add throw; the assert
							// catches this earlier in debug builds.
							Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
							this.derivedClasses.Add(tagName, descendantClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an instance of Moniker on successful creation, or null if cannot.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read the contents from.</param>
		/// <param name="sourceRolePlayer">The element for the forward role for the relationship.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId</param>
		/// <param name="partition">Partition to use.</param>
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
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// First check if this is the right type of element for this serializer
				string tagName = reader.LocalName;
				// If this serializer does not match we need to find one that does!
				if (string.Compare(tagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// See if any of the derived classes matches the current node.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo descendantClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out descendantClass) && (descendantClass != null))
					{
						SerializedEmbeddingRelationshipSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantClass.Id) as SerializedEmbeddingRelationshipSerializer;
						Debug.Assert(descendantSerializer != null, "Cannot find serializer for " + descendantClass.Name + "!");
						moniker = descendantSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);						
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Construct and return a moniker instance from the current node in the reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read the contents from.</param>
		/// <param name="sourceRolePlayer">The element for the forward role for the relationship.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId</param>
		/// <param name="partition">Partition to use.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The Id is read through the helper so extensions can affect the attribute read for
			// the source role player.
			string stringId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (String.IsNullOrEmpty(stringId))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					Guid id = new Guid(stringId);
					// At this point the Id is a valid Guid. Ensure the 'standard' string format (without the parentheses)!
					stringId = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
					// Now we can safely create the Moniker.
					Moniker moniker = new Moniker(new MonikerKey(stringId, relDomainClassId, SerializedEmbeddingRelationship.DomainClassId, partition.Store), partition.Store);
					// Location, line and column let a later failure to resolve this moniker be
					// reported at its place in the file.
					moniker.Location = serializationContext.Location;
					IXmlLineInfo info = reader as IXmlLineInfo;
					if (info != null)
					{
						moniker.Line = info.LineNumber;
						moniker.Column = info.LinePosition;
					}
					return moniker;
				}
				catch (System.FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), stringId);
					return null;
				}
				catch (System.OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), stringId);
					return null;
				}
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find the DomainClassInfo for the SerializedEmbeddingRelationship class.
			DomainClassInfo parentClass = domainDataDirectory.GetDomainClass(SerializedEmbeddingRelationship.DomainClassId);
			Debug.Assert(parentClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Find all descendants of the SerializedEmbeddingRelationship class.
			ReadOnlyCollection<DomainClassInfo> allDescendants = parentClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendantClass in allDescendants)
				{
					// Unlike the instance table, abstract descendants are kept here, since a
					// moniker may refer to an element of any derived kind.
					DomainClassXmlSerializer xmlSerializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
					if (xmlSerializer != null)
					{
						string monikerTagName = xmlSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, descendantClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// A write method for writing the relationship information out as a moniker instance. 
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element instance being serialized (the role-playing object on the backward role of the relationship when serializing as a moniker).</param>
		/// <param name="writer">XmlWriter positioned at an element node to write the contents.</param>
		/// <param name="sourceRolePlayer">The element for the forward role for the relationship.</param>
		/// <param name="relSerializer">Serializer that is orchestrating the writing of the relationship.</param>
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

			#region Calculate the qualifier for a relationship element moniker (file-local identifier)

			// The moniker text is the element's Guid in "D" form, the same form
			// CreateMonikerInstance turns its input into before building the key.
			string id = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(id));

			#endregion

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, id);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the entire instance to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element instance to serialize.</param>
		/// <param name="writer">XmlWriter positioned to write.</param>
		/// <param name="rootElementSettings">An optional instance of <see cref="RootElementSettings"/> which carries information for the XmlSerializer about how to serialize the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");

			// The schema namespace and domain-model namespaces are written only when root settings
			// carry a target namespace, that is when this element is the document root.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version!= null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The element's ID is always serialized to the outermost element.
			 writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			// Write the list of attributes for all the properties.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are given, and always before the
			// subelements, matching the order Read expects them in.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				// Write the subelements.
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write the inner elements, only called from Write(), not WriteMoniker().
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="writer">XmlWriter to write with.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			
			SerializedEmbeddingRelationship instance = element as SerializedEmbeddingRelationship;
			Debug.Assert(instance != null, "Expecting an instance of SerializedEmbeddingRelationship!");
			
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}
		/// <summary>
		/// Writes the elements for current relationship.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, SerializedEmbeddingRelationship element, XmlWriter writer)
		{
			// With no link nothing is written, and Read then leaves the element without a
			// reference link.
			SerializedEmbeddingRelationshipReferencesEmbeddingRelationship relInstance = SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.GetLinkToEmbeddingRelationship(element);
			if (!serializationContext.Result.Failed && relInstance != null)
			{
				// The wrapper tag must match the name compared in ReadChildElements, or the link
				// is reported as unexpected on reading.
				writer.WriteStartElement("embeddingRelationship");
				DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(relInstance.GetDomainClass().Id);
				Debug.Assert(roleSerializer != null, "Cannot find serializer for " + relInstance.GetDomainClass().Name + "!");
				roleSerializer.Write(serializationContext, relInstance, writer);
				writer.WriteEndElement();
			}
		}
		
		/// <summary>
		/// Calculate the qualified name for the relationship, used when writing serialized monikers.
		/// </summary>
		/// <param name="directory">Xml serializer directory for scratch state</param>
		/// <param name="element">Element to calculate qualifier for.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");

			SerializedEmbeddingRelationship relInstance = element as SerializedEmbeddingRelationship;
			Debug.Assert(relInstance != null, "Expecting an instance of SerializedEmbeddingRelationship!");
			return relInstance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Return the string to qualify a moniker to the role-playing element of the current serializer
		/// </summary>
		/// <param name="directory">Scratch serializer directory.</param>
		/// <param name="element">Relationship to calculate moniker qualifier for.</param>
		/// <returns>An empty string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			// An empty qualifier means monikers to this element need nothing beyond the Guid,
			// which is unique on its own.
			return string.Empty;
		}

	}
}
