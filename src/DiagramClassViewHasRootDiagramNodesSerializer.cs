/*
 * Reads and writes one kind of relationship link, between a diagram class view and a root diagram
 * node, as XML. It also turns references to such links into monikers and back. On reading, Read
 * parses the attributes, hands the first child element it can create to that node's own serializer
 * as the link's target role player, and reports and skips anything else it cannot place. Instance
 * and moniker creation first match the tag against this class's own names, then fall back to two
 * tables of descendant classes keyed by tag, built on first use and discarded by Reset. On
 * writing, Write emits the link element with its Id and nests the role player's full element
 * inside it, while WriteMoniker emits an Id-only reference that CreateMonikerInstance can read
 * back.
 */
namespace Synedor.PDE.LanguageDSL {
		public class DiagramClassViewHasRootDiagramNodesSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer {
			/// <summary>
			/// Maps an XML element tag to the descendant domain class whose serializer writes that
			/// tag. It stays null until the first lookup that misses the base tag, is then filled
			/// once by ConstructDerivedClassesLookupTable, and is reused until Reset.
			/// </summary>
			private System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
			/// <summary>
			/// Works the same way as derivedClasses but is keyed by moniker tag names and filled by
			/// ConstructDerivedClassMonikersLookupTable. It also holds abstract descendants,
			/// because a moniker only refers to an element and never creates one.
			/// </summary>
			private System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
			/// <summary>
			/// Constructor
			/// </summary>
			public DiagramClassViewHasRootDiagramNodesSerializer() : 
					base() {
			}
			/// <summary>
			/// Clear cached state.
			/// </summary>
			public override void Reset() {
				// Base state is cleared first. Nulling both tables then makes the next lookup
				// rebuild them against whatever domain classes and serializers are current at that
				// time, rather than reusing entries from an earlier pass.
				base.Reset();
				derivedClasses = null;
				derivedClassMonikers = null;
			}
			/// <summary>
			/// Returns the XML tag name used to serialize instances of DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override string XmlTagName {
				[System.Diagnostics.DebuggerStepThrough()]
				get {
					// InternalTryCreateInstance compares this name against the reader's local
					// name, and Write emits it, so changing it stops files written with the old
					// name from being read.
					return "diagramClassViewHasRootDiagramNodes";
				}
			}
			/// <summary>
			/// Returns the XML tag name used to serialize monikers to instances of DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override string MonikerTagName {
				[System.Diagnostics.DebuggerStepThrough()]
				get {
					// TryCreateMonikerInstance compares this against the reader's local name and
					// WriteMoniker emits it; both sides must agree for references to round-trip.
					return "diagramClassViewHasRootDiagramNodesMoniker";
				}
			}
			/// <summary>
			/// Returns the name of an XML attribute used to serialize a moniker.
			/// </summary>
			public override string MonikerAttributeName {
				[System.Diagnostics.DebuggerStepThrough()]
				get {
					// Names the attribute that holds the link's Guid in a moniker element;
					// CreateMonikerInstance reads it and WriteMoniker writes it, and it matches
					// the Id attribute Write puts on the full element.
					return "Id";
				}
			}
			/// <summary>
			/// Read an instance of DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
				// Each argument is checked twice: the assertion stops a debug run at the call
				// site, and the explicit throw still rejects null where assertions are compiled
				// out. The methods below repeat this pattern.
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
				System.Diagnostics.Debug.Assert(!object.Equals(reader, null));
				if (object.Equals(reader, null)) { throw new System.ArgumentNullException("reader"); }
			
				// Read properties serialized as attributes
				this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
				// Once attribute reading has marked the result failed, no children are read.
				// Control falls straight to the final Skip, which still moves the reader past this
				// whole element so the caller can continue with the next sibling.
				if (!serializationContext.Result.Failed) {
					// An empty element, such as a self-closing link tag, has no child to supply
					// the root diagram node, so the else branch reports the relationship as
					// dangling instead of reading.
					if (!reader.IsEmptyElement) {
						// Move reader to first child element
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
			
						// Read any extensions
						LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
			
						// Read the target role-player(s) (elements of specific classes)
						this.ReadTargetRolePlayer(serializationContext, element, reader);
			
						// After the role player, any remaining child elements go to ReadElements.
						// The loop stops on failure, at end of input, or once the reader is no
						// longer on an element, such as at the parent's end tag.
						while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
							this.ReadElements(serializationContext, element, reader);
			
							// If ReadElements returned while still on an element, nothing consumed
							// it. Reporting and skipping that element makes the loop advance
							// instead of spinning on the same node.
							if (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
								global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
						}
					}
					else {
						// Did not expect an empty relationship element
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramClassViewHasRootDiagramNodes");
					}
				}
				// Move reader to next element
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
			/// <summary>
			/// Read the target role-player (element).
			/// </summary>
			protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
				System.Diagnostics.Debug.Assert(!object.Equals(reader, null));
				if (object.Equals(reader, null)) { throw new System.ArgumentNullException("reader"); }
			
				// Stays null unless some child element produced a role player; the check after the
				// loop relies on this to report a dangling link.
				Microsoft.VisualStudio.Modeling.ModelElement untypedRolePlayer = null;
			
				// Get the DomainClassXmlSerializer for RootDiagramNode
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer rootDiagramNodeSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.RootDiagramNode.DomainClassId);
				// This serializer belongs to the base node class, yet TryCreateInstance on it can
				// yield an instance of a derived node class when the tag names one.
				System.Diagnostics.Debug.Assert(!object.Equals(rootDiagramNodeSerializer, null), "Cannot find serializer for RootDiagramNode!");
			
				// Scans sibling elements until one can be created. For example, with children
				// <foo/> and then a root diagram node element, <foo/> is reported and skipped, and
				// the node becomes the role player.
				while (!(serializationContext.Result.Failed) && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Now try create the instance (or an instance of a derived class)
					untypedRolePlayer = rootDiagramNodeSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
			
					if (!object.Equals(untypedRolePlayer, null)) {
						// Fills the placeholder RootDiagramNode role that CreateInstance left on
						// the link. The cast yields an element link because the element passed to
						// Read is one of the links that CreateInstance builds.
						Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId, untypedRolePlayer);
			
						// The created instance may be a derived node class. Its own serializer is
						// therefore looked up by its actual class Id instead of reusing the base
						// node serializer, so derived properties are read too.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(untypedRolePlayer.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(!object.Equals(serializer, null), "Cannot find serializer for " + untypedRolePlayer.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, untypedRolePlayer, reader);
			
						// Only the first matching child becomes the role player; later children
						// are left to the loop in Read.
						break;
					}
			
					// Forward-progress guaranteed: if we didn't create a role-player, then we must skip an XML element
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// Reached only when creation returned null, so this skip is what moves the
					// reader forward.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			
				// Did not find a legal child element for the target role-player
				if (object.Equals(untypedRolePlayer, null)) {
					// Covers both an element with no creatable child and a loop that ended early
					// on failure or at end of input.
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramClassViewHasRootDiagramNodes");
				}
			}
			/// <summary>
			/// Reads properties serialized as attributes.
			/// </summary>
			protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
				base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			}
			/// <summary>
			/// Read XML child elements.
			/// </summary>
			protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader) {
				base.ReadElements(serializationContext, element, reader);
			}
			/// <summary>
			/// Read an element or its XML tag name.
			/// </summary>
			public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(reader, null));
				if (object.Equals(reader, null)) { throw new System.ArgumentNullException("reader"); }
				System.Diagnostics.Debug.Assert(!object.Equals(partition, null));
				if (object.Equals(partition, null)) { throw new System.ArgumentNullException("partition"); }
			
				// Passing false lets an element that carries this class's own tag create this
				// class directly, before derived tags are tried.
				return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
			}
			/// <summary>
			/// Read an element (or its XML tag name) of a type derived from DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(reader, null));
				if (object.Equals(reader, null)) { throw new System.ArgumentNullException("reader"); }
				System.Diagnostics.Debug.Assert(!object.Equals(partition, null));
				if (object.Equals(partition, null)) { throw new System.ArgumentNullException("partition"); }
			
				// With true, a tag equal to this class's own name is not created here. The cast
				// turns anything that is not an element link into null.
				return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
			}
			/// <summary>
			/// Return the appropriate serializer and serialize if the XML node matches, return null otherwise.
			/// </summary>
			private global::Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly) {
				// Null is the no-match result on every path: a failed context, end of input, a
				// non-element node, an unknown tag, or a creation that itself returned null.
				global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;
				
				if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Only the local name is compared, so the element's namespace prefix plays no
					// part in choosing the class.
					string tagName = reader.LocalName;
					
					// If we are only looking for derived types, ignore the base type;
					if (!derivedTypesOnly && string.Compare(tagName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0) {
						// Example: with the reader on <diagramClassViewHasRootDiagramNodes
						// Id="..."> and derivedTypesOnly false, the link is created through this
						// serializer's own CreateInstance.
						instance = this.CreateInstance(serializationContext, reader, partition);
					}
					else {
						if (this.derivedClasses == null) {
							// The table is built only on the first lookup that reaches here, so a
							// load that only ever sees the base tag never scans the descendant
							// classes.
							this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						
						System.Diagnostics.Debug.Assert(!object.Equals(this.derivedClasses, null));
			
						global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
						// A tag missing from the table, or mapped to null, leaves instance null,
						// so the caller can try other serializers or skip the element.
						if (this.derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null) {
							// The serializer registered for the derived class is cast to this
							// serializer type so that its CreateInstance builds the derived link
							// class; the cast gives null for any other serializer type.
							global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodesSerializer;
							System.Diagnostics.Debug.Assert(!object.Equals(serializer, null), "Cannot find serializer for " + derivedClass.Name + "!");
			
							instance = serializer.CreateInstance(serializationContext, reader, partition);
						}
					}
				}
				return instance;
			}
			/// <summary>
			/// Create an instance of the DomainClass using reader's metadata.
			/// </summary>
			protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition) {
				// Retrieve attributes
				string idStr = reader.GetAttribute("Id");
				System.Guid id;
				
				try { 
					// A missing or empty Id attribute does not stop loading. A fresh Guid is made,
					// and the MissingId message reports the value assigned, so the element still
					// loads with a new identity.
					if (string.IsNullOrEmpty(idStr)) {
						id = System.Guid.NewGuid();
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
					}
					else {
						// Parses the text as a Guid; text that is not a valid Guid throws
						// FormatException, which the handlers below turn into a reported value and
						// a null result.
						id = new System.Guid(idStr);
					}
			
					// Both roles start as placeholders because the role players are not yet known;
					// ReadTargetRolePlayer later sets the RootDiagramNode role from the first
					// child element. The Id property assignment gives the link the Guid taken from
					// the file.
					return new global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes(partition,
						new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
						Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId),
						Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId)},
						new Microsoft.VisualStudio.Modeling.PropertyAssignment[] { new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id) });
				}
				catch (System.ArgumentNullException) {
					// Each handler reports the Id text as an invalid Guid value and falls through
					// to return null, so no link is created for that element.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				}
				catch (System.FormatException) {
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				}
				catch (System.OverflowException) {
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
				}
				// Reached only after one of the handlers runs, since the try block returns on
				// success.
				return null;
			}
			/// <summary>
			/// Construct a dictionary that maps DiagramClassViewHasRootDiagramNodes's XmlTagName to its {1,nq} derived classes.
			/// </summary>
			private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory) {
				// Callers invoke this only while the table is null, so it is filled exactly once
				// per Reset cycle.
				System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			
				// Keys use current-culture comparison, the same comparison
				// InternalTryCreateInstance applies to the base tag.
				this.derivedClasses = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			
				// Reads the link class's own metadata from the directory of the partition being
				// loaded into.
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo containerClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DomainClassId);
				System.Diagnostics.Debug.Assert(!object.Equals(containerClass, null), "Cannot find DomainClassInfo for ModelRoot!");
			
				// Every descendant class registered under the link class is considered, through
				// the whole hierarchy.
				System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassesList = containerClass.AllDescendants;
			
				if (!object.Equals(derivedClassesList, null)) {
					foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassesList) {
						System.Type implementationType = derivedClass.ImplementationClass;
						// Abstract classes cannot be instantiated, so they never get a tag entry
						// here; their concrete subclasses are still added on their own iterations.
						if (implementationType.IsAbstract) {
							// Quickly skip over abstract classes, instances of which cannot be created anyway
							continue;
						}
			
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (!object.Equals(serializer, null)) {
							// Classes with no registered serializer, or whose serializer has no
							// tag name, are left out, so elements of those classes are not matched
							// through this table.
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName)) {
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								// Dictionary.Add throws ArgumentException if two descendants share
								// a tag; the assertion above only catches that case in debug runs.
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
			/// <summary>
			/// Try and read an instance of DiagramClassViewHasRootDiagramNodesMoniker.
			/// </summary>
			public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(reader, null));
				if (object.Equals(reader, null)) { throw new System.ArgumentNullException("reader"); }
				System.Diagnostics.Debug.Assert(!object.Equals(sourceRolePlayer, null));
				if (object.Equals(sourceRolePlayer, null)) { throw new System.ArgumentNullException("sourceRolePlayer"); }
				System.Diagnostics.Debug.Assert(!object.Equals(partition, null));
				if (object.Equals(partition, null)) { throw new System.ArgumentNullException("partition"); }
			
				global::Microsoft.VisualStudio.Modeling.Moniker instance = null;
				
				// Uses the same guard as InternalTryCreateInstance: null comes back on a failed
				// context, at end of input, or on a non-element node.
				if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element) {
					string tagName = reader.LocalName;
					// Monikers have no derived-only variant, so this serializer's own moniker tag
					// is always tried first.
					if (string.Compare(tagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0) {
						instance = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					else {
						if (this.derivedClassMonikers == null) {
							// Built lazily like the element table, on the first moniker tag that
							// is not this class's own.
							this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						}
						
						System.Diagnostics.Debug.Assert(!object.Equals(this.derivedClassMonikers, null));
			
						global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
						if (this.derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null) {
							global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodesSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodesSerializer;
							System.Diagnostics.Debug.Assert(!object.Equals(serializer, null), "Cannot find serializer for " + derivedClass.Name + "!");
			
							// The derived class's serializer builds the moniker, so any override
							// of CreateMonikerInstance in that serializer decides the key.
							instance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
						}
					}
				}
				
				return instance;
			}
			/// <summary>
			/// Create an instance of the DiagramClassViewHasRootDiagramNodesMoniker
			/// </summary>
			protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition) {
				// Find moniker
				string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
				
				// An empty or missing Id attribute is reported as a missing moniker and yields
				// null, so no reference is recorded.
				if (string.IsNullOrEmpty(monikerString)) {
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
					return null;
				}
				else {
					try {
						// Canonicalize moniker into Guid format
						System.Guid monikerGuid = new System.Guid(monikerString);
						// Canonicalizing makes the key text match the form CalculateQualifiedName
						// produces, whatever Guid layout the file used. For example,
						// "{0A1B2C3D-4E5F-6071-8293-A4B5C6D7E8F9}" becomes
						// "0a1b2c3d-4e5f-6071-8293-a4b5c6d7e8f9".
						monikerString = monikerGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
					} 
					catch (System.FormatException) {
						// Text that is not a Guid is reported as an invalid value for the moniker
						// attribute, and no moniker is returned.
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
						return null;
					} 
					catch (System.OverflowException) {
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerString);
						return null;
					}
			
					// Create moniker key
					Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, relDomainClassId, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DomainClassId, partition.Store);
			
					// Create the matching moniker and move to next element
					global::Microsoft.VisualStudio.Modeling.Moniker m = new global::Microsoft.VisualStudio.Modeling.Moniker(monikerKey, partition.Store);
					// The key combines the canonical Id text, the relationship class passed in by
					// the caller and this link class, within the partition's store. Recording the
					// serialization location, plus line and column when available, ties the
					// moniker to its place in the file.
					m.Location = serializationContext.Location;
			
					// Not every XmlReader implements IXmlLineInfo; when the cast yields null, Line
					// and Column are left unset.
					global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
					if (!object.Equals(lineInfo, null)) {
						m.Line = lineInfo.LineNumber;
						m.Column = lineInfo.LinePosition;
					}
			
					return m;
				}
			}
			/// <summary>
			/// Lazily construct a dictionary that maps DiagramClassViewHasRootDiagramNodesMoniker's XmlTagName to its {1,nq} derived classes.
			/// </summary>
			private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory) {
				// Same lifetime rule as derivedClasses: the table is filled only while null and is
				// cleared by Reset.
				System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
				this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			
				Microsoft.VisualStudio.Modeling.DomainClassInfo containerClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DomainClassId);
				System.Diagnostics.Debug.Assert(!object.Equals(containerClass, null), "Cannot find DomainClassInfo for ModelRoot!");
			
				System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassesList = containerClass.AllDescendants;
			
				if (!object.Equals(derivedClassesList, null)) {
					foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClassesList) {
						// Each descendant whose serializer has a non-empty moniker tag adds one
						// entry, abstract ones included; a repeated tag makes Add throw
						// ArgumentException.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (!object.Equals(serializer, null)) {
							string tagName = serializer.MonikerTagName;
							if (!string.IsNullOrEmpty(tagName)) {
								System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
								this.derivedClassMonikers.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
			/// <summary>
			/// Write a moniker to an instance of DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
				System.Diagnostics.Debug.Assert(!object.Equals(writer, null));
				if (object.Equals(writer, null)) { throw new System.ArgumentNullException("writer"); }
				System.Diagnostics.Debug.Assert(!object.Equals(sourceRolePlayer, null));
				if (object.Equals(sourceRolePlayer, null)) { throw new System.ArgumentNullException("sourceRolePlayer"); }
				System.Diagnostics.Debug.Assert(!object.Equals(relSerializer, null));
				if (object.Equals(relSerializer, null)) { throw new System.ArgumentNullException("relSerializer"); }
			
				// Write the moniker element
				string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
				// The qualified name is the link's Id in "D" format, a 36-character hyphenated
				// Guid.
				System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			
				// Produces <diagramClassViewHasRootDiagramNodesMoniker Id="..."/>, which
				// TryCreateMonikerInstance matches by tag and CreateMonikerInstance reads back
				// through the Id attribute.
				writer.WriteStartElement(this.MonikerTagName);
				LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
				writer.WriteEndElement();
			}
			/// <summary>
			/// Serialize an instance of DiagramClassViewHasRootDiagramNodes.
			/// </summary>
			public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings) {
				System.Diagnostics.Debug.Assert(!object.Equals(serializationContext, null));
				if (object.Equals(serializationContext, null)) { throw new System.ArgumentNullException("serializationContext"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
				System.Diagnostics.Debug.Assert(!object.Equals(writer, null));
				if (object.Equals(writer, null)) { throw new System.ArgumentNullException("writer"); }
			
				// Only when settings carry a target namespace does the element get that namespace
				// and the domain model namespace declarations; otherwise the plain tag is written.
				// The same settings decide whether a dslVersion attribute follows, formatted to
				// four parts such as 1.2.3.4.
				if (!object.Equals(rootElementSettings, null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
					writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
				} else {
					writer.WriteStartElement(this.XmlTagName);
				}
			
				// Schema version should only be serialized for root elements
				if (!object.Equals(rootElementSettings, null) && !object.Equals(rootElementSettings.Version, null)) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
				
				// Write the Id attribute
				writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
				
				// Populate properties serialized as attributes
				this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
				// Extensions are written only when root settings were supplied and nothing has
				// failed so far.
				if (!object.Equals(rootElementSettings, null) && !serializationContext.Result.Failed) {
					// Write any extensions
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			
				// The order here mirrors Read: Id and other attributes, then extensions, then the
				// role player element, then other nested elements. This is the order Read and
				// ReadTargetRolePlayer consume them in.
				global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes link = element as global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes;
				System.Diagnostics.Debug.Assert(!object.Equals(link, null), "Expecting an instance of DiagramClassViewHasRootDiagramNodes!");
				Microsoft.VisualStudio.Modeling.ModelElement rolePlayer = link.RootDiagramNode;
				// The serializer is looked up by the node's actual class, so a derived node is
				// written with its own tag and properties and can be recreated as that class.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(!object.Equals(serializer, null), "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
				// The node is written as a full element nested inside the link element, which is
				// the first child ReadTargetRolePlayer expects when reading.
				serializer.Write(serializationContext, rolePlayer, writer);
			
				if (!serializationContext.Result.Failed) {
					// Write each of the elements nested this instance element via an associated relationship
					this.WriteElements(serializationContext, element, writer);
				}
			
				// The end tag is written even after a failure, which keeps the XML output
				// balanced.
				writer.WriteEndElement();
			}
			/// <summary>
			/// Writes all properties of 'element' that are serialized as Xml attributes.
			/// </summary>
			protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) {
				base.WritePropertiesAsAttributes(serializationContext, element, writer);
			}
			/// <summary>
			/// Writes all elements owned or referenced by 'element' over its serializable outgoing relationships..
			/// </summary>
			protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer) {
				base.WriteElements(serializationContext, element, writer);
			}
			/// <summary>
			/// Returns qualified name of element.
			/// </summary>
			public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) {
				System.Diagnostics.Debug.Assert(!object.Equals(directory, null));
				if (object.Equals(directory, null)) { throw new System.ArgumentNullException("directory"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
			
				global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes link = element as global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes;
				System.Diagnostics.Debug.Assert(!object.Equals(link, null), "Expecting an instance of DiagramClassViewHasRootDiagramNodes!");
				// The link's Id in "D" format, 32 lowercase hex digits in hyphenated groups, is
				// the whole qualified name; the element passed in must be of this link class.
				return link.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
			}
			/// <summary>
			/// Returns the namespace qualifier used for monikers so that they are lexically unique.
			/// </summary>
			public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element) {
				System.Diagnostics.Debug.Assert(!object.Equals(directory, null));
				if (object.Equals(directory, null)) { throw new System.ArgumentNullException("directory"); }
				System.Diagnostics.Debug.Assert(!object.Equals(element, null));
				if (object.Equals(element, null)) { throw new System.ArgumentNullException("element"); }
				// An empty qualifier means monikers carry no namespace prefix and are told apart
				// by their Guid alone.
				return string.Empty;
			}
			/// <summary>
			/// Indicates whether DiagramClassViewHasRootDiagramNodes serializes a model id.
			/// </summary>
			public override bool SerializesId  {
				get  {
					// True matches Write emitting an Id attribute and CreateInstance reading it
					// back.
					return true;
				}
			}
			/// <summary>
			/// Uses the full form <typeName attribute="val">nestedElement...</typeName>.
			/// </summary>
			public override bool UsesFullForm  {
				get  {
					// The full form nests the role player element inside the link element, as
					// Write and ReadTargetRolePlayer do, rather than writing only a reference.
					return true;
				}
			}
		}
}
