using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region ModelContextSerializer class

	/// <summary>
	/// Serialization class for <see cref="ModelContext"/>.
	/// </summary>
	public class ModelContextSerializer : LibraryModelContextSerializer
	{
		/// <summary>
		/// Both tables start null and are filled lazily on first use, because the domain data
		/// directory may not be ready when the framework constructs the serializer.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor, Reset

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>This constructor should NOT be used directly. The framework will use the
		/// constructor to instantiate the serializer.</remarks>
		public ModelContextSerializer()
			: base()
		{
		}


		#region IXmlSerializable implementation

		/// <summary>
		/// Resets the restore point to its initial state.
		/// </summary>
		public override void Reset()
		{
			// Clearing the tables forces them to be rebuilt from the current directory on the next
			// lookup.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion
		#endregion

		#region Methods overridden from LibraryModelContextSerializer

		/// <summary>
		/// Name of the root XML tag to be generated for this type.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{ 
				return "modelContext";
			}
		}

		/// <summary>
		/// Name of the XML tag corresponding to a moniker to elements of this type.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{ 
				return "modelContextMoniker";
			}
		}

		/// <summary>
		/// Name of the attribute representing the qualified name in a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		 }

		/// <summary>
		/// Reads an element from its serialized XML.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">An element on which to set values read from the Xml.</param>
		/// <param name="reader">An xml reader from which the xml data is read.</param>
		/// <remarks>This method must not create any new elements. The FxCop rule
		/// CA1011:ConsiderPassingBaseTypesAsParameters will be suppressed for this
		/// method because it is overloading the method defined in DomainXmlSerializer.</remarks>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This is a non-public method")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This is a non-public method")]
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			#endregion
			// Delegate to base class
			base.ReadPropertiesFromAttributes( serializationContext, element, reader);
			// Child content is only read if the attributes were read without failure; the trailing
			// Skip below still runs in every case so the reader always leaves this element.
			if (serializationContext.Result.Failed == false)
			{
				if (reader.IsEmptyElement == false)
				{
					// Extensions are handed over before the regular child elements, so they are
					// expected to appear first inside the element.
					SerializationUtilities.SkipToFirstChild(reader);

					// Dispatch to the helper.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Each pass lets the base class consume every child it recognizes; whatever
					// element remains is unknown, reported, and skipped so the loop cannot stall
					// on it.
					while (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);

						// There is unknown Xml child node.
						if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Ignore the element and re-synchronize.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Moves past the end tag, or past an empty element, so the caller continues at the
			// next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Tries to create an instance of a ModelElement class based on the current node in the reader. The method creates
		/// an instance of the correct type based on the tag name. If successful, the method also moves past
		/// the xml tag for the element. 		
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">An xml reader from which the xml data is read.</param>
		/// <param name="partition">Partition where the element will be created.</param>
		/// <returns>Returns a ModelElement if create instance succeeds or null otherwise.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			#endregion

			ModelElement element = null;
			// If there is no more data to read or the restore point has set a failure, get out.
			if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// XML is case sensitive, so is the comparison.
				// First check if it is of my class type
				string localName = reader.LocalName;
				// A case-sensitive match is intended: tag names differing only in case are
				// treated as different types.
				if (string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check if it is one of my derived classs type.
					if (this.derivedClasses == null)
					{
						// The lookup is built once per serializer until Reset clears it.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					// Try to find it in the dictionary.
					DomainClassInfo classInfo = null;
					// An unknown tag yields null rather than an error, letting the caller try
					// other serializers on the same node.
					if (this.derivedClasses.TryGetValue(localName, out classInfo) == true && classInfo != null)
					{
						//Try to get its serializer.
						ModelContextSerializer serializer = serializationContext.Directory.GetSerializer(
							classInfo.Id) as ModelContextSerializer;
						
						System.Diagnostics.Debug.Assert(serializer != null, 
							"Cannot find serializer for " + classInfo.Name + "!");
						// The derived class's own serializer creates the element, so the concrete
						// type and its Id handling come from that class.
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an instance given a partition and reads the ID attribute default value and Property attribute values.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">An xml reader from which the xml data is read.</param>
		/// <param name="partition">Partition where the element will be created.</param>
		/// <returns>A ModelElement.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id attribute is read straight off the reader rather than through the
			// serialization helper, so a file must carry it unqualified under exactly this name; a
			// renamed or prefixed attribute counts as missing.
			string attributeValue = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// If the guid attribute is not present, create a new guid.
				if (string.IsNullOrEmpty(attributeValue))
				{
					// A missing or empty Id does not stop the load: the element gets a fresh Guid
					// and only a message is recorded, so references elsewhere in the file that
					// named the old identity will no longer resolve to this element.
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(attributeValue);
				}
				// The identity is fixed at construction through the Id property assignment, so the
				// element keeps the identifier read from the file instead of the one the store
				// would otherwise generate.
				return new ModelContext(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeValue);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeValue);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attributeValue);
			}
			// Null is returned only after a parse failure has been reported; the caller receives
			// no element and the message in the context explains why.
			return null;
		}

		/// <summary>
		/// Constructs dictionary of mapping between XML tag names and its corresponding DomainClassxxxx
		/// for all derived classes from ModelContext. We do't want to do it in the constructor because in the constructor, 
		/// the directory might not been initialized.
		/// </summary>
		///<param name="serializationContext">Serialization context.</param>
		///<param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);

			// We want to use strict case checking on XML tag names.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ModelContext.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Abstract classes are left out below because no element of that type can be created;
			// only their concrete descendants get entries.
			if (classInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo dci in classInfo.AllDescendants)
				{
					System.Type type = dci.ImplementationClass;
					// Only need to include non-abstract class since we may create elements of that class
					if (type.IsAbstract == false)
					{
						// Get the serializer for this class and add it to the dictionary.
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two descendants sharing a tag name would make Add throw; in
								// debug builds the assertion points at it first.
								System.Diagnostics.Debug.Assert(this.derivedClasses.ContainsKey(xmlTagName) == false);
								this.derivedClasses.Add(xmlTagName, dci);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create a moniker instance from the current node in the reader. The reader may contain the
		/// generic moniker tag, in which case a moniker to the model root is created. Or the reader may contain 
		/// a link specific moniker tag, in which case a link specific moniker is created.
		/// If successful, the method also moves past the xml tag for the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">An xml reader from which the xml data is read.</param>
		/// <param name="sourceRolePlayer">Model element whos role is to be assigned the moniker</param>
		/// <param name="relDomainClassId">Relationship type of the relationship to be created when
		/// the moniker is resolved</param>
		/// <param name="partition">The partition that contains the moniker</param>
		/// <returns>A valid Moniker if the moniker instance can be created, or null otherwise</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			#endregion

			Moniker moniker = null;

			// If there is no more data to read or the restore point has set a failure, get out.
			if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// It's a derived class. 
					if (this.derivedClassMonikers == null)
					{
						// Unlike the element table, abstract classes are kept here, since a
						// moniker may refer to any descendant type.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					// Try to find it in the dictionary.
					DomainClassInfo classInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out classInfo) == true && classInfo != null)
					{
						//Try to get its serializer.
						ModelContextSerializer serializer = serializationContext.Directory.GetSerializer(
							classInfo.Id) as ModelContextSerializer;
						
						System.Diagnostics.Debug.Assert(serializer != null, 
							"Cannot find serializer for " + classInfo.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Creates moniker instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Source role player.</param>
		/// <param name="relDomainClassId">Relationship domain class to navigate.</param>
		/// <param name="partition">Partition which contains the moniker element.</param>
		/// <returns>Moniker to the element.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The moniker value is read through the helper rather than directly, unlike the Id in
			// CreateInstance.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else
			{
				try
				{
					// Make sure it is a valid Guid.
					Guid tempGuid = new Guid(monikerValue);
					// We need to format the moniker value using Guid.ToString method and "D" format
					// to avoid format mismatch.
					monikerValue = tempGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
					// The key pairs the text with the relationship and with ModelContext as the
					// target class, so the moniker resolves only against ModelContext elements,
					// even when a derived moniker tag was read.
					Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, ModelContext.DomainClassId, partition.Store), partition.Store);
					// Setting moniker location
					moniker.Location = serializationContext.Location;
					System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (System.FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerValue);
				}
				catch (System.OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerValue);
				}
			}			
			// Null follows both a missing value and an unparseable one, each already reported, so
			// callers cannot tell the two apart from the return value.
			return null;
		}

		/// <summary>
		/// Constructs dictionary of mapping between Moniker tag names and its corresponding DomainClassxxxx
		/// for all derived classes from ModelContext. We do't want to do it in the constructor because in the constructor, 
		/// the directory might not been initialized.
		/// </summary>
        ///<param name="serializationContext">Serialization context.</param>
		///<param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);

			// XML is case sensitive. We want to use strict case checking on XML tag names.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ModelContext.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			if (classInfo.AllDescendants != null)
			{
				foreach (DomainClassInfo dci in classInfo.AllDescendants)
				{
					// Get the serializer for this class and add it to the dictionary.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							System.Diagnostics.Debug.Assert(this.derivedClassMonikers.ContainsKey(xmlTagName) == false);
							this.derivedClassMonikers.Add(xmlTagName, dci);
						}
					}
				}
			}
		}

		/// <summary>
		/// This method writes a moniker to a ModelElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Model element to serialize.</param>
		/// <param name="writer">Xml writer where serialized output is written.</param>
		/// <param name="sourceRolePlayer">Model element whose role is to be assigned the moniker.</param>
		/// <param name="relSerializer">Serializer for the relationship</param>
		/// <remarks>This method should NOT be called directly by the user.</remarks>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
			{
				throw new System.ArgumentNullException("relSerializer");
			}
			#endregion
			string name = this.CalculateQualifiedName(serializationContext.Directory, element);
			// An empty name would write a moniker that can never resolve.
			System.Diagnostics.Debug.Assert(string.IsNullOrEmpty(name) == false);
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, name);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an element to Xml and takes care of various serialization issues such as code
		/// generation information and serialization failure. This method is marked as non-internal and virtual,
		/// so that special serializers might derive from it and handle custom model
		/// element types.
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Element to be serialized.</param>
		/// <param name="writer">Xml writer where serialized output is written.</param>
		/// <param name="rootElementSettings">Indicates whether the ModelElement should be serialized as a root
		/// of Xml tree. If it is non-null, information such as XML namespaces are written out as attribute
		/// of the root Xml node.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new System.ArgumentNullException("writer");
			}
			#endregion

			// Namespaces are written only for a root element with a target namespace; nested
			// elements inherit it.
			if (rootElementSettings != null && string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Write out xml name space if this is the root element.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// The version is written with four parts, so a version with fewer parts set would make
			// ToString(4) throw.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write the ID attribute.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));			

			//Call base class to write attributes
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for the root element, mirroring where Read expects them
			// first.
			if (rootElementSettings != null && serializationContext.Result.Failed == false)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (serializationContext.Result.Failed == false)
			{
				//Call base class to write child elements and relationships.
				base.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// This method calculates the qualified name corresponding to the element. It is 
		/// used when creating monikers to model elements.
		/// </summary>
		/// <param name="element">Model element whose name is to be calculated.</param>
		/// <param name="directory">An instance of DomainXmlSerializerDirectory to obtain serializer for various element.</param>
		/// <returns>A string which uniquely identifies this element in the containing model.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			#endregion

			ModelContext modelContext = element as ModelContext;
			System.Diagnostics.Debug.Assert(modelContext != null, "Expecting an instance of ModelContext!");
			// This must match the format to generate Guid tag

			return modelContext.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the qualifier string representing the qualified name.
		/// </summary>
		/// <param name="directory">directory.</param>
		/// <param name="element">Model element.</param>		
		/// <returns>Empty string since there no qualifier for ModelContext.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Standard Checks
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			#endregion

			// Identifiers are unique without a qualifier, so no prefix is added to the name.
			return string.Empty;
		}

		#endregion    
    }
	#endregion
}
