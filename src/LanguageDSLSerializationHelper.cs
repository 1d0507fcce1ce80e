namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Validation;

	/// <summary>
	/// Helper class for serializing and deserializing LanguageDSL models (.lngdsl files).
	/// </summary>
	public sealed partial class LanguageDSLSerializationHelper
	{
		#region Singleton
		/// <summary>
		/// Backing field of Instance; null until first read.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static LanguageDSLSerializationHelper instance;

		/// <summary>
		/// Singleton instance of the serialization helper.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static LanguageDSLSerializationHelper Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (instance == null)
				{
					instance = new LanguageDSLSerializationHelper();
				}
				return instance;
			}
		}

		/// <summary>
		/// Private constructor, the helper is reached through Instance.
		/// </summary>
		private LanguageDSLSerializationHelper()
		{
		}
		#endregion

		#region Version
		/// <summary>
		/// Version written into the dslVersion attribute of a saved model.
		/// </summary>
		private static readonly Version ModelVersion = new Version(1, 0, 0, 0);
		#endregion

		#region Attribute, element and extension helpers
		/// <summary>
		/// Reads the value of an attribute of the element the reader is on.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being read.</param>
		/// <param name="reader">XmlReader positioned on the xml element.</param>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <returns>The value of the attribute, or null if the attribute is absent.</returns>
		public string ReadAttribute(SerializationContext serializationContext, ModelElement element, XmlReader reader, string attributeName)
		{
			return reader.GetAttribute(attributeName);
		}

		/// <summary>
		/// Writes an attribute of the current xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being written.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <param name="attributeValue">Value of the attribute.</param>
		public void WriteAttributeString(SerializationContext serializationContext, ModelElement element, XmlWriter writer, string attributeName, string attributeValue)
		{
			writer.WriteAttributeString(attributeName, attributeValue);
		}

		/// <summary>
		/// Reads the text content of the xml element the reader is on; the reader ends after the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being read.</param>
		/// <param name="reader">XmlReader positioned on the xml element.</param>
		/// <returns>The content of the xml element.</returns>
		public string ReadElementContentAsString(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			return reader.ReadElementContentAsString();
		}

		/// <summary>
		/// Writes an xml element holding a string.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being written.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="elementName">Name of the xml element.</param>
		/// <param name="elementValue">Content of the xml element.</param>
		public void WriteElementString(SerializationContext serializationContext, ModelElement element, XmlWriter writer, string elementName, string elementValue)
		{
			writer.WriteElementString(elementName, elementValue);
		}

		/// <summary>
		/// Reads the extension data of an element. The LanguageDSL domain model is used without extension
		/// domain models, so an 'extensions' element, if the file has one, is passed over.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being read.</param>
		/// <param name="reader">XmlReader positioned on the first child of the xml element.</param>
		public void ReadExtensions(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			if (!reader.EOF && reader.NodeType == XmlNodeType.Element && reader.LocalName == "extensions")
			{
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Writes the extension data of an element. The LanguageDSL domain model is used without extension
		/// domain models, so there is none to write.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element being written.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		public void WriteExtensions(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}
		#endregion

		#region Directory and moniker resolvers
		/// <summary>
		/// Serializer directory, filled from the serialization behavior on first use.
		/// </summary>
		private DomainXmlSerializerDirectory directory;

		/// <summary>
		/// Gets the serializer directory holding the serializers of the LanguageDSL domain model.
		/// </summary>
		/// <param name="store">The store the directory is used with.</param>
		/// <returns>The directory.</returns>
		private DomainXmlSerializerDirectory GetDirectory(Store store)
		{
			if (this.directory == null)
			{
				DomainXmlSerializerDirectory newDirectory = new DomainXmlSerializerDirectory();
				newDirectory.AddBehavior(TestDslDefinitionSerializationBehavior.Instance);
				this.directory = newDirectory;
			}
			return this.directory;
		}

		/// <summary>
		/// Gets the moniker resolvers of the store, keyed by domain model id. The resolver of the
		/// LanguageDSL domain model is created once per store and registered with the store, which
		/// resolves the monikers of a load through it.
		/// </summary>
		/// <param name="store">The store.</param>
		/// <returns>A new dictionary holding the store's resolver for each domain model of this helper.</returns>
		public IDictionary<Guid, IMonikerResolver> GetMonikerResolvers(Store store)
		{
			IMonikerResolver resolver = store.FindMonikerResolver(LanguageDSLDomainModel.DomainModelId);
			if (resolver == null)
			{
				resolver = new TestDslDefinitionSerializationBehaviorMonikerResolver(store, this.GetDirectory(store));
				store.AddMonikerResolver(LanguageDSLDomainModel.DomainModelId, resolver);
			}

			Dictionary<Guid, IMonikerResolver> resolvers = new Dictionary<Guid, IMonikerResolver>();
			resolvers.Add(LanguageDSLDomainModel.DomainModelId, resolver);
			return resolvers;
		}
		#endregion

		#region Load
		/// <summary>
		/// Loads a MetaModel from a file into the default partition of the store.
		/// </summary>
		/// <param name="serializationResult">Receives the messages about faults in the file.</param>
		/// <param name="store">Store to load the model into.</param>
		/// <param name="fileName">Name of the file to load.</param>
		/// <param name="schemaResolver">Schema resolver; the file is read without schema validation, so it is not used.</param>
		/// <param name="validationController">If not null, validates the loaded model (category Load).</param>
		/// <param name="serializerLocator">Locator of extension serializers; the LanguageDSL model has none, so it is not used.</param>
		/// <returns>The loaded MetaModel, or null if loading failed.</returns>
		public MetaModel LoadModel(SerializationResult serializationResult, Store store, string fileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (store == null) throw new ArgumentNullException("store");
			return this.LoadModel(serializationResult, store.DefaultPartition, fileName, schemaResolver, validationController, serializerLocator);
		}

		/// <summary>
		/// Loads a MetaModel from a file into the given partition.
		/// </summary>
		/// <remarks>
		/// Faults in the file are reported into serializationResult with their file, line and column;
		/// they do not throw. Loading runs in a serializing transaction (nested in the caller's one, if
		/// any), so rules stay quiet; a failed load is rolled back and returns null.
		/// </remarks>
		/// <param name="serializationResult">Receives the messages about faults in the file.</param>
		/// <param name="partition">Partition to load the model into.</param>
		/// <param name="fileName">Name of the file to load.</param>
		/// <param name="schemaResolver">Schema resolver; the file is read without schema validation, so it is not used.</param>
		/// <param name="validationController">If not null, validates the loaded model (category Load).</param>
		/// <param name="serializerLocator">Locator of extension serializers; the LanguageDSL model has none, so it is not used.</param>
		/// <returns>The loaded MetaModel, or null if loading failed.</returns>
		public MetaModel LoadModel(SerializationResult serializationResult, Partition partition, string fileName, ISchemaResolver schemaResolver, ValidationController validationController, ISerializerLocator serializerLocator)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (partition == null) throw new ArgumentNullException("partition");
			if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

			Store store = partition.Store;
			MetaModel modelRoot = null;
			DomainXmlSerializerDirectory serializerDirectory = this.GetDirectory(store);
			// Registers the store's moniker resolver, through which the monikers read below are resolved.
			this.GetMonikerResolvers(store);
			SerializationContext serializationContext = new SerializationContext(serializerDirectory, fileName, serializationResult);

			using (Transaction transaction = store.TransactionManager.BeginTransaction("Load " + fileName, true))
			{
				using (FileStream fileStream = File.OpenRead(fileName))
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.IgnoreWhitespace = true;
					settings.IgnoreComments = true;
					settings.IgnoreProcessingInstructions = true;
					try
					{
						using (XmlReader reader = XmlReader.Create(fileStream, settings, fileName))
						{
							reader.MoveToContent();
							modelRoot = this.ReadRootElement(serializationContext, partition, reader);
						}
					}
					catch (XmlException xmlException)
					{
						// A file that is not well-formed xml is reported at the place of the fault.
						serializationResult.AddMessage(new SerializationMessage(SerializationMessageKind.Error, xmlException.Message, fileName, xmlException.LineNumber, xmlException.LinePosition));
					}
				}

				if (!serializationResult.Failed)
				{
					// References written as monikers become links now that every element is read.
					SerializationUtilities.ResolveMonikers(store, serializationResult);
				}

				if (serializationResult.Failed)
				{
					// Disposing without commit drops everything the load created.
					modelRoot = null;
				}
				else
				{
					transaction.Commit();
				}
			}

			if (modelRoot != null && validationController != null)
			{
				validationController.Validate(partition.ElementDirectory.AllElements, ValidationCategories.Load);
			}
			return modelRoot;
		}

		/// <summary>
		/// Reads the root element (a MetaModel) through the MetaModel serializer.
		/// </summary>
		private MetaModel ReadRootElement(SerializationContext serializationContext, Partition partition, XmlReader reader)
		{
			DomainClassXmlSerializer rootSerializer = serializationContext.Directory.GetSerializer(MetaModelBase.DomainClassId);
			Debug.Assert(rootSerializer != null, "Cannot find serializer for MetaModel!");

			MetaModel modelRoot = rootSerializer.TryCreateInstance(serializationContext, reader, partition) as MetaModel;
			if (modelRoot == null)
			{
				// Either the root's Id was reported as invalid, or the root is not a MetaModel and the
				// file holds no model this helper can load.
				if (!serializationContext.Result.Failed)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					serializationContext.Result.Failed = true;
				}
				return null;
			}
			rootSerializer.Read(serializationContext, modelRoot, reader);
			return modelRoot;
		}
		#endregion

		#region Save
		/// <summary>
		/// Saves a MetaModel to a file in UTF-8.
		/// </summary>
		/// <param name="serializationResult">Receives the messages about faults met while saving.</param>
		/// <param name="modelRoot">The MetaModel to save.</param>
		/// <param name="fileName">Name of the file to write.</param>
		public void SaveModel(SerializationResult serializationResult, MetaModel modelRoot, string fileName)
		{
			this.SaveModel(serializationResult, modelRoot, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// Saves a MetaModel to a file. The file is written only if saving succeeds.
		/// </summary>
		/// <param name="serializationResult">Receives the messages about faults met while saving.</param>
		/// <param name="modelRoot">The MetaModel to save.</param>
		/// <param name="fileName">Name of the file to write.</param>
		/// <param name="encoding">Encoding of the file.</param>
		public void SaveModel(SerializationResult serializationResult, MetaModel modelRoot, string fileName, Encoding encoding)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (modelRoot == null) throw new ArgumentNullException("modelRoot");
			if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");

			DomainXmlSerializerDirectory serializerDirectory = this.GetDirectory(modelRoot.Store);
			DomainClassXmlSerializer rootSerializer = serializerDirectory.GetSerializer(modelRoot.GetDomainClass().Id);
			Debug.Assert(rootSerializer != null, "Cannot find serializer for " + modelRoot.GetDomainClass().Name + "!");

			SerializationContext serializationContext = new SerializationContext(serializerDirectory, fileName, serializationResult);
			RootElementSettings rootElementSettings = new RootElementSettings();
			rootElementSettings.SchemaTargetNamespace = TestDslDefinitionSerializationBehaviorBase.DomainModelXmlNamespace;
			rootElementSettings.Version = ModelVersion;

			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = encoding;

			using (MemoryStream stream = new MemoryStream())
			{
				using (XmlWriter writer = XmlWriter.Create(stream, settings))
				{
					rootSerializer.Write(serializationContext, modelRoot, writer, rootElementSettings);
				}

				// Nothing is written over the file when saving failed.
				if (!serializationResult.Failed)
				{
					File.WriteAllBytes(fileName, stream.ToArray());
				}
			}
		}
		#endregion
	}
}
