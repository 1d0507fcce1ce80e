namespace Synedor.PDE.LanguageDSL
{
	#region Using directives

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;

	using Microsoft.VisualStudio.Modeling;

    #endregion // Using directives

    /// <summary>
    /// Class which can read and write instances of the LanguageDSL.DiagramClassHasPresentationElements domain relationship and its subclasses.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506")]
	[SuppressMessage("Microsoft.Maintainability", "CA1505")]
	public class DiagramClassHasPresentationElementsSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// DomainClassInfo hashtable for all derived classes of DiagramClassHasPresentationElements
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// DomainClassInfo hashtable for the monikers of all derived classes of DiagramClassHasPresentationElements
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Construct a new serializer instance.
		/// </summary>
		public DiagramClassHasPresentationElementsSerializer()
			: base()
		{
		}

		/// <summary>
		/// Resets the serializer instance to its initial state.
		/// </summary>

		public override void Reset()
		{
			base.Reset();
			// Clearing both tables means they are rebuilt on the next lookup, against whichever
			// directory is current then.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#region Methods required to provide contract between Domain and Serialization Models.

		/// <summary>
		/// Gets the name of the element in the serialization language.
		/// </summary>
		public override string XmlTagName
		{
		#region Designer tagged section - Do not modify contents within region.
			[DebuggerStepThrough]
			get { return "diagramClassHasPresentationElements"; }
			#endregion // End single region.
		}
		/// <summary>
		/// Gets the name of the moniker element in the serialization language.
		/// </summary>
		public override string MonikerTagName
		{
		#region Designer tagged section - Do not modify contents within region.
			[DebuggerStepThrough]
			get { return "diagramClassHasPresentationElementsMoniker"; }
			#endregion // End single region.
		}
		/// <summary>
		/// Gets the name of the ID property in the serialization language.
		/// </summary>
		public override string MonikerAttributeName
		{
		#region Designer tagged section - Do not modify contents within region.
			[DebuggerStepThrough]
			get { return "Id"; }
			#endregion // End single region.
		}
		#endregion // End methods required...

		#region Methods required to provide full serialization and deserialization for this element.

		/// <summary>
		/// Read the element type.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to read into.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once attribute reading has failed, no children are read, but the element is still
			// skipped below.
			if (!serializationContext.Result.Failed)
			{
				// SkipToFirstChild would have nothing to move to on a self-closing element, so
				// only elements with content are walked.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The target role player must come before any other child elements, because it
					// is read right after the extensions and before the loop that handles the
					// rest.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass reads the known child elements; anything still sitting on an
					// element afterwards is reported and skipped, so an unknown child can't stall
					// the loop.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has no child to act as the target role player, so the link
					// is reported as dangling instead of being read.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramClassHasPresentationElements");
				}
			}
			// Runs on every path, including after a failure or an empty element, so the reader
			// always ends past this element's end tag and the caller's loop continues with the
			// next sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read the target role instance from persisted strorage and attach it to element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to read into.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			ModelElement targetRolePlayer = null;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(PresentationElementClass.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for PresentationElementClass!");
			// Walks sibling elements until one can be turned into a target role player; each
			// element that can't be is reported as unexpected and skipped.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				targetRolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetRolePlayer != null)
				{
					// The role player is attached before its own content is read, so the new
					// element is already linked while its serializer reads it.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId, targetRolePlayer);
					// The serializer is looked up by the created element's actual domain class,
					// which may be a subclass of PresentationElementClass, not by the class used
					// to create it.
					DomainClassXmlSerializer targetRolePlayerEntrySerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(targetRolePlayerEntrySerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					targetRolePlayerEntrySerializer.Read(serializationContext, targetRolePlayer, reader);
					// Only the first matching element becomes the target; any later children are
					// left for the caller's loop.
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// Still null here if the children ran out, the context failed, or no child matched,
			// and all three cases are reported as a dangling relationship.
			if (targetRolePlayer == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramClassHasPresentationElements");
			}
		}

		/// <summary>
		/// Read the properties persisted as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to read into.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// Following lines are generated only when (DomainXmlReadSupport is Inherited)
			// Properties of ElementLink
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Read child elements of element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to read into.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// Following lines are generated only when (DomainXmlReadSupport is Inherited)
			base.ReadElements(serializationContext, element, reader);
		}
		/// <summary>
		/// Try to create an instance of a domain relationship based on reading the given
		/// serialization data.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		/// <param name="partition">Partition for created element.</param>
		/// <returns>Created element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Try to create an instance of a domain relationship based on reading the given
		/// serialization data.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		/// <param name="partition">Partition for created element.</param>
		/// <returns>Created element.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Helper function to Create an instance
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;
				// When derivedTypesOnly is true, the base tag is never matched, so only subclasses
				// of this relationship can be created through TryCreateDerivedInstance.
				if (!derivedTypesOnly && String.Compare(name, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					newElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily, the first time a tag doesn't match the
					// base tag, and is kept until Reset clears it.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;
					// An unknown tag makes this return null, not throw, so callers can try other
					// serializers on the same element.
					if (this.derivedClasses.TryGetValue(name, out domainClass) && domainClass != null)
					{
						// The derived serializer has to be a
						// DiagramClassHasPresentationElementsSerializer so that its protected
						// CreateInstance can be called.
						DiagramClassHasPresentationElementsSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramClassHasPresentationElementsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						newElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newElement;
		}


		/// <summary>
		/// Create an instance of the element from a given technology specific instance document.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command serializationContext.Store.</param>
		/// <param name="partition">Partition for created element.</param>
		/// <returns>ModelElement</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			Guid newElementId = Guid.Empty;
			String idValue = reader.GetAttribute("Id");
			try
			{
				// A missing or empty Id doesn't stop loading. A new Guid is made and the gap is
				// reported, so the link still exists but gets a different identity on each load.
				if (String.IsNullOrEmpty(idValue))
				{
					newElementId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newElementId);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException on
					// malformed text. Those are caught below and turned into an invalid-property
					// message with a null result.
					newElementId = new Guid(idValue);
				}
				return new DiagramClassHasPresentationElements(partition,
					new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(DiagramClassHasPresentationElements.DiagramClassDomainRoleId),  RoleAssignment.CreatePlaceholderRoleAssignment(DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId) },
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, newElementId) });
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
			}
			return null;
		}


		/// <summary>
		/// Construct the lookup table for all derived classes of this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tag lookups use the current culture's comparison, which matches the String.Compare
			// used against the base tag in InternalTryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DiagramClassHasPresentationElements.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedHierarchy = domainClass.AllDescendants;
			if (derivedHierarchy != null)
			{
				foreach (DomainClassInfo derivedClass in derivedHierarchy)
				{
					Type derivedClassImpl = derivedClass.ImplementationClass;
					// Abstract classes are left out because they can't be created, so their tags
					// fall through as unknown.
					if (!derivedClassImpl.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string derivedClassName = serializer.XmlTagName;
							// Descendants that have no serializer or no tag name are left out, and
							// their elements are treated as unknown.
							if (!String.IsNullOrEmpty(derivedClassName))
							{
								// Two descendants with the same tag would make Add throw in
								// release builds, so tag names must be unique across the
								// hierarchy.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassName));
								this.derivedClasses.Add(derivedClassName, derivedClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create a moniker to an element given the serialization data.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		/// <param name="sourceRolePlayer">Source role player for moniker.</param>
		/// <param name="relDomainClassId">Relationship Id for the moniker being created.</param>
		/// <param name="partition">Partition for created moniker.</param>
		/// <returns>Moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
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
			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string name = reader.LocalName;
				if (String.Compare(name, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					newMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily like derivedClasses. Unlike that table, this one also includes
					// abstract classes, because a moniker only names an element and doesn't create
					// one.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					// An unrecognised moniker tag gives null, and no message is reported here.
					if (this.derivedClassMonikers.TryGetValue(name, out domainClass) && domainClass != null)
					{
						DiagramClassHasPresentationElementsSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramClassHasPresentationElementsSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						newMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Create a moniker to an element given the serialization data.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">System.Xml.XmlReader instance being used to read the command store.</param>
		/// <param name="sourceRolePlayer">Source role player for moniker.</param>
		/// <param name="relDomainClassId">Relationship Id for the moniker being created.</param>
		/// <param name="partition">Partition for created moniker.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get the ID of this element.
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing Id attribute is reported and gives null, with no generated Guid, because a
			// reference with no target can't be resolved.
			if (String.IsNullOrEmpty(idString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			// Get the element Id if available.
			try
			{
				Guid elementId = new Guid(idString);
				// The Id is parsed and then written back in "D" form, so that spellings that
				// differ only in case or braces all resolve to the same key. For example,
				// "{AB...}" becomes "ab..." with hyphens.
				idString = elementId.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key joins the Id with the relationship id and this class id, so the
				// reference resolves only against DiagramClassHasPresentationElements instances.
				Moniker newMoniker = new Moniker(new MonikerKey(idString, relDomainClassId, DiagramClassHasPresentationElements.DomainClassId, partition.Store), partition.Store);
				newMoniker.Location = serializationContext.Location;
				// The line and column are recorded only when the reader can supply them, for use
				// in later messages about unresolved references.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;
			}
	
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idString);
				return null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), idString);
				return null;
			}
		}


		/// <summary>
		/// Construct the lookup table for the monikers of all derived classes of this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DiagramClassHasPresentationElements.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedHierarchy = domainClass.AllDescendants;
			if (derivedHierarchy != null)
			{
				foreach (DomainClassInfo derivedClass in derivedHierarchy)
				{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string derivedClassName = serializer.MonikerTagName;
							if (!String.IsNullOrEmpty(derivedClassName))
							{
								// Duplicate moniker tag names would make Add throw, just as in the
								// element table.
								Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassName)); 
								this.derivedClassMonikers.Add(derivedClassName, derivedClass);
							}
						}
				}
			}
		}
		/// <summary>
		/// Write out a moniker for this element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write out.</param>
		/// <param name="writer">System.Xml.XmlWriter instance being used to write the command store.</param>
		/// <param name="sourceRolePlayer">Source role plyer for moniker.</param>
		/// <param name="relSerializer">Relationship serializer acting as a factory for monikers.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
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
			// The qualified name is the link's own Guid in "D" form, the same form
			// CreateMonikerInstance turns parsed Ids into, so written monikers resolve on read.
			string idValue = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(idValue));
			writer.WriteStartElement(this.MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, idValue);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write this element out.
		/// Write properties as attributes and embedded links.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write out.</param>
		/// <param name="writer">System.Xml.XmlWriter instance being used to write the command store.</param>
		/// <param name="rootElementSettings">Contains a set of settings that only occur in technology specific root element. Equals null if this element is not the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			// The namespace and domain model namespaces are written only on the root element, and
			// only when a target namespace has been given.
			if (rootElementSettings != null &&
				!String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null &&
				rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is always written, which matches SerializesId. Read relies on it through
			// CreateInstance, and a missing one would get a new Guid on load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for the root element, while Read always tries to read
			// them after skipping to the first child.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			DiagramClassHasPresentationElements relElement = element as DiagramClassHasPresentationElements;
			Debug.Assert(relElement != null, "Expecting an instance of DiagramClassHasPresentationElements!");						
			
			#region Designer tagged section - Do not modify contents within region.
			
			#region Miscellaneous
			// Target role
			ModelElement targetRolePlayer = relElement.PresentationElementClass;
			// This fails if PresentationElementClass is null, so every written link must already
			// have a target.
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The target role player is written nested inside the link and before the other
			// elements, in the order ReadTargetRolePlayer expects when reading.
			targetRolePlayerSerializer.Write(serializationContext, targetRolePlayer, writer);
			#endregion
			#endregion // End region

			// Child elements are skipped once writing has failed, but the end tag is still written
			// so the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write all the stored properties as attributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write out.</param>
		/// <param name="writer">System.Xml.XmlWriter instance being used to write the command store.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			// Following lines are generated only when (DomainXmlWriteSupport is Inherited)
			// Properties of ElementLink
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}


		/// <summary>
		/// Write all stored elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to write out.</param>
		/// <param name="writer">System.Xml.XmlWriter instance being used to write the command store.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			#region Designer tagged section - Do not modify contents within region.
			
			#region Miscellaneous
			// Following lines are generated only when (DomainXmlWriteSupport is Inherited)
			base.WriteElements(serializationContext, element, writer);
			#endregion
			#endregion // End region
		}

		/// <summary>
		/// Calculate the Identifier for an instance of the element in the given serialization context.
		/// </summary>
		/// <param name="directory">Directory to serach for serializers.</param>
		/// <param name="element">Element.</param>
		/// <returns>String name as an identifier for this element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			DiagramClassHasPresentationElements relElement = element as DiagramClassHasPresentationElements;
			Debug.Assert(relElement != null, "Expecting an instance of DiagramClassHasPresentationElements!");						
			
			return relElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}


		/// <summary>
		/// Get the Qualifier for an instance of the element in the given serialization context.
		/// </summary>
		/// <param name="directory">Directory to search for serializers.</param>
		/// <param name="element">Element.</param>
		/// <returns>String moniker as an identifier for this element.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// Monikers to this relationship have no qualifier, because the Guid in
			// CalculateQualifiedName identifies the element by itself.
			return string.Empty;
		}



		/// <summary>
		/// Does this serializer write out the Id property as an attribute.
		/// </summary>
		public override bool SerializesId
		{
			get { return true; }
		}
		/// <summary>
		/// Does this serializer write its qualifier in full form (TechDomainModel.ElementName)
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion // End Method required...
	}
}
