using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer class for LibraryModelContextHasSerializationModel
	/// </summary>
	public class LibraryModelContextHasSerializationModelSerializer : DomainRelationshipXmlSerializer
	{
		#region Constructor, Reset

		/// <summary>
		/// LibraryModelContextHasSerializationModel serializer
		/// </summary>
		public LibraryModelContextHasSerializationModelSerializer()
			: base()
		{
		}

		/// <summary>
		/// Reset BaseClass state, called by serializer when it is reused.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Public instance properties
		/// <summary>
		/// Tag name of the Xml element used for serialize instances of this type.
		/// </summary>
		/// <value>Xml element tag name</value>
		/// <remarks> Apply XmlElementAttribute.ElementName of backing serialization model element</remarks>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "libraryModelContextHasSerializationModel";
			}
		}

		/// <summary>
		/// Tag name of the Xml element used for serialize moniker instances of this type.
		/// </summary>
		/// <value>Xml element tag name</value>
		/// <remarks> Apply XmlElementAttribute.ElementName of backing serialization model element</remarks>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "libraryModelContextHasSerializationModelMoniker"; }
		}

		/// <summary>
		/// Att name of Xml attribute used to serialize monikers as xml attributes – serialized attribute name comes from XmlAttributeAttribute.AttributeName in serialization model element
		/// </summary>
		/// <value>Xml attribute name</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Read methods

		/// <summary>
		/// Read instance of LibraryModelContextHasSerializationModel
		/// </summary>
		/// <remarks>Calling reader.Skip() at the end of read process to ensure that current reader is positioned at end of xml tag</remarks>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to be serialized</param>
		/// <param name="reader"> Reader is placed at the start of current element </param>
		/// <returns> None </returns>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#if DEBUG
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endif

			// Read Properties which are serialized as xml attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Stop read process if any errors has happened
			if (serializationContext.Result.Failed)
			{
				//Skip current xml element
				SerializationUtilities.Skip(reader);
				return;
			}

			if (!reader.IsEmptyElement)
			{
				// Relationship is not implied
				// Skip element xml start tag
				SerializationUtilities.SkipToFirstChild(reader);

				// Read Extensions
				LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

				// Read the single role player element hanging directly under the <libraryModelContextHasSerializationModel> element.
				ReadTargetRolePlayer(serializationContext, element, reader);

				// Read the rest of the child elements.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ReadElements(serializationContext, element, reader);

					// check for unhandled elements
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);

					}
				}
			}
			else
			{
				// If the link is implied, we will not get 'here'
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasSerializationModel");
			}

			//Skip current xml element
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the single role player element hanging directly under the relationship element.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">Model element in which to search for attributes.</param>
		/// <param name="reader">The XmlReader from which to read the attribute values.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#if DEBUG
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			#endif
			ModelElement modelElement = null;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializationModelBase.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for SerializationModel!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				if (null != (modelElement = serializer.TryCreateInstance(serializationContext, reader, element.Partition)))
				{
					DomainRoleInfo.SetRolePlayer(element as ElementLink, LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId, modelElement);
					// read the role player now, do it *before* you look up its overriding serializer by class when you know it's arrived.
					DomainClassXmlSerializer modelElementSerializer = serializationContext.Directory.GetSerializer(modelElement.GetDomainClass().Id);
					Debug.Assert(modelElementSerializer != null, "Cannot find serializer for " + modelElement.GetDomainClass().Name + "!");
					modelElementSerializer.Read(serializationContext, modelElement, reader);
					break; // VERY important to do this since the serializer has skipped over the element, which is what we will do if we CANNOT find a matching serializer.
				}

				// If we got here, then we didn't find a model element in the xml at our current position. Skip over this xml we're ignoring.
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			if (modelElement == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "LibraryModelContextHasSerializationModel");
			}
		}

		/// <summary>
		/// Reads the properties which are serialized as Xml attributes. Properties which are represented as child elements are handled at <see cref="ReadElements">ReadElements</see> method.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">Model element in which to search for attributes.</param>
		/// <param name="reader">The XmlReader from which to read the attribute values.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{

			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

		}

		/// <summary>
		/// Reads the properties and child classes which are serialized as Xml elements.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">Model element in which to search for attributes.</param>
		/// <param name="reader">The XmlReader from which to read the attribute values.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

		}

		#region Create instance from Xml

		/// <summary>
		/// Create an instance of model element class corresponding to the current xml element from XmlReader.
		/// The returned model element may simply be an instance of DomainClassXmlSerializer and not the actual
		/// model element implementation instance.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="reader">The reader from which to read the instance.</param>
		/// <param name="partition">Partition where instance to be stored.</param>
		/// <returns>Model element instance</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#if DEBUG
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			#endif
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Create and return an instance of the ElementLink representing derived instance of this signature’s relationship.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="reader">The reader from which to read the instance.</param>
		/// <param name="partition">Partition where instance to be stored.</param>
		/// <returns>The element link, of this instance’s relationship type, represented by the input XML node.  Only applicable if serializer role is source or path and designated as an abstract relationship.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#if DEBUG
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			#endif
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		#region DomainRelationship InternalTryCreateInstance

		/// <summary>
		/// InternalTryCreateInstance
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="reader">The reader from which to read the instance.</param>
		/// <param name="partition">Partition where instance to be stored.</param>
		/// <param name="derivedTypesOnly">A flag that indicates whether to attempt creating type corresponding to XmlTagName or only its derived types</param>
		/// <returns>ModelElement instance</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			//
			// Should not see children of relationship elements at
			// this point, we only want the ModelElements hanging off
			// the relationship.
			//

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// only proceed if the node has the tag name this serializer wants and the namespace is acceptable, or if derived types are ok
				if (!derivedTypesOnly && string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// if derived types are ok and the xml doesn't directly represent an instance of this relationship serializer, check if we have a mapping to a derived type
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedClassInfo = null;
					if (derivedClasses.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
					{
						LibraryModelContextHasSerializationModelSerializer derivedInstanceTagSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as LibraryModelContextHasSerializationModelSerializer;
						Debug.Assert(derivedInstanceTagSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = derivedInstanceTagSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		#endregion

		/// <summary>
		/// Create instance of LibraryModelContextHasSerializationModel.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml reader</param>
		/// <param name="partition">Partition to use</param>
		/// <returns>New instance of LibraryModelContextHasSerializationModel</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			LibraryModelContextHasSerializationModel element = null;
			string idString = reader.GetAttribute("Id");
			Guid newId;
			try
			{
				// If Id is not in xml attribute
				if (string.IsNullOrEmpty(idString))
				{
					newId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					newId = new Guid(idString);
				}

				element = new LibraryModelContextHasSerializationModel(partition,
					new[] {
						RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId),RoleAssignment.CreatePlaceholderRoleAssignment(LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId),}, // PlaceholderRoleAssignments
					new[] { 
						new PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, newId),
						});// Id
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
				element = null;
			}

			return element;
		}

		/// <summary>
		/// Builds the lookup table from xml tag names to the non-abstract domain classes derived from LibraryModelContextHasSerializationModel.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasSerializationModel.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = baseClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					Type type = derivedClass.ImplementationClass;
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Create a moniker instance for LibraryModelContextHasSerializationModel or a relationship inheriting from LibraryModelContextHasSerializationModel.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="reader">The reader from which to read the moniker.</param>
		/// <param name="sourceRolePlayer">The source role player of the relationship whose moniker is being read.</param>
		/// <param name="relDomainClassId">The domain class of the relationship whose moniker is being read.  For use in the case that a derived moniker class corresponds to a base relationship.</param>
		/// <param name="partition">Store to create moniker in</param>
		/// <returns>Moniker instance</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#if DEBUG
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
			#endif
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// only proceed if the node has the tag name this serializer wants and the namespace is acceptable, or if derived types are ok
				string elementName = reader.LocalName;
				if (string.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// if derived types are ok and the xml doesn't directly represent an instance of this relationship serializer, check if we have a mapping to a derived type
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
					{
						LibraryModelContextHasSerializationModelSerializer derivedInstanceTagSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as LibraryModelContextHasSerializationModelSerializer;
						Debug.Assert(derivedInstanceTagSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = derivedInstanceTagSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create a moniker instance of LibraryModelContextHasSerializationModel
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="reader">The reader from which to read the moniker.</param>
		/// <param name="sourceRolePlayer">The source role player of the relationship whose moniker is being read.</param>
		/// <param name="relDomainClassId">The domain class of the relationship whose moniker is being read.  For use in the case that a derived moniker class corresponds to a base relationship.</param>
		/// <param name="partition">Store to create moniker in</param>
		/// <returns>LibraryModelContextHasSerializationModel Instance</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			//
			// Moniker is serialized as Xml attribute and so fetch value from LibraryModelContextHasSerializationModel.MonikerAttributeName
			//
			string qualifiedName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(qualifiedName))
			{
				// Log errors
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid parsedGuid = new Guid(qualifiedName);
				qualifiedName = parsedGuid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(qualifiedName, relDomainClassId, LibraryModelContextHasSerializationModel.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid)/*Type for Id*/, qualifiedName);
				return null;
			}
		}

		/// <summary>
		/// Builds the lookup table from moniker tag names to the domain classes derived from LibraryModelContextHasSerializationModel.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(LibraryModelContextHasSerializationModel.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = baseClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);

					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}

		#region Fields

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#endregion

		#endregion

		#region Write methods

		/// <summary>
		/// Write moniker as start xml tag and <libraryModelContextHasSerializationModelMoniker> end tag. Monikers are applicable only if the referenced instance will be stored partitioned/document-wise and hence the on disk file for the target instance
		/// has to be identified and referenced.
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">Model element to be serialized</param>
		/// <param name="writer">Writer to use while serializing</param>
		/// <param name="sourceRolePlayer">Source of relationship whose moniker is to be serialized.</param>
		/// <param name="relSerializer">Relationship serializer associated with sourceRolePlayer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#if DEBUG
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
			#endif
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			// moniker tag
			writer.WriteStartElement(MonikerTagName);

			// moniker
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);

			//end moniker
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write an instance of LibraryModelContextHasSerializationModel as Xml element as per schema
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">LibraryModelContextHasSerializationModel instance to write just as xml element</param>
		/// <param name="writer">Writer to use for write operation</param>
		/// <param name="rootElementSettings">Non null if the element to be serialized is topmost root otherwise null</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#if DEBUG
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			#endif

			//
			//When it is root element, write namespaces corresponding to aggregated domain models
			//
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				// Tag for LibraryModelContextHasSerializationModel
				writer.WriteStartElement(XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Completed <libraryModelContextHasSerializationModel> tag
			
			// Id
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null)
			{
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}
			// Write the serialization model first.

			LibraryModelContextHasSerializationModel relInstance = element as LibraryModelContextHasSerializationModel;
			Debug.Assert(relInstance != null, "Expecting an instance of LibraryModelContextHasSerializationModel!");
			ModelElement subElement = relInstance.SerializationModel;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + subElement.GetDomainClass().Name + "!");
			serializer.Write(serializationContext, subElement, writer);

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the properties which are serialized as Xml attributes
		/// </summary>
		/// <remarks>Properties which are hosted as elements are handled at <see cref="WriteElements">WriteElements</see> method.</remarks>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">Model Element instance to write as attribute</param>
		/// <param name="writer">Writer to use while serializing</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{

			base.WritePropertiesAsAttributes(serializationContext, element, writer);

		}

		/// <summary>
		/// Write the Class type property which are serialized as xml child element. For e.g. <see cref="LibraryModelContextHasSerializationModelSerializer"/>
		/// </summary>
		/// <param name="serializationContext">The context within which to perform serialization.</param>
		/// <param name="element">LibraryModelContextHasSerializationModel instance to be Serialized</param>
		/// <param name="writer">Writer to use for serializing</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

		}

		/// <summary>
		/// Calculate qualified name for the element. Usually monikers are calculated using file name and/or partition name or id of model element.
		/// </summary>
		/// <param name="directory">The context within which to perform serialization.</param>
		/// <param name="element">Element to calculate its qualified name</param>
		/// <returns>qualified id for LibraryModelContextHasSerializationModel</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#if DEBUG
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			#endif
			LibraryModelContextHasSerializationModel relInstance = element as LibraryModelContextHasSerializationModel;
			Debug.Assert(relInstance != null, "Expecting an instance of LibraryModelContextHasSerializationModel!");
			return relInstance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the partition file name. Monikers are used when there is reference to an instance store in other partitions/file-name. Serializer for such role-player should return valid partition file name
		/// </summary>
		/// <remarks>Partition File names are relevant in context only if LibraryModelContextHasSerializationModelSerializer is hosted by <see cref="T:Microsoft.VisualStudio.Modeling.DomainPath"/></remarks>
		/// <param name="directory">The context within which to perform serialization.</param>
		/// <param name="element">LibraryModelContextHasSerializationModel instance whose partition file name is to be returned.</param>
		/// <returns>empty string</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#if DEBUG
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			#endif
			return string.Empty;
		}

		#endregion

		#region SerializationBehavior Properties

		/// <summary>
		/// Tells the runtime whether to add serialization code to read and write the value of the DSL-object’s Id property.  
		/// Set only if the element will always be stored partitioned.
		///  </summary>
		/// <value>Boolean</value>
		public override bool SerializesId
		{
			get { return true; }
		}

		/// <summary>
		/// Indicate whether the serialized model element instance of LibraryModelContextHasSerializationModel represents the full form of the relationship representing the serialized persistent state of the relationship, or whether the runtime has to do extra work to rationalize the serialized values.
		/// </summary>
		/// <value>Boolean</value>
		/// <remarks> Set DomainRelationshipSerialzationBehaviorUsesFullFormTag property to true.</remarks>
		public override bool UsesFullForm
		{
			get { return true; }
		}

		#endregion
	}
}
