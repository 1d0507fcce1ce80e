/*
 * Reads and writes a MetaModelLibrary element as XML for the modeling store's serializer
 * framework. Read takes the Id-bearing root tag, then the filePath and name child elements, then
 * at most one imported-library link, whose serializer is found in the serialization directory.
 * Write emits the same layout in the same order: Id attribute, filePath, name, link.
 * TryCreateInstance and TryCreateMonikerInstance pick a serializer from the tag name, using lookup
 * tables of descendant classes that are built on first use and cleared by Reset. A moniker is a
 * tag carrying the element's Id in normalized Guid form, with no qualifier.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer/Deserializer for MetaModelLibrary.
	/// </summary>
	public abstract class MetaModelLibrarySerializerBase : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant class of MetaModelLibraryBase to
		/// its class info; stays null until TryCreateInstance meets a tag other than this
		/// serializer's own.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag name of each descendant class, abstract ones included, to its class
		/// info; stays null until TryCreateMonikerInstance meets a tag other than this serializer's
		/// moniker tag.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor.
		/// </summary>
		protected MetaModelLibrarySerializerBase() : base()
		{
		}

		/// <summary>
		/// Resets serializer.
		/// </summary>
		public override void Reset()
		{
			// The base class clears its own state first; then both lookup tables go back to null
			// so the next unmatched tag rebuilds them from whatever domain data directory is
			// current.
			base.Reset();
			// Only cleared here; the null value is what makes TryCreateInstance call
			// ConstructDerivedClassesLookupTable again.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// DomainClass xml-tag.
		/// </summary>
		public override string XmlTagName
		{
			// TryCreateInstance matches incoming tags against this exact string with a
			// case-sensitive current-culture comparison, and Write opens the element with it, so a
			// reader and a writer agree only while both use this value.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "metaModelLibrary"; }
		}

		/// <summary>
		/// DomainClass Moniker xml-tag.
		/// </summary>
		public override string MonikerTagName
		{
			// WriteMoniker writes this tag, and TryCreateMonikerInstance recognizes a moniker for
			// this class only when the tag matches it exactly.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "metaModelLibraryMoniker"; }
		}
		
		/// <summary>
		/// DomainClass Moniker name/value pair.
		/// </summary>
		public override string MonikerAttributeName
		{
			// Names the attribute that carries the Guid in a moniker tag; CreateMonikerInstance
			// reads it and WriteMoniker writes it.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		
		#region Deserialization

		/// <summary>
		/// Reads the serialized data to get the state of the ModelElement.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XML reader.</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The Debug.Assert stops debug builds at the call site, while the explicit throw still
			// guards release builds, where the assert is compiled away.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			
			// The base class handles attributes; this class adds none of its own, so every
			// MetaModelLibrary property is read from child elements instead.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// A failure in the attribute pass skips all child parsing, but the Skip at the end
			// still runs so the reader does not stay stuck inside this element.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing tag has no children to read, so only the final Skip applies.
				if (!reader.IsEmptyElement)
				{
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read right after the reader reaches the first child, so it
					// sits ahead of the filePath and name elements.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets ReadElements consume what it recognizes; the loop ends on
					// failure, end of file, or the reader reaching the closing tag.
					while ((!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element))
					{
						this.ReadElements(serializationContext, element, reader);
						// Anything still on an element here was not taken by ReadElements. For
						// children in the order link, filePath, name, the link is read first,
						// filePath is then reported and skipped, and the next pass reads name. A
						// second link is reported the same way.
						if ((!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element))
						{
							// Reporting goes through the context's result, so the element is
							// logged without the whole read being stopped.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Consumes the rest of this element, whether it was self-closing or had children, so
			// the caller goes on from what follows it.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the serialized attribute values.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XML reader.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Kept as an override point; it defers entirely to the base class.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads the serialized elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement that is being deserialized.</param>
		/// <param name="reader">XML reader.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// The base class reads its own elements first, so elements known to the base are
			// expected ahead of filePath and name.
			base.ReadElements(serializationContext, element, reader);
			
			// The cast gives null for any other element type; only the assert catches that, in
			// debug builds.
			global::Synedor.PDE.LanguageDSL.MetaModelLibrary metaModelLibraryElement = element as global::Synedor.PDE.LanguageDSL.MetaModelLibrary;
			System.Diagnostics.Debug.Assert(metaModelLibraryElement != null, "Expecting an instance of MetaModelLibrary!");
			// Properties are read before the link, matching the order Write uses, so a file in
			// written order is consumed in a single pass.
			if (!serializationContext.Result.Failed)
				MetaModelLibrarySerializerBase.ReadPropertiesFromElements(serializationContext, metaModelLibraryElement, reader);
			// ReadPropertiesFromElements returns when it meets a tag it does not know; if that tag
			// is an element, it may be the imported-library link.
			if ((!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element))
				MetaModelLibrarySerializerBase.ReadChildElements(serializationContext, metaModelLibraryElement, reader);
		}
		
		/// <summary>
		/// Reads the serialized element values.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">MetaModelLibrary that is being deserialized.</param>
		/// <param name="reader">XML reader.</param>
		private static void ReadPropertiesFromElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, System.Xml.XmlReader reader)
		{
			// Accepts filePath and name in any order and any number of times; a repeated tag
			// overwrites the earlier value, so for two name elements the second one wins.
			while ((!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element))
			{
				// The switch checks only the local name, so a tag's namespace prefix has no effect
				// on which property it sets.
				switch (reader.LocalName)
				{
					// Holds the library's file path as plain text content.
					case "filePath":
						// An empty tag such as <filePath/> is skipped without touching the
						// property, so the value already on the element stays as it was.
						if (!reader.IsEmptyElement)
						{
							// The helper reads the text content of the element; the reader is
							// still positioned on this element until SkipToNextElement runs below.
							string valueAsString = LanguageDSLSerializationHelper.Instance.ReadElementContentAsString(serializationContext, element, reader);
							string value;
							// When the string cannot be taken as a value, the property is left
							// unchanged and the problem is reported instead of thrown.
							if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
							{
								element.FilePath = value;
							}
							else
							{
								// Passes the raw text along with the property name and type, so
								// the logged message can show what was rejected.
								TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "filePath", typeof(string), valueAsString);
							}
							// Moves on to the next sibling element, so the while loop sees the
							// next tag or stops at the closing tag.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToNextElement(reader);
						}
						else
						{
							// An empty element is consumed whole, so the loop goes on with the tag
							// that follows it.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						break;
					// Same handling as filePath, but for the Name property.
					case "name":
						if (!reader.IsEmptyElement)
						{
							string valueAsString = LanguageDSLSerializationHelper.Instance.ReadElementContentAsString(serializationContext, element, reader);
							string value;
							if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, valueAsString, out value))
							{
								element.Name = value;
							}
							else
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), valueAsString);
							}
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToNextElement(reader);
						}
						else
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						break;
					// The first unknown tag ends this pass and leaves the reader on that tag,
					// which is where ReadChildElements and Read take over.
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Reads the serialized child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">MetaModelLibrary that is being deserialized.</param>
		/// <param name="reader">XML reader.</param>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, System.Xml.XmlReader reader)
		{
			// Reads at most one link per call, and only when the reader sits on an element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The link is read only while the library has none yet; with one already present,
				// a second link tag is left where it is, and Read reports it as unexpected.
				if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>(element, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId).Count == 0)
				{
					// The serializer is looked up by the relationship's class Id in the
					// serialization directory, not by the tag name.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer metaModelLibraryHasImportedLibraryLinkSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.DomainClassId);
					System.Diagnostics.Debug.Assert(metaModelLibraryHasImportedLibraryLinkSerializer != null, "Cannot find serializer for MetaModelLibraryHasImportedLibrary!");
					// TryCreateInstance gives null when the tag is not a link tag, so a tag that
					// does not match leaves the reader where it was and nothing is created.
					global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary metaModelLibraryHasImportedLibraryLink = metaModelLibraryHasImportedLibraryLinkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary;
					if (metaModelLibraryHasImportedLibraryLink != null)
					{
						// The library is made the source role player before the link's own Read
						// runs, so the link is attached to this element while its contents are
						// read.
						Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(metaModelLibraryHasImportedLibraryLink, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId, element);
						// The serializer is looked up again from the created instance's own class,
						// so a link of a derived relationship type is read by that type's
						// serializer.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer metaModelLibraryHasImportedLibraryLinkSerializer1 = serializationContext.Directory.GetSerializer(metaModelLibraryHasImportedLibraryLink.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(metaModelLibraryHasImportedLibraryLinkSerializer1 != null, "Cannot find serializer for " + metaModelLibraryHasImportedLibraryLink.GetDomainClass().Name + "!");
						// The link serializer consumes the whole link element, the reference to
						// the imported library included.
						metaModelLibraryHasImportedLibraryLinkSerializer1.Read(serializationContext, metaModelLibraryHasImportedLibraryLink, reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Creates a new element instance based on the name of the XML tag.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XML reader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>ModelElement.</returns>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The same guard pattern as Read: an assert for debug builds and an exception for
			// release builds.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
			
			// Stays null on failure, end of file, a non-element node, or a tag that neither this
			// class nor any known descendant claims.
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Case-sensitive current-culture match: a tag spelled MetaModelLibrary would not
				// match metaModelLibrary and would go to the derived-class lookup instead.
				if (string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Built once, on the first tag that does not match, then reused until Reset
					// clears it.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
						
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown tag is not an error here; the method returns null and lets the
					// caller decide what to do with it.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						// The serializer for the matched descendant must itself derive from this
						// class, since its CreateInstance is called directly below.
						global::Synedor.PDE.LanguageDSL.MetaModelLibrarySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.MetaModelLibrarySerializerBase;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// CreateInstance of the derived serializer is called directly instead of
						// TryCreateInstance, because the tag has already been matched.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			// The caller owns the returned element; it already exists in the given partition with
			// its Id set.
			return element;
		}

		/// <summary>
		/// Creates a new ModelElement instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XML reader.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>ModelElement.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Null is returned whenever the Id attribute is present but cannot be parsed.
			Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// Read straight from the reader here, unlike CreateMonikerInstance, which reads its
			// attribute through the serialization helper.
			string instanceIdAttribute = reader.GetAttribute("Id");
			System.Guid instanceId;
			try
			{
				// A missing or empty Id is not fatal: the element still gets created, under a
				// fresh Guid.
				if (string.IsNullOrEmpty(instanceIdAttribute))
				{
					// The new Guid differs on every load, so an element without an Id gets a
					// different identity each time the file is read.
					instanceId = System.Guid.NewGuid();
					// Reports the missing Id together with the generated Guid, so the message can
					// tell which identity was given to the element.
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, instanceId);
				}
				else
				{
					// The Guid constructor accepts the standard text layouts, braced or not;
					// malformed text throws FormatException, which is caught below.
					instanceId = new System.Guid(instanceIdAttribute);
				}
				// The Id goes in through a property assignment at construction time, so the
				// element exists in the partition with the serialized identity from the start.
				element = new global::Synedor.PDE.LanguageDSL.MetaModelLibrary(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, instanceId));
			}
			catch (System.ArgumentNullException) { TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), instanceIdAttribute); element = null; }
			catch (System.FormatException) { TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), instanceIdAttribute); element = null; }
			catch (System.OverflowException) { TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), instanceIdAttribute); element = null; }
			// On a parse failure a message has been logged, and null goes back to
			// TryCreateInstance and on to its caller.
			return element;
		}
		
		/// <summary>
		/// Constructs a lookup table for derived classes' xml-tag names.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Only called while the table is null; TryCreateInstance checks this before calling.
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// Current-culture, case-sensitive keys, matching the comparison TryCreateInstance uses
			// for this class's own tag.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			// The descendants are taken from MetaModelLibraryBase's class info in the given domain
			// data directory.
			Microsoft.VisualStudio.Modeling.DomainClassInfo modelRootClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.MetaModelLibraryBase.DomainClassId);
			System.Diagnostics.Debug.Assert(modelRootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// AllDescendants includes indirect subclasses too, so one table covers the whole
			// hierarchy below the base class.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = modelRootClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					System.Type type = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so their tags are never entered and
					// stay unknown to TryCreateInstance.
					if (!type.IsAbstract)
					{
						// Descendants with no registered serializer, or with an empty tag name,
						// are left out of the table.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string xmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// In release builds the assert is gone and Dictionary.Add throws
								// ArgumentException when two descendants share a tag name.
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
					else
					{
						// This class is an abstract class, and thereby we do not need to add it to the map.
					}
				}
			}
		}
		
		#endregion Deserialization

		#region Deserialization Monikers

		/// <summary>
		/// Creates a new Moniker instance based on the name of the XML tag.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XML reader.</param>
		/// <param name="sourceRolePlayer">Source RolePayer of the Relationship that refers the Element pointed to by this Moniker.</param>
		/// <param name="relDomainClassId">Type of DomainRelationship in which this Moniker (i.e. monikerized Element) play the target DomainRole.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Moniker.</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The same argument guards as TryCreateInstance, with sourceRolePlayer added because
			// CreateMonikerInstance hands it to the attribute reader.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// Null on failure, end of file, a non-element node, or an unknown moniker tag.
			Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Compared against the moniker tag, not the element tag, so a full element tag at
				// this spot does not produce a moniker.
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built once, on the first moniker tag that does not match, and kept until
					// Reset.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
						
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag with no entry in the table gives null, which leaves the caller to deal
					// with it.
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && (derivedClass != null))
					{
						global::Synedor.PDE.LanguageDSL.MetaModelLibrarySerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.MetaModelLibrarySerializerBase;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// The matched descendant's serializer builds the moniker, so the key
						// carries that serializer's own class Id.
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a new Moniker instance.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="reader">XML reader.</param>
		/// <param name="sourceRolePlayer">Source RolePayer of the Relationship that refers the Element pointed to by this Moniker.</param>
		/// <param name="relDomainClassId">Type of DomainRelationship in which this Moniker (i.e. monikerized Element) play the target DomainRole.</param>
		/// <param name="partition">Partition.</param>
		/// <returns>Moniker.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Read through the serialization helper with the source role player, so the helper
			// sees which element the reference belongs to.
			string instanceIdAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Without an Id there is nothing to resolve, so the missing attribute is reported and
			// no moniker is made.
			if (string.IsNullOrEmpty(instanceIdAttribute))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Normalize to a common string representation.
				System.Guid instanceId = new System.Guid(instanceIdAttribute);
				// The "D" format gives 32 hexadecimal digits in hyphenated groups with no braces,
				// so a braced Id and a bare Id in the file resolve to the same key.
				instanceIdAttribute = instanceId.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				// Construct the Moniker and set its location.
				Microsoft.VisualStudio.Modeling.Moniker moniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(instanceIdAttribute, relDomainClassId, global::Synedor.PDE.LanguageDSL.MetaModelLibraryBase.DomainClassId, partition.Store), partition.Store);
				// The moniker records the file being read, along with the line and column below,
				// so a reference that fails to resolve later can be traced back to its tag.
				moniker.Location = serializationContext.Location;

				// Not every XmlReader carries position data; without it, Line and Column keep
				// their default values.
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException) { TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), instanceIdAttribute); return null; }
			catch (System.OverflowException) { TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), instanceIdAttribute); return null; }
		}

		/// <summary>
		/// Constructs a lookup table for derived classes' moniker xml-tag names.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// Only called while the table is null; TryCreateMonikerInstance checks this before
			// calling.
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo modelRootClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.MetaModelLibraryBase.DomainClassId);
			System.Diagnostics.Debug.Assert(modelRootClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// The same descendant set as the element table, so both tables cover the same
			// hierarchy.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = modelRootClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					// No abstract-class check is made here, unlike the element table, because a
					// moniker only refers to an element and never creates one.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						// Descendants without a serializer or without a moniker tag are left out.
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							// A duplicate moniker tag throws ArgumentException from Add in release
							// builds, where the assert is gone.
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion Deserialization Monikers

		#region Serialization

		/// <summary>
		/// Serializes the moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">The ModelElement.</param>
		/// <param name="writer">XML writer.</param>
		/// <param name="sourceRolePlayer">The monikerized DomainRelationship's source RolePayer.</param>
		/// <param name="relSerializer">Serializer for the monikerized DomainRelationship.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// All five arguments are required; relSerializer is checked even though the moniker
			// written below does not use it.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// The qualified name is the element's Id in "D" form, the same form
			// CreateMonikerInstance produces when it reads a moniker back.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			// The result is a single empty element holding one attribute, for example
			// <metaModelLibraryMoniker Id="…"/>.
			writer.WriteStartElement(this.MonikerTagName); // Write out the opening Moniker tag.
			// Written through the helper rather than the writer directly, matching how
			// CreateMonikerInstance reads it back.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName); // Write out Moniker attribute name/value pair.
			writer.WriteEndElement(); // Write out the closing Moniker tag.
		}

		/// <summary>
		/// Writes serialized state of the element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement.</param>
		/// <param name="writer">XML writer.</param>
		/// <param name="rootElementSettings">RootElementSettings.</param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			// The namespace is written only when root settings give a target namespace; for nested
			// elements the tag carries no namespace of its own.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The tag is opened in the schema namespace, and the domain model namespaces are
				// declared on it right after.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written in "D" form, which CreateInstance parses back into the same
			// Guid.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			// Attributes must come before any child content is written, so this step has to run
			// before extensions and elements.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for a root element, that is, when root settings are
			// given.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// A failure in an earlier step stops the children, but the closing tag is still
			// written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			// Closes the element opened above, in whichever namespace form was used to open it.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the attributes of the serialized element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">ModelElement to serialize.</param>
		/// <param name="writer">XML writer.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Kept as an override point; this class writes no attributes of its own.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes the child-elements of the serialized element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ModelElement to serialize.</param>
		/// <param name="writer">XML writer.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Base elements come first, which is the order ReadElements expects when reading them
			// back.
			base.WriteElements(serializationContext, element, writer);
			
			global::Synedor.PDE.LanguageDSL.MetaModelLibrary metaModelLibraryElement = element as global::Synedor.PDE.LanguageDSL.MetaModelLibrary;
			System.Diagnostics.Debug.Assert(metaModelLibraryElement != null, "Expecting an instance of MetaModelLibrary!");
			// filePath and name go before the link, so ReadPropertiesFromElements finds them
			// before ReadChildElements runs.
			if (!serializationContext.Result.Failed)
				MetaModelLibrarySerializerBase.WritePropertiesAsElements(serializationContext, metaModelLibraryElement, writer);
			if (!serializationContext.Result.Failed)
				MetaModelLibrarySerializerBase.WriteChildElements(serializationContext, metaModelLibraryElement, writer);
		}

		/// <summary>
		/// Writes the elements of the serialized element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">MetaModelLibrary to serialize.</param>
		/// <param name="writer">XML writer.</param>
		private static void WritePropertiesAsElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, System.Xml.XmlWriter writer)
		{
			// One local serves both properties in turn.
			string value;
			if (!serializationContext.Result.Failed)
			{
				value = element.FilePath;
				if (!serializationContext.Result.Failed)
				{
					// A null or empty path writes nothing; on reading, the missing tag leaves
					// FilePath at whatever value the element already had.
					if (!string.IsNullOrEmpty(value)) LanguageDSLSerializationHelper.Instance.WriteElementString(serializationContext, element, writer, "filePath", value);
				}
			}
			if (!serializationContext.Result.Failed)
			{
				value = element.Name;
				if (!serializationContext.Result.Failed)
				{
					// Same rule for Name: an empty string does not survive a round trip as an
					// explicit value.
					if (!string.IsNullOrEmpty(value)) LanguageDSLSerializationHelper.Instance.WriteElementString(serializationContext, element, writer, "name", value);
				}
			}
		}

		/// <summary>
		/// Writes serialized child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext.</param>
		/// <param name="element">MetaModelLibrary to serialize.</param>
		/// <param name="writer">XML writer.</param>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, System.Xml.XmlWriter writer)
		{
			// At most one link is fetched, which matches the reader accepting a single link only
			// while none exist.
			global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary metaModelLibraryHasImportedLibraryLink = global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.GetLinkToImportedLibrary(element);
			// With no imported library, no link element is written at all.
			if (!serializationContext.Result.Failed && metaModelLibraryHasImportedLibraryLink != null)
			{
				// The serializer comes from the link's actual class, so a link of a derived
				// relationship type is written by its own serializer.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer metaModelLibraryHasImportedLibraryLinkSerializer = serializationContext.Directory.GetSerializer(metaModelLibraryHasImportedLibraryLink.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(metaModelLibraryHasImportedLibraryLinkSerializer != null, "Cannot find serializer for " + metaModelLibraryHasImportedLibraryLink.GetDomainClass().Name + "!");
				// The link serializer writes the whole link element, the reference to the imported
				// library included.
				metaModelLibraryHasImportedLibraryLinkSerializer.Write(serializationContext, metaModelLibraryHasImportedLibraryLink, writer);
			}
		}
		
		#endregion Serialization

		#region Serialization Monikers

		/// <summary>
		/// Calculates the qualified name for the moniker.
		/// </summary>
		/// <param name="directory">Domain data directory.</param>
		/// <param name="element">ModelElement</param>
		/// <returns>Qualified Id.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Both arguments are required, even though only the element is used to build the name.
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
				
			// The cast gives null for any other element type; only the assert catches that before
			// Id is accessed.
			global::Synedor.PDE.LanguageDSL.MetaModelLibrary instance = element as global::Synedor.PDE.LanguageDSL.MetaModelLibrary;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of MetaModelLibrary!");
			// The qualified name is just the Guid in "D" form, with no path or parent name, so it
			// stays the same when the library is renamed or moved.
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// If the serialized contents contains a qualifier for the
		/// MetaModelLibrary XML Moniker, we return the qualifier; otherwise, we return
		/// <see cref="F:System.String.Empty"/>. Note that we can return null but no explicit qualifier.
		/// </summary>
		/// <param name="directory">Domain data directory.</param>
		/// <param name="element">Reference element.</param>
		/// <returns>The qualifier for the Moniker.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Both arguments are required, even though neither one affects the result.
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// Always empty, so a moniker for this class is resolved by the Id in its key alone.
			return string.Empty;
		}
		#endregion Serialization Monikers
	}
}
