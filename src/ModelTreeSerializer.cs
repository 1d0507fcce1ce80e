using System;
using System.Xml;
using System.Globalization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	#region ModelTreeSerializer class
	/// <summary>
	/// The custom serializer for ModelTree.
	/// </summary>
	public class ModelTreeSerializer : DomainClassXmlSerializer
	{
		#region Constructor, State
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// ModelTreeSerializer Constructor.
		/// </summary>
		public ModelTreeSerializer() : base()
		{
		}
		
		/// <summary>
		/// Reset the serializer as part of cleanup after one read or write operation is completed.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			
			// The lookup tables are built from the serializer directory of one operation; clearing
			// them here forces a rebuild against the next context.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion
		
		#region Overriden Properties
		/// <summary>
		/// XmlTagName Property.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "modelTree";
			}
		}

		/// <summary>
		/// Relationship XML Tag Property.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "modelTreeMoniker";
			}
		}

		/// <summary>
		/// MonikerAttributeName Property.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion

		#region Read
		/// <summary>
		/// Read's entry point.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelTree instance to fill.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Reads the properties from attributes, skipping local element classes that are monikers only.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Don't proceed if we failed to read the properties.
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <modelTree ... /> has no children; skipping straight to
				// the final Skip avoids reading the parent's following siblings as children.
				if (!reader.IsEmptyElement)
				{
					// Move to first child.
					SerializationUtilities.SkipToFirstChild(reader);

					// Read extensions.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read child XML elements until there are no more, or we have reached an end.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read elements
						ReadElements(serializationContext, element, reader);

						// Skip unknown XML elements
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Unknown child elements are reported and skipped instead of failing,
							// so files holding extra elements still load; the loop then continues
							// with the next sibling.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Always skip whole subtree. This could be part of failure cases, or
			// things like monikers.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read properties from XML attributes, skipping local element classes that are monikers only.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelTree instance to fill.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Call base class to read properties from Attributes
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Resolve the reference to the actual element from the Id
			ModelTree modelTree = element as ModelTree;
			// The cast is only asserted; in a release build a non-ModelTree element would make
			// modelTree null and fail at the first assignment.
			Debug.Assert(modelTree != null, "Expecting an instance of ModelTree");
			
			// Each attribute is read only while no earlier step has failed, so the first failure
			// stops the remaining assignments.
			if (!serializationContext.Result.Failed)
			{
				// An absent attribute yields null and leaves the property at its current value; an
				// unparsable value is reported as ignored and also leaves it unchanged, and
				// neither case fails the read.
				string strSortingBehavior = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "sortingBehavior");
				if (strSortingBehavior != null)
				{
					SortingBehavior typedSortingBehavior;
					if (SerializationUtilities.TryGetValue<SortingBehavior>(serializationContext, strSortingBehavior, out typedSortingBehavior))
					{
						modelTree.SortingBehavior = typedSortingBehavior;
					}
					else
					{
						// Warn and ignore that the property value is not valid.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "sortingBehavior", typeof(SortingBehavior), strSortingBehavior);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string strCanMoveElements = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "canMoveElements");
				if (strCanMoveElements != null)
				{
					bool typedCanMoveElements;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strCanMoveElements, out typedCanMoveElements))
					{
						modelTree.CanMoveElements = typedCanMoveElements;
					}
					else
					{
						// Warn and ignore that the property value is not valid.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "canMoveElements", typeof(bool), strCanMoveElements);
					}
				}
			}
		}

		/// <summary>
		/// Read child XML elements - abstract member functions don't do anything. Methods overriden by the generated code.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelTree instance to fill.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Some custom serializers are intended to handle multiple DomainClasses. In this case, the serializer for baseclasses looks for correct serializer to handle Xml and creates instance of element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		/// <param name="partition">Partition that will own created element.</param>
		/// <returns>Created instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// If this XML node is of a class that this serializer understands - handle it.
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementLocalName = reader.LocalName;

				// If the element local name is the same as this classes tag - we create it here.
				if (string.Compare(elementLocalName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check to see if any of the derived classes match the current element.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClassInfo = null;
					// A tag in neither this class nor any derived class returns null, which tells
					// the caller that this serializer does not handle the node.
					if (derivedClasses.TryGetValue(elementLocalName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Found a derived class, get the right serializer.
						ModelTreeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ModelTreeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");

						// Ask the derived serializer to try and create an instance.
						newElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return newElement;
		}

		/// <summary>
		/// Create instance of class; no properties are set.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		/// <param name="partition">Partition that will own created element.</param>
		/// <returns>Created instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// A missing or empty Id does not fail the read: a fresh Guid is generated and a
			// MissingId message is posted, so the element loads but gets a new identity, and
			// references to its old Id will not resolve to it.
			string idString = reader.GetAttribute("Id");

			Guid idValue;
			try
			{
				if (string.IsNullOrEmpty(idString))
				{
					idValue = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// new Guid accepts the usual Guid text forms; malformed text throws
					// FormatException or OverflowException, which are caught below, report
					// InvalidPropertyValue and make this method return null.
					idValue = new Guid(idString);
				}
				
				// Initialize Object instance with Id value.
				PropertyAssignment idAssignment = new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValue);				
				return new ModelTree(partition, idAssignment);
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
			// Reached only when the Id could not be parsed; callers receive null and no element is
			// created for this XML node.
			return null;
		
		}
		
		/// <summary>
		/// Construct the derived classes lookup table given a domainStore to search for derived classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory to search.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are compared with the current culture, the same rule TryCreateInstance uses for
			// its own tag, so lookups and the direct check agree.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo superClass = domainDataDirectory.GetDomainClass(ModelTree.DomainClassId);
			Debug.Assert(superClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = superClass.AllDescendants;
			if (derivedClassesInfo != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassesInfo)
				{
					Type implClass = derivedClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!implClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Each derived tag name must be unique; a duplicate would trip the
								// assert in debug builds and make Add throw.
								Debug.Assert(!derivedClasses.ContainsKey(derivedXmlTagName));
								derivedClasses.Add(derivedXmlTagName, derivedClassInfo);
							}
						}
					}
				}
			}
		}
		
		#endregion
		#region Monikers


		/// <summary>
		/// Some custom serializers are intended to handle multiple DomainClasses. In this case, the serializer for baseclasses looks for correct serializer to handle Xml and creates instance of Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		/// <param name="sourceRolePlayer">Owner element.</param>
		/// <param name="relDomainClassId">DomainRelationshipId used.</param>
		/// <param name="partition">Partition that will own created Moniker element.</param>
		/// <returns>Created moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// If this XML node is of a class that this serializer understands - handle it.
			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementLocalName = reader.LocalName;

				// If the element local name is the same as this classes tag - we create it here.
				if (string.Compare(elementLocalName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Check to see if any of the derived classes match the current element.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementLocalName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// Found a derived class, get the right serializer.
						ModelTreeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ModelTreeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						// Ask the derived serializer to try and create an instance.
						newMoniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Create moniker give id of Moniker Element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XML Reader to read data from.</param>
		/// <param name="sourceRolePlayer">Owner element.</param>
		/// <param name="relDomainClassId">DomainRelationshipId used.</param>
		/// <param name="partition">Partition that will own created Moniker element.</param>
		/// <returns>Created moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get Id from reader.
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			
			// If Id string is missing.
			if (string.IsNullOrEmpty(idString))
			{
				// Post Warning and return null.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				// A missing moniker Id is reported and the reference is dropped by returning null
				// rather than failing the whole read.
				return null;
			}
			
			// Construct MonikerKey, Create Moniker Instance and set source file name, line and column information.
			try
			{
				// The Id is parsed and re-formatted in "D" form so that differently written but
				// equal Guids, for example with braces or in upper case, yield the same moniker
				// key text as the one Write and CalculateQualifiedName produce.
				Guid monikerGuid = new Guid(idString);
				idString = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
				// The moniker key combines the normalized Id, the relationship id and
				// ModelTree.DomainClassId, so the same Id used under two relationships gives two
				// distinct keys.
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, ModelTree.DomainClassId, partition.Store), partition.Store);
				
				moniker.Location = serializationContext.Location;
				// Line and column are copied only when the reader exposes IXmlLineInfo; otherwise
				// the moniker keeps only the file location for later messages.
				if (reader is IXmlLineInfo)
				{
					moniker.Line = ((IXmlLineInfo)reader).LineNumber;
					moniker.Column = ((IXmlLineInfo)reader).LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
			}
			return null;
		}
		
		/// <summary>
		/// Construct the derived classes lookup table given a domainStore to search for derived classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory to search.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Rebuilt only after Reset; calling this while the table exists would trip the assert
			// and replace it.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo superClass = domainDataDirectory.GetDomainClass(ModelTree.DomainClassId);
			Debug.Assert(superClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = superClass.AllDescendants;
			if (derivedClassesInfo != null)
			{
				foreach (DomainClassInfo derivedClassInfo in derivedClassesInfo)
				{
					// Unlike the element table, abstract descendants are kept here, since a
					// reference can name an element through any class in the hierarchy.
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;    
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							derivedClassMonikers.Add(derivedMonikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write moniker for a given ModelElement; assumes that the opening tag has already been written.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to write.</param>
		/// <param name="writer">XML Writer to write data to.</param>
		/// <param name="sourceRolePlayer">Owner element.</param>
		/// <param name="relSerializer">Relationship XML Serializer.</param>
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
			// normalizes to, so written references resolve when read back.
			string strMonikerName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(strMonikerName));

			// Write moniker Xml fragment.
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, strMonikerName);
			writer.WriteEndElement();
		}
		#endregion

		#region Write
        /// <summary>
        /// Write's entry point.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="element">ModelTree instance to write.</param>
        /// <param name="writer">XML Writer to write data to.</param>
        /// <param name="rootElementSettings">the root element settings. Can be null if the classInfo is not the src for a root class.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Write element and namespaces.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			// Write optional version attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Required: Write Id property as an attribute.
			 writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write properties as attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for the root element, and only when no earlier step has
			// failed.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write elements.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, so the XML stays well formed.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write properties as XML attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelTree instance to write.</param>
		/// <param name="writer">XML Writer to write data to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Call base to write properties as attributes.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			ModelTree modelTree = element as ModelTree;
			Debug.Assert(modelTree != null, "Expecting an instance of ModelTree");
			
			SortingBehavior sortingBehaviorValue;
			string sortingBehaviorString;
			if (!serializationContext.Result.Failed)
			{
				sortingBehaviorValue = modelTree.SortingBehavior;
				sortingBehaviorString = SerializationUtilities.GetString<SortingBehavior>(serializationContext, sortingBehaviorValue);

				if (!serializationContext.Result.Failed)
				{
					// The attribute is omitted when it equals the default "Alphabetical", unless
					// the context asks for defaults to be written; reading leaves the property
					// untouched when the attribute is absent, so the default must match on both
					// sides.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(sortingBehaviorString, "Alphabetical") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "sortingBehavior", sortingBehaviorString);            
					}
				}
			}

			bool canMoveElementsValue;
			string canMoveElementsString;
			if (!serializationContext.Result.Failed)
			{
				canMoveElementsValue = modelTree.CanMoveElements;
				canMoveElementsString = SerializationUtilities.GetString<bool>(serializationContext, canMoveElementsValue);

				if (!serializationContext.Result.Failed)
				{
					// Same rule as sortingBehavior: "false" is the default and is written only
					// when WriteOptionalPropertiesWithDefaultValue is set. The comparison is
					// ordinal, so it relies on GetString returning exactly "false".
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(canMoveElementsString, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "canMoveElements", canMoveElementsString);            
					}
				}
			}

		}

		/// <summary>
		/// Write child XML elements - abstract member functions don't do anything. Methods overriden by the generated code.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelTree instance to write.</param>
		/// <param name="writer">XML Writer to write data to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Calculate Qualified Name of given ModelElement.
		/// </summary>
		/// <param name="directory">Serializer directory for lookups.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>Qualified Name string used as Moniker Id.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			// default is Id.
			ModelTree modelElement = element as ModelTree;
			Debug.Assert(modelElement != null, "Expecting an instance of ModelTree!");
			return modelElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Find Moniker Qualifier String based on current model element. Empty string by default.
		/// </summary>
		/// <param name="directory">Serializer directory for lookups.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>Moniker Qualifier string. Empty string by default.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// An empty qualifier means monikers for this class are made from the Id alone.
			return string.Empty;
		}
		#endregion
	}
	#endregion
}
