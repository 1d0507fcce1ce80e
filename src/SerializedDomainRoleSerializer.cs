namespace Synedor.PDE.LanguageDSL {
	#region SerializedDomainRoleSerializer class
	/// <summary>
	/// Serializer for SerializedDomainRole.
	/// </summary>
	public class SerializedDomainRoleSerializer : SerializationElementSerializer {
		#region Fields
		/// <summary>
		/// A dictionary that maps strings containing the xml tag names to the corresponding derived class.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// A dictionary that maps moniker tag names to the corresponding derived class.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructors
		
		/// <summary>
		/// Serializer for SerializedDomainRole.
		/// </summary>
		public SerializedDomainRoleSerializer() {
		}
		#endregion
		#region SerializedDomainRoleSerializer Overrides
		/// <summary>
		/// Resets the serailizer
		/// </summary>
		public override void Reset() {
			base.Reset();
			// Clearing both tables means they are rebuilt from the serializer directory on the
			// next lookup.
			derivedClasses = null;
			derivedClassMonikers = null;
			
		}
		
		/// <summary>
		/// The xml tag name associated with this class.
		/// </summary>
		public override string XmlTagName { 
			[System.Diagnostics.DebuggerStepThrough]
			get { 
				return "serializedDomainRole"; 
			}
		}
		
		/// <summary>
		/// The tag name for the readable moniker.
		/// </summary>
		public override string MonikerTagName { 
			[System.Diagnostics.DebuggerStepThrough]
			get { 
				return "serializedDomainRoleMoniker"; 
			}
		}
		
		/// <summary>
		/// The attribute for the readable moniker.
		/// </summary>
		public override string MonikerAttributeName { 
			[System.Diagnostics.DebuggerStepThrough]
			get { 
				return "Id"; 
			}
		}
		
		/// <summary>
		/// Reads in the properties and elements for a given instance of SerializedDomainRole.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The instance of SerializedDomainRole to read into.</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned on a tag that represents the root element of the serialized instance.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
			System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null) throw new System.ArgumentNullException("reader");
		
			// Collect attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// Once attribute reading fails, no child elements are read, but the final Skip still
			// runs, so the reader always ends up past this element.
			if(!serializationContext.Result.Failed) {
				if(!reader.IsEmptyElement) {
					// Reader is positioned on start tag, move the reader to the first child node
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Collect any extensions and stop if an error was encountered.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each 'iteration' here deals with either an element tags or returns.
					// We return once we encounter and end tag applying to the current
					// element being deserialized ('element').
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
						ReadElements(serializationContext, element, reader);
						// If ReadElements returns while still on a start tag, that tag was not
						// recognised. It is reported and skipped, and the loop then retries the
						// next sibling, so unknown tags never stop the load.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
							// Unsupported element, read skip over it and continue.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// This Skip must stay, or the loop would call ReadElements on the same
							// tag again and never end.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Move off the end tag...
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Read the serialized Properties.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The instance of SerializedDomainRole to read into.</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned on a tag that represents the root element of the serialized instance.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			SerializedDomainRole instanceOfSerializedDomainRole = element as SerializedDomainRole;
			System.Diagnostics.Debug.Assert(instanceOfSerializedDomainRole != null, "Expecting an instance of SerializedDomainRole");
			
			// Each attribute is read only while the context has not failed. A missing attribute
			// leaves the property at its current value.
			if(!serializationContext.Result.Failed) {
				// Read attribute 'serializationName', 'serializationName' on SerializedDomainRole.
				string valueOfSerializationName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (valueOfSerializationName != null) {
					string convertedValueOfSerializationName;
					// A value that cannot be converted is reported and ignored, and the property
					// keeps its current value.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.String>(serializationContext, valueOfSerializationName, out convertedValueOfSerializationName)) {
						instanceOfSerializedDomainRole.SerializationName = convertedValueOfSerializationName;
					} else {
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(System.String), valueOfSerializationName);
					}
				}
			}
			if(!serializationContext.Result.Failed) {
				// Read attribute 'serializationAttributeName', 'serializationAttributeName' on SerializedDomainRole.
				string valueOfSerializationAttributeName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationAttributeName");
				if (valueOfSerializationAttributeName != null) {
					string convertedValueOfSerializationAttributeName;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<System.String>(serializationContext, valueOfSerializationAttributeName, out convertedValueOfSerializationAttributeName)) {
						instanceOfSerializedDomainRole.SerializationAttributeName = convertedValueOfSerializationAttributeName;
					} else {
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationAttributeName", typeof(System.String), valueOfSerializationAttributeName);
					}
				}
			}
		}
		/// <summary>
		/// This method is called once the reader has been moved to the first element after an element instance with the corresponding tag name.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The element to deserialize into.</param>
		/// <param name="reader">An <see cref="System.Xml.XmlReader"/> positioned on a tag that represents the root element of the serialized instance.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
			base.ReadElements(serializationContext, element, reader);
			
			SerializedDomainRole instanceOfSerializedDomainRole = element as SerializedDomainRole;
			System.Diagnostics.Debug.Assert(instanceOfSerializedDomainRole != null, "Expecting an instance of SerializedDomainRole!");
			// This guards against being positioned on an end tag or at end of file when the base
			// class has consumed everything.
			if(!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)) {
				ReadChildElements(serializationContext, instanceOfSerializedDomainRole, reader);
			}
			
		}
		#region Internal Name Efficient Methods
		/// <summary>
		/// Reads in any model elements that this element may own..
		/// </summary>
		/// <param name="serializationContext">The context for this serialization.</param>
		/// <param name="element">The instance to deserialize into.</param>
		/// <param name="reader">The reader to read the serialized data from.</param>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, SerializedDomainRole element, System.Xml.XmlReader reader) {
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)) {
				// Child tag names are matched exactly, case included. The first tag that is not
				// recognised ends this method and hands it back to Read, which reports it and
				// skips it.
				switch (reader.LocalName) {
					case "domainRole":
						// An empty wrapper such as <domainRole/> has no children, so Skip alone
						// consumes it. Calling SkipToFirstChild on it would move the reader past
						// the wrapper's siblings.
						if (reader.IsEmptyElement) {
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
						}
						
						// This enters the wrapper tag so the inner relationship or moniker tag
						// becomes the current node.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						
						ReadSerializedDomainRoleReferencesDomainRoleInstance(serializationContext, element, reader);
						
						// This consumes whatever remains of the wrapper up to its end tag,
						// including any inner tags the read method left unread.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
					case "serializationClass":
						if (reader.IsEmptyElement) {
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
						}
						
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						
						ReadSerializedDomainRoleReferencesSerializationClassInstance(serializationContext, element, reader);
						
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							break;
					default:
						return;
				}
			}
		}
		
		/// <summary>
		/// Read an instance of the SerializedDomainRoleReferencesDomainRole serialization pattern
		/// </summary>
		/// <param name="serializationContext">The context for this serialization.</param>
		/// <param name="element">The instance to deserialize into.</param>
		/// <param name="reader">The reader to read the serialized data from.</param>
		private static void ReadSerializedDomainRoleReferencesDomainRoleInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, SerializedDomainRole element, System.Xml.XmlReader reader) {
			// If a link to a domain role already exists, this whole child element is skipped, so
			// only the first occurrence in the file is kept and later ones are dropped without a
			// message.
			if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesDomainRole>(element, SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
				// Get the serializer for SerializedDomainRoleReferencesDomainRole.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializedDomainRoleReferencesDomainRole.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for SerializedDomainRoleReferencesDomainRole!");
				
				// The full form is tried first. TryCreateInstance returns null unless the tag
				// names the relationship or one of its derived classes, and only then does the
				// moniker form get a chance.
				SerializedDomainRoleReferencesDomainRole instanceOfSerializedDomainRoleReferencesDomainRole = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedDomainRoleReferencesDomainRole;
				if (instanceOfSerializedDomainRoleReferencesDomainRole != null) {
					// The source role player must be set before the relationship serializer reads
					// it, because that reader resolves the target against an existing link.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instanceOfSerializedDomainRoleReferencesDomainRole, SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId, element);
					// This element is represented by an element-type sub-element. We immediately move on to searching
					// for more unexpected elements, if any.
					
					// Get the appropriate serializer
					serializer = serializationContext.Directory.GetSerializer(instanceOfSerializedDomainRoleReferencesDomainRole.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + instanceOfSerializedDomainRoleReferencesDomainRole.GetDomainClass().Name + "!");
					// Deserialize.
					serializer.Read(serializationContext, instanceOfSerializedDomainRoleReferencesDomainRole, reader);
					// Only one link per element is read in full form. Any sibling tags that follow
					// are left for Skip in ReadChildElements to step over.
					return;
				}
				
				serializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DomainRole!");
				
				// A moniker here is a reference by Id to a domain role that may appear later in
				// the file. The link is created now and points at the moniker, and the store
				// resolves it once loading finishes.
				Microsoft.VisualStudio.Modeling.Moniker instanceOfDomainRole = serializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializedDomainRoleReferencesDomainRole.DomainClassId, element.Partition);
				// This element is represented by a moniker. As usual, encountering a moniker must
				// mean the end of our specialized instance processing, so we skip the XML
				// and continue processing the creation of monikers to dangling target pointers.
				if (instanceOfDomainRole != null) {
					// The moniker form is still accepted, but a message is recorded, because the
					// full relationship form is the one expected for this link.
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializedDomainRoleReferencesDomainRole));
					// Create relationship instance using default constructor.
					new SerializedDomainRoleReferencesDomainRole(element.Partition,
						new Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId,
							element),
						new Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedDomainRoleReferencesDomainRole.DomainRoleDomainRoleId,
							instanceOfDomainRole));
					
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					return;
				}
				
				// A tag that is neither the full form nor a moniker is skipped, and the loop tries
				// the next sibling. The loop ends at the end tag or when the context fails.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}
		
		/// <summary>
		/// Read an instance of the SerializedDomainRoleReferencesSerializationClass serialization pattern
		/// </summary>
		/// <param name="serializationContext">The context for this serialization.</param>
		/// <param name="element">The instance to deserialize into.</param>
		/// <param name="reader">The reader to read the serialized data from.</param>
		private static void ReadSerializedDomainRoleReferencesSerializationClassInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, SerializedDomainRole element, System.Xml.XmlReader reader) {
			// If a link to a serialization class already exists, this whole child element is
			// skipped, so only the first occurrence is kept and later ones are dropped without a
			// message.
			if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesSerializationClass>(element, SerializedDomainRoleReferencesSerializationClass.SerializedDomainRoleDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}
			
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
				// Get the serializer for SerializedDomainRoleReferencesSerializationClass.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializedDomainRoleReferencesSerializationClass.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for SerializedDomainRoleReferencesSerializationClass!");
				
				// The full form is tried first. TryCreateInstance returns null unless the tag
				// names the relationship or one of its derived classes.
				SerializedDomainRoleReferencesSerializationClass instanceOfSerializedDomainRoleReferencesSerializationClass = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedDomainRoleReferencesSerializationClass;
				if (instanceOfSerializedDomainRoleReferencesSerializationClass != null) {
					// The source role player must be set before the relationship serializer reads
					// the rest of the link.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instanceOfSerializedDomainRoleReferencesSerializationClass, SerializedDomainRoleReferencesSerializationClass.SerializedDomainRoleDomainRoleId, element);
					// This element is represented by an element-type sub-element. We immediately move on to searching
					// for more unexpected elements, if any.
					
					// Get the appropriate serializer
					serializer = serializationContext.Directory.GetSerializer(instanceOfSerializedDomainRoleReferencesSerializationClass.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + instanceOfSerializedDomainRoleReferencesSerializationClass.GetDomainClass().Name + "!");
					// Deserialize.
					serializer.Read(serializationContext, instanceOfSerializedDomainRoleReferencesSerializationClass, reader);
					return;
				}
				
				serializer = serializationContext.Directory.GetSerializer(SerializationClass.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for SerializationClass!");
				
				// This is the reference form by Id. The link to the serialization class is created
				// now and resolved by the store once loading finishes.
				Microsoft.VisualStudio.Modeling.Moniker instanceOfSerializationClass = serializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializedDomainRoleReferencesSerializationClass.DomainClassId, element.Partition);
				// This element is represented by a moniker. As usual, encountering a moniker must
				// mean the end of our specialized instance processing, so we skip the XML
				// and continue processing the creation of monikers to dangling target pointers.
				if (instanceOfSerializationClass != null) {
					// The moniker form is still accepted, but a message is recorded, because the
					// full relationship form is expected.
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializedDomainRoleReferencesSerializationClass));
					// Create relationship instance using default constructor.
					new SerializedDomainRoleReferencesSerializationClass(element.Partition,
						new Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedDomainRoleReferencesSerializationClass.SerializedDomainRoleDomainRoleId,
							element),
						new Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedDomainRoleReferencesSerializationClass.SerializationClassDomainRoleId,
							instanceOfSerializationClass));
					
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					return;
				}
				
				// Unrecognised tags are skipped one at a time until the end tag or a failure.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}
		#endregion
		
		/// <summary>
		/// See <see cref="DomainClassXmlSerializer.TryCreateInstance"/>.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) {
			System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(!(partition == null));
			if (partition == null) throw new System.ArgumentNullException("partition");
			
			Microsoft.VisualStudio.Modeling.ModelElement newElement = null;
		
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)) {
				string elementName = reader.LocalName;
				// An exact match on this class's own tag creates the element directly. Any other
				// tag is looked up among the concrete derived classes.
				if (string.Compare(elementName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0) {
					// Create an instance of this class if this is the appropriate XML element.
					newElement = CreateInstance(serializationContext, reader, partition);
				} else {
					// Construct the forward lookup dictionary if null.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClasses != null);
					// Get the most derived DomainClassInfo associated with this tag name.
					Microsoft.VisualStudio.Modeling.DomainClassInfo mostDerived = null;
					// Tags that belong to no derived class give null, so the caller can try a
					// different interpretation of the tag.
					if (derivedClasses.TryGetValue(elementName, out mostDerived) && (mostDerived != null))
					{
						// Find the most derived serializer.
						SerializedDomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(mostDerived.Id) as SerializedDomainRoleSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + mostDerived.Name + "!");
						// Use the true serializer to create an instance.
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}
		
		/// <summary>
		/// Allocate and return a new instance of the desired model element.
		/// </summary>
		/// <param name="serializationContext">Used to determine context-specific serialization issues.</param>
		/// <param name="reader">The Xml reader positioned on the start tag for an element.</param>
		/// <param name="partition">The partition this element will be created into.</param>
		/// <returns><see langword="null"/> if the sub-class Reader: the standard class has a read beahvior value of either <see cref="Microsoft.VisualStudio.Modeling.SerializationReadBehavior.None"/>
		/// or <see cref="Microsoft.VisualStudio.Modeling.SerializationReadBehavior.NeverCreateMoniker"/>.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) {
			string idValue = reader.GetAttribute("Id");
			System.Guid id;
			try {
				// A missing or empty Id is not fatal. A fresh Guid is generated and a warning is
				// recorded, so references to this element from elsewhere in the file cannot
				// resolve.
				if (string.IsNullOrEmpty(idValue)) {
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				} else {
					// The Guid constructor throws FormatException or OverflowException on
					// malformed text. Each is turned into an invalid value message, and the method
					// returns null instead of throwing.
					id = new System.Guid(idValue);
				}
				return new SerializedDomainRole(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			} catch (System.ArgumentNullException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			} catch (System.FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			} catch (System.OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			return null;
		}
		
		/// <summary>
		/// Construct a derived class identifier table that contains the most derived tag names for each derived
		/// class known to the serialization contex.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory){
			System.Diagnostics.Debug.Assert(derivedClasses == null);
			// Create the dictionary, use the current culture for comparisons
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			// Find the base class.
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SerializedDomainRole.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if(allDescendants != null) {
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo dci in allDescendants) {
					System.Type dciImplementationClass = dci.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from a tag.
					if (!dciImplementationClass.IsAbstract) {
						// Get the associated serializer. Ignore elements that are not bound to a
						// serializer.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
						if(serializer != null) {
							// Get the string associated with this class instance.
							string elementName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(elementName)) {
								// Add the entry for this element name.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(elementName));
								// The lookup uses culture-sensitive comparison to match the
								// string.Compare calls in TryCreateInstance.
								derivedClasses.Add(elementName, dci);
							}
						}
					} else {
						// Abstract classes support a deleter but there is no reason
						// to go further as there will be no instances anyway.
					}
				}
			}
		}
		
		/// <summary>
		/// <see cref="DomainRelationshipXmlSerializer.TryCreateMonikerInstance"/>
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) {
			System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(!(sourceRolePlayer == null));
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(!(partition == null));
			if (partition == null) throw new System.ArgumentNullException("partition");
		
			Microsoft.VisualStudio.Modeling.Moniker newMoniker = null;
		
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)) {
				string elementName = reader.LocalName;
				// An exact match on this class's moniker tag builds the moniker directly.
				// Otherwise derived classes are looked up by their moniker tag names.
				if (string.Compare(elementName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0) {
					// Create an instance of this class if this is the appropriate XML element.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				} else {
					// Construct the forward lookup dictionary if null.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(derivedClassMonikers != null);
					// Get the most derived DomainClassInfo associated with this tag name.
					Microsoft.VisualStudio.Modeling.DomainClassInfo mostDerived = null;
					if (derivedClassMonikers.TryGetValue(elementName, out mostDerived) && (mostDerived != null))
					{
						// Find the most derived serializer.
						SerializedDomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(mostDerived.Id) as SerializedDomainRoleSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + mostDerived.Name + "!");
						// Use the true serializer to create an instance.
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}
		/// <summary>
		/// Allocate and return a moniker instance for this element.
		/// </summary>
		/// <param name="serializationContext">Used to determine context-specific serialization issues.</param>
		/// <param name="reader">The Xml reader positioned on the start tag for an element.</param>
		/// <param name="sourceRolePlayer">For a binary relationship, the source model element.</param>
		/// <param name="relDomainClassId">The class id for the relationship.</param>
		/// <param name="partition">The partition this element will be created into.</param>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) {
			string moniker = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty Id attribute on a moniker tag is reported, and null is returned,
			// so no dangling reference is created.
			if (string.IsNullOrEmpty(moniker)) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try {
				// The text is parsed as a Guid so that any accepted spelling becomes one canonical
				// key. For example, "{ABCD...}" and "abcd..." both end up as the lower-case,
				// hyphenated "D" form, which is the same form CalculateQualifiedName writes.
				System.Guid monikerId = new System.Guid(moniker);
				// update the moniker string to be lower-case
				moniker = monikerId.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key combines the Id, the relationship class, and this class. The same Id
				// used under two relationships therefore gives two separate monikers.
				Microsoft.VisualStudio.Modeling.Moniker elementMoniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(moniker, relDomainClassId, SerializedDomainRole.DomainClassId, partition.Store), partition.Store);
				// The file location and line position are stored so that a moniker which never
				// resolves can be reported at its source.
				elementMoniker.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null) {
					elementMoniker.Line = lineInfo.LineNumber;
					elementMoniker.Column = lineInfo.LinePosition;
				}
				return elementMoniker;
			} catch (System.FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), moniker);
			} catch (System.OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), moniker);
			}
			return null;
		}
		
		/// <summary>
		/// Construct a derived class identifier table that contains the most derived tag names for each derived
		/// class known to the serialization contex.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory){
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
			// Create the dictionary, use the current culture for comparisons
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			// Find the base class.
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(SerializedDomainRole.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if(allDescendants != null) {
				// Unlike the instance table, abstract descendants are not filtered out here,
				// because a moniker only names a class and does not create an instance of it.
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo dci in allDescendants) {
					// Get the associated serializer. Ignore elements that are not bound to a
					// serializer.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
					if(serializer != null) {
						// Get the string associated with this class instance.
						string elementName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(elementName)) {
							// Add the entry for this element name.
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(elementName));
							derivedClassMonikers.Add(elementName, dci);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Write the moniker representation of an element to the writer.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The writer to serialize to.</param>
		/// <param name="sourceRolePlayer">For a binary relationship, the model element at the source end.</param>
		/// <param name="relSerializer">The serializer for the owning relationship class.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer) {
			System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(!(writer  == null));
			if (writer == null) throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(!(sourceRolePlayer == null));
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(!(relSerializer == null));
			if (relSerializer == null) throw new System.ArgumentNullException("relSerializer");
			
			// The moniker written here is the element's Id in "D" form. It must match what
			// CreateMonikerInstance produces, or the reference will not resolve on reload.
			string newMoniker = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(newMoniker));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, newMoniker);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write an element to disk.
		/// If the serializer allows the element to be made a moniker after a given data threshold has been reached then,
		/// then it must be ensured that the element is guaranteed to have been written out.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The element to write.</param>
		/// <param name="writer">The writer instance to write the element to.</param>
		/// <param name="rootElementSettings">If serializing a top level root element then this will be non <see langword="null"/>.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(!(writer == null));
			if (writer == null) throw new System.ArgumentNullException("writer");
			// If a target namespce was provided, then we want to process it first
			// so that any user extensions that write namespace definitions on the root element
			// come after the model-specific namespace defintions.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Serialize all known namespaces names for this model. Only needed if there
				// is a target namespace.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			} else {
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written, so that monikers elsewhere can refer to this element when
			// the file is read back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for a root element, which mirrors the read side, where
			// ReadExtensions runs on the first child.
			if (rootElementSettings != null && !serializationContext.Result.Failed) {
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed) {
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Write out the properties for the serialized element in attribute form.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The SerializedDomainRole to write.</param>
		/// <param name="writer">The writer to serialize to.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) {
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			SerializedDomainRole instanceOfSerializedDomainRole = element as SerializedDomainRole;
			System.Diagnostics.Debug.Assert(instanceOfSerializedDomainRole != null, "Expecting an instance of SerializedDomainRole");
			if (!serializationContext.Result.Failed) {
				// Write property 'SerializationName' on SerializedDomainRole to attribute 'serializationName'
				string valueOfSerializationName = instanceOfSerializedDomainRole.SerializationName;
				if (!serializationContext.Result.Failed) {
					// Null or empty names are left out of the file completely. On reload the
					// attribute is then missing and the property keeps its default.
					if (!string.IsNullOrEmpty(valueOfSerializationName)) LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", valueOfSerializationName);
				}
			}
			if (!serializationContext.Result.Failed) {
				// Write property 'serializationAttributeName' on SerializedDomainRole to attribute 'serializationAttributeName'
				string valueOfSerializationAttributeName = instanceOfSerializedDomainRole.SerializationAttributeName;
				if (!serializationContext.Result.Failed) {
					// As with serializationName, an empty value is left out of the file rather
					// than written as an empty attribute.
					if (!string.IsNullOrEmpty(valueOfSerializationAttributeName)) LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationAttributeName", valueOfSerializationAttributeName);
				}
		
			}
		}
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) {
			base.WriteElements(serializationContext, element, writer);
			SerializedDomainRole instanceOfSerializedDomainRole = element as SerializedDomainRole;
			System.Diagnostics.Debug.Assert(instanceOfSerializedDomainRole != null, "Expecting an instance of SerializedDomainRole!");
			if (!serializationContext.Result.Failed) WriteChildElements(serializationContext, instanceOfSerializedDomainRole, writer);
		}
		#region Internal Name Efficient Methods
		/// <summary>
		/// Write out any owned elements.
		/// </summary>
		/// <param name="serializationContext">In memory representation of serialized state.</param>
		/// <param name="element">The element to write child elements for.</param>
		/// <param name="writer">The writer to serialize to.</param>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, SerializedDomainRole element, System.Xml.XmlWriter writer)
		{
			SerializedDomainRoleReferencesDomainRole instanceOfSerializedDomainRoleReferencesDomainRole = SerializedDomainRoleReferencesDomainRole.GetLinkToDomainRole(element);
			// Each link is written inside its own wrapper tag, which is the layout
			// ReadChildElements expects. The domain role is written before the serialization
			// class.
			if(!serializationContext.Result.Failed && instanceOfSerializedDomainRoleReferencesDomainRole != null) {
				writer.WriteStartElement("domainRole");
				// Find the serializer for this element
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instanceOfSerializedDomainRoleReferencesDomainRole.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + instanceOfSerializedDomainRoleReferencesDomainRole.GetDomainClass().Name + "!");
				// Serialize child element.
				serializer.Write(serializationContext, instanceOfSerializedDomainRoleReferencesDomainRole, writer);
				writer.WriteEndElement();
			}
			SerializedDomainRoleReferencesSerializationClass instanceOfSerializedDomainRoleReferencesSerializationClass = SerializedDomainRoleReferencesSerializationClass.GetLinkToSerializationClass(element);
			if(!serializationContext.Result.Failed && instanceOfSerializedDomainRoleReferencesSerializationClass != null) {
				writer.WriteStartElement("serializationClass");
				// Find the serializer for this element
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instanceOfSerializedDomainRoleReferencesSerializationClass.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + instanceOfSerializedDomainRoleReferencesSerializationClass.GetDomainClass().Name + "!");
				// Serialize child element.
				serializer.Write(serializationContext, instanceOfSerializedDomainRoleReferencesSerializationClass, writer);
				writer.WriteEndElement();
			}
		}
		#endregion
		/// <summary>
		/// Calculate the fully qualified name for an element instance, without regard to the current
		/// file we are serializing. Construct the name from scratch.
		/// </summary>
		/// <param name="directory">The serialization directory containing the serializers and dependencies for the current model instance.</param>
		/// <param name="element">The <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/> to locate a serializer for.</param>
		/// <returns></returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) {
			System.Diagnostics.Debug.Assert(!(directory == null));
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null) throw new System.ArgumentNullException("element");
		
			SerializedDomainRole instanceOfSerializedDomainRole = element as SerializedDomainRole;
			System.Diagnostics.Debug.Assert(instanceOfSerializedDomainRole != null, "Expecting an instance of SerializedDomainRole!");
			// The qualified name is just the Id in lower-case "D" form, so it is unique without
			// any path or qualifier.
			return instanceOfSerializedDomainRole.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		
		}
		/// <summary>
		/// Construct a prefix string to use in front of the qualified name for monikers.
		/// </summary>
		/// <param name="directory">The serialization directory.</param>
		/// <param name="element">The element being moniker-ized.</param>
		/// <returns></returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) {
			System.Diagnostics.Debug.Assert(!(directory == null));
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null) throw new System.ArgumentNullException("element");
			// An empty qualifier means moniker names are not given a prefix, which is consistent
			// with an Id-only qualified name.
			return string.Empty;
		}
		#endregion
	}
	#endregion
}
