using System;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer AdditionalInformationSerializer for DomainClass AdditionalInformation.
	/// </summary>
	public class AdditionalInformationSerializer : DomainClassXmlSerializer
	{
		#region Constructor, State

	   /// <summary>
	   /// Constructor.
	   /// </summary>
		public AdditionalInformationSerializer()
			: base()
		{
		}

		/// <summary>
		/// Resets the temporary state of this serializer so that it can be re-used.
		/// Crucial for a serializer that persists as a singleton.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Both lookup tables are built lazily on first use and cleared here, so a reused
			// singleton rebuilds them against the next directory.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion

		#region Overridden methods to generate code for TryCreateInstance and CreateInstance

		/// <summary>
		/// Returns valid XML tag name for this serializer, when used as root element.
		/// The actual tag name, when used as child element, is specified in
		/// the owning ChildElements property of the parent element serializer.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "additionalInformation"; }
		}

		/// <summary>
		/// Returns valid XML tag name for monikers of this serializer.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "additionalInformationMoniker"; }
		}

		/// <summary>
		/// Returns name of the moniker attribute for this serializer.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion

		#region Overridden methods for reading/writing elements and properties perf C# code serializer
		/// <summary>
		/// Deserializes serialized element.
		/// </summary>
		/// <remarks>
		/// The implementation here is in the template class DomainClassXmlSerializer
		/// and basically calls ReadRootElement/ReadRootProperties and ReadElements/ReadProperties.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance to be deserialized.</param>
		/// <param name="reader">XmlReader to deserialized from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Deserialize properties/attributes and read the opening element container.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Once an earlier step has failed, child content is not parsed, but the element is
			// still skipped below.
			if (!serializationContext.Result.Failed)
			{
				// Explicitly process the container.
				if (!reader.IsEmptyElement)
				{
					// Skip to first child element.
					SerializationUtilities.SkipToFirstChild(reader);

					// Process extension elements if any.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Deserialize child elements.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed)
						{
							// If the serializer didn't read an element, then read and skip it here
							if (!reader.EOF && reader.NodeType == XmlNodeType.Element)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								SerializationUtilities.Skip(reader);
							}
						}
					}
				}
			}

			// Runs even when reading failed or the element was empty, so the reader always ends
			// past this element's end tag.
			SerializationUtilities.Skip(reader);  // read end element
		}

		/// <summary>
		/// Read the attributes of an Xml element into an instance of a ModelElement subclass.
		/// </summary>
		/// <param name="serializationContext">Serialization context to be used.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <param name="reader">XmlReader to deserialize from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Deserializes serialized element.
		/// </summary>
		/// <remarks>
		/// The implementation here is in the template class DomainClassXmlSerializer
		/// and basically calls ReadRootElement/ReadRootProperties and ReadElements/ReadProperties.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance to be deserialized.</param>
		/// <param name="reader">XmlReader to deserialized from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			// ReadChildElements checks whether the next xml element is 'credits' or 'furtherInformation'
			// and reads its contents.
			AdditionalInformation instance = element as AdditionalInformation;
			Debug.Assert(instance != null, "Expecting an instance of AdditionalInformation!");
			// Only runs while positioned on an element; on an end tag or end of file there is
			// nothing to read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, instance, reader);
		}

		/// <summary>
		/// Reads all child elements of the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <param name="reader">XmlReader to read from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, AdditionalInformation element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					case "credits":
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadAdditionalInformationHasCreditsInstance(serializationContext, element, reader);
							// Consumes the closing tag of the credits container after its single
							// child has been read.
							SerializationUtilities.Skip(reader);
						}
						else SerializationUtilities.Skip(reader);
						break;
					case "furtherInformation":
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadAdditionalInformationHasFurtherInformationInstance(serializationContext, element, reader);
							// Consumes the closing tag of the furtherInformation container after
							// its single child has been read.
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
		/// Helper method that reads one XmlElement into an instance of AdditionalInformationHasCredits.
		/// </summary>
		private static void ReadAdditionalInformationHasCreditsInstance(SerializationContext serializationContext, AdditionalInformation element, XmlReader reader)
		{
			// If a credits link already exists, the whole content is skipped, so only the first
			// credits child is ever kept and a duplicate is dropped without a message.
			if (DomainRoleInfo.GetElementLinks<AdditionalInformationHasCredits>(element, AdditionalInformationHasCredits.AdditionalInformationDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					// The full form (the relationship element wrapping the child) is tried first;
					// only when the tag is not a link tag does the short form with a bare Credits
					// element get a try.
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(AdditionalInformationHasCredits.DomainClassId);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for AdditionalInformationHasCredits!");
					AdditionalInformationHasCredits newRel = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AdditionalInformationHasCredits;
					if (newRel != null)
					{
						// The parent role is set before the link serializer reads, so the link is
						// attached to this element when it reads the target end.
						DomainRoleInfo.SetRolePlayer(newRel, AdditionalInformationHasCredits.AdditionalInformationDomainRoleId, element);
						// The serializer is looked up again by the created instance's own class,
						// so a derived link type is read by its own serializer.
						DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(newRel.GetDomainClass().Id);
						Debug.Assert(relSerializer != null, "Cannot find serializer for " + newRel.GetDomainClass().Name + "!");
						relSerializer.Read(serializationContext, newRel, reader);
						return;
					}
					// else - try new credits
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(Credits.DomainClassId);
					Debug.Assert(childSerializer != null, "Cannot find serializer for Credits!");
					Credits newChild = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as Credits;
					if (newChild != null)
					{
						// The short form is still accepted, but a warning is logged because the
						// file is expected to carry the full relationship element.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(AdditionalInformationHasCredits));
						// Assigning the property creates the embedding link; this must happen
						// before Read so the child is owned by this element while its own content
						// is read.
						element.Credits = newChild;
						// Looked up again by the instance's actual class so a derived Credits type
						// is read by its own serializer.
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
		/// Helper method that reads one XmlElement into an instance of AdditionalInformationHasFurtherInformation.
		/// </summary>
		private static void ReadAdditionalInformationHasFurtherInformationInstance(SerializationContext serializationContext, AdditionalInformation element, XmlReader reader)
		{
			// If a furtherInformation link already exists, the whole content is skipped, so only
			// the first child is ever kept and a duplicate is dropped without a message.
			if (DomainRoleInfo.GetElementLinks<AdditionalInformationHasFurtherInformation>(element, AdditionalInformationHasFurtherInformation.AdditionalInformationDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(AdditionalInformationHasFurtherInformation.DomainClassId);
					Debug.Assert(linkSerializer != null, "Cannot find serializer for AdditionalInformationHasFurtherInformation!");
					AdditionalInformationHasFurtherInformation newRel = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as AdditionalInformationHasFurtherInformation;
					if (newRel != null)
					{
						// The parent role is set before the link serializer reads, so the link is
						// attached to this element when it reads the target end.
						DomainRoleInfo.SetRolePlayer(newRel, AdditionalInformationHasFurtherInformation.AdditionalInformationDomainRoleId, element);
						DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(newRel.GetDomainClass().Id);
						Debug.Assert(relSerializer != null, "Cannot find serializer for " + newRel.GetDomainClass().Name + "!");
						relSerializer.Read(serializationContext, newRel, reader);
						return;
					}
					// else - try new furtherInformation
					DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(FurtherInformation.DomainClassId);
					Debug.Assert(childSerializer != null, "Cannot find serializer for FurtherInformation!");
					FurtherInformation newChild = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as FurtherInformation;
					if (newChild != null)
					{
						// The short form is still accepted, but a warning is logged because the
						// file is expected to carry the full relationship element.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(AdditionalInformationHasFurtherInformation));
						// Assigning the property creates the embedding link; this must happen
						// before Read so the child is owned by this element while its own content
						// is read.
						element.FurtherInformation = newChild;
						// Looked up again by the instance's actual class so a derived
						// FurtherInformation type is read by its own serializer.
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
		/// This implementation calls ReadElement and does polymorphic dispatching if necessary.
		/// (Normally, this method is provided by the template class DomainClassXmlSerializer).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create the element in.</param>
		/// <returns>Element that was create as a result of reading here.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;

				// Does the xml tag correspond to the base class?
				if (string.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// If a serializer evaluates CustomSerializerMethodNames.TryCreateInstanceMethodName
					// AND it has derived subclasses which need to be instantiated based upon
					// the xml element, the following section is needed.
					if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo info = null;
					// An unknown tag leaves newElement null, which callers treat as "not this
					// type" rather than an error.
					if (derivedClasses.TryGetValue(name, out info) && info != null)
					{
						// the xml tag matches one of the derived classes
						AdditionalInformationSerializer theLeaf =
							serializationContext.Directory.GetSerializer(info.Id) as AdditionalInformationSerializer;
						Debug.Assert(theLeaf != null, "Cannot find serializer for " + info.Name + "!");
						// The derived serializer creates the instance so the correct subclass is
						// constructed.
						newElement = theLeaf.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}

		/// <summary>
		/// This method sets the ID of a newly created instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create the element in.</param>
		/// <returns>Element that was created as a result of reading here.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid newId;
			try
			{
				// A missing or empty Id does not fail the load: a fresh Guid is made and a message
				// reports it, so the element gets a new identity each time such a file is loaded.
				if (String.IsNullOrEmpty(idString))
				{
					newId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					// A malformed Id throws and is reported below; the method then returns null
					// and no element is created.
					newId = new Guid(idString);
				}
				return new AdditionalInformation(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, newId));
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
			// Reached only when the Id could not be parsed.
			return null;
		}

		/// <summary>
		/// The Xml tag name of the AdditionalInformation instance will be different than
		/// the implementation class name when this instance is of a domain subclass.
		/// The only way this scenario can be handled is by constructing a table that
		/// contains all of the possible derived class Xml tags and the corresponding
		/// serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are XML tag names of concrete subclasses; abstract classes are left out because
			// they cannot be created.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get list of all derived classes from AdditionalInformation.
			DomainClassInfo info = domainDataDirectory.GetDomainClass(AdditionalInformation.DomainClassId);
			Debug.Assert(info != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> list = info.AllDescendants;
			if (list != null)
			{
				// Walk the list and collect all non-abstract derived classes. 
				// Use the Xml Tag as a lookup key and store the corresponding
				// DomainClassInfo object as the lookup target.
				foreach (DomainClassInfo derivedClassInfo in list)
				{
					Type elementType = derivedClassInfo.ImplementationClass;
					// Abstract subclasses are skipped because no instance can be created for their
					// tag.
					if (elementType.IsAbstract)
					{
						continue;
					}
					DomainClassXmlSerializer customSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (customSerializer != null)
					{
						string xmlTag = customSerializer.XmlTagName;
						// Subclasses without a serializer or tag name cannot be matched and are
						// left out.
						if (!string.IsNullOrEmpty(xmlTag))
						{
							// Two subclasses with the same tag would make Add throw; the assert
							// flags this in debug builds first.
							Debug.Assert(!derivedClasses.ContainsKey(xmlTag));
							derivedClasses.Add(xmlTag, derivedClassInfo);
						}
					}
				}
			}
		}

		// update information for derived classes
		private Dictionary<string, DomainClassInfo> derivedClasses;
		#endregion

		#region Overridden methods for reading/writing monikers perf C# code serializer
		/// <summary>
		/// Create a moniker instance for this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Source role player in relationship to this model element.</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship between to this model element's
		/// source role player and this model element.</param>
		/// <param name="partition">Partition</param>
		/// <returns>Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;
				if (string.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check for derived classes
					if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo info = null;
					if (derivedClassMonikers.TryGetValue(name, out info) && info != null)
					{
						// the xml tag matches one of the derived classes
						AdditionalInformationSerializer theLeaf =
							serializationContext.Directory.GetSerializer(info.Id) as AdditionalInformationSerializer;
						Debug.Assert(theLeaf != null, "Cannot find serializer for " + info.Name + "!");
						retVal = theLeaf.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// This method creates a moniker instance for this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Source role player in relationship to this model element.</param>
		/// <param name="relDomainClassId">DomainClassId of the relationship between to this model element's
		/// source role player and this model element.</param>
		/// <param name="partition">Partition</param>
		/// <returns>Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing Id on a moniker is reported and yields null, unlike element creation,
			// which makes up a new Guid.
			if (string.IsNullOrEmpty(idString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Parsing and reformatting with "D" gives one canonical text form, so an Id
				// written with braces or different case still matches the "D" key written by
				// CalculateQualifiedName.
				Guid id = new Guid(idString);
				idString = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker retVal = new Moniker(new MonikerKey(idString, relDomainClassId, AdditionalInformation.DomainClassId, partition.Store), partition.Store);
				// File location, line and column are kept so a reference that later cannot be
				// resolved can be reported at its position in the file.
				retVal.Location = serializationContext.Location;
				IXmlLineInfo info = reader as IXmlLineInfo;
				if (info != null)
				{
					retVal.Line = info.LineNumber;
					retVal.Column = info.LinePosition;
				}
				return retVal;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
		}

		/// <summary>
		/// Construct a hashtable for fast lookup of possible derived class serializers.
		/// </summary>
		/// <param name="serializationContext">Serialization serializationContext to be used.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the element table, abstract subclasses are kept here, since a moniker only
			// refers to an element and does not create one.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Get list of all derived classes from AdditionalInformation.
			DomainClassInfo info = domainDataDirectory.GetDomainClass(AdditionalInformation.DomainClassId);
			Debug.Assert(info != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> list = info.AllDescendants;
			if (list != null)
			{
				// Walk the list and collect all derived class serializers.
				foreach (DomainClassInfo derivedClassInfo in list)
				{
					DomainClassXmlSerializer customSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (customSerializer != null)
					{
						string monikerTag = customSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTag))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTag));
							derivedClassMonikers.Add(monikerTag, derivedClassInfo);
						}
					}
				}
			}
		}

		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Overridden methods for writing out xml perf C# code serializer
		/// <summary>
		/// Writes a model element moniker to the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization serializationContext to be used.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <param name="writer">The XML stream to write to.</param>
		/// <param name="sourceRolePlayer">Source role player in relationship to the element for which to write a moniker.</param>
		/// <param name="relSerializer">DomainRelationshipInfo used to create sourceElement.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			// The moniker text is the element Id in "D" form, the same form CreateMonikerInstance
			// builds its key from.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write out given element as xml.
		/// </summary>
		/// <remarks>
		/// Derived serializers must call this method to write out the given AdditionalInformation.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance to be serialized.</param>
		/// <param name="writer">XmlWriter to be written to.</param>
		/// <param name="rootElementSettings">Contains information for serializers.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element,
			XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// write opening element container
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only a root element gets the target namespace and namespace declarations; nested
				// uses write a bare tag.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// write out version information if available
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// serialize the element identifer for this element
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// serialize this serializer's properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// call extensions to serialize extensions
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Once writing has failed, children are skipped, but the end tag below is still
			// written so the document stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Write out child stuff.
				this.WriteElements(serializationContext, element, writer);
			}

			// write closing element container
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write all properties of this instance as attributes to the XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <param name="writer">XmlWriter to be written to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Write out given element as xml.
		/// </summary>
		/// <remarks>
		/// Derived serializers must call this method to write out the given AdditionalInformation.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance to be serialized.</param>
		/// <param name="writer">XmlWriter to be written to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			// WriteChildElements writes the credits and furtherInformation children.
			AdditionalInformation instance = element as AdditionalInformation;
			Debug.Assert(instance != null, "Expecting an instance of AdditionalInformation!");
			if (!serializationContext.Result.Failed) WriteChildElements(serializationContext, instance, writer);
		}

		/// <summary>
		/// This method writes everything that is a child of AdditionalInformation instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		private static void WriteChildElements(SerializationContext serializationContext, AdditionalInformation element, XmlWriter writer)
		{

			// Single embedded credits link.
			AdditionalInformationHasCredits relCredits = AdditionalInformationHasCredits.GetLinkToCredits(element);
			// Each link is written inside its own container tag, matching the "credits" case that
			// ReadChildElements expects.
			if (!serializationContext.Result.Failed && relCredits != null)
			{
				writer.WriteStartElement("credits");
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relCredits.GetDomainClass().Id);
				Debug.Assert(childSerializer != null, "Cannot find serializer for " + relCredits.GetDomainClass().Name + "!");
				childSerializer.Write(serializationContext, relCredits, writer);
				writer.WriteEndElement();
			}
			// Single embedded furtherInformation link.
			AdditionalInformationHasFurtherInformation relFurtherInformation = AdditionalInformationHasFurtherInformation.GetLinkToFurtherInformation(element);
			// Written after credits; the reader accepts either order, since it switches on the tag
			// name.
			if (!serializationContext.Result.Failed && relFurtherInformation != null)
			{
				writer.WriteStartElement("furtherInformation");
				DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relFurtherInformation.GetDomainClass().Id);
				Debug.Assert(childSerializer != null, "Cannot find serializer for " + relFurtherInformation.GetDomainClass().Name + "!");
				childSerializer.Write(serializationContext, relFurtherInformation, writer);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// This method returns the Id component of the moniker.
		/// </summary>
		/// <param name="directory">Domain data directory.</param>
		/// <param name="element">AdditionalInformation instance.</param>
		/// <returns>The moniker as string.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			AdditionalInformation instance = element as AdditionalInformation;
			Debug.Assert(instance != null, "Expecting an instance of AdditionalInformation!");
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Partial method for retrieving fully-qualified name.
		/// </summary>
		/// <param name="directory">Serialization context to be used.</param>
		/// <param name="element">Element to be used.</param>
		/// <returns>Empty by default.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// Ids are unique on their own, so the qualifier is always empty.
			return string.Empty;
		}
		#endregion
	}
}
