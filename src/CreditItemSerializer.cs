using System; // For ArgumentNull
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics; // For Debug
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region CreditItemSerializer
	/// <summary>
	/// Serializer Class CreditItemSerializer for DomainClass CreditItem.
	/// </summary>
	public class CreditItemSerializer : LinkItemSerializer
	{
		#region Map derived element methods
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// CreditItemSerializer Constructor
		/// </summary>
		public CreditItemSerializer() :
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
		public override string XmlTagName { [DebuggerStepThrough] get { return "creditItem"; } }

		/// <summary>
		/// Returns the XML tag name for the moniker of this element
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "creditItemMoniker"; } }

		/// <summary>
		/// Returns the XML attribute name for the moniker of this element
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "Id"; } }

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
						CreditItemSerializer concreteSerializer = (serializationContext.Directory.GetSerializer(concreteClassInfo.Id) as CreditItemSerializer);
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
				return new CreditItem(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue));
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
		/// Construct a culture-sensitive lookup table from the XmlTagName to the DomainClassInfo for CreditItem and all its
		/// derived Element
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory is used to look up DomainClassInfo by DomainClassId</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(CreditItem.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Iterate all derived DomainClass from CreditItem and grab all non-abstract classes into the hash table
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
						CreditItemSerializer concreteSerializer = (serializationContext.Directory.GetSerializer(concreteClassInfo.Id) as CreditItemSerializer);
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
			// Try to grab attribute value for "Id" from the reader
			string internalQualifier = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);

			// Create moniker only when we get a valid property value from the reader
			if (string.IsNullOrEmpty(internalQualifier))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else
			{
				try
				{
					Guid monikerValue = new Guid(internalQualifier);
					// Normalising to the "D" form makes the moniker key match the qualified name
					// written by CalculateQualifiedName.
					internalQualifier = monikerValue.ToString("D", CultureInfo.CurrentCulture);

					Moniker monikerToCreate = new Moniker(new MonikerKey(internalQualifier, relDomainClassId, CreditItem.DomainClassId, partition.Store), partition.Store);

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
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), internalQualifier);
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), internalQualifier);
				}
			}
			// Reached for a missing or invalid value after the problem has been recorded.
			return null;
		}

		/// <summary>
		/// Construct a culture-sensitive lookup table
		/// from the MonikerTagName to the DomainClassInfo for CreditItem and all its
		/// derived Element
		/// </summary>
		/// <param name="serializationContext">Serialization context is used to record any problems.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory is used to look up DomainClassInfo by DomainClassId</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(CreditItem.DomainClassId);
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
		/// Calculate the Qualified Name of the element: its Id in "D" form.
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

			CreditItem ele = element as CreditItem;
			Debug.Assert(ele != null, "Expecting an instance of CreditItem!");

			// The Guid in "D" form makes the name unique within the file; it must match the form
			// CreateMonikerInstance normalises to.
			return ele.Id.ToString("D", CultureInfo.CurrentCulture);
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
	#endregion // CreditItemSerializer
}
