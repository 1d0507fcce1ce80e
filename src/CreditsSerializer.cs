using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainClassXmlSerializer for Credits.
	/// </summary>
	public class CreditsSerializer : DomainClassXmlSerializer
	{
		
		#region Caches
		
		/// <summary>
		/// A dictionary mapping XML tag names to DomainClassInfo instances.
		/// </summary>
		private Dictionary<string , DomainClassInfo> derivedClasses;
		/// <summary>
		/// A dictionary mapping moniker XML tag names to DomainClassInfo instances.
		/// </summary>
		private Dictionary<string , DomainClassInfo> derivedClassMonikers;

		#endregion //Caches
	
		#region Constructor, Reset
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public CreditsSerializer()
		{
		}
		
		/// <summary>
		/// Resets the serializer to it initial state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion // Constructor, Reset
		
		#region XmlTagName
		
		/// <summary>
		/// XmlTagName for this class
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "credits";
			}
		}

		#endregion // XmlTagName

		#region MonikerTagName

		/// <summary>
		/// XmlTagName for this class
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "creditsMoniker";
			}
		}

		#endregion // MonikerTagName

		#region MonikerAttributeName
		/// <summary>
		/// Attribute name to use to write monikers
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion // MonikerAttributeName

		#region Read

		#region Basic ModelElement Reader
		/// <summary>
		/// Read an element
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="element">The created element we are reading.</param>
		/// <param name="reader">XmlReader containing the element</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Deserialize properties
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Deserialize child elements
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Skip to the child node
					SerializationUtilities.SkipToFirstChild(reader);

					// Read the extensions information
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					while (!serializationContext.Result.Failed && !reader.EOF &&  reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
	
						// Bogus XML means we might not read to the end.  Guarantee forward progress, and raise error
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			
			// Signal the directory that a tag has been completed, and we've hit the end.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Read properties from XML attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="element">Element we are reading.</param>
		/// <param name="reader">Xml reader positioned at an element with attributes.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		#endregion //Basic ModelElement Reader

		#region ReadElement
		/// <summary>
		/// Read elements inside this element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="element">Element we are reading.</param>
		/// <param name="reader">Xml reader positioned at the element.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			Credits instanceOfCredits = element as Credits;
			Debug.Assert(instanceOfCredits != null, "Expecting an instance of Credits!");

			if (!serializationContext.Result.Failed && !reader.EOF &&  reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfCredits, reader);
		}

		/// <summary>
		/// Read in the child elements within a Credits element and also create needed relationships.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent element.</param>
		/// <param name="reader">Xml reader positioned after we've read the parent element.</param>
		private static void ReadChildElements(SerializationContext serializationContext, Credits element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF &&  reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				#region CreditsHasCreditItems
				// The tag comparison is culture-sensitive and case-sensitive; any other child tag
				// is left unread, and Read then reports it as unexpected and skips it.
				if (string.Compare(localName, "creditItems", StringComparison.CurrentCulture) == 0)
				{
					// An empty <creditItems/> holds no links, so it is only skipped;
					// SkipToFirstChild is not used on an element that has no end tag.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Skip to the child node
						SerializationUtilities.SkipToFirstChild(reader);
						#region Read child instances
						// The reader is now on the first child of creditItems. Each child is
						// either a full relationship element or a bare CreditItem in short form.
						ReadCreditsHasCreditItemsInstances(serializationContext, element, reader);
						#endregion
						// Skip to the end of this element.  Reads should only be performed by instance methods used directly to read child elements of this element.
						// TryCreateInstance/ReadChildElements methods in parent serializers are responsible for the movement of the reader within an element.
						SerializationUtilities.Skip(reader);
					}
				}
				#endregion //CreditsHasCreditItems
			}
		}
		
		/// <summary>
		/// Read all of the elements within the credits element.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">The credits element we are deserializing</param>
		/// <param name="reader">The xml reader.</param>
		private static void ReadCreditsHasCreditItemsInstances(SerializationContext serializationContext, Credits element, XmlReader reader)
		{
			// Each pass consumes exactly one child element, whether it is a link, a short-form
			// item or an unknown tag. The loop ends at the closing tag, on EOF, or once any error
			// has been reported.
			while (!serializationContext.Result.Failed && !reader.EOF &&  reader.NodeType == XmlNodeType.Element)
			{
				// Check if we found a serializer that returns a ModelElement that does not correspond to the specific class tag. (Ex. derived classes for ModelRoot)
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(CreditsHasCreditItems.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for CreditsHasCreditItems!");

				// Check if a relationship instance is serialized in full form.
				CreditsHasCreditItems creditsHasCreditItems = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as CreditsHasCreditItems; 
				if (creditsHasCreditItems != null)
				{
					// The Credits end of the link is set from the enclosing element, not from the
					// XML. Only the other role player is resolved while the link itself is read.
					DomainRoleInfo.SetRolePlayer(creditsHasCreditItems, CreditsHasCreditItems.CreditsDomainRoleId, element);
					// The serializer is looked up again from the created instance's actual class,
					// so a derived relationship is read with its own serializer.
					serializer = serializationContext.Directory.GetSerializer(creditsHasCreditItems.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + creditsHasCreditItems.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, creditsHasCreditItems, reader);
				}
				else
				{
					// Attempt the new short form for many to one relationships
					serializer = serializationContext.Directory.GetSerializer(CreditItem.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for CreditItem!");
					CreditItem creditItem = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as CreditItem;
					if (creditItem != null)
					{
						// Report that the serialization does not match our canonical format.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(CreditsHasCreditItems));

						// Hook up the source to our long form relationship
						element.CreditItems.Add(creditItem);
						serializer = serializationContext.Directory.GetSerializer(creditItem.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + creditItem.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, creditItem, reader);
					}
					else
					{
						// Tags that match neither form are skipped without a message, so unknown
						// content inside creditItems is dropped silently.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion //ReadElement

		#region TryCreateInstance

		/// <summary>
		/// Locates the appropriate serializer for the current xml tag and descends into that serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="reader">XmlReader positioned at the start of an element that can be deserialized with this serializer.</param>
		/// <param name="partition">Partition to read element into</param>
		/// <returns>Created ModelElement or null</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Check if the domain model root is the class.
				if (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check if a derived element was returned
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// An unknown tag leaves element null; the caller must handle that and move the
					// reader forward itself.
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						CreditsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as CreditsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Create an instance of the Credits class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="reader">XmlReader positioned at an element that can be deserialized with this serializer.</param>
		/// <param name="partition">Partition to read element into</param>
		/// <returns>A new Credits</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid idValue;
			ModelElement element;
			try
			{
				// A missing or empty Id does not fail the read. A fresh Guid is made and MissingId
				// is reported, so references to the old element cannot resolve.
				if (string.IsNullOrEmpty(idString))
				{
					idValue = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// The Guid constructor accepts the usual text layouts, such as "D"
					// (hyphenated) or "B" (braced), so an Id written by hand in either layout
					// still loads. Any other text reaches the FormatException handler.
					idValue = new Guid(idString);
				}
				// The element is created with the parsed Id, so references written by WriteMoniker
				// resolve to it during load.
				element = new Credits(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext,
					reader,
					"Id",
					typeof(Guid),
					idString);
				// A malformed Id yields null instead of throwing. The error is recorded in the
				// serialization result, and callers stop reading once it has failed.
				element = null;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext,
					reader,
					"Id",
					typeof(Guid),
					idString);
				element = null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext,
					reader,
					"Id",
					typeof(Guid),
					idString);
				element = null;
			}
			return element;
		}
		#endregion //TryCreateInstance

		#region ConstructDerivedClassesLookupTable
		/// <summary>
		/// Construct a lookup table for the classes derived from the domain model root
		/// and associate each serializer with a class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="domainDataDirectory">Directory with information about the domain model.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// The keys are XML tag names, compared with the current culture's case-sensitive
			// comparer, in the same way as the tag checks.
			derivedClasses = new Dictionary<string , DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Credits.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					Type tmpImplementationClass = descendant.ImplementationClass;
					// Abstract descendants are left out because an instance of them can never be
					// created. The moniker table below keeps them, since a reference may name any
					// type.
					if (!(tmpImplementationClass.IsAbstract))
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing one tag would throw in Add below; this
								// assertion catches it earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName)); // Check if there is a duplicate.
								derivedClasses.Add(xmlTagName, descendant);
							}
						}
					}
				}
			}
		}
		#endregion //ConstructDerivedClassesLookupTable

		#region TryCreateMonikerInstance

		/// <summary>
		/// Locates the appropriate serializer for the current xml tag and descends into that serializer.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="reader">XmlReader positioned at the start of an element that can be deserialized with this serializer.</param>
		/// <param name="sourceRolePlayer">element which is the source of the moniker reference (different from te created instance)</param>
		/// <param name="relDomainClassId">Id of the relationship class calling this method.</param>
		/// <param name="partition">Partition to read element into</param>
		/// <returns>Created Moniker instance or null</returns>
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

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Check if the domain model root is the class.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// A derived classes was returned
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						CreditsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as CreditsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Create an instance of the Moniker class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="reader">XmlReader positioned at an element that can be deserialized with this serializer.</param>
		/// <param name="sourceRolePlayer">element which is the source of the moniker reference (different from te created instance)</param>
		/// <param name="relDomainClassId">Id of the relationship class calling this method.</param>
		/// <param name="partition">Partition to read element into</param>
		/// <returns>A new Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Reading goes through the helper, not reader.GetAttribute, so the attribute is
			// handled in the same way as other attributes of this language.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerString))
			{
				// A reference without an Id is reported and yields null, so that link is not
				// created.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				// Verify and normalize the moniker value
				Guid guidValue = new Guid(monikerString);
				// Normalising to "D" form makes both spellings match the key written by
				// CalculateQualifiedName. For example, "{0A1B...}" and "0a1b..." resolve to one
				// element.
				monikerString = guidValue.ToString("D", CultureInfo.CurrentCulture);

				// The key holds the relationship Id and the Credits class Id, so the same Guid
				// text under another relationship or class is a different key.
				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, Credits.DomainClassId, partition.Store), partition.Store);
				// The file location, line and column are stored so that an unresolved reference
				// can later be reported at its place in the source.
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
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, 
					reader,
					MonikerAttributeName,
					typeof(Guid),
					monikerString);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext,
					reader,
					MonikerAttributeName,
					typeof(Guid),
					monikerString);
				return null;
			}
		}
		#endregion //TryCreateMonikerInstance

		#region ConstructDerivedClassMonikersLookupTable
		/// <summary>
		/// Construct a lookup table for the classes derived from the domain model root
		/// and associate each serializer with a class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="domainDataDirectory">Directory with information about the domain model.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string , DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Credits.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo descendant in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (serializer != null)
					{
						string monikerXmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerXmlTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerXmlTagName)); // Check if there is a duplicate.
							derivedClassMonikers.Add(monikerXmlTagName, descendant);
						}
					}
				}
			}
		}
		#endregion //ConstructDerivedClassMonikersLookupTable

		#endregion //Read

		#region Write

		#region WriteMoniker
		/// <summary>
		/// Write the current element as a moniker, using the role to calculate the qualified name.
		/// This method should only be called for relationships.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to write</param>
		/// <param name="writer">Xml writer to write with.</param>
		/// <param name="sourceRolePlayer">Source of this relationship.  This role must play the role specified by the sourceRole argument.  Method is a NOP if this is null.</param>
		/// <param name="relSerializer">Parent relationship serializer.  This object is responsible for writing out attributes for a relationship moniker.</param>
		/// <exception cref="ArgumentNullException"> If element, writer, sourceRolePlayer or relSerializer is null.</exception>
		/// <remarks>NOTE: ALWAYS needs to be overriden by derived class if the class supports attributes</remarks>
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

			// A Credits reference is just its Guid; CalculateQualifiedName below always returns a
			// non-empty "D" string.
			string monikerString = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));

			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		#endregion //WriteMoniker

		#region Basic Model Element Write
		/// <summary>
		/// Write out the element.  If rootElementSettings is not null, this element will serve as the root
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement to write</param>
		/// <param name="writer">Xml writer to write with.</param>
		/// <param name="rootElementSettings">A non-null value specifies that this element is the root element of a document.</param>
		/// <exception cref="ArgumentNullException"> If serializationContext, element or writer is null.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Start the element
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(
					serializationContext.Directory,
					writer,
					rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}

			// Write version attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write guid
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write properties
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extension data is written only at the document root. Reading calls ReadExtensions
			// for every element, and it must cope when none is present.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Write out extension data.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write out child elements
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// Write out end element
			writer.WriteEndElement();
		}
		#endregion // Basic Model Element Write

		#region WriteProperties
		/// <summary>
		/// Write properties of element as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer">Xml writer associated with an element that needs its attributes written out.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		#endregion //WriteProperties

		#region WriteElements
		/// <summary>
		/// Write a ModelElement as a series of Xml elements within a parent element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to write.</param>
		/// <param name="writer">Xml writer associated with an element that needs to serialize sub elements.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			Credits instanceOfCredits = element as Credits;
			Debug.Assert(instanceOfCredits != null, "Expecting an instance of Credits!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfCredits, writer);
		}
		/// <summary>
		/// Method used by WriteElements to write out the parent element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext describing the serialization process</param>
		/// <param name="element">element to write (Credits).</param>
		/// <param name="writer">Xml writer positioned inside the parent element.</param>
		private static void WriteChildElements(SerializationContext serializationContext, Credits element, XmlWriter writer)
		{
			ReadOnlyCollection<CreditsHasCreditItems> creditsHasCreditItemsInstances = CreditsHasCreditItems.GetLinksToCreditItems(element);
			// No links means no creditItems element at all. Reading copes with the tag being
			// absent as well as empty.
			if (!serializationContext.Result.Failed && (creditsHasCreditItemsInstances.Count > 0))
			{
				writer.WriteStartElement("creditItems");

				#region write CreditsHasCreditItems
				DomainClassXmlSerializer serializer;
				foreach (CreditsHasCreditItems creditsHasCreditItems in creditsHasCreditItemsInstances)
				{
					// Writing stops at the first failure. The closing tag is still written so the
					// XML stays well-formed.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each link is written by the serializer of its own class, so a derived
					// relationship keeps its tag and extra data.
					serializer = serializationContext.Directory.GetSerializer(creditsHasCreditItems.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + creditsHasCreditItems.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, creditsHasCreditItems, writer);
				}
				#endregion //write CreditsHasCreditItems

				writer.WriteEndElement();
			}
		}
		#endregion //WriteElements

		#region Qualified Name

		/// <summary>
		/// This method is only be called by the serialization framework. Calculates a qualified name for specified element.
		/// </summary>
		/// <param name="directory">The <see cref="DomainXmlSerializerDirectory"/> that provides the domain models to use for serialization.</param>
		/// <param name="element">The <see cref="ModelElement"/> for which a qualified name should be calculated.</param>
		/// <returns>A unique name that can be used to refer to the specified element by reference.</returns>
		/// <exception cref="ArgumentNullException"> element is null.</exception>
		/// <remarks>NOTE: ALWAYS needs to be overriden by derived class</remarks>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Credits instanceOfCredits = element as Credits;
			Debug.Assert(instanceOfCredits != null, "Expecting an instance of Credits!");

			// The Id alone is unique across the store, so no qualifier is needed and
			// GetMonikerQualifier returns empty.
			return instanceOfCredits.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the moniker qualifier for the specified element.
		/// </summary>
		/// <param name="directory">The <see cref="DomainXmlSerializerDirectory"/> that provides the domain models to use for serialization.</param>
		/// <param name="element">The element for which a moniker qualifier is desired.</param>
		/// <returns>A moniker qualifier for the element.</returns>
		/// <exception cref="ArgumentNullException"> element is null.</exception>
		/// <remarks>NOTE: needs to be overriden by derived class iff the class has monikers that
		/// are indirectly referenced and cannot be qualified from the context.</remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			return string.Empty;
		}

		#endregion //Qualified Name

		#endregion // Write
	}
}
