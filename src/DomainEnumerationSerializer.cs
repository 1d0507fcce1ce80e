using System; // For ArgumentNull
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics; // For Debug
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainEnumerationSerializer
	/// <summary>
	/// Serializer Class DomainEnumerationSerializer for DomainClass DomainEnumeration.
	/// </summary>
	public class DomainEnumerationSerializer : DomainTypeSerializer
	{
		#region Map derived element methods
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// DomainEnumerationSerializer Constructor
		/// </summary>
		public DomainEnumerationSerializer() :
			base() // Initialize fields to their default values
		{
		}
		/// <summary>
		/// Called by serialization framework to reset any internal state so that the instance might be reused by subsequent invocations.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// The table is cleared so a reused serializer rebuilds it from the next context's
			// directory instead of using stale entries.
			derivedClasses = null;
		}

		/// <summary>
		/// Returns the XML tag name for this element
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "domainEnumeration"; } }

		/// <summary>
		/// Returns the XML tag name for the moniker of this element
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "domainEnumerationMoniker"; } }

		/// <summary>
		/// Returns the XML attribute name for the moniker of this element
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "name"; } }

		/// <summary>
		/// Read the attributes and child elements of the element from the XmlReader, which points at the head of the XML fragment
		/// to load an instance of the Element.
		/// Properties are read from attributes, then extensions and child elements are read.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="element">Element for which we are reading the serialized data.</param>
		/// <param name="reader">XmlReader that points at XML fragment for the element.</param>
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
			// Attributes are read before children; a failure here stops all child reading but the
			// element is still skipped below so the reader stays aligned.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If attribute reading was successful and the current Element is not an empty element
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no children and no end tag, so moving to a first child
				// would step into the next sibling.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// Read all embedded extension.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Now read all child elements
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						// ReadElements consumes the children it recognises; anything still
						// positioned on an element afterwards is unexpected.
						this.ReadElements(serializationContext, element, reader);

						// This is within the loop because unexpected elements at the end
						//  need to be skipped before checking NodeType.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Unexpected elements are reported and skipped rather than failing the
							// load, so unknown content is tolerated.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Skip past the current read element.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads properties of an element from its attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element whose properties are to be deserialized in.</param>
		/// <param name="reader">Xml reader positioned at the element with its attributes.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base attributes are read first. Every block below is skipped once the context
			// has failed, so the first error stops all later attributes.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			DomainEnumeration instanceOfDomainEnumeration = element as DomainEnumeration;
			Debug.Assert(instanceOfDomainEnumeration != null, "Expecting an instance of DomainEnumeration");

			if (!serializationContext.Result.Failed) // reading AccessModifier property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "accessModifier");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					AccessModifier value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainEnumeration.AccessModifier = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"accessModifier", typeof(AccessModifier), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading IsFlags property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isFlags");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainEnumeration.IsFlags = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"isFlags", typeof(bool), stringToParse);
					}
				}
			}
		}

		/// <summary>
		/// Reads the embedded relationships of the element from its child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainEnumeration instance to be deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			// ReadChildElements checks whether the next xml element is one of 'literals'
			// and reads its contents.
			DomainEnumeration instanceOfDomainEnumeration = element as DomainEnumeration;
			Debug.Assert(instanceOfDomainEnumeration != null, "Expecting an instance of DomainEnumeration!");
			// Only runs while positioned on an element; on an end tag or end of file there is
			// nothing to read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfDomainEnumeration, reader);
		}

		/// <summary>
		/// Reads all child elements of the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainEnumeration instance.</param>
		/// <param name="reader">XmlReader to read from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, DomainEnumeration element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					case "literals":
						// An empty <literals/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadDomainEnumerationHasLiteralsInstances(serializationContext, element, reader);
							// Consumes the closing tag of the literals container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					// Any other tag ends this loop without consuming it, leaving it for Read to
					// report as unexpected and skip.
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Reads all instances of DomainEnumerationHasLiterals within the literals element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainEnumeration instance that owns the links.</param>
		/// <param name="reader">XmlReader positioned at the first child of the literals element.</param>
		private static void ReadDomainEnumerationHasLiteralsInstances(SerializationContext serializationContext, DomainEnumeration element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a link, a short-form
			// element or an unknown tag.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainEnumerationHasLiterals.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for DomainEnumerationHasLiterals!");

				// Check if a relationship instance is serialized in full form.
				DomainEnumerationHasLiterals link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainEnumerationHasLiterals;
				if (link != null)
				{
					// The DomainEnumeration end of the link is set from the enclosing element, not from the XML.
					DomainRoleInfo.SetRolePlayer(link, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId, element);
					// The serializer is looked up again from the created instance's actual class,
					// so a derived relationship is read with its own serializer.
					serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, link, reader);
				}
				else
				{
					// Attempt the short form: the embedded EnumerationLiteral without its link element.
					serializer = serializationContext.Directory.GetSerializer(EnumerationLiteral.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for EnumerationLiteral!");
					EnumerationLiteral enumerationLiteral = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as EnumerationLiteral;
					if (enumerationLiteral != null)
					{
						// Report that the serialization does not match the canonical format.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainEnumerationHasLiterals));

						// Adding to the collection creates the embedding link before the child's content is read.
						element.Literals.Add(enumerationLiteral);
						serializer = serializationContext.Directory.GetSerializer(enumerationLiteral.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + enumerationLiteral.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, enumerationLiteral, reader);
					}
					else
					{
						// Tags that match neither form are skipped.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Try to create instance from the XmlReader, which points at the head of the XML fragment to load an instance of Element.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="reader">XmlReader that points at XML fragment for the element.</param>
		/// <param name="partition">The Partition that the created Element will be added to.</param>
		/// <returns>Created ModelElement instance.</returns>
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

			ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currentTagName = reader.LocalName;

				// 1. Check to see if the current tag is the exact one that we are handling
				if (string.Compare(currentTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on the first unmatched tag and kept until Reset.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo concreteClassInfo = null;
					// An unknown tag yields null here, leaving the caller to decide what to do
					// with the element.
					if (derivedClasses.TryGetValue(currentTagName, out concreteClassInfo) && concreteClassInfo != null)
					{
						// Now we found the derived concrete element serializer
						DomainEnumerationSerializer concreteSerializer = (serializationContext.Directory.GetSerializer(concreteClassInfo.Id) as DomainEnumerationSerializer);
						Debug.Assert(concreteSerializer != null, "Cannot find serializer for " + concreteClassInfo.Name + "!");
						result = concreteSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Create instance of this element type from element name stored in the reader
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="reader">XmlReader that points at XML fragment for the element.</param>
		/// <param name="partition">The partition that the created Element will be added to.</param>
		/// <returns>The created element</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string tempId = reader.GetAttribute("Id");
			Guid idValue;
			try
			{
				if (string.IsNullOrEmpty(tempId))
				{
					// A missing Id is reported but not fatal: the element is still created under a
					// new Guid.
					idValue = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// A malformed value raises FormatException or OverflowException, caught below,
					// and the element is not created.
					idValue = new Guid(tempId);
				}
				return new DomainEnumeration(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), tempId);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), tempId);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), tempId);
			}
			// Reached only after an invalid Id was reported; the caller gets no element for this
			// fragment.
			return null;
		}

		/// <summary>
		/// Construct a culture-sensitive lookup table from the XmlTagName to the DomainClassInfo for DomainEnumeration and all its
		/// derived Element
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory is used to look up DomainClassInfo by DomainClassId</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainEnumerationBase.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Iterate all derived DomainClass from DomainEnumeration and grab all non-abstract classes into the hash table
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = domainClass.AllDescendants;
			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedDomainClasses)
				{
					// Only handle non-abstract classes since abstract class will not be instantiated.
					Type type = classInfo.ImplementationClass;
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag name would make Add throw.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, classInfo);
							}
						}
					}
				}
			}
		}
		#endregion //Map derived element methods

		#region Write instance methods

		/// <summary>
		/// Writes moniker of element to Xml; the opposite counterpart of TryCreateMonikerInstance.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="element">Element for which we are writing the moniker.</param>
		/// <param name="writer">XmlWriter to which we are writing.</param>
		/// <param name="sourceRolePlayer">Source ModelELement that relationship targets the Moniker</param>
		/// <param name="relSerializer">Serializer instance of relationship the specified monikers are bound to</param>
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

			// The relationship serializer decides how the reference is written relative to
			// sourceRolePlayer; the base class reads it back through MonikerizeReference.
			string monikerName = relSerializer.SerializeReference(serializationContext, sourceRolePlayer, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerName));

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes element instance to Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="element">Element for which we are writing information.</param>
		/// <param name="writer">XmlWriter to which we are writing.</param>
		/// <param name="rootElementSettings">Additional settings when serialize ModelRoot.</param>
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

			// Write the element StartTag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only the root carries the schema namespace and the domain model namespace
				// declarations; nested elements inherit it.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// Write version number if one is set.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The "D" form is what CreateInstance parses back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write out individual properties as attribute
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null)
			{
				// We handle extensions at the root because we want them to be merged into one location.
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}

			// Write any child element associated with this elements
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			// write the EndTag for the element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write properties of element as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element whose properties are being serialized.</param>
		/// <param name="writer">Xml writer.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// The base attributes are written first. Each block below is skipped once the
			// context has failed.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			DomainEnumeration instanceOfDomainEnumeration = element as DomainEnumeration;
			Debug.Assert(instanceOfDomainEnumeration != null, "Expecting an instance of DomainEnumeration");

			if (!serializationContext.Result.Failed) // writing AccessModifier property
			{
				AccessModifier value = instanceOfDomainEnumeration.AccessModifier;
				string convertedValue = SerializationUtilities.GetString(serializationContext, value);

				if (!serializationContext.Result.Failed)
				{
					// "Public" is left out unless the context asks for default values.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(convertedValue, @"Public") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "accessModifier", convertedValue);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing IsFlags property
			{
				bool value = instanceOfDomainEnumeration.IsFlags;
				string convertedValue = SerializationUtilities.GetString(serializationContext, value);

				if (!serializationContext.Result.Failed)
				{
					// "true" is left out unless the context asks for default values.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(convertedValue, @"true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isFlags", convertedValue);
					}
				}
			}
		}

		/// <summary>
		/// Write the embedded relationships of the element as child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element whose children are being serialized.</param>
		/// <param name="writer">Xml writer.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			DomainEnumeration instanceOfDomainEnumeration = element as DomainEnumeration;
			Debug.Assert(instanceOfDomainEnumeration != null, "Expecting an instance of DomainEnumeration!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfDomainEnumeration, writer);
		}

		/// <summary>
		/// Writes each embedded relationship inside its own container tag, matching the cases that
		/// ReadChildElements expects.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">DomainEnumeration instance.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		private static void WriteChildElements(SerializationContext serializationContext, DomainEnumeration element, XmlWriter writer)
		{
			// DomainEnumerationHasLiterals
			ReadOnlyCollection<DomainEnumerationHasLiterals> domainEnumerationHasLiteralsInstances = DomainEnumerationHasLiterals.GetLinksToLiterals(element);
			// No links means no literals element at all.
			if (!serializationContext.Result.Failed && (domainEnumerationHasLiteralsInstances.Count > 0))
			{
				writer.WriteStartElement("literals");
				foreach (DomainEnumerationHasLiterals domainEnumerationHasLiterals in domainEnumerationHasLiteralsInstances)
				{
					// Writing stops at the first failure; the closing tag is still written.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each link is written by the serializer of its own class.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainEnumerationHasLiterals.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainEnumerationHasLiterals.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, domainEnumerationHasLiterals, writer);
				}
				writer.WriteEndElement();
			}
		}
		#endregion //Write instance methods
	}
	#endregion // DomainEnumerationSerializer
}
