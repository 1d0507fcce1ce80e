using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer for the DomainProperty domain class.
	/// Read and Write are overridden to ensure that the properties and the type relationship are loaded and saved correctly.
	/// </summary>
	public class DomainPropertySerializer : DomainElementSerializer
	{
		#region Private Fields

		/// <summary>
		/// Dictionary that holds type information about all derived elements of DomainProperty
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Dictionary that holds type information about all monikers of derived elements of DomainProperty
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region DomainPropertySerializer overrides

		/// <summary>
		/// Constructor
		/// </summary>
		public DomainPropertySerializer() : base()
		{
		}

		/// <summary>
		/// Resets all private fields.
		/// </summary>
		public override void Reset()
		{
			// Clearing both lookup tables forces them to be rebuilt on the next lookup, against
			// the directory of the context then in use.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		/// <summary>
		/// Xml tag name of the element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "domainProperty"; }
		}

		/// <summary>
		/// Xml tag name of the moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "domainPropertyMoniker"; }
		}

		/// <summary>
		/// Xml attribute name of the moniker attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Reading

		/// <summary>
		/// Sets the properties of the given model element based on the XmlReader. The reader should be on the open tag of the element.
		/// Overridden to skip current element before returning, to ensure the reader is properly placed for the next call to Read.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The given element to set properties on.</param>
		/// <param name="reader">XmlReader that contains the data to initialize the properties with.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(!Object.Equals(serializationContext, null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!Object.Equals(element, null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Attributes are read before any child element, and child reading is skipped once the
			// context has failed.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Extensions are read first, so they must precede the other child elements in
					// the file.
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets ReadElements consume the children it recognises; anything
					// still left on an element is reported as unexpected and skipped, so the loop
					// always advances and cannot spin on the same node.
					while (
						!serializationContext.Result.Failed &&
						!reader.EOF &&
						(reader.NodeType == XmlNodeType.Element)
						)
					{
						ReadElements(serializationContext, element, reader);
						if (
							!serializationContext.Result.Failed &&
							!reader.EOF &&
							(reader.NodeType == XmlNodeType.Element)
							)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Always runs, even on failure or an empty element, so the reader ends past this
			// element's close tag and the caller's next Read starts on a sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Initializes element properties from XmlReader attributes. This base method is overridden to
		/// read the properties of DomainProperty.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to read properties into</param>
		/// <param name="reader">XML reader where the model is serialized</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			DomainProperty domainProperty = element as DomainProperty;
			Debug.Assert(!Object.Equals(domainProperty, null), "Expecting an instance of DomainProperty");

			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.Name = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isElementName");
				if (attribString != null)
				{
					bool valueBool;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribString, out valueBool))
					{
						domainProperty.IsElementName = valueBool;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isElementName", typeof(bool), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isRequired");
				if (attribString != null)
				{
					bool valueBool;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribString, out valueBool))
					{
						domainProperty.IsRequired = valueBool;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isRequired", typeof(bool), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.DisplayName = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "displayName", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.Description = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "defaultValue");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.DefaultValue = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "defaultValue", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "category");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.Category = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "category", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isBrowsable");
				if (attribString != null)
				{
					bool valueBool;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribString, out valueBool))
					{
						domainProperty.IsBrowsable = valueBool;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isBrowsable", typeof(bool), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "getterAccessModifier");
				if (attribString != null)
				{
					AccessModifier valueEnum;
					if (SerializationUtilities.TryGetValue<AccessModifier>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.GetterAccessModifier = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "getterAccessModifier", typeof(AccessModifier), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "setterAccessModifier");
				if (attribString != null)
				{
					AccessModifier valueEnum;
					if (SerializationUtilities.TryGetValue<AccessModifier>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.SetterAccessModifier = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "setterAccessModifier", typeof(AccessModifier), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDisplayNameTracking");
				if (attribString != null)
				{
					TrackingEnum valueEnum;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.IsDisplayNameTracking = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isDisplayNameTracking", typeof(TrackingEnum), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (attribString != null)
				{
					string valueString;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribString, out valueString))
					{
						domainProperty.SerializationName = valueString;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(string), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isSerializationNameTracking");
				if (attribString != null)
				{
					TrackingEnum valueEnum;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.IsSerializationNameTracking = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerializationNameTracking", typeof(TrackingEnum), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationRepresentationType");
				if (attribString != null)
				{
					SerializationRepresentationType valueEnum;
					if (SerializationUtilities.TryGetValue<SerializationRepresentationType>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.SerializationRepresentationType = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationRepresentationType", typeof(SerializationRepresentationType), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isUIReadOnly");
				if (attribString != null)
				{
					bool valueBool;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribString, out valueBool))
					{
						domainProperty.IsUIReadOnly = valueBool;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isUIReadOnly", typeof(bool), attribString);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribString;
				attribString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propertyKind");
				if (attribString != null)
				{
					PropertyKind valueEnum;
					if (SerializationUtilities.TryGetValue<PropertyKind>(serializationContext, attribString, out valueEnum))
					{
						domainProperty.PropertyKind = valueEnum;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propertyKind", typeof(PropertyKind), attribString);
					}
				}
			}
		}

		/// <summary>
		/// Processes child element tags that exist for the given element.
		/// The reader should be on open tag of the element. Overridden to handle our specific collections.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to read the properties and child elements into</param>
		/// <param name="reader">XmlReader that contains the data for the element and its children</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			//Now read any elements
			DomainProperty domainProperty = element as DomainProperty;
			Debug.Assert(!Object.Equals(domainProperty, null), "Expecting an instance of DomainProperty!");
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadChildElements(serializationContext, domainProperty, reader);
				}
			}
		}

		/// <summary>
		/// Process any child tags that exist for the given element.
		/// The reader should be on the open tag of the element to read. Handles our domain relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainProperty to read the child relationships into</param>
		/// <param name="reader">XmlReader that contains the data for the element and its children</param>
		private static void ReadChildElements(SerializationContext serializationContext, DomainProperty element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed)
			{
				if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					string relNameString = reader.LocalName;
					// Only the "type" child is handled; any other element is left under the reader
					// so Read reports it as unexpected.
					if (string.Compare(relNameString, "type", StringComparison.CurrentCulture) == 0)
					{
						// An empty type element carries no moniker, so it is stepped over and the
						// property keeps no type link.
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadDomainPropertyReferencesTypeInstance(serializationContext, element, reader);
							// Leaves the reader past the closing type tag whether or not a link
							// was read.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads inlined relationship type instance off xml. The current element is expected to be the open tag of relationship type instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainProperty that is the sourceDomainRole player of the relationship type</param>
		/// <param name="reader">XmlReader that contains the data to initialize the properties with.</param>
		private static void ReadDomainPropertyReferencesTypeInstance(SerializationContext serializationContext, DomainProperty element, XmlReader reader)
		{
			// The type relationship is single-valued here: if a link already exists for this
			// property, the whole inlined content is skipped rather than creating a second link.
			if (DomainRoleInfo.GetElementLinks<DomainPropertyReferencesType>(element, DomainPropertyReferencesType.DomainPropertyDomainRoleId).Count > 0)
			{
				// If this link already exists, Skip it and return
				SerializationUtilities.Skip(reader);
				return;
			}

			// Try to read a moniker of the DomainTypeBase type
			while (
				!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element)
				)
			{
				DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(DomainTypeBase.DomainClassId);
				Debug.Assert(!Object.Equals(domainSerializer, null), "Cannot find serializer for DomainType!");
				// A moniker is tried first; only when the inlined element is not a recognised
				// DomainTypeBase moniker does the code fall back to treating it as a full
				// relationship instance.
				Moniker target = domainSerializer.TryCreateMonikerInstance(
					serializationContext,
					reader,
					element,
					DomainPropertyReferencesType.DomainClassId,
					element.Partition);
				// The link is created from the unresolved moniker, so the target type may be
				// defined anywhere in the file, including after this property.
				if (!Object.Equals(target, null))
				{
					DomainPropertyReferencesType relInstance = new DomainPropertyReferencesType(
						element.Partition,
						new RoleAssignment[]{new RoleAssignment(DomainPropertyReferencesType.DomainPropertyDomainRoleId, element),
                             new RoleAssignment(DomainPropertyReferencesType.DomainTypeDomainRoleId, target)});
					SerializationUtilities.Skip(reader);
					return;
				}

				// If unable to find a moniker instance of DomainTypeBase type. It means that the inlined element is short-form of a relationship type
				// instance. Create the relationship instance and deserializer that.
				Type relInstanceType = typeof(DomainPropertyReferencesType);
				DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(DomainPropertyReferencesType.DomainClassId) as DomainRelationshipXmlSerializer;
				Debug.Assert(!Object.Equals(relSerializer, null), "Cannot find serializer for DomainPropertyReferencesType!");
				DomainPropertyReferencesType relationship =
					relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainPropertyReferencesType;

				// It is possible that after instantiating relationship instance fails. An example is that the inlined element is
				// the moniker element but none of the elements in the model assembly could be instantiated from the moniker.
				if (!Object.Equals(relationship, null))
				{
					// If the relationship instance is instance of the relationship type available to possible source domain role players, then
					// it means that the source domain role player exists but the domain role played by target domain role player doesn't have
					// any monikers in the serialized xml. Report that situation as wrong xml.
					if (relationship.GetType() == relInstanceType)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(DomainPropertyReferencesType));
					}
					// If relationship instance created is not instance of possible relationship type available on source role player, then
					// that means short-forms are used. Set the relationship as link to state object and deserialize the relationship instance.
					DomainRoleInfo.SetRolePlayer(
						relationship,
						DomainPropertyReferencesType.DomainPropertyDomainRoleId,
						element);
					DomainClassXmlSerializer targetSerializer =
						serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(!Object.Equals(targetSerializer, null), "Cannot find serializer for " + relationship.GetDomainClass().Name + "!");
					targetSerializer.Read(serializationContext, (ModelElement)relationship, reader);

					return;
				}

				// Skips one unrecognised element and tries the next sibling, so only the first
				// usable moniker or link inside the type element is taken.
				SerializationUtilities.Skip(reader);
			}

		}

		#endregion

		#region Instantiation

		/// <summary>
		/// Tries to create a shell instance of the model element from the given XmlReader. This method is called when
		/// instance of ModelElement needs to be created before resolving references. Because of the xml serialization
		/// architecture, instance of relationship types are created before we have any instances of monikers defined for
		/// the relationship types available. Effectively we need is, whether given xml element is a instance of ModelElement.
		/// We use the name of element to determine whether a given element is instance of given ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader that contains the data to initialize the properties with.</param>
		/// <param name="partition">Partition where the element will be created.</param>
		/// <returns>If successful, instance of ModelElement. Otherwise returns null.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(!Object.Equals(serializationContext, null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(!Object.Equals(partition, null));
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement result = null;
			if (
				!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element)
				)
			{
				string tagString = reader.LocalName;
				if (string.Compare(tagString, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and cleared by Reset, so it
					// reflects the serializer directory of the current context.
					if (Object.Equals(derivedClasses, null))
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(!Object.Equals(derivedClasses, null));
					DomainClassInfo domainClass = null;
					// Tags that match neither this class nor a derived class leave the result null
					// rather than raising an error, so callers can try other serializers.
					if (derivedClasses.TryGetValue(tagString, out domainClass))
					{
						if (!Object.Equals(domainClass, null))
						{
							DomainPropertySerializer domainSerializer =
							serializationContext.Directory.GetSerializer(domainClass.Id) as DomainPropertySerializer;
							Debug.Assert(!Object.Equals(domainSerializer, null), "Cannot find serializer for " + domainClass.Name + "!");
							// Delegates to the derived class's serializer so the created element
							// has the derived type, not DomainProperty.
							result = domainSerializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates a shell instance of the model element from the given reader. It reads the Id attribute off the xml element
		/// and creates an instance of model element with that Id. Overridden to
		/// ensure that it creates DomainProperty object.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">The XML reader where the model is serialized.</param>
		/// <param name="partition">Partition where the new element will be created.</param>
		/// <returns>If successful, instance of model element. Otherwise returns null.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid idInstance;
			try
			{
				// A missing or empty Id still yields an element with a fresh Guid; the message
				// records the generated value so the loss of identity is visible.
				if (string.IsNullOrEmpty(idString))
				{
					idInstance = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idInstance);
				}
				else
				{
					// Parse failures fall through to the catch blocks below, which log the bad
					// value and make the method return null.
					idInstance = new Guid(idString);
				}
				return new DomainProperty(
					partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, idInstance));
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
		/// Constructs a Lookup table that maps xml tagname of model elements to DomainClass infos of corresponding model elements.
		/// This is used to resolve unknown xml tagnames during deserialization.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(Object.Equals(derivedClasses, null));

			// We use case-sensitive compare here because we want to create instance of whatever everybody derived from this node.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassOfModelRoot = domainDataDirectory.GetDomainClass(DomainProperty.DomainClassId);
			Debug.Assert(!Object.Equals(domainClassOfModelRoot, null), "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassOfModelRoot.AllDescendants;
			if (!Object.Equals(allDescendants, null))
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					Type domainClass = info.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from a tag.
					if (!domainClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (!Object.Equals(serializer, null))
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two concrete descendants sharing a tag name would make Add
								// throw; the assertion flags this earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, info);

							}
						}
					}
				}
			}
		}

		#endregion

		#region Monikers
		
		/// <summary>
		/// Tries to create a moniker instance of the model element from the given XmlReader. If the XmlReader doesn't point to a moniker
		/// or if something goes wrong, then logs serialization messages and returns null. Essentially this method is called when
		/// instance of moniker should be used to instantiate the actual elements. This method is called when serializing inlined
		/// relationship instance. In that case we always have a domain role player which the relationship is inlined into. That player
		/// is passed as sourceRolePlayer argument of the method. That player is also the moniker sourceRolePlayer. We also know the
		/// DomainClassId of inlined relationship's class info. This is passed through relDomainClassId argument of this method. Based
		/// on these two values the serializer overrides monikers to guarantee that there exists an instance of non-virtual monikers
		///	associated with the captured relationships.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader that contains the data to initialize the properties with.</param>
		/// <param name="sourceRolePlayer">Source element that the inlined relationship is inlined into.</param>
		/// <param name="relDomainClassId">Guid associated with DomainClass info of inlined relationship type.</param>
		/// <param name="partition">Partition where the monikers will be created.</param>
		/// <returns>If successful, returns created moniker instance. Otherwise returns null and logs appropriate serialization message.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(!Object.Equals(serializationContext, null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(!Object.Equals(sourceRolePlayer, null));
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(!Object.Equals(partition, null));
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker monikerInstance = null;
			if (
				!serializationContext.Result.Failed &&
				!reader.EOF &&
				(reader.NodeType == XmlNodeType.Element)
				)
			{
				string tagString = reader.LocalName;
				if (string.Compare(tagString, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily like the element table; unlike it, abstract descendants are
					// included because a moniker only names an existing element.
					if (Object.Equals(derivedClassMonikers, null))
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(!Object.Equals(derivedClassMonikers, null));
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(tagString, out domainClass))
					{
						if (!Object.Equals(domainClass, null))
						{
							DomainPropertySerializer domainSerializer =
							serializationContext.Directory.GetSerializer(domainClass.Id) as DomainPropertySerializer;
							Debug.Assert(!Object.Equals(domainSerializer, null), "Cannot find serializer for " + domainClass.Name + "!");
							monikerInstance = domainSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
			}
			return monikerInstance;
		}

		/// <summary>
		/// Returns a new instance of a moniker for this model element by reading the values from the provided xml reader.
		/// </summary>
		/// <returns>If successful, returns a new instance of a moniker. Otherwise returns null and logs appropriate serialization message.</returns>
		/// <param name="serializationContext">serialization context.</param>
		/// <param name="reader">reader containing xml to read from.</param>
		/// <param name="sourceRolePlayer">Source element that the inlined relationship is inlined into.</param>
		/// <param name="relDomainClassId">Guid associated with DomainClass info of inlined relationship type.</param>
		/// <param name="partition">partition where new moniker will be created.</param>
		/// <remarks>Overridden to read the moniker, given the provided xml reader.</remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// An absent or empty Id attribute cannot identify a target, so no moniker is created
			// and a message is logged.
			if (string.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{

					Guid monikerGuid = new Guid(monikerString);
					// Re-formatting to the "D" form normalises any accepted Guid spelling, so for
					// example a braced upper-case value and a plain lower-case value resolve to
					// the same key as CalculateQualifiedName writes.
					monikerString = monikerGuid.ToString("D", CultureInfo.CurrentCulture);

					Moniker newMoniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, DomainProperty.DomainClassId, partition.Store), partition.Store);
					// Location, line and column are recorded so an unresolved moniker can be
					// reported at its place in the file.
					newMoniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						newMoniker.Line = lineInfo.LineNumber;
						newMoniker.Column = lineInfo.LinePosition;
					}
					return newMoniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
				}
			}
			return null;

		}

		/// <summary>
		/// Constructs a Lookup table that maps xml tagname of monikers to DomainClass infos of corresponding model elements.
		/// This is used to resolve unknown xml tagnames during deserialization.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory"></param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(Object.Equals(derivedClassMonikers, null));

			// We use case-sensitive compare here because we want to create instance of whatever everybody derived from this node.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassOfModelRoot = domainDataDirectory.GetDomainClass(DomainProperty.DomainClassId);
			Debug.Assert(!Object.Equals(domainClassOfModelRoot, null), "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassOfModelRoot.AllDescendants;
			if (!Object.Equals(allDescendants, null))
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (!Object.Equals(serializer, null))
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, info);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a moniker of the given model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element which will have its moniker written</param>
		/// <param name="writer">XmlWriter to which to write</param>
		/// <param name="sourceRolePlayer">Source element that the moniker would be inlined into, if it was an actual element, not moniker.
		/// This should be domain role player of source domain role of element if it is domain root, or role player of oppopsite domain root if it is inlined.
		/// This is needed to distinguish the moniker from a link in case of ambiguity.</param>
		/// <param name="relSerializer">Relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(!Object.Equals(serializationContext, null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!Object.Equals(element, null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(!Object.Equals(sourceRolePlayer, null));
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(!Object.Equals(relSerializer, null));
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// The moniker is the element's Guid in "D" form, matching what CreateMonikerInstance
			// normalises to when reading it back.
			string monikerString = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		#endregion

		#region Writing

		/// <summary>
		/// Writes the given element and its properties to the XmlWriter. Overridden to write the Id,
		/// as well as extensions and child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext into which to log messages</param>
		/// <param name="element">The element to serialize</param>
		/// <param name="writer">The XmlWriter to which to serialize</param>
		/// <param name="rootElementSettings">Root element settings to determine namespace.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(!Object.Equals(serializationContext, null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!Object.Equals(element, null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			//Full form write
			//Write the open tag for the element
			if (!Object.Equals(rootElementSettings, null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// dslVersion is written with all four version components, and only when root settings
			// carry a version.
			if (!Object.Equals(rootElementSettings, null) && !Object.Equals(rootElementSettings.Version, null))
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written so monikers elsewhere can point at this element and
			// CreateInstance can restore the same identity.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when root settings are supplied.
			if (!Object.Equals(rootElementSettings, null) && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			//Write the end tag for the element
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes attributes on the XmlWriter for the current element. Overridden to write
		/// the properties of DomainProperty.
		/// </summary>
		/// <param name="serializationContext">The serialization context being used to serialize.</param>
		/// <param name="element">Model element whose properties will be written as attributes</param>
		/// <param name="writer">XmlWriter where properties will be written as attributes</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			DomainProperty domainProperty = element as DomainProperty;
			Debug.Assert(!Object.Equals(domainProperty, null), "Expecting an instance of DomainProperty");

			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.Name;
				if (!serializationContext.Result.Failed)
				{
					// Empty or null strings are omitted entirely, so on reading the property keeps
					// whatever value the new element starts with.
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = domainProperty.IsElementName;
				string stringValue = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// Values equal to the default string shown are omitted unless the context asks
					// for defaults; the comparison is ordinal on the formatted text, so each
					// literal must match GetString output exactly, such as "false" for bool and
					// "Public" for the access modifiers.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "false", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isElementName", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = domainProperty.IsRequired;
				string stringValue = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "true", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isRequired", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.DisplayName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.Description;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.DefaultValue;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "defaultValue", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.Category;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "category", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = domainProperty.IsBrowsable;
				string stringValue = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "true", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isBrowsable", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				AccessModifier propertyValue = domainProperty.GetterAccessModifier;
				string stringValue = SerializationUtilities.GetString<AccessModifier>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "Public", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "getterAccessModifier", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				AccessModifier propertyValue = domainProperty.SetterAccessModifier;
				string stringValue = SerializationUtilities.GetString<AccessModifier>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "Public", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "setterAccessModifier", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum propertyValue = domainProperty.IsDisplayNameTracking;
				string stringValue = SerializationUtilities.GetString<TrackingEnum>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// For tracking values the default text is "True", with a capital letter,
					// unlike the lower-case bool defaults above.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "True", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDisplayNameTracking", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string strValue;
				strValue = domainProperty.SerializationName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(strValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", strValue);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum propertyValue = domainProperty.IsSerializationNameTracking;
				string stringValue = SerializationUtilities.GetString<TrackingEnum>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "True", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isSerializationNameTracking", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				SerializationRepresentationType propertyValue = domainProperty.SerializationRepresentationType;
				string stringValue = SerializationUtilities.GetString<SerializationRepresentationType>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "Attribute", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationRepresentationType", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool propertyValue = domainProperty.IsUIReadOnly;
				string stringValue = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "false", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isUIReadOnly", stringValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				PropertyKind propertyValue = domainProperty.PropertyKind;
				string stringValue = SerializationUtilities.GetString<PropertyKind>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						!string.Equals(stringValue, "Normal", StringComparison.Ordinal))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propertyKind", stringValue);
					}
				}
			}
		}

		/// <summary>
		/// Writes all the elements that are in relationships from the given element,
		/// does nothing if there are no relationships serialized from the element.
		/// Overrides the base implementation to write the type relationship.
		/// </summary>
		/// <param name="serializationContext">The serialization context being used to serialize.</param>
		/// <param name="element">Model element containing elements</param>
		/// <param name="writer">XmlWriter where elements will be written</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			DomainProperty domainProperty = element as DomainProperty;
			Debug.Assert(!Object.Equals(domainProperty, null), "Expecting an instance of DomainProperty!");

			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, domainProperty, writer);
			}
		}

		/// <summary>
		/// Write all child relationship instances. This method is called when we need to write inline relationship instances of
		/// given element. Handles serialization of DomainPropertyReferencesType.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainProperty whose child relationship instances will be written.</param>
		/// <param name="writer">XmlWriter where elements and monikers will be written</param>
		private static void WriteChildElements(SerializationContext serializationContext, DomainProperty element, XmlWriter writer)
		{
			if (!serializationContext.Result.Failed)
			{
				// Get the link to the DomainTypeBase object
				DomainPropertyReferencesType link = DomainPropertyReferencesType.GetLinkToType(element);
				if (!serializationContext.Result.Failed && !Object.Equals(link, null))
				{
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(DomainPropertyReferencesType.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(!Object.Equals(relSerializer, null), "Cannot find serializer for DomainPropertyReferencesType!");
					// The type wrapper is written only when a link exists, matching the reader,
					// which treats an absent or empty type element as no link.
					writer.WriteStartElement("type");
					Type selfType = typeof(DomainPropertyReferencesType);

					// If it has a short-form
					if (link.GetType() != selfType)
					{
						// Write the concrete type
						DomainClassXmlSerializer serializer =
						serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(!Object.Equals(serializer, null), "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						serializer.Write(
							serializationContext,
							link,
							writer);
					}
					else
					{
						// Otherwise write the moniker
						ModelElement type = link.DomainType;
						DomainClassXmlSerializer serializer =
						serializationContext.Directory.GetSerializer(type.GetDomainClass().Id);
						Debug.Assert(!Object.Equals(serializer, null), "Cannot find serializer for " + type.GetDomainClass().Name + "!");
						serializer.WriteMoniker(
							serializationContext,
							type,
							writer,
							element,
							relSerializer);
					}
					writer.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// Calculate a unique name for an element. We always use the Guid value
		/// assigned to each ModelElement as its moniker, so we return the
		/// non-empty guid string as the return value.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory which will be used to get serializers related to deserializerModelElement instance.</param>
		/// <param name="element">Element to calculate the unique name for.</param>
		/// <returns>A unique string qualifier name for the element, which is the Id of DomainProperty instance.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(!Object.Equals(directory, null));
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(!Object.Equals(element, null));
			if (element == null) throw new ArgumentNullException("element");
			DomainProperty instance = element as DomainProperty;
			Debug.Assert(!Object.Equals(instance, null), "Expecting an instance of DomainProperty!");
			// Uses the same "D" Guid format as the Id attribute written in Write, so monikers and
			// Ids compare equal as strings.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a unique namespace for this type that is needed for serializing monikers.
		/// </summary>
		/// <param name="directory">The Serializing directory from which to obtain namespaces.</param>
		/// <param name="element">model element that needs a namespace for its monikers.</param>
		/// <returns>Returns an empty string since we serialize monikers as guid values.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(!Object.Equals(directory, null));
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(!Object.Equals(element, null));
			if (element == null) throw new ArgumentNullException("element");
			// Monikers are plain Guids and need no qualifier, so the qualifier is always empty.
			return string.Empty;
		}

		#endregion

	}
}
