#pragma warning disable 219, 162

namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Serializer;
	using MSDiagram = Microsoft.VisualStudio.Modeling.Diagrams;
   	
	/// <summary>
	/// LibraryModelContextSerializer serializes instances of LibraryModelContext.
	/// </summary>
	public class LibraryModelContextSerializer : BaseModelContextSerializer
	{
		#region Private Methods

		/// <summary>
		/// Builds lookup structures for dispatching deserializers and monikerResolvers to those serializers based on XMLTag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

        #region Overrides
		/// <summary>
		/// Resets serializer-specific internal properties for the new instance being serialized/deserialized.
		/// Overrides DomainClassXmlSerializer.Reset().
		/// </summary>
		public override void Reset()
		{
			// The lookup tables depend on the serialization directory and domain data directory of
			// the current run. Clearing them forces a rebuild on next use.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
        #endregion
		
		#region Serialization
		/// <summary>
		/// XmlTagName for this serializer.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "libraryModelContext";
			}
		}

		/// <summary>
		/// MonikerTagName for this serializer.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "libraryModelContextMoniker";
			}
		}

		/// <summary>
		/// Unique attribute name for the Moniker-valued serialized alias of this domain class.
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
		/// Deserialize a model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance.</param>
		/// <param name="reader">XmlReader to read model element from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!(element == null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(!(reader == null));
			if (reader == null) throw new ArgumentNullException("reader");


			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
                if (!reader.IsEmptyElement)
                {
                    // Positions the reader on the first child so that extension data and the role
                    // elements below can be read in order.
                    SerializationUtilities.SkipToFirstChild(reader);

                    // Extensions are read before any role element, which matches Write, where
                    // extensions are written ahead of the child elements.
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets ReadElements consume every role element it recognises. It
					// returns on the first element it cannot handle, and that element is then
					// reported and skipped so that reading can continue with its siblings.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Read children elements, if any handled by this instance only.
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// Unable to handle current child.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader); // Report the error and skip the child.
						}
					}
                }

			}
			// Always consumes the rest of this element, including its end tag, whether reading
			// succeeded, failed or the element was empty. The caller is then left on the next
			// sibling.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Handles children elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent model element to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			LibraryModelContext parentElement = element as LibraryModelContext;
			Debug.Assert(parentElement != null, "Expecting an instance of LibraryModelContext!");

			// Child elements are only dispatched while the reader sits on an element. Text, an end
			// tag or end of file ends the role parsing.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, parentElement, reader);
		}

		/// <summary>
		/// Handles child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent model element to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		private static void ReadChildElements(SerializationContext serializationContext, LibraryModelContext element, XmlReader reader)
		{
			// The loop only ever consumes elements it recognises. Any other tag returns control to
			// Read, which reports it as unexpected.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (localName != null)
				{
					switch (localName)
					{
						case "classes":
							// An empty role element such as <classes/> has no children to move to,
							// so it is just skipped. Calling SkipToFirstChild on it would move
							// past the role element itself.
							if (!reader.IsEmptyElement)
							{
								SerializationUtilities.SkipToFirstChild(reader);
								LibraryModelContextSerializer.ReadLibraryModelContextHasClassesInstances(serializationContext, element, reader);
								// Consumes the end tag of the role element once the instance
								// reader has stopped on something that is not an element.
								SerializationUtilities.Skip(reader); // Done with element instances under this role.
							}
							else
							{
								SerializationUtilities.Skip(reader);
							}
							break;
						case "diagramClasses":
							if (!reader.IsEmptyElement)
							{
								SerializationUtilities.SkipToFirstChild(reader);
								LibraryModelContextSerializer.ReadLibraryModelContextHasDiagramClassesInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader); // Done with element instances under this role.
							}
							else
							{
								SerializationUtilities.Skip(reader);
							}
							break;
						case "relationships":
							if (!reader.IsEmptyElement)
							{
								SerializationUtilities.SkipToFirstChild(reader);
								LibraryModelContextSerializer.ReadLibraryModelContextHasRelationshipsInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader); // Done with element instances under this role.
							}
							else
							{
								SerializationUtilities.Skip(reader);
							}
							break;
						case "serializationModel":
							if (!reader.IsEmptyElement)
							{
								SerializationUtilities.SkipToFirstChild(reader);
								LibraryModelContextSerializer.ReadLibraryModelContextHasSerializationModelInstance(serializationContext, element, reader);
								SerializationUtilities.Skip(reader); // Done with element instances under this role.
							}
							else
							{
								SerializationUtilities.Skip(reader);
							}
							break;
						// An unknown tag ends this method without consuming it, so the caller can
						// report it. Skipping here would hide the error.
						default:
							return;
					}
				}
				else
				{
					return;
				}
			}
		}

		/// <summary>
		/// Deserialize all instances of LibraryModelContextHasClasses.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">LibraryModelContext instance to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		private static void ReadLibraryModelContextHasClassesInstances(SerializationContext serializationContext, LibraryModelContext element, XmlReader reader)
		{
			// Each child is tried first in full form, as the link element that wraps the class.
			// Failing that it is tried in short form, as the bare class element.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(LibraryModelContextHasClasses.DomainClassId);
				Debug.Assert(domainSerializer != null, "Cannot find serializer for LibraryModelContextHasClasses!");
				LibraryModelContextHasClasses childElement = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as LibraryModelContextHasClasses;
				if (childElement != null)
				{
					// Only the LibraryModelContext end is set here. The other role player is
					// filled in when the link serializer reads its own content.
					DomainRoleInfo.SetRolePlayer(childElement, LibraryModelContextHasClasses.LibraryModelContextDomainRoleId, element);
					// The serializer is looked up again by the instance's actual class. This lets
					// a derived link type read its extra properties.
					domainSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					domainSerializer.Read(serializationContext, childElement, reader);
				}
				else
				{
					domainSerializer = serializationContext.Directory.GetSerializer(DomainClass.DomainClassId);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for DomainClass!");
					DomainClass child = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainClass;
					if (child != null)
					{
						// The short form is still accepted and loaded, but it is reported so that
						// the next save writes the full form.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(LibraryModelContextHasClasses));
						// Adding to Classes creates the embedding link implicitly, which the
						// full-form branch creates explicitly.
						element.Classes.Add(child);
						domainSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
						domainSerializer.Read(serializationContext, child, reader);
					}
					else
					{
						// An element that is neither form is skipped without a message, and the
						// loop moves on to the next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Deserialize all instances of LibraryModelContextHasDiagramClasses.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">LibraryModelContext instance to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		private static void ReadLibraryModelContextHasDiagramClassesInstances(SerializationContext serializationContext, LibraryModelContext element, XmlReader reader)
		{
			// Follows the same full-form-then-short-form pattern as the class instances, applied
			// to diagram classes.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(LibraryModelContextHasDiagramClasses.DomainClassId);
				Debug.Assert(domainSerializer != null, "Cannot find serializer for LibraryModelContextHasDiagramClasses!");
				LibraryModelContextHasDiagramClasses childElement = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as LibraryModelContextHasDiagramClasses;
				if (childElement != null)
				{
					DomainRoleInfo.SetRolePlayer(childElement, LibraryModelContextHasDiagramClasses.LibraryModelContextDomainRoleId, element);
					domainSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					domainSerializer.Read(serializationContext, childElement, reader);
				}
				else
				{
					domainSerializer = serializationContext.Directory.GetSerializer(DiagramClass.DomainClassId);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for DiagramClass!");
					DiagramClass child = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramClass;
					if (child != null)
					{
						// The short form is reported but still added, so the diagram class is not
						// lost.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(LibraryModelContextHasDiagramClasses));
						element.DiagramClasses.Add(child);
						domainSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
						domainSerializer.Read(serializationContext, child, reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Deserialize all instances of LibraryModelContextHasRelationships.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">LibraryModelContext instance to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		private static void ReadLibraryModelContextHasRelationshipsInstances(SerializationContext serializationContext, LibraryModelContext element, XmlReader reader)
		{
			// Follows the same full-form-then-short-form pattern, applied to relationships.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(LibraryModelContextHasRelationships.DomainClassId);
				Debug.Assert(domainSerializer != null, "Cannot find serializer for LibraryModelContextHasRelationships!");
				LibraryModelContextHasRelationships childElement = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as LibraryModelContextHasRelationships;
				if (childElement != null)
				{
					DomainRoleInfo.SetRolePlayer(childElement, LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId, element);
					domainSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					domainSerializer.Read(serializationContext, childElement, reader);
				}
				else
				{
					domainSerializer = serializationContext.Directory.GetSerializer(DomainRelationship.DomainClassId);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for DomainRelationship!");
					DomainRelationship child = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRelationship;
					if (child != null)
					{
						// The short form is reported but still added through the Relationships
						// collection.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(LibraryModelContextHasRelationships));
						element.Relationships.Add(child);
						domainSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
						domainSerializer.Read(serializationContext, child, reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Deserialize the instance of LibraryModelContextHasSerializationModel.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">LibraryModelContext instance to deserialize into.</param>
		/// <param name="reader">Xml reader to continue reading from.</param>
		private static void ReadLibraryModelContextHasSerializationModelInstance(SerializationContext serializationContext, LibraryModelContext element, XmlReader reader)
		{
			// This role holds at most one element. If a link already exists before reading, the
			// whole serializationModel content is skipped, so the existing model is never replaced
			// or duplicated.
			if (DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(element, LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId).Count > 0)
			{
				// This relationship has been populated by custom code.
				SerializationUtilities.Skip(reader);
				return;
			}
			// Only the first element that can be created is read. Later elements inside
			// serializationModel are left for the caller's Skip to discard.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(LibraryModelContextHasSerializationModel.DomainClassId);
				Debug.Assert(domainSerializer != null, "Cannot find serializer for LibraryModelContextHasSerializationModel!");
				LibraryModelContextHasSerializationModel childElement = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as LibraryModelContextHasSerializationModel;
				if (childElement != null)
				{
					DomainRoleInfo.SetRolePlayer(childElement, LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId, element);
					domainSerializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					domainSerializer.Read(serializationContext, childElement, reader);
					// Returns straight away because the single allowed link is now set.
					return;
				}
				else
				{
					// The short-form instance is created through the serializer registered for
					// SerializationModelBase. It is only used if it is a SerializationModel.
					domainSerializer = serializationContext.Directory.GetSerializer(SerializationModelBase.DomainClassId);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for SerializationModel!");
					SerializationModel child = domainSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializationModel;
					if (child != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(LibraryModelContextHasSerializationModel));
						// Assigning the property creates the link. Because the role holds one
						// element, this replaces any link created earlier in the same read.
						element.SerializationModel = child;
						domainSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
						domainSerializer.Read(serializationContext, child, reader);
						return;
					}
				}
				// Reached only when neither form could be created. The element is skipped and the
				// next sibling is tried.
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Tries to create an instance of the current element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">Partition to create new instance in.</param>
		/// <returns>Model element instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!(reader == null));
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(!(partition == null));
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// A tag that matches this class is created here directly. Any other tag may belong
				// to a derived class and is looked up in the table of descendant tags.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use and cached until Reset.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag that is neither this class nor a known descendant yields null. Callers
					// treat null as not this kind of element.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						LibraryModelContextSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as LibraryModelContextSerializer;
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						element = domainSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
      
		/// <summary>
		/// Creates an instance of LibraryModelContext.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to read the model instance from.</param>
		/// <param name="partition">Partition to create model element in.</param>
		/// <returns>Serializable instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The Id attribute becomes the element's identity in the store, so monikers elsewhere
			// in the file can refer to it.
			string id = reader.GetAttribute("Id");
			Guid idGuid;
			ModelElement element = null;
			try
			{
				// A missing or empty Id does not stop loading. A fresh Guid is used and a message
				// is recorded, but references to the old identity cannot resolve.
				if (string.IsNullOrEmpty(id))
				{
					idGuid = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idGuid);
				}
				else
				{
					// Throws FormatException or OverflowException for text that is not a Guid.
					// Those cases are caught below and yield a null element with an invalid-value
					// message.
					idGuid = new Guid(id);
				}
				element = new LibraryModelContext(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, idGuid));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
			}
			// Null here means the Id could not be parsed. The caller then treats the element as
			// not created.
			return element;
		}

		/// <summary>
		/// Constructs the lookup tables for deserializers for this class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Maps XML tag names of non-abstract descendants to their class info. Two descendants
			// with the same tag name would make Add throw.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassLocal = domainDataDirectory.GetDomainClass(LibraryModelContext.DomainClassId);
			Debug.Assert(domainClassLocal != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedClassesLocal = domainClassLocal.AllDescendants;
			if (derivedClassesLocal != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesLocal)
				{
					Type derivedClassType = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are left out and such
					// elements fall through as unrecognised.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        if (domainSerializer != null)
						{
							// Descendants without a serializer or without a tag name cannot be
							// told apart by tag, so they are left out.
							string derivedXmlTagName = domainSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlTagName));
								this.derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
					else
					{
						// Ignore abstract classes.
					}
				}
			}
		}

		/// <summary>
		/// Create a moniker found at the start of reader.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read the Moniker from.</param>
		/// <param name="sourceRolePlayer">The source element for the relationship containing the Moniker.</param>
		/// <param name="relDomainClassId">The DomainMetaClassId of the relationship containing the Moniker.</param>
		/// <param name="partition">Partition to create Moniker in.</param>
		/// <returns>Moniker instance or null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!(reader == null));
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(!(sourceRolePlayer == null));
			if( sourceRolePlayer == null ) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(!(partition == null));
			if( partition == null ) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Monikers are matched by moniker tag name, such as libraryModelContextMoniker,
				// not by the element tag.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This table is also built lazily and cleared by Reset, separately from the
					// element tag table.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedMonikerClass = null;
					// An unknown moniker tag yields null, so the caller can try other serializers.
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedMonikerClass) && derivedMonikerClass != null)
					{
						LibraryModelContextSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedMonikerClass.Id) as LibraryModelContextSerializer;
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + derivedMonikerClass.Name + "!");

						moniker = domainSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a moniker instance. Assumes reader has current element [Type]Moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="reader">XmlReader to read the Moniker from.</param>
		/// <param name="sourceRolePlayer">The source element for the relationship containing the Moniker.</param>
		/// <param name="relDomainClassId">The DomainMetaClassId of the relationship containing the Moniker.</param>
		/// <param name="partition">Partition to create Moniker in.</param>
		/// <returns>Moniker instance or null.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The reference is read from the Id attribute, which is the value WriteMoniker writes.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing Id is reported and no moniker is created, so the reference is simply not
			// resolved.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try 
				{
					Guid monikerGuid = new Guid(monikerValue);
					// Normalises the Guid text so that different spellings of one Guid produce the
					// same key. For example, braced or upper-case forms both become the lowercase
					// 36-character hyphenated form that CalculateQualifiedName produces.
					monikerValue = monikerGuid.ToString("D", CultureInfo.CurrentCulture); // Get unique moniker for the target class.
					// The key pairs the normalised id with the relationship and the target class.
					// Resolution then matches the LibraryModelContext whose Id has that text.
					Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, LibraryModelContext.DomainClassId, partition.Store), partition.Store);
					// Location, line and column are recorded so that an unresolved reference can
					// be reported at its place in the file.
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
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
					return null;
				}		
			}
		}

		/// <summary>
		/// Constructs the lookup tables for deserializers dispatchers for this class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			// Unlike the element table, abstract descendants are not filtered out here. The loop
			// keeps every descendant that has a serializer and a moniker tag name.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassLocal = domainDataDirectory.GetDomainClass(LibraryModelContext.DomainClassId);
			Debug.Assert(domainClassLocal != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedClassesLocal = domainClassLocal.AllDescendants;
 			if (derivedClassesLocal != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesLocal)
				{
					DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (domainSerializer != null)
					{
						string derivedMonikerXmlTagName = domainSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerXmlTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerXmlTagName));
							this.derivedClassMonikers.Add(derivedMonikerXmlTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the moniker for the specified element and reference role play.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to be serialized.</param>
		/// <param name="writer">XmlWriter to write serialized instance to.</param>
		/// <param name="sourceRolePlayer">The source element for the relationship containing the Moniker.</param>
		/// <param name="relSerializer">The containing relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!(element == null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(!(writer == null));
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(!(sourceRolePlayer == null));
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(!(relSerializer == null));
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// The moniker value is the element's Id in "D" form, which CreateMonikerInstance
			// parses back into the same key.
			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerValue));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serialize an instance of this model element to the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement instance to serialize.</param>
		/// <param name="writer">Xml writer to write serialized model element to.</param>
		/// <param name="rootElementSettings">Top level element settings. Not null if top level model root being serialized.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(!(element == null));
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(!(writer == null));
			if (writer == null) throw new ArgumentNullException("writer");

			// Only the top-level element receives the schema namespace as its default namespace.
			// Nested writes pass null settings and get a plain start element.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// When serializing the root element, use rootElementSettings.SchemaTargetNamespace as the default namespace. 
				// This avoids having to fully-qualify all the element names with the namespace prefix.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer,rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			// ToString(4) writes all four version parts, as in 1.0.0.0. It throws if the Version
			// was built without build and revision parts.
			if (rootElementSettings != null && rootElementSettings.Version != null) 	
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            // The Id is written before the property attributes so that a reader of this file can
            // rebuild the same identity and resolve monikers to it.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extension data is written only for the root element. Read expects it there, ahead of
			// the role elements.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				 LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped once an error is recorded, but the end tag below is
				// still written so the XML stays well formed.
				this.WriteElements(serializationContext, element, writer);		
			}
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Handles children elements
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent model element to serialize.</param>
		/// <param name="writer">Xml writer to write serialized model element to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			LibraryModelContext parentElement = element as LibraryModelContext;
			Debug.Assert(parentElement != null, "Expecting an instance of LibraryModelContext!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, parentElement, writer);
		}
		
		/// <summary>
		/// Handles children elements
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Parent model element to serialize.</param>
		/// <param name="writer">Xml writer to write serialized model element to.</param>
		private static void WriteChildElements(SerializationContext serializationContext, LibraryModelContext element, XmlWriter writer)
		{
			if (!serializationContext.Result.Failed)
			{
				// Each role is written inside a wrapper element named like the one
				// ReadChildElements switches on. The four roles appear in the fixed order classes,
				// diagramClasses, relationships, serializationModel.
				ReadOnlyCollection<LibraryModelContextHasClasses> linksToClasseses = LibraryModelContextHasClasses.GetLinksToClasses(element);
				// An empty collection writes no wrapper at all. On reading, a missing wrapper
				// leaves the collection empty, so empty and absent round-trip to the same state.
				if (linksToClasseses.Count > 0)
				{
					writer.WriteStartElement("classes");
					foreach (LibraryModelContextHasClasses linkToClasses in linksToClasseses)
					{
						// Stops writing further links after a failure, while still closing the
						// wrapper element below.
						if (serializationContext.Result.Failed)
							break;

						// Links are written in full form through the serializer of each link's
						// actual class. This lets derived link types write their own properties.
						DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(linkToClasses.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + linkToClasses.GetDomainClass().Name + "!");

						domainSerializer.Write(serializationContext, linkToClasses, writer);
					}
					writer.WriteEndElement();
				}
			}
			if (!serializationContext.Result.Failed)
			{
				ReadOnlyCollection<LibraryModelContextHasDiagramClasses> linksToDiagramClasseses = LibraryModelContextHasDiagramClasses.GetLinksToDiagramClasses(element);
				if (linksToDiagramClasseses.Count > 0)
				{
					writer.WriteStartElement("diagramClasses");
					foreach (LibraryModelContextHasDiagramClasses linkToDiagramClasses in linksToDiagramClasseses)
					{
						if (serializationContext.Result.Failed)
							break;

						DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(linkToDiagramClasses.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + linkToDiagramClasses.GetDomainClass().Name + "!");

						domainSerializer.Write(serializationContext, linkToDiagramClasses, writer);
					}
					writer.WriteEndElement();
				}
			}
			if (!serializationContext.Result.Failed)
			{
				ReadOnlyCollection<LibraryModelContextHasRelationships> linksToRelationshipses = LibraryModelContextHasRelationships.GetLinksToRelationships(element);
				if (linksToRelationshipses.Count > 0)
				{
					writer.WriteStartElement("relationships");
					foreach (LibraryModelContextHasRelationships linkToRelationships in linksToRelationshipses)
					{
						if (serializationContext.Result.Failed)
							break;

						DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(linkToRelationships.GetDomainClass().Id);
						Debug.Assert(domainSerializer != null, "Cannot find serializer for " + linkToRelationships.GetDomainClass().Name + "!");

						domainSerializer.Write(serializationContext, linkToRelationships, writer);
					}
					writer.WriteEndElement();
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// This role holds at most one link, so it is written without a loop and omitted
				// entirely when there is none.
				LibraryModelContextHasSerializationModel linkToSerializationModel = LibraryModelContextHasSerializationModel.GetLinkToSerializationModel(element);
				if (linkToSerializationModel != null)
				{
					writer.WriteStartElement("serializationModel");
					DomainClassXmlSerializer domainSerializer = serializationContext.Directory.GetSerializer(linkToSerializationModel.GetDomainClass().Id);
					Debug.Assert(domainSerializer != null, "Cannot find serializer for " + linkToSerializationModel.GetDomainClass().Name + "!");

					domainSerializer.Write(serializationContext, linkToSerializationModel, writer);
					writer.WriteEndElement();
				}
			}
		}
		
		/// <summary>
		/// Calculate the qualified name of the specified element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">ModelElement instance.</param>
		/// <returns>Qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(!(directory == null));
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(!(element == null));
			if (element == null) throw new ArgumentNullException("element");

			LibraryModelContext localElement = element as LibraryModelContext;
			Debug.Assert(localElement != null, "Expecting an instance of LibraryModelContext!");

			// The qualified name is the Guid in "D" form, for example 36 characters with hyphens.
			// It is used as the moniker value in WriteMoniker.
			return localElement.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns moniker qualifier for the specified element.
		/// </summary>
		/// <param name="directory">Serializer directory.</param>
		/// <param name="element">Element to serialize.</param>
		/// <returns>Moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(!(directory == null));
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(!(element == null));
			if (element == null) throw new ArgumentNullException("element");

			// Monikers for this class are plain Guids, so no qualifier is needed to make them
			// unique.
			return string.Empty; // Default to no qualifier.
		}

		#endregion

	}
}
#pragma warning restore 219, 162
