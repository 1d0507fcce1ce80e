using System; // For ArgumentNull
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics; // For Debug
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelSerializer
	/// <summary>
	/// Serializer Class MetaModelSerializer for DomainClass MetaModel.
	/// </summary>
	public class MetaModelSerializer : BaseMetaModelSerializer
	{
		#region Map derived element methods
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// MetaModelSerializer Constructor
		/// </summary>
		public MetaModelSerializer() :
			base() // Initialize fields to their default values
		{
		}
		/// <summary>
		/// Called by serialization framework to reset any internal state so that the instance might be reused by subsequent invocations.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// The tables are cleared so a reused serializer rebuilds them from the next context's
			// directory instead of using stale entries.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		/// <summary>
		/// Returns the XML tag name for this element
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "metaModel"; } }

		/// <summary>
		/// Returns the XML tag name for the moniker of this element
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "metaModelMoniker"; } }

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
			MetaModel instanceOfMetaModel = element as MetaModel;
			Debug.Assert(instanceOfMetaModel != null, "Expecting an instance of MetaModel");

			if (!serializationContext.Result.Failed) // reading Name property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.Name = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading CompanyName property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "companyName");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.CompanyName = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"companyName", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading Namespace property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "namespace");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.Namespace = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"namespace", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading ProductName property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "productName");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.ProductName = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"productName", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading Description property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.Description = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"description", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading Build property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "build");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.Build = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"build", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading MajorVersion property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "majorVersion");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.MajorVersion = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"majorVersion", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading MinorVersion property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "minorVersion");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.MinorVersion = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"minorVersion", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading Revision property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "revision");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.Revision = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"revision", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading DisplayName property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.DisplayName = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"displayName", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading ApplicationName property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "applicationName");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.ApplicationName = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"applicationName", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading LayoutEmbeddedPath property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "layoutEmbeddedPath");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.LayoutEmbeddedPath = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"layoutEmbeddedPath", typeof(string), stringToParse);
					}
				}
			}
			if (!serializationContext.Result.Failed) // reading LayoutDVEmbeddedPath property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "layoutDVEmbeddedPath");
				// A missing attribute leaves the property at the value the element already holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfMetaModel.LayoutDVEmbeddedPath = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"layoutDVEmbeddedPath", typeof(string), stringToParse);
					}
				}
			}
		}

		/// <summary>
		/// Reads the embedded relationships of the element from its child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance to be deserialized.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			// ReadChildElements checks whether the next xml element is one of 'domainTypes', 'validation', 'additionalInformation', 'metaModelLibraries', 'view', 'modelContexts', 'propertyGridEditors'
			// and reads its contents.
			MetaModel instanceOfMetaModel = element as MetaModel;
			Debug.Assert(instanceOfMetaModel != null, "Expecting an instance of MetaModel!");
			// Only runs while positioned on an element; on an end tag or end of file there is
			// nothing to read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfMetaModel, reader);
		}

		/// <summary>
		/// Reads all child elements of the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance.</param>
		/// <param name="reader">XmlReader to read from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					case "domainTypes":
						// An empty <domainTypes/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasDomainTypesInstances(serializationContext, element, reader);
							// Consumes the closing tag of the domainTypes container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "validation":
						// An empty <validation/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasValidationInstance(serializationContext, element, reader);
							// Consumes the closing tag of the validation container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "additionalInformation":
						// An empty <additionalInformation/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasAdditionalInformationInstance(serializationContext, element, reader);
							// Consumes the closing tag of the additionalInformation container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "metaModelLibraries":
						// An empty <metaModelLibraries/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasMetaModelLibrariesInstances(serializationContext, element, reader);
							// Consumes the closing tag of the metaModelLibraries container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "view":
						// An empty <view/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasViewInstance(serializationContext, element, reader);
							// Consumes the closing tag of the view container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "modelContexts":
						// An empty <modelContexts/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasModelContextsInstances(serializationContext, element, reader);
							// Consumes the closing tag of the modelContexts container after its content has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "propertyGridEditors":
						// An empty <propertyGridEditors/> holds no link, so it is only skipped.
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadMetaModelHasPropertyGridEditorsInstances(serializationContext, element, reader);
							// Consumes the closing tag of the propertyGridEditors container after its content has been read.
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
		/// Reads all instances of MetaModelHasDomainTypes within the domainTypes element. The relationship is written in
		/// its short form: each child is the embedded DomainType itself.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the links.</param>
		/// <param name="reader">XmlReader positioned at the first child of the domainTypes element.</param>
		private static void ReadMetaModelHasDomainTypesInstances(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a short-form element, a
			// link or an unknown tag.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The short form is tried first: the embedded DomainType without its link element.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainTypeBase.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for DomainType!");
				DomainType domainType = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainType;
				if (domainType != null)
				{
					// Adding to the collection creates the embedding link before the child's content is read.
					element.DomainTypes.Add(domainType);
					serializer = serializationContext.Directory.GetSerializer(domainType.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainType.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, domainType, reader);
				}
				else
				{
					// Maybe the relationship is serialized in full form by mistake.
					serializer = serializationContext.Directory.GetSerializer(MetaModelHasDomainTypes.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for MetaModelHasDomainTypes!");
					MetaModelHasDomainTypes link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasDomainTypes;
					if (link != null)
					{
						// The full form is still accepted, but reported, because this relationship is
						// expected in its short form.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(MetaModelHasDomainTypes));
						DomainRoleInfo.SetRolePlayer(link, MetaModelHasDomainTypes.MetaModelDomainRoleId, element);
						serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, link, reader);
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
		/// Reads the one instance of MetaModelHasValidation within the validation element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the link.</param>
		/// <param name="reader">XmlReader positioned at the first child of the validation element.</param>
		private static void ReadMetaModelHasValidationInstance(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// If a link already exists, the whole content is skipped, so only the first one is kept.
			if (DomainRoleInfo.GetElementLinks<MetaModelHasValidation>(element, MetaModelHasValidation.MetaModelDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// The full form (the relationship element wrapping the child) is tried first.
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(MetaModelHasValidation.DomainClassId);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for MetaModelHasValidation!");
					MetaModelHasValidation newRel = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasValidation;
					if (newRel != null)
					{
						// The parent role is set before the link serializer reads the target end.
						DomainRoleInfo.SetRolePlayer(newRel, MetaModelHasValidation.MetaModelDomainRoleId, element);
						DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(newRel.GetDomainClass().Id);
						Debug.Assert(relSerializer != null, "Cannot find serializer for " + newRel.GetDomainClass().Name + "!");
						relSerializer.Read(serializationContext, newRel, reader);
						return;
					}
					// else - try the short form with a bare Validation
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(Validation.DomainClassId);
					Debug.Assert(childSerializer != null, "Cannot find serializer for Validation!");
					Validation newChild = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as Validation;
					if (newChild != null)
					{
						// The short form is still accepted, but a warning is logged because the
						// file is expected to carry the full relationship element.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(MetaModelHasValidation));
						// Assigning the property creates the embedding link before the child's content is read.
						element.Validation = newChild;
						childSerializer = serializationContext.Directory.GetSerializer(newChild.GetDomainClass().Id);
						Debug.Assert(childSerializer != null, "Cannot find serializer for " + newChild.GetDomainClass().Name + "!");
						childSerializer.Read(serializationContext, newChild, reader);
						return;
					}
					// Unrecognized element; skip it and try the next one.
					SerializationUtilities.Skip(reader);
				}
		}

		/// <summary>
		/// Reads the one instance of MetaModelHasAdditionalInformation within the additionalInformation element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the link.</param>
		/// <param name="reader">XmlReader positioned at the first child of the additionalInformation element.</param>
		private static void ReadMetaModelHasAdditionalInformationInstance(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// If a link already exists, the whole content is skipped, so only the first one is kept.
			if (DomainRoleInfo.GetElementLinks<MetaModelHasAdditionalInformation>(element, MetaModelHasAdditionalInformation.MetaModelDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// The full form (the relationship element wrapping the child) is tried first.
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(MetaModelHasAdditionalInformation.DomainClassId);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for MetaModelHasAdditionalInformation!");
					MetaModelHasAdditionalInformation newRel = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasAdditionalInformation;
					if (newRel != null)
					{
						// The parent role is set before the link serializer reads the target end.
						DomainRoleInfo.SetRolePlayer(newRel, MetaModelHasAdditionalInformation.MetaModelDomainRoleId, element);
						DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(newRel.GetDomainClass().Id);
						Debug.Assert(relSerializer != null, "Cannot find serializer for " + newRel.GetDomainClass().Name + "!");
						relSerializer.Read(serializationContext, newRel, reader);
						return;
					}
					// else - try the short form with a bare AdditionalInformation
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(AdditionalInformation.DomainClassId);
					Debug.Assert(childSerializer != null, "Cannot find serializer for AdditionalInformation!");
					AdditionalInformation newChild = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AdditionalInformation;
					if (newChild != null)
					{
						// The short form is still accepted, but a warning is logged because the
						// file is expected to carry the full relationship element.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(MetaModelHasAdditionalInformation));
						// Assigning the property creates the embedding link before the child's content is read.
						element.AdditionalInformation = newChild;
						childSerializer = serializationContext.Directory.GetSerializer(newChild.GetDomainClass().Id);
						Debug.Assert(childSerializer != null, "Cannot find serializer for " + newChild.GetDomainClass().Name + "!");
						childSerializer.Read(serializationContext, newChild, reader);
						return;
					}
					// Unrecognized element; skip it and try the next one.
					SerializationUtilities.Skip(reader);
				}
		}

		/// <summary>
		/// Reads all instances of MetaModelHasMetaModelLibraries within the metaModelLibraries element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the links.</param>
		/// <param name="reader">XmlReader positioned at the first child of the metaModelLibraries element.</param>
		private static void ReadMetaModelHasMetaModelLibrariesInstances(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a link, a short-form
			// element or an unknown tag.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(MetaModelHasMetaModelLibraries.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for MetaModelHasMetaModelLibraries!");

				// Check if a relationship instance is serialized in full form.
				MetaModelHasMetaModelLibraries link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasMetaModelLibraries;
				if (link != null)
				{
					// The MetaModel end of the link is set from the enclosing element, not from the XML.
					DomainRoleInfo.SetRolePlayer(link, MetaModelHasMetaModelLibraries.MetaModelDomainRoleId, element);
					// The serializer is looked up again from the created instance's actual class,
					// so a derived relationship is read with its own serializer.
					serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, link, reader);
				}
				else
				{
					// Attempt the short form: the embedded MetaModelLibrary without its link element.
					serializer = serializationContext.Directory.GetSerializer(MetaModelLibraryBase.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for MetaModelLibrary!");
					MetaModelLibrary metaModelLibrary = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelLibrary;
					if (metaModelLibrary != null)
					{
						// Report that the serialization does not match the canonical format.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(MetaModelHasMetaModelLibraries));

						// Adding to the collection creates the embedding link before the child's content is read.
						element.MetaModelLibraries.Add(metaModelLibrary);
						serializer = serializationContext.Directory.GetSerializer(metaModelLibrary.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + metaModelLibrary.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, metaModelLibrary, reader);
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
		/// Reads the one instance of MetaModelHasView within the view element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the link.</param>
		/// <param name="reader">XmlReader positioned at the first child of the view element.</param>
		private static void ReadMetaModelHasViewInstance(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// If a link already exists, the whole content is skipped, so only the first one is kept.
			if (DomainRoleInfo.GetElementLinks<MetaModelHasView>(element, MetaModelHasView.MetaModelDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// The full form (the relationship element wrapping the child) is tried first.
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(MetaModelHasView.DomainClassId);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for MetaModelHasView!");
					MetaModelHasView newRel = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasView;
					if (newRel != null)
					{
						// The parent role is set before the link serializer reads the target end.
						DomainRoleInfo.SetRolePlayer(newRel, MetaModelHasView.MetaModelDomainRoleId, element);
						DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(newRel.GetDomainClass().Id);
						Debug.Assert(relSerializer != null, "Cannot find serializer for " + newRel.GetDomainClass().Name + "!");
						relSerializer.Read(serializationContext, newRel, reader);
						return;
					}
					// else - try the short form with a bare View
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(View.DomainClassId);
					Debug.Assert(childSerializer != null, "Cannot find serializer for View!");
					View newChild = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as View;
					if (newChild != null)
					{
						// The short form is still accepted, but a warning is logged because the
						// file is expected to carry the full relationship element.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(MetaModelHasView));
						// Assigning the property creates the embedding link before the child's content is read.
						element.View = newChild;
						childSerializer = serializationContext.Directory.GetSerializer(newChild.GetDomainClass().Id);
						Debug.Assert(childSerializer != null, "Cannot find serializer for " + newChild.GetDomainClass().Name + "!");
						childSerializer.Read(serializationContext, newChild, reader);
						return;
					}
					// Unrecognized element; skip it and try the next one.
					SerializationUtilities.Skip(reader);
				}
		}

		/// <summary>
		/// Reads all instances of MetaModelHasModelContexts within the modelContexts element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the links.</param>
		/// <param name="reader">XmlReader positioned at the first child of the modelContexts element.</param>
		private static void ReadMetaModelHasModelContextsInstances(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a link, a short-form
			// element or an unknown tag.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(MetaModelHasModelContexts.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for MetaModelHasModelContexts!");

				// Check if a relationship instance is serialized in full form.
				MetaModelHasModelContexts link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasModelContexts;
				if (link != null)
				{
					// The MetaModel end of the link is set from the enclosing element, not from the XML.
					DomainRoleInfo.SetRolePlayer(link, MetaModelHasModelContexts.MetaModelDomainRoleId, element);
					// The serializer is looked up again from the created instance's actual class,
					// so a derived relationship is read with its own serializer.
					serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, link, reader);
				}
				else
				{
					// Attempt the short form: the embedded BaseModelContext without its link element.
					serializer = serializationContext.Directory.GetSerializer(BaseModelContext.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for BaseModelContext!");
					BaseModelContext baseModelContext = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as BaseModelContext;
					if (baseModelContext != null)
					{
						// Report that the serialization does not match the canonical format.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(MetaModelHasModelContexts));

						// Adding to the collection creates the embedding link before the child's content is read.
						element.ModelContexts.Add(baseModelContext);
						serializer = serializationContext.Directory.GetSerializer(baseModelContext.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + baseModelContext.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, baseModelContext, reader);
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
		/// Reads all instances of MetaModelHasPropertyGridEditors within the propertyGridEditors element. The relationship is written in
		/// its short form: each child is the embedded PropertyGridEditor itself.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance that owns the links.</param>
		/// <param name="reader">XmlReader positioned at the first child of the propertyGridEditors element.</param>
		private static void ReadMetaModelHasPropertyGridEditorsInstances(SerializationContext serializationContext, MetaModel element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a short-form element, a
			// link or an unknown tag.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The short form is tried first: the embedded PropertyGridEditor without its link element.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(PropertyGridEditorBase.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for PropertyGridEditor!");
				PropertyGridEditor propertyGridEditor = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as PropertyGridEditor;
				if (propertyGridEditor != null)
				{
					// Adding to the collection creates the embedding link before the child's content is read.
					element.PropertyGridEditors.Add(propertyGridEditor);
					serializer = serializationContext.Directory.GetSerializer(propertyGridEditor.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + propertyGridEditor.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, propertyGridEditor, reader);
				}
				else
				{
					// Maybe the relationship is serialized in full form by mistake.
					serializer = serializationContext.Directory.GetSerializer(MetaModelHasPropertyGridEditors.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for MetaModelHasPropertyGridEditors!");
					MetaModelHasPropertyGridEditors link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MetaModelHasPropertyGridEditors;
					if (link != null)
					{
						// The full form is still accepted, but reported, because this relationship is
						// expected in its short form.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(MetaModelHasPropertyGridEditors));
						DomainRoleInfo.SetRolePlayer(link, MetaModelHasPropertyGridEditors.MetaModelDomainRoleId, element);
						serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, link, reader);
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
						MetaModelSerializer concreteSerializer = (serializationContext.Directory.GetSerializer(concreteClassInfo.Id) as MetaModelSerializer);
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
				return new MetaModel(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue));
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
		/// Construct a culture-sensitive lookup table from the XmlTagName to the DomainClassInfo for MetaModel and all its
		/// derived Element
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory is used to look up DomainClassInfo by DomainClassId</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelBase.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Iterate all derived DomainClass from MetaModel and grab all non-abstract classes into the hash table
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

		#region Moniker support methods
		/// <summary>
		/// Return Moniker instance from the XmlReader, which points at the xml fragment for the Moniker.
		/// If the XmlReader cannot be handled by this Serializer, it will return null.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="reader">XmlReader that points at XML fragment for the Moniker.</param>
		/// <param name="sourceRolePlayer">Source ModelELement that relationship targets the Moniker</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship the specified monikers are bound to.</param>
		/// <param name="partition">The Partition that the created Moniker instance will be added to.</param>
		/// <returns>Return Moniker instance from the XmlReader.</returns>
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

			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string currentTagName = reader.LocalName;

				// 1. Check to see if the current tag is the exact one that we are handling
				if (string.Compare(currentTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// 2. in case the current tag is not the tag we are handling, we need to check
					// to see whether the current tag is a derived type
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo concreteClassInfo = null;
					if (derivedClassMonikers.TryGetValue(currentTagName, out concreteClassInfo) && concreteClassInfo != null)
					{
						// Now we found the derived concrete element serializer
						MetaModelSerializer concreteSerializer = (serializationContext.Directory.GetSerializer(concreteClassInfo.Id) as MetaModelSerializer);
						Debug.Assert(concreteSerializer != null, "Cannot find serializer for " + concreteClassInfo.Name + "!");
						result = concreteSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Create instance of this moniker type from XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="reader">XmlReader that points at XML fragment for the Moniker.</param>
		/// <param name="sourceRolePlayer">Source ModelELement that relationship targets the Moniker</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship the specified monikers are bound to.</param>
		/// <param name="partition">The partition that the created Moniker will be added to.</param>
		/// <returns>The created moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Try to grab the name attribute value from the reader
			string internalQualifier = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);

			// Create moniker only when we get a value from the reader
			if (string.IsNullOrEmpty(internalQualifier))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// The key is the name as written, the same text CalculateQualifiedName produces.
			Moniker monikerToCreate = new Moniker(new MonikerKey(internalQualifier, relDomainClassId, MetaModelBase.DomainClassId, partition.Store), partition.Store);

			// Location, line and column are recorded so that an unresolved moniker can be
			// reported at its place in the file.
			monikerToCreate.Location = serializationContext.Location;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				monikerToCreate.Line = lineInfo.LineNumber;
				monikerToCreate.Column = lineInfo.LinePosition;
			}
			return monikerToCreate;
		}

		/// <summary>
		/// Construct a culture-sensitive lookup table
		/// from the MonikerTagName to the DomainClassInfo for MetaModel and all its
		/// derived Element
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory is used to look up DomainClassInfo by DomainClassId</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelBase.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Unlike the element table, abstract descendants are included here, since a
			// moniker only refers to an element and does not instantiate the abstract class.
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = domainClass.AllDescendants;
			if (allDerivedDomainClasses != null)
			{
				foreach (DomainClassInfo classInfo in allDerivedDomainClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, classInfo);
						}
					}
				}
			}
		}
		#endregion // Moniker support methods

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

			// Calculate the qualified name for the moniker
			string internalQualifier = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(internalQualifier));

			writer.WriteStartElement(this.MonikerTagName);
			// The attribute written here is the one CreateMonikerInstance reads back.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, internalQualifier);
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
			MetaModel instanceOfMetaModel = element as MetaModel;
			Debug.Assert(instanceOfMetaModel != null, "Expecting an instance of MetaModel");

			if (!serializationContext.Result.Failed) // writing Name property
			{
				string value = instanceOfMetaModel.Name;


				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing CompanyName property
			{
				string value = instanceOfMetaModel.CompanyName;


				if (!serializationContext.Result.Failed)
				{
					// The default value "Synedor" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"Synedor") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "companyName", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing Namespace property
			{
				string value = instanceOfMetaModel.Namespace;


				if (!serializationContext.Result.Failed)
				{
					// The default value "DslEditor.Model" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"DslEditor.Model") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "namespace", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing ProductName property
			{
				string value = instanceOfMetaModel.ProductName;


				if (!serializationContext.Result.Failed)
				{
					// The default value "DslEditor" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"DslEditor") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "productName", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing Description property
			{
				string value = instanceOfMetaModel.Description;


				if (!serializationContext.Result.Failed)
				{
					// An empty or null value is left out entirely.
					if (!string.IsNullOrEmpty(value))
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing Build property
			{
				string value = instanceOfMetaModel.Build;


				if (!serializationContext.Result.Failed)
				{
					// An empty or null value is left out entirely.
					if (!string.IsNullOrEmpty(value))
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "build", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing MajorVersion property
			{
				string value = instanceOfMetaModel.MajorVersion;


				if (!serializationContext.Result.Failed)
				{
					// An empty or null value is left out entirely.
					if (!string.IsNullOrEmpty(value))
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "majorVersion", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing MinorVersion property
			{
				string value = instanceOfMetaModel.MinorVersion;


				if (!serializationContext.Result.Failed)
				{
					// An empty or null value is left out entirely.
					if (!string.IsNullOrEmpty(value))
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "minorVersion", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing Revision property
			{
				string value = instanceOfMetaModel.Revision;


				if (!serializationContext.Result.Failed)
				{
					// An empty or null value is left out entirely.
					if (!string.IsNullOrEmpty(value))
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "revision", value);
				}
			}
			if (!serializationContext.Result.Failed) // writing DisplayName property
			{
				string value = instanceOfMetaModel.DisplayName;


				if (!serializationContext.Result.Failed)
				{
					// The default value "Meta Model DSL" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"Meta Model DSL") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing ApplicationName property
			{
				string value = instanceOfMetaModel.ApplicationName;


				if (!serializationContext.Result.Failed)
				{
					// The default value "DslEditor" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"DslEditor") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "applicationName", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing LayoutEmbeddedPath property
			{
				string value = instanceOfMetaModel.LayoutEmbeddedPath;


				if (!serializationContext.Result.Failed)
				{
					// The default value "GeneratedCode.ViewModel.WPFApplication.LayoutManagerLayout.xml" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"GeneratedCode.ViewModel.WPFApplication.LayoutManagerLayout.xml") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "layoutEmbeddedPath", value);
					}
				}
			}
			if (!serializationContext.Result.Failed) // writing LayoutDVEmbeddedPath property
			{
				string value = instanceOfMetaModel.LayoutDVEmbeddedPath;


				if (!serializationContext.Result.Failed)
				{
					// The default value "GeneratedCode.ViewModel.WPFApplication.LayoutManagerDV.txt" is written only when the context asks for default values.
					if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"GeneratedCode.ViewModel.WPFApplication.LayoutManagerDV.txt") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "layoutDVEmbeddedPath", value);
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

			MetaModel instanceOfMetaModel = element as MetaModel;
			Debug.Assert(instanceOfMetaModel != null, "Expecting an instance of MetaModel!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfMetaModel, writer);
		}

		/// <summary>
		/// Writes each embedded relationship inside its own container tag, matching the cases that
		/// ReadChildElements expects.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">MetaModel instance.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		private static void WriteChildElements(SerializationContext serializationContext, MetaModel element, XmlWriter writer)
		{
			// MetaModelHasDomainTypes, written in its short form: the embedded elements without their links.
			ReadOnlyCollection<MetaModelHasDomainTypes> metaModelHasDomainTypesInstances = MetaModelHasDomainTypes.GetLinksToDomainTypes(element);
			// No links means no domainTypes element at all.
			if (!serializationContext.Result.Failed && (metaModelHasDomainTypesInstances.Count > 0))
			{
				writer.WriteStartElement("domainTypes");
				foreach (MetaModelHasDomainTypes metaModelHasDomainTypes in metaModelHasDomainTypesInstances)
				{
					// Writing stops at the first failure; the closing tag is still written.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each embedded element is written by the serializer of its own class.
					DomainType domainType = metaModelHasDomainTypes.DomainType;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainType.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainType.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, domainType, writer);
				}
				writer.WriteEndElement();
			}

			// Single embedded validation link.
			MetaModelHasValidation relValidation = MetaModelHasValidation.GetLinkToValidation(element);
			if (!serializationContext.Result.Failed && relValidation != null)
			{
				writer.WriteStartElement("validation");
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relValidation.GetDomainClass().Id);
				Debug.Assert(childSerializer != null, "Cannot find serializer for " + relValidation.GetDomainClass().Name + "!");
				childSerializer.Write(serializationContext, relValidation, writer);
				writer.WriteEndElement();
			}

			// Single embedded additionalInformation link.
			MetaModelHasAdditionalInformation relAdditionalInformation = MetaModelHasAdditionalInformation.GetLinkToAdditionalInformation(element);
			if (!serializationContext.Result.Failed && relAdditionalInformation != null)
			{
				writer.WriteStartElement("additionalInformation");
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relAdditionalInformation.GetDomainClass().Id);
				Debug.Assert(childSerializer != null, "Cannot find serializer for " + relAdditionalInformation.GetDomainClass().Name + "!");
				childSerializer.Write(serializationContext, relAdditionalInformation, writer);
				writer.WriteEndElement();
			}

			// MetaModelHasMetaModelLibraries
			ReadOnlyCollection<MetaModelHasMetaModelLibraries> metaModelHasMetaModelLibrariesInstances = MetaModelHasMetaModelLibraries.GetLinksToMetaModelLibraries(element);
			// No links means no metaModelLibraries element at all.
			if (!serializationContext.Result.Failed && (metaModelHasMetaModelLibrariesInstances.Count > 0))
			{
				writer.WriteStartElement("metaModelLibraries");
				foreach (MetaModelHasMetaModelLibraries metaModelHasMetaModelLibraries in metaModelHasMetaModelLibrariesInstances)
				{
					// Writing stops at the first failure; the closing tag is still written.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each link is written by the serializer of its own class.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(metaModelHasMetaModelLibraries.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + metaModelHasMetaModelLibraries.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, metaModelHasMetaModelLibraries, writer);
				}
				writer.WriteEndElement();
			}

			// Single embedded view link.
			MetaModelHasView relView = MetaModelHasView.GetLinkToView(element);
			if (!serializationContext.Result.Failed && relView != null)
			{
				writer.WriteStartElement("view");
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relView.GetDomainClass().Id);
				Debug.Assert(childSerializer != null, "Cannot find serializer for " + relView.GetDomainClass().Name + "!");
				childSerializer.Write(serializationContext, relView, writer);
				writer.WriteEndElement();
			}

			// MetaModelHasModelContexts
			ReadOnlyCollection<MetaModelHasModelContexts> metaModelHasModelContextsInstances = MetaModelHasModelContexts.GetLinksToModelContexts(element);
			// No links means no modelContexts element at all.
			if (!serializationContext.Result.Failed && (metaModelHasModelContextsInstances.Count > 0))
			{
				writer.WriteStartElement("modelContexts");
				foreach (MetaModelHasModelContexts metaModelHasModelContexts in metaModelHasModelContextsInstances)
				{
					// Writing stops at the first failure; the closing tag is still written.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each link is written by the serializer of its own class.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(metaModelHasModelContexts.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + metaModelHasModelContexts.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, metaModelHasModelContexts, writer);
				}
				writer.WriteEndElement();
			}

			// MetaModelHasPropertyGridEditors, written in its short form: the embedded elements without their links.
			ReadOnlyCollection<MetaModelHasPropertyGridEditors> metaModelHasPropertyGridEditorsInstances = MetaModelHasPropertyGridEditors.GetLinksToPropertyGridEditors(element);
			// No links means no propertyGridEditors element at all.
			if (!serializationContext.Result.Failed && (metaModelHasPropertyGridEditorsInstances.Count > 0))
			{
				writer.WriteStartElement("propertyGridEditors");
				foreach (MetaModelHasPropertyGridEditors metaModelHasPropertyGridEditors in metaModelHasPropertyGridEditorsInstances)
				{
					// Writing stops at the first failure; the closing tag is still written.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each embedded element is written by the serializer of its own class.
					PropertyGridEditor propertyGridEditor = metaModelHasPropertyGridEditors.PropertyGridEditor;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(propertyGridEditor.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + propertyGridEditor.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, propertyGridEditor, writer);
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Calculate the Qualified Name of the element: its name. The qualified names of the elements
		/// it scopes (for example "/Lang/String" for a type under a model named "Lang") start with it.
		/// </summary>
		/// <param name="directory">The XmlSerializerDirectory used to retrieve serializers</param>
		/// <param name="element">Element for which we are requesting its name</param>
		/// <returns>Qualified Name of the ModelElement</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			MetaModel ele = element as MetaModel;
			Debug.Assert(ele != null, "Expecting an instance of MetaModel!");

			return ele.Name;
		}

		/// <summary>
		/// Calculate moniker qualifier name for a cross-model referenced element.
		/// </summary>
		/// <param name="directory">The XmlSerializerDirectory used to retrieve serializers</param>
		/// <param name="element">Element for which we are requesting its name</param>
		/// <returns>Qualifier of the ModelElement</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// By default we return an empty qualifier, which will lead to the
			// qualified name of the element be used
			return string.Empty;
		}
		#endregion //Write instance methods
	}
	#endregion // MetaModelSerializer
}
