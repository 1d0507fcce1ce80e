using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer for the abstract DiagramTreeNode. It never reads, writes or references a node by
	/// itself. It only handles the single embedded link to a PresentationElementClass and sends
	/// creation and moniker lookups to the serializer of the concrete derived class, found by XML
	/// tag name.
	/// </summary>
	public class DiagramTreeNodeSerializer : DomainClassXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		public DiagramTreeNodeSerializer()
		{
		}
		
		public override void Reset()
		{
			base.Reset();
			// Drops both lookup tables so they are rebuilt on next use after the directory or
			// domain model changes.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#region Methods
		// No instance methods to serialize.

		#endregion

		#region Abstract members
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}

		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return String.Empty; }
		}
		#endregion
		#region Read
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// DiagramTreeNode is abstract, so reading is left to derived serializers. Reaching
			// this method means the dispatch went wrong.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Deserialize the properties from the Xml attributes.
		/// Derived types should call the base
		/// implementation, which deserializes custom properties.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">XmlTextReader to read the serialized data from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Called when the XmlTextReader is at the EndTag of an element and all the
		/// attributes have been read. If the element has no EndTag this method
		/// may never get called.
		/// </summary>
		///
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">XmlTextReader to read the serialized data from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			DiagramTreeNode currentElement = element as DiagramTreeNode;
			System.Diagnostics.Debug.Assert(currentElement != null, "Expecting an instance of DiagramTreeNode!");

			// Child elements are read only when no earlier error occurred and the reader is
			// positioned on an element start tag.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
				ReadChildElements(serializationContext, currentElement, reader);
            }
		}

		private static void ReadChildElements(SerializationContext serializationContext, DiagramTreeNode element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// This tag must match the wrapper name written in WriteChildElements, or written
				// files will not read back. Any other child element is left unread here.
				if (string.Compare(reader.LocalName, "presentationElementClass", StringComparison.CurrentCulture) == 0)
				{
					// An empty wrapper has no link inside, so it is skipped and the node is left
					// without a link.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Steps into the wrapper so the reader sits on the link element itself.
						// The following Skip then moves past the wrapper's end tag, leaving the
						// reader on the next sibling of the wrapper.
						SerializationUtilities.SkipToFirstChild(reader);
						
						ReadDiagramTreeNodeReferencesPresentationElementClassInstance(serializationContext, element, reader);
      
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadDiagramTreeNodeReferencesPresentationElementClassInstance(SerializationContext serializationContext, DiagramTreeNode element, XmlReader reader)
		{
			// The relationship allows at most one link from this node. If a link already exists,
			// the whole content is skipped rather than a second one being added, so a duplicate
			// wrapper in the file is ignored silently.
			if (DomainRoleInfo.GetElementLinks<DiagramTreeNodeReferencesPresentationElementClass>(element, DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId).Count > 0)
			{
				// A link targeting element has already been added. Deserializing another one would
				// break the cardinality constraint.
				SerializationUtilities.Skip(reader);
				return;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// We have two possiblities here: (1) we found the fullform of the relationship, or (2)
				// just found a moniker for the actual relationship. In the former case, the element is DiagramTreeNodeReferencesPresentationElementClass
				// (or one of its subclass). The latter case is not permitted, it does not make sense to have a
				// deserialized relationship instance point to an existing instance through a moniker.

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DiagramTreeNodeReferencesPresentationElementClass!");
				
				DiagramTreeNodeReferencesPresentationElementClass instanceOfDiagramTreeNodeReferencesPresentationElementClass = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramTreeNodeReferencesPresentationElementClass;
				if (instanceOfDiagramTreeNodeReferencesPresentationElementClass != null)
				{
					// (1) found the fullform of the relationship
					DomainRoleInfo.SetRolePlayer(instanceOfDiagramTreeNodeReferencesPresentationElementClass, DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId, element);

					// The serializer is looked up by the link's actual domain class, which may be
					// a subclass, rather than the base relationship serializer used for
					// TryCreateInstance.
					DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(instanceOfDiagramTreeNodeReferencesPresentationElementClass.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(roleSerializer != null, "Cannot find serializer for " + instanceOfDiagramTreeNodeReferencesPresentationElementClass.GetDomainClass().Name + "!");
					roleSerializer.Read(serializationContext, instanceOfDiagramTreeNodeReferencesPresentationElementClass, reader);
					return;
				}
				else
				{
					DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(PresentationElementClass.DomainClassId);
					System.Diagnostics.Debug.Assert(roleSerializer != null, "Cannot find serializer for PresentationElementClass!");

					Moniker targetMoniker = roleSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, element.Partition);
					if (targetMoniker != null)
					{
						// (2) just found a moniker for the actual relationship. Disallowed (see above).
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(
							serializationContext, reader, typeof(DiagramTreeNodeReferencesPresentationElementClass));
						// The link is still created, with its target held as an unresolved
						// moniker, so the reference survives for later resolution even though the
						// error has been reported. Skip then moves past the moniker element, and
						// only one link is ever made.
						new DiagramTreeNodeReferencesPresentationElementClass(element.Partition, new RoleAssignment(DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId, element), new RoleAssignment(DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId, targetMoniker));
						SerializationUtilities.Skip(reader);
						return;
					}
				}
				// Reached when the element is neither a full-form link nor a known moniker. It is
				// skipped and the loop tries the next sibling, so unknown elements do not stop the
				// search.
				SerializationUtilities.Skip(reader);
				continue;
			}
		}

		/// <summary>
		/// Factory for reading instances of DiagramTreeNode. Finds a serializer for the actual element 
		/// type and calls it to create the new instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read the serialized data from.</param>
		/// <param name="partition">The partition to create the element in.</param>
		/// <returns>Instance of DiagramTreeNode, or null if element could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if(partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// Built lazily on first use and cleared by Reset, so the table reflects the
				// serializer directory in use at that time.
				if (derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				System.Diagnostics.Debug.Assert(derivedClasses != null);
				DomainClassInfo domainClass = null;
				// Tags with no entry, and entries whose value is null, yield null instead of an
				// exception, so callers can try other interpretations of the element.
				if (derivedClasses.TryGetValue(tagName, out domainClass) && domainClass != null)
				{
					DiagramTreeNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramTreeNodeSerializer;
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Join a new new domain class instance with the Xml element being deserialized
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlTextReader to read the serialized data from.</param>
		/// <param name="partition">The partition to create the element in.</param>
		/// <returns>Instance of DiagramTreeNode.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Instances are created only by derived serializers, which are reached through
			// TryCreateInstance.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Construct a lookup table of all the concrete metaclasses that can derive
		/// from DiagramTreeNode and have an XmlTagName and act as an 
		/// alias for DiagramTreeNode
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClasses == null);
			// Keys use a culture-sensitive, case-sensitive comparer, in line with the tag
			// comparison in ReadChildElements.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(DiagramTreeNode.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> list = rootClassInfo.AllDescendants;
			if (list != null)
			{
				foreach (DomainClassInfo derivedClass in list)
				{
					Type type = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they are left out of the
					// creation table.
					if (!type.IsAbstract)
					{
						
						//Check to see if there's a serializer available for this guy
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Serializers with an empty tag name, like this abstract one, cannot
							// be matched from XML and are not added.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag would make Add throw. The assert
								// reports it earlier in debug builds.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, derivedClass);
							}
						}

					}
				}
			}
		}
		#endregion
		
		#region Write
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if(serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if(reader == null) throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if(partition == null) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (derivedClassMonikers == null)
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				System.Diagnostics.Debug.Assert(derivedClassMonikers != null);
				DomainClassInfo domainClass = null;
				if (derivedClassMonikers.TryGetValue(tagName, out domainClass) && domainClass != null)
				{
					DiagramTreeNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramTreeNodeSerializer;
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty moniker attribute is reported, and null is returned so the caller
			// can carry on.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid guid = new Guid(monikerValue);
				// Normalises the parsed Guid to the hyphenated "D" form, for example "{0A1B...}"
				// becomes "0a1b...-...". This lets moniker keys match the ids produced by
				// CalculateQualifiedName.
				monikerValue = guid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, DiagramTreeNode.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line information is only available from readers that implement IXmlLineInfo.
				// Otherwise the moniker keeps only the location.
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
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
		}
		/// <summary>
		/// Construct a lookup table of all the concrete metaclasses that can derive
		/// from DiagramTreeNode and have an XmlTagName and act as an 
		/// alias for DiagramTreeNode
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(DiagramTreeNode.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> list = rootClassInfo.AllDescendants;
			if (list != null)
			{
				// Unlike the creation table, descendants are not filtered by abstractness here,
				// because a moniker only refers to an element and does not create one.
				foreach (DomainClassInfo derivedClass in list)
				{

					//Check to see if there's a serializer available for this guy
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(monikerTagName));
							derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region "Write without Link Fixup"
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Reports an error rather than throwing, so serialization can continue and collect
			// further messages.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DiagramTreeNode");
		}
		#endregion
		#region Write
		/// <summary>
		/// Serialize the new element tag, then serialize properties and child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlTextWriter to write serialized data to.</param>
		/// <param name="rootElementSettings">Settings that determine how this element is to be serialized as a root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing is likewise left to derived serializers.
			throw new NotSupportedException();

		}
		/// <summary>
		/// Serialize the properties as attributes.
		/// Dervied types should call the base implementation,
		/// which serializes custom properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlTextWriter to write serialized data to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Serialize the element's child elements
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlTextWriter to write serialized data to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			DiagramTreeNode currentElement = element as DiagramTreeNode;
			System.Diagnostics.Debug.Assert(currentElement != null, "Expecting an instance of DiagramTreeNode!");
			if (!serializationContext.Result.Failed)
			{
				WriteChildElements(serializationContext, currentElement, writer);
			}
		}
		private static void WriteChildElements(SerializationContext serializationContext, DiagramTreeNode element, XmlWriter writer)
		{
			// Process children in embedding relationship DiagramTreeNodeReferencesPresentationElementClass
			DiagramTreeNodeReferencesPresentationElementClass linktopresentationelementclass = DiagramTreeNodeReferencesPresentationElementClass.GetLinkToPresentationElementClass(element);
			// Nothing is written when the node has no link, which matches the empty-wrapper and
			// no-wrapper cases on read.
			if (!serializationContext.Result.Failed && linktopresentationelementclass != null)
			{
				// The wrapper name must match the name checked in ReadChildElements.
				writer.WriteStartElement("presentationElementClass");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linktopresentationelementclass.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + linktopresentationelementclass.GetDomainClass().Name + "!");
				
				serializer.Write(serializationContext, linktopresentationelementclass, writer);
				writer.WriteEndElement();
			}
		}
		#endregion
		/// <summary>
		/// The qualified name of the model element.
		/// Construct something that contains the containing
		/// element ID and this element's ID.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use to lookup serializers.</param>
		/// <param name="element">Element to calculcate qualified name for.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if(directory == null) throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			DiagramTreeNode current = element as DiagramTreeNode;
			System.Diagnostics.Debug.Assert(current != null, "Expecting an instance of DiagramTreeNode!");
			// The qualified name is just the element's Guid in "D" form, the same format that
			// CreateMonikerInstance normalises to.
			return current.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// The qualified name of the model element that can
		/// be used for example within a path expression
		/// for a code generation template.
		/// Qualifier usage might be future-proofed by
		/// factoring in a CalculcateQualified noame.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory to use to lookup serializers.</param>
		/// <param name="element">Element to calculcate qualified name for.</param>
		/// <returns>Qualified name.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if(directory == null) throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			// No qualifier is used, so monikers rely on the Guid alone.
			return String.Empty;
		}
	} /*endclass*/
}
