namespace Synedor.PDE.LanguageDSL {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Serializes the ViewContext model outside of a root element.
	/// </summary>
	public class ViewContextSerializer : BaseViewContextSerializer {
		/// <summary>
		/// Look-up table of derived classes by their XML tag name.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Look-up table of derived classes by their moniker tag name.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Resets cached object state after serialization is complete or fails.
		/// </summary>
		public override void Reset() {
			base.Reset();
			// Both tag tables are built lazily from the domain data directory and serializer
			// directory of one run. Clearing them makes the next run rebuild them from its own
			// directories.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets XML tag name of the class to which this serializer applies.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "viewContext"; } }

		/// <summary>
		/// Gets XML tag name of the class moniker to which this serializer applies.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "viewContextMoniker"; } }

		/// <summary>
		/// Gets a string representing the name of the Id.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "Id"; } }

		/// <summary>
		/// Reads model from an Xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Attributes must be read while the reader is still on the start tag, before it moves
			// into the children.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed && !reader.IsEmptyElement) {
				// Child content exists only for a non-empty element. An empty one goes straight to
				// the final Skip.
				SerializationUtilities.SkipToFirstChild(reader);

				// Handle extensions defined in the DSL definitions that use the "ExtensionElement" element, e.g. <uml:PackageMerge>...</uml:PackageMerge>
				LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

				// After each pass, a leftover element is one that no reader recognised. It is
				// reported and skipped so that the remaining siblings are still read.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
					this.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
						TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
			// Consumes the end tag, or the whole element if it was empty, leaving the reader after
			// this element for the caller.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element.</param>
		/// <param name="reader">XmlReader positioned at the first child element to read, if it exists.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader) {
			// The base class reads its own children first, and only the elements it leaves are
			// matched against the ViewContext sections.
			base.ReadElements(serializationContext, element, reader);
			ViewContext customElement = element as ViewContext;
			Debug.Assert(customElement != null, "Expecting an instance of ViewContext!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) ReadChildElements(serializationContext, customElement, reader);
		}

		/// <summary>
		/// Reads child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		private static void ReadChildElements(SerializationContext serializationContext, ViewContext element, XmlReader reader) {
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element)) {
				string localName = reader.LocalName;
				// Sections may come in any order. Each recognised one loops back with continue,
				// while an unknown tag breaks out so Read can report it.
				switch (localName) {
					case "domainModelTreeView":
						// An empty wrapper carries no link and is skipped without adding one.
						if (reader.IsEmptyElement) {
							SerializationUtilities.Skip(reader);
						} else {
							SerializationUtilities.SkipToFirstChild(reader);
							ReadViewContextHasDomainModelTreeViewInstance(serializationContext, element, reader);
							// Moves past the wrapper's end tag, even if the inner reader left
							// content unread.
							SerializationUtilities.Skip(reader);
						}
						continue;
					case "diagramView":
						if (reader.IsEmptyElement) {
							SerializationUtilities.Skip(reader);
						} else {
							SerializationUtilities.SkipToFirstChild(reader);
							ReadViewContextHasDiagramViewInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						continue;
					case "modelContext":
						if (reader.IsEmptyElement) {
							SerializationUtilities.Skip(reader);
						} else {
							SerializationUtilities.SkipToFirstChild(reader);
							ReadViewContextReferencesModelContextInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						continue;
				}
				break;
			}
		}

		/// <summary>
		/// Reads instances of a specific class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		private static void ReadViewContextHasDomainModelTreeViewInstance(SerializationContext serializationContext, ViewContext element, XmlReader reader) {
			// Only the first section that creates a link is read. A repeated domainModelTreeView
			// element finds the link already set and is skipped whole, so later copies never
			// replace earlier ones.
			if (DomainRoleInfo.GetElementLinks<ViewContextHasDomainModelTreeView>(element, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId).Count > 0) {
				// This element already has property values read from the new-style section, which are authoritative. Skip the entire section.
				SerializationUtilities.Skip(reader);
				return;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ViewContextHasDomainModelTreeView.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for ViewContextHasDomainModelTreeView!");
				ViewContextHasDomainModelTreeView instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ViewContextHasDomainModelTreeView;
				if (instance != null) {
					// TryCreateInstance built the link without its source role, so the ViewContext
					// end must be set here before the link's own serializer reads the rest.
					DomainRoleInfo.SetRolePlayer(instance, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, element);	// We don't know if we have a serialized property of the right name, so set it unconditionally.
					serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, instance, reader);
					return;
				}
				// Falls back to the short form, where the tree view element sits directly under
				// the wrapper with no link element around it. It is still accepted, but a message
				// asks for the full relationship form.
				serializer = serializationContext.Directory.GetSerializer(DomainModelTreeViewBase.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for DomainModelTreeView!");
				DomainModelTreeView childElement = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainModelTreeView;
				if (childElement != null) {
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ViewContextHasDomainModelTreeView));
					element.DomainModelTreeView = childElement;
					serializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, childElement, reader);
					return;
				}
				// An element that is neither the link nor the target is skipped, and the loop
				// tries the next sibling. Only the first element that is recognised is read, and
				// the method then returns.
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads instances of a specific class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		private static void ReadViewContextHasDiagramViewInstance(SerializationContext serializationContext, ViewContext element, XmlReader reader) {
			// As with the tree view, the first diagramView section that makes a link wins and
			// later ones are skipped.
			if (DomainRoleInfo.GetElementLinks<ViewContextHasDiagramView>(element, ViewContextHasDiagramView.ViewContextDomainRoleId).Count > 0) {
				// This element already has property values read from the new-style section, which are authoritative. Skip the entire section.
				SerializationUtilities.Skip(reader);
				return;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ViewContextHasDiagramView.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for ViewContextHasDiagramView!");
				ViewContextHasDiagramView instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ViewContextHasDiagramView;
				if (instance != null) {
					DomainRoleInfo.SetRolePlayer(instance, ViewContextHasDiagramView.ViewContextDomainRoleId, element);	// We don't know if we have a serialized property of the right name, so set it unconditionally.
					serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, instance, reader);
					return;
				}
				serializer = serializationContext.Directory.GetSerializer(DiagramViewBase.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for DiagramView!");
				DiagramView childElement = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramView;
				if (childElement != null) {
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ViewContextHasDiagramView));
					element.DiagramView = childElement;
					serializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, childElement, reader);
					return;
				}
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads instances of a specific class.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		private static void ReadViewContextReferencesModelContextInstance(SerializationContext serializationContext, ViewContext element, XmlReader reader) {
			// As with the tree view, the first modelContext section that makes a link wins and
			// later ones are skipped.
			if (DomainRoleInfo.GetElementLinks<ViewContextReferencesModelContext>(element, ViewContextReferencesModelContext.ViewContextDomainRoleId).Count > 0) {
				// This element already has property values read from the new-style section, which are authoritative. Skip the entire section.
				SerializationUtilities.Skip(reader);
				return;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ViewContextReferencesModelContext.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for ViewContextReferencesModelContext!");
				ViewContextReferencesModelContext instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ViewContextReferencesModelContext;
				if (instance != null) {
					DomainRoleInfo.SetRolePlayer(instance, ViewContextReferencesModelContext.ViewContextDomainRoleId, element);	// We don't know if we have a serialized property of the right name, so set it unconditionally.
					serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, instance, reader);
					return;
				}
				// Here the short form is a moniker to a LibraryModelContext rather than an inline
				// element. The link is created with the moniker as its role player and is resolved
				// against the target's Id later.
				serializer = serializationContext.Directory.GetSerializer(LibraryModelContext.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for LibraryModelContext!");
				// The relationship id is passed so the moniker key records which link it belongs
				// to.
				Moniker moniker = serializer.TryCreateMonikerInstance(serializationContext, reader, element, ViewContextReferencesModelContext.DomainClassId, element.Partition);
				if (moniker != null) {
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ViewContextReferencesModelContext));
					new ViewContextReferencesModelContext(
						element.Partition,
						new RoleAssignment(ViewContextReferencesModelContext.ViewContextDomainRoleId, element),
						new RoleAssignment(ViewContextReferencesModelContext.LibraryModelContextDomainRoleId, moniker));
					// A moniker element has no content left to read after its attribute, so it is
					// skipped to move past it.
					SerializationUtilities.Skip(reader);
					return;
				}
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Creates an instance of the class to which this serializer corresponds.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		/// <param name="partition">Partition in into which the new element will be added.</param>
		/// <returns>An in-memory element that has the properties specified in the serialized data, or null if data is corrupted.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				// An exact, case-sensitive match on "viewContext" creates this class. Any other
				// tag is looked up among the concrete subclasses. An unknown tag yields null,
				// which callers read as "not this kind of element".
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0) {
					element = this.CreateInstance(serializationContext, reader, partition);
				} else {
					// The tag table is built on first use and kept until Reset clears it.
					if (this.derivedClasses == null) {
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass;
					if (this.derivedClasses.TryGetValue(localName, out domainClass) && (domainClass != null)) {
						// The cast is needed because CreateInstance is protected and can only be
						// called through this type. Every subclass serializer must therefore
						// derive from ViewContextSerializer.
						ViewContextSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ViewContextSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an instance of the class to which this serializer corresponds.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		/// <param name="partition">Partition in into which the new element will be added.</param>
		/// <returns>An in-memory element that has the properties specified in the serialized data, or null if data is corrupted.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) {
			// A missing Id does not fail the read. A fresh Guid is generated and only a warning is
			// reported, so every loaded element ends up with an Id.
			string id = reader.GetAttribute("Id");
			Guid elementId;
			ModelElement element;
			try {
				if (string.IsNullOrEmpty(id)) {
					elementId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);
				} else {
					// A malformed Id is reported as an invalid property value and null is
					// returned, so the caller treats the element as unreadable.
					elementId = new Guid(id);
				}
				element = new ViewContext(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId));
			}
			catch (ArgumentNullException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				element = null;
			} catch (FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				element = null;
			} catch (OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				element = null;
			}
			return element;
		}

		/// <summary>
		/// Constructs a look-up table to obtain the DomainClassInfo for the qualified name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ViewContext.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> domainDescendantClasses = domainClass.AllDescendants;
			if (domainDescendantClasses != null) {
				foreach (DomainClassInfo descendantClass in domainDescendantClasses) {
					Type type = descendantClass.ImplementationClass;
					// Abstract subclasses are left out because no element of them can be created
					// from a tag.
					if (!type.IsAbstract) {
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
						if (serializer != null) {
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag)) {
								Debug.Assert(!this.derivedClasses.ContainsKey(tag));
								// Dictionary.Add throws on a duplicate key, so two subclasses
								// sharing one XML tag make building the table fail.
								this.derivedClasses.Add(tag, descendantClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads an instance of a moniker that identifies an element of the class to which this serializer corresponds.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		/// <param name="sourceRolePlayer">First role player in relationship, or null.</param>
		/// <param name="relDomainClassId">Domain class id that represents the candidate relationship.</param>
		/// <param name="partition">Partition into which the new moniker will be added.</param>
		/// <returns>An in-memory moniker to the specified element, or null if data is corrupted.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			// A null source role player throws here. The moniker helper reads the Id attribute in
			// the context of that element.
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) {
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) {
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				} else {
					// Built lazily and kept until Reset, in the same way as the element tag table.
					if (this.derivedClassMonikers == null) {
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass;
					if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && (domainClass != null)) {
						ViewContextSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as ViewContextSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates an instance of the moniker that identifies an element of the class to which this serializer corresponds.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Instance of <see cref="XmlReader" /> positioned at the start of the element.</param>
		/// <param name="sourceRolePlayer">First role player in relationship, or null.</param>
		/// <param name="relDomainClassId">Domain class id that represents the candidate relationship.</param>
		/// <param name="partition">Partition into which the new moniker will be added.</param>
		/// <returns>An in-memory moniker to the specified element, or null if data is corrupted.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) {

			// Read the Id attribute
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty Id attribute is reported as a missing moniker instead of being
			// parsed.
			if (string.IsNullOrEmpty(idString)) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try {
				// Parse and reformat the id to normalize it
				Guid idGuid = new Guid(idString);
				idString = idGuid.ToString("D", CultureInfo.CurrentCulture);

				// Create the Moniker, using the Guid as the non-relative Qualifier
				Moniker moniker = new Moniker(
					new MonikerKey(idString, relDomainClassId, ViewContext.DomainClassId, partition.Store),
					partition.Store);

				// Set some internal Moniker properties
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader supplies line information;
				// otherwise they stay unset.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null) {
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}

				return moniker;
			}
			catch (FormatException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException) {
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
		}

		/// <summary>
		/// Constructs a look-up table to obtain the DomainClassInfo for the qualified name.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory) {
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ViewContext.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> domainDescendantClasses = domainClass.AllDescendants;
			if (domainDescendantClasses != null) {
				// Unlike the element table, abstract subclasses are kept here. A reference may
				// name an element through an abstract type's moniker tag.
				foreach (DomainClassInfo descendantClass in domainDescendantClasses) {
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantClass.Id);
					if (serializer != null) {
						string tag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag)) {
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tag));
							// A duplicate moniker tag makes Add throw, the same as for the element
							// table.
							this.derivedClassMonikers.Add(tag, descendantClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the attribute(s) that identify this instance of this
		/// class as a moniker, and its content in serialized form, if
		/// any, to the serialization <see cref="XmlWriter"/> provided.
		/// </summary>
		/// <remarks>
		/// The serializer implemented here assumes that moniker is
		/// fully-functional, but is modeled out of all containment
		/// relationships and therefore need not be returned in any
		/// moniker resolution query; that it's only function in the
		/// model is to define the identity of other elements.
		///
		/// If that is not the case, or if domain model requires
		/// differently, the method may need to be overridden.
		/// </remarks>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">The serialization <see cref="XmlWriter"/>.</param>
		/// <param name="sourceRolePlayer">Source <see cref="ModelElement"/>
		/// playing the first semantically-meaningful <see cref="DomainRole"/>
		/// in the relationship this moniker was discovered across, or
		/// <c>null</c> if not available.</param>
		/// <param name="relSerializer">Instance of <see cref="DomainRelationshipXmlSerializer"/>
		/// serializing the relationship to this moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer) {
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

			// The reference is the target's Id in "D" form, the same form CreateMonikerInstance
			// normalises to, so written and read keys match.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			// Produces an empty viewContextMoniker element whose Id attribute is read back by
			// CreateMonikerInstance.
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the serialized form of an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">Instance of <see cref="XmlWriter" /> positioned ready to serialize <paramref name="element" />.</param>
		/// <param name="rootElementSettings">Optional information used to create root element by this serializer.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings) {
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// The namespace is written only when settings name one, so an element written without
			// settings carries no namespace of its own.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace)) {
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			} else {
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Id is written as a plain attribute in "D" form, which CreateInstance parses back
			// with new Guid.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// All attributes must be written before any child element, because XmlWriter cannot
			// add attributes once content has started.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are passed, although Read always
			// tries to read them.
			if (rootElementSettings != null && !serializationContext.Result.Failed) {
				// Handle extensions defined in the DSL definitions that use the "ExtensionElement" element, e.g. <uml:PackageMerge>...</uml:PackageMerge>
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Once a failure is recorded, no children are written, but the end tag still is, so
			// the XML stays well formed.
			if (!serializationContext.Result.Failed) {
                this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element.</param>
		/// <param name="writer">XmlWriter positioned after start of the element but before any child elements are written.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer) {
			base.WriteElements(serializationContext, element, writer);
			ViewContext customElement = element as ViewContext;
			Debug.Assert(customElement != null, "Expecting an instance of ViewContext!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, customElement, writer);
		}

		/// <summary>
		/// Write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">In-memory element to read the data into.</param>
		/// <param name="writer">XmlWriter positioned after start of the element but before any child elements are written.</param>
		private static void WriteChildElements(SerializationContext serializationContext, ViewContext element, XmlWriter writer) {
			// Serialize outgoing ViewContextHasDomainModelTreeView instances.
			ViewContextHasDomainModelTreeView linkToDomainModelTreeView = ViewContextHasDomainModelTreeView.GetLinkToDomainModelTreeView(element);
			// Each link is written in full relationship form inside the same wrapper tag that
			// ReadChildElements matches, which is the form Read prefers. At most one of each link
			// is written.
			if (!serializationContext.Result.Failed && linkToDomainModelTreeView != null) {
				writer.WriteStartElement("domainModelTreeView");
				// The serializer is looked up from the link's actual class, so a subclassed link
				// uses its own serializer.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToDomainModelTreeView.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToDomainModelTreeView.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, linkToDomainModelTreeView, writer);
				writer.WriteEndElement();
			}

			// Serialize outgoing ViewContextHasDiagramView instances.
			ViewContextHasDiagramView linkToDiagramView = ViewContextHasDiagramView.GetLinkToDiagramView(element);
			if (!serializationContext.Result.Failed && linkToDiagramView != null) {
				writer.WriteStartElement("diagramView");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToDiagramView.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToDiagramView.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, linkToDiagramView, writer);
				writer.WriteEndElement();
			}

			// Serialize outgoing ViewContextReferencesModelContext instances.
			ViewContextReferencesModelContext linkToModelContext = ViewContextReferencesModelContext.GetLinkToModelContext(element);
			if (!serializationContext.Result.Failed && linkToModelContext != null) {
				writer.WriteStartElement("modelContext");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToModelContext.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToModelContext.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, linkToModelContext, writer);
				writer.WriteEndElement();
			}

		}

		/// <summary>
		/// Calculates the qualified name for the given element.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory that may be used by this DomainXmlSerializer.</param>
		/// <param name="element">Instance of model element whose qualified name will be created.</param>
		/// <returns>The qualified name of the given element.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="directory"/> is null.</exception>
		/// <exception cref="ArgumentNullException">If <paramref name="element"/> is null.</exception>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element) {
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			ViewContext customElement = element as ViewContext;
			Debug.Assert(customElement != null, "Expecting an instance of ViewContext!");

			// The Id alone identifies the element, so the qualified name is just the Guid in "D"
			// form.
			return customElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the qualifier attribute required by the moniker for the specified <paramref name="element"/>.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory that may be used by this DomainXmlSerializer.</param>
		/// <param name="element">Instance of model element to get moniker qualifier for.</param>
		/// <returns>A string containing qualifier=value pairs, or empty string if no qualification is required.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element) {
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// No qualifier is added because the Id needs no qualification to be unique.
			return string.Empty;
		}
	}
}
