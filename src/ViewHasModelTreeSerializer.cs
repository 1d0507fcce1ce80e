namespace Synedor.PDE.LanguageDSL
{
	#region Imports
	
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;

	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	
	
	#endregion
	
	/// <summary>
	/// Serializer class to serialize elements of:<para/> 
	/// - DomainRelationship: ViewHasModelTree
	/// </summary>
	public class ViewHasModelTreeSerializer : DomainRelationshipXmlSerializer {
		#region Derived class lookup tables

		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ViewHasModelTreeSerializer() : base() {
		}

		#endregion

		#region Reset

		/// <summary>
		/// Reset any state information associated with this serializer
		/// </summary>
		public override void Reset() {
			base.Reset(); 
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		
		#endregion
		
		#region Tag names
		
		/// <summary>
		/// Serialization Tag Name.
		/// </summary>
		public override string XmlTagName {
			[DebuggerStepThrough]
			get {
				return "viewHasModelTree";
			}
		}
		
		/// <summary>
		/// Serialization Moniker Tag Name.
		/// </summary>
		public override string MonikerTagName {
			[DebuggerStepThrough]
			get {
				return "viewHasModelTreeMoniker";
			}
		}

		/// <summary>
		/// Serialization Moniker and Embedding Attribute Name.
		/// </summary>
		public override string MonikerAttributeName {
			[DebuggerStepThrough]
			get {
				return "Id";
			}
		}
		#endregion

		#region Reading methods
		#region DeserializeXXX methods. Handle dangling relationship checks
		/// <summary>
		/// Read a ViewHasModelTree instance from an Xml stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">NULL, since this a relationship.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null, "Null reader argument.");
			if (reader == null) throw new ArgumentNullException("reader");
			#endregion
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed) {
				// A self-closing relationship element cannot contain its ModelTree role player, so
				// it is reported as dangling rather than read.
				if (!reader.IsEmptyElement) {
					// Moves the reader onto the first child so that extensions and then the target
					// role player are read in document order. Extensions have to come first
					// because ReadExtensions is called before the role player is looked for.
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Role:ViewHasModelTree.ModelTree> ModelTree
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Whatever follows the role player is offered to ReadElements. Any element
					// that remains is reported as unexpected and skipped, so one unknown child
					// cannot stall the loop.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else {
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewHasModelTree");
				}
			}
			// Always skips past the whole relationship element, even after a failure or an empty
			// element, so the reader ends on the next sibling and the caller's loop can continue.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the target role player of type ModelTree.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">NULL, since this a relationship.</param>
		/// <param name="reader">Xml reader.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null, "Null reader argument.");
			if (reader == null) throw new ArgumentNullException("reader");
			#endregion
			ModelElement modeltree = null;
			DomainClassXmlSerializer modeltreeSerializer = serializationContext.Directory.GetSerializer(ModelTree.DomainClassId);
			Debug.Assert(modeltreeSerializer != null, "Cannot find serializer for ModelTree!");
			// Scans the children until one can be created as a ModelTree or a derived type. Each
			// child that cannot be created is reported and skipped. The first match ends the loop,
			// so at most one role player is taken.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				modeltree = modeltreeSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (modeltree != null) {
					// Call Set Rule
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ViewHasModelTree.ModelTreeDomainRoleId, modeltree);
					// Read the ModelTree object itself
					DomainClassXmlSerializer actualserializer = serializationContext.Directory.GetSerializer(modeltree.GetDomainClass().Id);
					Debug.Assert(actualserializer != null, "Cannot find serializer for " + modeltree.GetDomainClass().Name + "!");
					actualserializer.Read(serializationContext, modeltree, reader);
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// Reached when no child element produced a ModelTree, including when the children ran
			// out or the result failed earlier; the link is then reported as dangling.
			if (modeltree == null) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewHasModelTree");
			}
		}
		#endregion 
		
		/// <summary>
		/// Reads all xml properties of a ViewHasModelTree instance that are encoded as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance being deserialized.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Reads all xml sub elements objects that are contained in the ViewHasModelTree instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ViewHasModelTree instance being deserialized.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			base.ReadElements(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Initializes a new ViewHasModelTree instance from an Xml stream. 
		/// It calls ReadProperties and ReadElements in that order.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="partition">Partition into which new instances should be placed.</param>
		/// <returns>ModelElement. Will be NULL if an instance could not be created.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null, "Null reader argument.");
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null, "Null partition argument.");
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// Initializes a new derived ViewHasModelTree instance from an Xml stream. 
		/// It calls ReadProperties and ReadElements in that order.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="partition">Partition into which new instances should be placed.</param>
		/// <returns>ElementLink. Will be NULL if an instance could not be created.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null, "Null reader argument.");
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null, "Null partition argument.");
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Creates a new ViewHasModelTree instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="partition">Partition into which new instances should be placed.</param>
		/// <param name="derivedTypesOnly">True attempts to read in xml element of the derived type, False, does not.</param>
		/// <returns>ModelElement Instance of ViewHasModelTree.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly) {
			ModelElement newModelElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// The exact tag creates the base relationship. Any other tag, or every tag when
				// derivedTypesOnly is true, goes through the table of derived tags. Tags are
				// compared case-sensitively under the current culture, and a tag that is not in
				// the table returns null.
				if (!derivedTypesOnly && string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0) {
					newModelElement = CreateInstance(serializationContext, reader, partition);
				}
				else {
					// The table is built on first use and cached. Reset clears it, so domain
					// classes or serializers that change between loads are picked up again.
					if (derivedClasses == null) {
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						// The derived serializer creates the instance so that its own
						// CreateInstance, and the subclass it builds, is used.
						ViewHasModelTreeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ViewHasModelTreeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						newModelElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newModelElement;
		}
		/// <summary>
		/// Create an instance of type <see cref="ViewHasModelTree"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="partition">Partition into which new instances should be placed.</param>
		/// <returns>ModelElement instance of type <see cref="ViewHasModelTree"/>.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			// The Id attribute becomes the link's element Id. If it is missing or empty, a fresh
			// Guid is generated and a MissingId message is logged, so the load still goes on.
			string id = reader.GetAttribute(MonikerAttributeName);
			Guid newGuid;
			try {
				if (string.IsNullOrEmpty(id)) {
					newGuid = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newGuid);
				}
				else {
					// A malformed value throws FormatException and a value out of range throws
					// OverflowException. Both are caught below, reported as an invalid Guid, and
					// give null, so no link is created.
					newGuid = new Guid(id);
				}
			    // Both roles start as placeholders. The real ModelTree role player is bound later
			    // in ReadTargetRolePlayer through SetRolePlayer.
			    RoleAssignment[] roles = new RoleAssignment[]{
			                                    RoleAssignment.CreatePlaceholderRoleAssignment(ViewHasModelTree.ViewDomainRoleId), 
			                                    RoleAssignment.CreatePlaceholderRoleAssignment(ViewHasModelTree.ModelTreeDomainRoleId)};
			    PropertyAssignment[] properties = new PropertyAssignment[] {
			                                    new PropertyAssignment(ElementFactory.IdPropertyAssignment, newGuid)};
			    return new ViewHasModelTree(partition, roles, properties); 
			}
			catch (ArgumentNullException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), id);
				return null;
			}
			catch (FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), id);
				return null;
			}
			catch (OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), id);
				return null;
			}
		}
		
		/// <summary>
		/// Helper function to construct lookup table of classes that derive from ViewHasModelTree.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(this.derivedClasses == null);
			// Keys are XmlTagName values compared under the current culture, matching the
			// string.Compare used when the tags are looked up.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo modelRoot = domainDataDirectory.GetDomainClass(ViewHasModelTree.DomainClassId);
			Debug.Assert(modelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants covers the whole inheritance tree below ViewHasModelTree, not only
			// direct subclasses.
			ReadOnlyCollection<DomainClassInfo> derivedClasses = modelRoot.AllDescendants;
			if (derivedClasses != null) {
				foreach (DomainClassInfo derivedClass in derivedClasses) {
					Type classType = derivedClass.ImplementationClass;
					// Don't know how to deserialize instances of an abstract class
					if (!classType.IsAbstract) {
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null) {
							string tagName =serializer.XmlTagName;
							// Descendants with no serializer or an empty tag get no entry, so
							// elements with such tags are never matched as derived instances.
							if (!string.IsNullOrEmpty(tagName)) {
								// Two descendants sharing a tag would make Add throw; the
								// assertion surfaces this in debug builds.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			} 
		}
		#endregion Reading methods

		#region Monikers
		/// <summary>
		/// Factory method to create a <see cref="Moniker"/> for the previously serialized instance <see cref="ViewHasModelTree"/>.
		/// ISerializerLocator, IDeserializationExceptionPolicy service must be available to the serialization context.
		/// If ISerializerLocator is unavailable, returns NULL. 
		/// If IDeserializationExceptionPolicy is unavailable returns an instance of DefaultMoniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="sourceRolePlayer">Source role player of the Relationship.</param>
		/// <param name="relDomainClassId">Relationship instance id as a guid.</param>
		/// <param name="partition">Partition into which new instances should be placed (cannot be null).</param>
		/// <returns>Moniker to the new instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null, "Null reader argument.");
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null, "Null sourceRolePlayer argument.");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null, "Null partition argument.");
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			Moniker monikerElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// A moniker tag is matched the same way as an instance tag: exact MonikerTagName
				// for this class, otherwise a lazily built table of derived moniker tags. An
				// unknown tag returns null.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0) {
					monikerElement = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else {
					if (derivedClassMonikers == null) {
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null) {
						ViewHasModelTreeSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ViewHasModelTreeSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						monikerElement = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerElement;
		}

		/// <summary>
		/// Create an instance of type 'Moniker' from an Xml stream. Will return null if serialization context result indicates failure.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader supplied by framework.</param>
		/// <param name="sourceRolePlayer">Source role player of the Relationship.</param>
		/// <param name="relDomainClassId">Relationship instance id as a guid.</param>
		/// <param name="partition">Partition into which new instances should be placed (cannot be null).</param>
		/// <returns>Moniker instance of type 'Moniker'.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			// The attribute is read through the helper so that an empty or missing value can be
			// told apart. That case is reported as a missing moniker and gives null, not a Guid
			// error.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerString)) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try {
				// Parsing and re-formatting with "D" normalises the key. For example, "{0A1B...}"
				// in braces and the bare hyphenated form both become the same lowercase hyphenated
				// string, so they resolve to one element.
				Guid guid = new Guid(monikerString);
				monikerString = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the Id string, the relationship class and ViewHasModelTree's
				// class id within this store. The moniker is resolved to the element later, after
				// loading.
				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, ViewHasModelTree.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// The line and column are recorded only when the reader tracks positions, so
				// unresolved-moniker errors can point into the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null) {
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
			catch (OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
		}

		/// <summary>
		/// Helper function to construct lookup table of classes that derive from ViewHasModelTree that have monikers that
		/// can be serialized.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo modelRoot = domainDataDirectory.GetDomainClass(ViewHasModelTree.DomainClassId);
			Debug.Assert(modelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = modelRoot.AllDescendants;
			if (derivedClasses != null) {
				// Unlike the instance table, abstract descendants are kept here, since a moniker
				// only refers to an existing element and never creates one.
				foreach (DomainClassInfo derivedClass in derivedClasses) {
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null) {
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName)) {
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			} 
		}
		#endregion Monikers 
		#region Writing methods
		/// <summary>
		/// Write an identifying moniker for a targetRolePlayer ModelElement.
		/// Can only write relationships for which the targetRolePlayer has been previously 
		/// written in the serialization stream, otherwise the moniker will be dangling.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="sourceRolePlayer">Source role player of the Relationship.</param>
		/// <param name="element">Relationship instance being serialized.</param>
		/// <param name="writer">Xml writer supplied by framework.</param>
		/// <param name="relSerializer">The serializer that will be used to serialize the monikers associated with a relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null, "Null writer argument.");
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null, "Null sourceRolePlayer argument.");
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null, "Null relSerializer argument.");
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			#endregion
			// The moniker text is the link's Id in "D" form. This is the same form
			// CreateMonikerInstance normalises to, so a written moniker resolves back to the same
			// link when read.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes this instance of ViewHasModelTree to an Xml stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ViewHasModelTree instance to be serialized.</param>
		/// <param name="writer">Xml writer supplied by framework.</param>
		/// <param name="rootElementSettings">Specifies how the root element should be written. NULL, indicates an embedded element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			#region Contract
			Debug.Assert(serializationContext != null, "Null serializationContext argument.");
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null, "Null writer argument.");
			if (writer == null) throw new ArgumentNullException("writer");
			#endregion
			// Write beginning element tag
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else {
				writer.WriteStartElement(XmlTagName);
			}
			
			// The version is written with four components, major.minor.build.revision, and only on
			// a root element whose settings carry one.
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			//Write the ID for this type of serializer
			writer.WriteAttributeString(MonikerAttributeName, element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			
			// Write all xml attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			//Write any extensions to the element
			if (rootElementSettings != null && !serializationContext.Result.Failed) {
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Role:ViewHasModelTree.ModelTree> ModelTree
			ViewHasModelTree viewhasmodeltree = element as ViewHasModelTree;
			Debug.Assert(viewhasmodeltree != null, "Expecting an instance of ViewHasModelTree!");
			// The ModelTree is written in full inside the link element, right after the attributes
			// and extensions. This matches Read, which expects extensions first and then the role
			// player as the next child.
			ModelElement modeltree = viewhasmodeltree.ModelTree;
			DomainClassXmlSerializer modeltreeActualSerializer = serializationContext.Directory.GetSerializer(modeltree.GetDomainClass().Id);
			Debug.Assert(modeltreeActualSerializer != null, "Cannot find serializer for " + modeltree.GetDomainClass().Name + "!");
			modeltreeActualSerializer.Write(serializationContext, modeltree, writer);	
			
			// Further subelements are skipped once a failure has been recorded, but the end tag is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed) {
				// Write subelements (eg, embedded elements or elementrefs)
				WriteElements(serializationContext, element, writer);
			}

			// Write ending element tag
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes all xml properties of this instance of ViewHasModelTree that are encoded as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of ViewHasModelTree.</param>
		/// <param name="writer">Xml writer supplied by framework.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes all xml sub elements of this instance of ViewHasModelTree that are xml elements (not attributes).
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Instance of ViewHasModelTree.</param>
		/// <param name="writer">Xml writer supplied by framework.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculate the qualified name for the specified <see cref="ViewHasModelTree"/> element.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use get serializers.</param>
		/// <param name="element">ModelElement instance to serialize.</param>
		/// <returns>String representing a qualified name for the specified <see cref="ViewHasModelTree"/> element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Contracts
			Debug.Assert(directory != null, "Null directory argument.");
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			#endregion			
			ViewHasModelTree viewhasmodeltree = element as ViewHasModelTree;
			Debug.Assert(viewhasmodeltree != null, "Expecting an instance of ViewHasModelTree!");
			// The qualified name is only the link's Guid in "D" form. That is why
			// GetMonikerQualifier returns an empty string: there is no separate qualifier prefix.
			return viewhasmodeltree.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get the qualifier for the unique identifier of the relationship. The qualifier must include the separator.
		/// Not Applicable. Qualifier is part of the moniker attribute.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory to use get serializers.</param>
		/// <param name="element">ModelElement instance to serialize.</param>
		/// <returns>empty string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			#region Contract
			Debug.Assert(directory != null, "Null directory argument.");
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null, "Null element argument.");
			if (element == null) throw new ArgumentNullException("element");
			#endregion
			// An empty qualifier means the moniker attribute alone identifies the link.
			return string.Empty;
		}
		/// <summary>
		/// Get whether or not the serializer should serialize the Id of the model element. Used for ModelElements.
		/// </summary>
		/// <returns>true iff the element must be serialized with an id.</returns>
		public override bool SerializesId { 
			get {
				return true;
			}
		}
		
		/// <summary>
		/// Determines whether or not the serializer should be constrained to serialize the element using a single schema-style form.
		/// </summary>
		/// <value>True if serialized elements must use full form, otherwise False.</value>
		public override bool UsesFullForm { 
			get {
				// Full form keeps the link as its own element that wraps the role player. The
				// reader depends on this to find the ModelTree as a child.
				return true;
			}
		}
		#endregion 
	}
}
