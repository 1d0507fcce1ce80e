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
	/// Serializes elements of type "ReferenceRSNode".
	/// </summary>
	public class ReferenceRSNodeSerializer : ReferenceRSNodeSerializerBase
	{
		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceRSNodeSerializer"/>.
		/// </summary>
		public ReferenceRSNodeSerializer()
		: base()
		{
		}
	}

	/// <summary>
	/// Serializes elements of type "ReferenceNode".
	/// </summary>
	public class ReferenceNodeSerializer : TreeNodeSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceNodeSerializer"/>.
		/// </summary>
		public ReferenceNodeSerializer()
		: base()
		{
		}

		/// <summary>
		/// Resets serializer internal state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Both lookup tables are cleared so the next read rebuilds them against the directory
			// then in use.
			derivedClasses = null;
		derivedClassMonikers = null;
		}
		/// <summary>
		/// Gets XML tag name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "referenceNode"; }
		}
		
		/// <summary>
		/// Gets XML tag name of this domain element used when this element is a moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "referenceNodeMoniker"; }
		}
		
		/// <summary>
		/// Gets name of XML attribute which contains moniker reference.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Reads information for a ModelElement that is serialized to a string in Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to read into.</param>
		/// <param name="reader">XmlReader to be used for reading.</param>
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

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Child content is read only if the attributes parsed without a fatal error. In every
			// case the final Skip moves the reader past this element.
			if (!serializationContext.Result.Failed)	// no point in continuing if a fatal error has occured
			{
				if (!reader.IsEmptyElement)	// If the reader is not positioned on an empty element
				{
					// Move to the first child
					SerializationUtilities.SkipToFirstChild(reader);

					// read in extensions ...
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);


					// Each pass lets the base class consume the child elements it recognizes.
					// Anything still left on an element is reported and skipped, so one unknown
					// child cannot stop the loop.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// found element not matching any of the existing elements in the xml schema
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// This leaves the reader positioned after this element's end tag, whether it was
			// empty, failed, or was fully read.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Tries to construct a ModelElement instance in the specified Partition from an XmlReader on the element.
		/// An implementation of this method for a specific class should recognize instances of that specific
		/// class or a derived class if the class allows derivation, and return derived class instances, but 
		/// should not read the underlying Xml in this method (IsCircular/Read should be used instead).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to be used for reading.</param>
		/// <param name="partition">Partition to create the ModelElement in.</param>
		/// <returns>The instance of the model element or null if it cannot be created.</returns>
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

			ModelElement element = null;

			// we only need to dispatch anything if we're not failed and if the current node is
			// not an end element (end of ":root")
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlName = reader.LocalName;

				// An exact tag match creates a plain ReferenceNode. Any other tag is looked up
				// among the concrete subclasses, and an unknown tag leaves the result null, so the
				// caller can try other serializers.
				if (string.Compare(xmlName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// construct a lookup table for derived classes if it's not already constructed...
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					// look it up in the lookup table...
					DomainClassInfo derivedClassInfo = null;
					if ((derivedClasses.TryGetValue(xmlName, out derivedClassInfo)) && (derivedClassInfo != null))
					{
						// The derived serializer is expected to derive from
						// ReferenceNodeSerializer. If it does not, the cast yields null and the
						// call below throws in release builds, because only the Debug.Assert
						// guards it.
						ReferenceNodeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ReferenceNodeSerializer;
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
				
						// dispatch to the serializer of the class that matches the xml element
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		
		/// <summary>
		/// Creates an instance of the model element type represented by this object.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to be used for reading.</param>
		/// <param name="partition">Partition to create the ModelElement in.</param>
		/// <returns>The model element instance created or null if creation failed.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string xmlId = reader.GetAttribute("Id");

			Guid id;
			try
			{
				if (string.IsNullOrEmpty(xmlId))
				{
					// A missing or empty Id does not fail the load: the node gets a fresh Guid and
					// a message is logged, so any moniker that pointed at the old id will no
					// longer resolve to it.
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Only a present but unparsable Id reaches the catch blocks below. In that
					// case the method returns null and no element is created.
					id = new Guid(xmlId);
				}
				return new ReferenceNode(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)
				);
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), xmlId);
				
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), xmlId);
				
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), xmlId);
				
			}
			// Reached only after one of the handlers above has logged the invalid Id.
			return null;
		}

		/// <summary>
		/// Constructs a dictionary of DomainClassInfos keyed by their monikers (meta model element names).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to get DomainClassInfo from.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Tag keys compare under the current culture, matching the
			// StringComparison.CurrentCulture check in TryCreateInstance.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// get DomainClass info for ModelRoot...
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(ReferenceNode.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// get descending DomainClasses from ModelRoot...
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassInfos = rootClassInfo.AllDescendants;
			if (derivedDomainClassInfos != null)
			{
				foreach(DomainClassInfo derivedDomainClassInfo in derivedDomainClassInfos)
				{
					// Note: we can ignore abstract DomainClasses, because that are the only ones
					// that have derived concrete serializers...
					Type classType = derivedDomainClassInfo.ImplementationClass;
					// Abstract classes are never instantiated, so they get no entry. A tag
					// belonging only to an abstract subclass therefore falls through to a null
					// result.
					if (!classType.IsAbstract)
					{
						// Only concrete classes can be instantiated, and are therefore candidates for being
						// present in a serialized model
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (derivedSerializer != null)
						{
							string xmlTagName = derivedSerializer.XmlTagName;
							
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two concrete subclasses with the same tag would make Add throw,
								// so tags must be unique across all descendants.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, derivedDomainClassInfo);
							}
						}
					}
					else
					{
						// Ignore abstract class types...
					}
				}
			}
		}
		
		/// <summary>
		/// Tries to constuct a Moniker instance from an XmlReader.  This is mostly just like IsCircular/Create.
		/// An implementation of this method for a specific class should recognize monikers of that specific class
		/// and return the corresponding Moniker instance, but should not do any processing in the Xml in this method (Read should be used instead).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to be used for reading.</param>
		/// <param name="sourceRolePlayer">The source of the guiding role.</param>
		/// <param name="relDomainClassId">The Id of the relevant domain relationship class.</param>
		/// <param name="partition">The Partition in which to create the Moniker.</param>
		/// <returns>The instance of the Moniker or null if it cannot be created.</returns>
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

			Moniker moniker = null;

			// we only need to dispatch anything if we're not failed and if the current node is
			// not an end element (end of ":root")
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string xmlName = reader.LocalName;

				if (string.Compare(xmlName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// construct a lookup table for derived classes if it's not already constructed...
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					// look it up in the lookup table...
					DomainClassInfo derivedClassInfo = null;
					if ((derivedClassMonikers.TryGetValue(xmlName, out derivedClassInfo)) && (derivedClassInfo != null))
					{
						ReferenceNodeSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ReferenceNodeSerializer;
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");

						// dispatch to the serializer of the class that matches the xml element
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates an instance of the Moniker type represented by this object.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to be used for reading.</param>
		/// <param name="sourceRolePlayer">The source of the guiding role.</param>
		/// <param name="relDomainClassId">The Id of the relevant domain relationship class.</param>
		/// <param name="partition">The Partition in which to create the Moniker.</param>
		/// <returns>The Moniker created from XmlReader.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// note that for now we use the value of the Id attribute directly as the Moniker
			string monikerId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);

			// A missing reference is reported and yields no moniker. Loading continues, so the
			// relationship is simply left unresolved.
			if (string.IsNullOrEmpty(monikerId))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				// normalize the moniker string...
				try
				{
					// get normalized format of Guid in "D" format...
					Guid guid = new Guid(monikerId);
					// Normalizing to the "D" form lets ids written with braces, without hyphens or
					// in other accepted Guid layouts match the id that Write and
					// CalculateQualifiedName emit. For example
					// "{0f8fad5b-d9cb-469f-a165-70867728950e}" becomes
					// "0f8fad5b-d9cb-469f-a165-70867728950e".
					monikerId = guid.ToString("D", CultureInfo.CurrentCulture);
					
					// The moniker key ties the normalized id to this relationship and to
					// ReferenceNode's domain class, so references resolve only against
					// ReferenceNode elements with that id, whichever subtype tag named them.
					Moniker moniker = new Moniker(new MonikerKey(monikerId, relDomainClassId, ReferenceNode.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					// Line and column are recorded only when the reader supplies them, so later
					// resolution errors can point to the source position.
					IXmlLineInfo xmlLine = reader as IXmlLineInfo;
					if (xmlLine != null)
					{
						moniker.Line = xmlLine.LineNumber;
						moniker.Column = xmlLine.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					// Only FormatException and OverflowException are handled here, because
					// monikerId is known to be non-empty at this point.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerId);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerId);
					return null;
				}
			}
		}


		/// <summary>
		/// Constructs a dictionary of DomainClassInfos keyed by their monikers (meta model element names).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory to get DomainClassInfo from.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// get DomainClass info for ModelRoot...
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(ReferenceNode.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// get descending DomainClasses from ModelRoot...
			ReadOnlyCollection<DomainClassInfo> derivedDomainClassInfos = rootClassInfo.AllDescendants;
			if (derivedDomainClassInfos != null)
			{
				foreach(DomainClassInfo derivedDomainClassInfo in derivedDomainClassInfos)
				{
					// Unlike the element table, abstract subclasses are not skipped here, because
					// a reference may name any subclass.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;

						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// Moniker tag names must be unique across descendants, or Add throws.
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, derivedDomainClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the element in the form of a moniker to the Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to write.</param>
		/// <param name="writer">XmlWriter to be used for writing.</param>
		/// <param name="sourceRolePlayer">The source of the guiding role.</param>
		/// <param name="relSerializer">The serializer of the relevant relationship.</param>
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

			// The qualified name is the node's Guid, so a reference is written as an Id attribute
			// carrying that Guid.
			string qualifiedPath = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedPath));

			writer.WriteStartElement(MonikerTagName);

			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedPath);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes a given ModelElement instance to XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to write.</param>
		/// <param name="writer">XmlWriter to be used for writing.</param>
		/// <param name="rootElementSettings">The settings (such as namespace and versions) to use when writing a root element. If this element is not a root element, this parameter should be null.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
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

			// Namespace declarations are written only on a root element with a target namespace.
			// Nested elements inherit the namespace from their parent.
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
			// The Id is always written in "D" form, which is the form CreateInstance parses back
			// and monikers compare against.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for root elements. Nested nodes skip them.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Child elements are skipped after a failure, but the end tag below is still written
			// so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Calculates a qualified name of the given element based on its context.
		/// </summary>
		/// <param name="directory">Serializer directory needed for serializing the type name of the given element.</param>
		/// <param name="element">ModelElement whose qualified name is being calculated.</param>
		/// <returns>Qualified name of the given element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			ReferenceNode node = element as ReferenceNode;
			Debug.Assert(node != null, "Expecting an instance of ReferenceNode!");
			// A non-ReferenceNode element makes node null, so this line throws in release builds.
			return node.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the qualifier needed for component monikers of the given element.
		/// </summary>
		/// <param name="directory">Serializer directory used for serializing the type name of the given element.</param>
		/// <param name="element">ModelElement whose component moniker is being qualified.</param>
		/// <returns>Component moniker qualifier of the given element.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// The empty qualifier reflects that ReferenceNode monikers are plain Guids with no
			// qualifying prefix.
			return string.Empty;
		}
	}


}
