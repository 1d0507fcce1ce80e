using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Resources;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region ShapeRelationshipNodeSerializer
	/// <summary>
	/// ShapeRelationshipNodeSerializer provides serialization services for the ShapeRelationshipNode domain class.
	/// </summary>
	public class ShapeRelationshipNodeSerializer : ModelTreeNodeSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeRelationshipNodeSerializer"/>.
		/// </summary>
		public ShapeRelationshipNodeSerializer()
			: base()
		{
		}
		#endregion // Constructor

		#region Methods
		/// <summary>
		/// When overridden in a derived class, resets the serializer to its default state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion // Methods

		#region Overridden Properties
		/// <summary>
		/// Gets the qualified name for the element.
		/// </summary>
		/// <value>The XML tag name of the element.</value>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"shapeRelationshipNode"; }
		}

		/// <summary>
		/// Gets the qualified name for the moniker.
		/// </summary>
		/// <value>The XML tag name of the moniker.</value>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"shapeRelationshipNodeMoniker"; }
		}

		/// <summary>
		/// Gets the name of the attribute from which to read/write the moniker.
		/// </summary>
		/// <value>The name of the attribute from which to read/write the moniker.</value>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return @"Id"; }
		}
		#endregion // Overridden Properties

		#region Read Methods
		/// <summary>
		/// Reads an element from an XML node.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="element">The element to read.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read element information from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
#endif // DEBUG

			// Read attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Read child nodes
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Read elements
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Move beyond current element
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads child elements from the Xml node.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="element">The element associated with the current node.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read element information from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			ShapeRelationshipNode modelElement = element as ShapeRelationshipNode;
			System.Diagnostics.Debug.Assert(modelElement != null, @"Expecting an instance of ShapeRelationshipNode!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, modelElement, reader);
		}

		/// <summary>
		/// Reads the child elements from the Xml node.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="element">The element associated with the current node.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read element information from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, ShapeRelationshipNode element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				if (string.Compare(reader.LocalName, "relationshipShapeClass", StringComparison.CurrentCulture) == 0)
				{
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.SkipToFirstChild(reader);

						ReadShapeRelationshipNodeReferencesRelationshipShapeClassInstance(serializationContext, element, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		private static void ReadShapeRelationshipNodeReferencesRelationshipShapeClassInstance(SerializationContext serializationContext, ShapeRelationshipNode element, XmlReader reader)
		{
			// Since this link is required we will skip if it has already been created by a previous element.
			if (DomainRoleInfo.GetElementLinks<ShapeRelationshipNodeReferencesRelationshipShapeClass>(element, ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
				return;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, @"Cannot find serializer for ShapeRelationshipNodeReferencesRelationshipShapeClass!");
				ShapeRelationshipNodeReferencesRelationshipShapeClass link = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ShapeRelationshipNodeReferencesRelationshipShapeClass;
				if (null != link)
				{
					DomainRoleInfo.SetRolePlayer(link, ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, element);
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(targetSerializer != null, @"Cannot find serializer for " + link.GetDomainClass().Name + "!");
					targetSerializer.Read(serializationContext, link, reader);
					break; // Leave as loop to preserve unused junk.
				}
				else
				{
					// Not a Full ElementLink tag, so try creating a moniker
					DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(RelationshipShapeClass.DomainClassId);
					System.Diagnostics.Debug.Assert(targetSerializer != null, @"Cannot find serializer for RelationshipShapeClass!");
					Moniker targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, element.Partition);
					if (targetMoniker != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ShapeRelationshipNodeReferencesRelationshipShapeClass));
						// Create a link to replace it
						new ShapeRelationshipNodeReferencesRelationshipShapeClass(element.Partition, new RoleAssignment(ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, element), new RoleAssignment(ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, targetMoniker));
						SerializationUtilities.Skip(reader); // Skip this element, the new link will handle it.
						break;
					}
				}
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Creates an instance of the domain class specified by the current XML element.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="reader"><see cref="XmlReader"/> for the operation.</param>
		/// <param name="partition"><see cref="Partition"/> of the <see cref="ModelElement"/> instance.</param>
		/// <returns>An instance of a domain class or null on error.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
#endif // DEBUG

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string nodeName = reader.LocalName;
				if (string.Compare(nodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClasses.TryGetValue(nodeName, out domainClass) && domainClass != null)
					{
						ShapeRelationshipNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ShapeRelationshipNodeSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, @"Cannot find serializer for " + domainClass.Name + "!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

        
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string id;
			id = reader.GetAttribute("Id");
			Guid guid;
			try
			{
				if (string.IsNullOrEmpty(id))
				{
					guid = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guid);
				}
				else
				{
					guid = new Guid(id);
				}
				return new ShapeRelationshipNode(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, guid));
			}
			catch (System.ArgumentNullException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (System.FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (System.OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			return null;
		}

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ShapeRelationshipNode.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					Type implementationClass = derivedClass.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Reads a moniker instance from the current XML element and then reads and binds information. 
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="reader"><see cref="XmlReader"/> to read the moniker from.</param>
		/// <param name="sourceRolePlayer">The source element for a relationship during deserialization.</param>
		/// <param name="relDomainClassId"><see cref="Guid"/> identifier of the domain class for the relationship containing the element.</param>
		/// <param name="partition"><see cref="Partition"/> in which the Moniker should be created.</param>
		/// <returns>A reference to a <see cref="Moniker"/>.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
#endif // DEBUG

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string nodeName = reader.LocalName;
				if (string.Compare(nodeName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(nodeName, out domainClass) && domainClass != null)
					{
						ShapeRelationshipNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ShapeRelationshipNodeSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, @"Cannot find serializer for " + domainClass.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

        
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				Guid guid = new Guid(monikerValue);
				monikerValue = guid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, ShapeRelationshipNode.DomainClassId, partition.Store), partition.Store);

				moniker.Location = serializationContext.Location;
				IXmlLineInfo info = reader as IXmlLineInfo;
				if (info != null)
				{
					moniker.Line = info.LineNumber;
					moniker.Column = info.LinePosition;
				}

				return moniker;
			}
			catch (FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
			catch (System.OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
		}

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ShapeRelationshipNode.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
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
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion // Read Methods

		#region Write Methods
		/// <summary>
		/// Writes an element as a moniker to an XML node.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write element information to.</param>
		/// <param name="sourceRolePlayer">The source element for the indirect relationship.</param>
		/// <param name="relSerializer">The relationship serializer used to write the child element.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new System.ArgumentNullException("relSerializer");
#endif // DEBUG

			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);

			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerValue));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element to an XML node.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> for the operation.</param>
		/// <param name="element">Element to write.</param>
		/// <param name="writer"><see cref="XmlWriter"/> to write element information to.</param>
		/// <param name="rootElementSettings"><see cref="RootElementSettings"/> for this element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
#endif // DEBUG

			// Write the element tag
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
			
			writer.WriteAttributeString(@"Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write elements
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

        
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			ShapeRelationshipNode modelElement = element as ShapeRelationshipNode;
			System.Diagnostics.Debug.Assert(modelElement != null, @"Expecting an instance of ShapeRelationshipNode!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, modelElement, writer);
		}

		private static void WriteChildElements(SerializationContext serializationContext, ShapeRelationshipNode element, XmlWriter writer)
		{
			ShapeRelationshipNodeReferencesRelationshipShapeClass link = ShapeRelationshipNodeReferencesRelationshipShapeClass.GetLinkToRelationshipShapeClass(element);
			if (!serializationContext.Result.Failed && link != null)
			{
				writer.WriteStartElement(@"relationshipShapeClass");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, @"Cannot find serializer for " + link.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, link, writer);
				writer.WriteEndElement();
			}
		}
        
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
#endif // DEBUG
			ShapeRelationshipNode modelElement = element as ShapeRelationshipNode;
			System.Diagnostics.Debug.Assert(modelElement != null, @"Expecting an instance of ShapeRelationshipNode!");
			return modelElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
#if DEBUG
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
#endif // DEBUG
			return string.Empty;
		}
		#endregion // Write Methods
	}
	#endregion
}
