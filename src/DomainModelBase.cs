/*
 * Reads and writes DiagramView model elements as XML for a Visual Studio modeling store, and reads
 * and writes the monikers that other elements use to refer to them. Read takes the start tag's
 * attributes, then extension data, then child elements. Inside the "diagramClassViews" child, each
 * DiagramViewHasDiagramClassViews entry is given to the serializer of its own runtime class.
 * TryCreateInstance and TryCreateMonikerInstance compare the current tag with this class's tag, or
 * with tag tables of derived classes, to choose which serializer creates the element or moniker.
 * Those two tables are built on first use, cached per serializer instance and cleared by Reset.
 * Writing follows the same order, and monikers carry the element's Guid in "D" form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{

    #region DiagramViewSerializerBase serializer class

    /// <summary>
    /// Serializer class for DiagramView element.
    /// </summary>
    public abstract class DiagramViewSerializerBase : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps the XML tag names of non-abstract descendants of DiagramViewBase to their domain
		/// class info. It stays null until TryCreateInstance meets a tag other than this class's
		/// own, and it is null again after Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendants of DiagramViewBase to their domain class info. It
		/// is filled lazily by TryCreateMonikerInstance and cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		protected DiagramViewSerializerBase()
		{
		}

		#endregion // Constructors

		#region Serializer internal data/methods

		/// <summary>
		/// Reset the internal data in the serializer.
		/// </summary>
		public override void Reset()
		{
            // The base state is reset first. Dropping both tables makes the next lookup rebuild
            // them from whatever directory is current at that time.
            base.Reset();
            derivedClasses = null;
            derivedClassMonikers = null;
		}

		#endregion	// Serializer internal data/methods

		#region Properties for unique DomainClass information

		/// <summary>
		/// Get the XML tag name for this class.
		/// </summary>
		public override string XmlTagName { [System.Diagnostics.DebuggerStepThrough] get { return "diagramView"; } }

		/// <summary>
		/// Gets the xml tag name for the moniker of this class.
		/// </summary>
		/// <value>The name of the moniker tag.</value>
		public override string MonikerTagName { [System.Diagnostics.DebuggerStepThrough] get { return "diagramViewMoniker"; } }

		/// <summary>
		/// Get the attribute name for moniker.
		/// </summary>
		public override string MonikerAttributeName { [System.Diagnostics.DebuggerStepThrough] get { return "Id"; } }

		#endregion	// Properties for unique DomainClass information


		#region Deserialization methods

		/// <summary>
		/// Read in the xml stream, create instance of the class, set the properties,
		/// and handle the relationships
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Argument validation
			System.Diagnostics.Debug.Assert(serializationContext != null);
			// Debug.Assert only fires in debug builds, so the explicit throw keeps the null check
			// in release builds as well.
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
            System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new System.ArgumentNullException("reader");
			#endregion	// Argument validation


            #region Read attributes

			// Attributes must be read while the reader still sits on the start tag, before
			// SkipToFirstChild moves it into the content.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

            #endregion

            // Once the context records a failure, no child content is read. The final Skip below
            // still runs, so the reader always leaves this element.
            if (!serializationContext.Result.Failed)
			{
				// A self-closing <diagramView .../> has no children. The final Skip consumes it
				// directly.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Extension data is read right after moving to the first child, before
					// ReadElements sees any of the children.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// In each pass, ReadElements consumes what it recognizes. If the reader is
					// still on an element afterwards, that element was not recognized: it is
					// reported and skipped, and the loop tries again. For example, given
					// <diagramClassViews>…</diagramClassViews><foo/>, the first pass reads
					// diagramClassViews and leaves foo, which is reported and skipped. The loop
					// then stops on the closing tag, because that node is not an Element.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// An unrecognized element is reported and then skipped, so one stray
							// tag does not stop the rest of the children from being read.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Skip the '<tag .../>' or '</tag>' node at the end
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Read properties from attributes
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Only delegates. No DiagramView-specific attributes are read here.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}


		/// <summary>
		/// Read child elements
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base-class children are read first, then the children that belong to DiagramView.
			base.ReadElements(serializationContext, element, reader);

			// Handle child relationships and elements
			DiagramView diagramView = element as DiagramView;
			// The assert only checks in debug builds. In release builds a non-DiagramView element
			// reaches ReadChildElements as null.
			System.Diagnostics.Debug.Assert(diagramView != null, "Expecting an instance of DiagramView!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, diagramView, reader);
		}
		
		/// <summary>
		/// Read child elements
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, DiagramView element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Only "diagramClassViews" is recognized. The comparison is culture-based and
				// case-sensitive, so "DiagramClassViews" does not match. Any other tag is left
				// unread so that the loop in Read can report it.
				if (string.Compare(reader.LocalName, "diagramClassViews", StringComparison.CurrentCulture) == 0)
				{
					// An empty <diagramClassViews/> holds no entries, so it is just consumed.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Moves onto the first entry. The helper returns when it reaches a
						// non-element node, normally the closing tag, which the next Skip
						// consumes.
						SerializationUtilities.SkipToFirstChild(reader);
						ReadDiagramViewHasDiagramClassViewsInstances(serializationContext, element, reader);
						SerializationUtilities.Skip(reader);	// Skip </diagramClassViews>
					}
				}
			}
		}

		/// <summary>
		/// Reads the entries inside diagramClassViews until a non-element node appears. The full
		/// form is a relationship tag: the link is created, this DiagramView becomes its
		/// DiagramView role player, and the link's serializer reads the rest. The short form is a
		/// bare DiagramClassView tag: it is accepted with a warning and linked through the
		/// DiagramClassViews collection. Any other tag is skipped.
		/// </summary>
		private static void ReadDiagramViewHasDiagramClassViewsInstances(SerializationContext serializationContext, DiagramView element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The relationship serializer is looked up first, so a tag that names both forms
				// is treated as the full form.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DiagramViewHasDiagramClassViews.DomainClassId);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DiagramViewHasDiagramClassViews!");
				// The result is null when the tag is neither the relationship's tag nor a derived
				// relationship's tag. That null sends control to the short-form attempt.
				DiagramViewHasDiagramClassViews diagramViewHasDiagramClassViews = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramViewHasDiagramClassViews;
				if (diagramViewHasDiagramClassViews != null)
				{
                    // The source role is set before Read, so the link is already attached to this
                    // DiagramView while its contents are read.
                    DomainRoleInfo.SetRolePlayer(diagramViewHasDiagramClassViews, DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId, element);
                    // The serializer is fetched again by the link's runtime class, so a derived
                    // relationship type is read by its own serializer rather than the base one.
                    serializer = serializationContext.Directory.GetSerializer(diagramViewHasDiagramClassViews.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + diagramViewHasDiagramClassViews.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, diagramViewHasDiagramClassViews, reader);
				}
				else
				{
					serializer = serializationContext.Directory.GetSerializer(DiagramClassView.DomainClassId);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DiagramClassView!");
					DiagramClassView diagramClassView = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramClassView;
					if (diagramClassView != null)
					{
						// The short form is reported because the relationship expects the full
						// form, but the element is still loaded rather than dropped.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DiagramViewHasDiagramClassViews));
						// Adding to the role collection creates the link to this DiagramView
						// before the element's own content is read.
						element.DiagramClassViews.Add(diagramClassView);
						serializer = serializationContext.Directory.GetSerializer(diagramClassView.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + diagramClassView.GetDomainClass().Name + "!");
						// Read consumes the DiagramClassView element, which lets the while loop go
						// on to the next sibling.
						serializer.Read(serializationContext, diagramClassView, reader);
					}
					else
					{
					
						// Ignore invalid nodes
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}



		/// <summary>
		/// If possible create an instance of DiagramView with attributes specified
		/// in <paramref name="reader"/> using <see cref="CreateInstance"/>. If not, 
		/// return null.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{   
			#region Argument validation
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
            System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new System.ArgumentNullException("partition");
			#endregion	// Argument validation

            // Null is returned when the context has failed, the reader is not on an element, or
            // the tag matches neither this class nor any entry in the derived-class table.
            ModelElement element = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
                string localName = reader.LocalName;
                // An exact tag match ("diagramView") creates a plain DiagramView through this
                // serializer. Any other tag is looked up among the derived classes.
                if (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built once per serializer instance and reused until Reset
                    // clears it.
                    if (derivedClasses == null)
                        ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(derivedClasses != null);

                    DomainClassInfo domainClass = null;
                    // An unknown tag leaves element null, so callers such as
                    // ReadDiagramViewHasDiagramClassViewsInstances can try a different
                    // interpretation.
                    if (derivedClasses.TryGetValue(localName, out domainClass) && (domainClass != null))
                    {
                        // The derived class's serializer must inherit from
                        // DiagramViewSerializerBase, because the protected CreateInstance is only
                        // reachable through that type.
                        DiagramViewSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramViewSerializerBase;
                        System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        element = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
			}

			return element;
		}

	
		/// <summary>
		/// Creates an instance of DiagramView without setting any properties.
		/// Reads in read-only properties if necessary.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
            ModelElement element = null;


            // The Id attribute becomes the element's Guid. Monikers written elsewhere refer to
            // this Guid.
            string id = reader.GetAttribute("Id");
            try
            {
                Guid newGuid;
                // A missing or empty Id does not stop loading. A new Guid is generated, reported
                // through MissingId, and the element is still created.
                if (string.IsNullOrEmpty(id))
                {
                    newGuid = Guid.NewGuid();
                    TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newGuid);
                }
                else
                {
                    // Malformed text such as "abc" makes the Guid constructor throw
                    // FormatException. That exception is caught below, reported with
                    // InvalidPropertyValue, and null is returned.
                    newGuid = new Guid(id);
                }

                // The Id is assigned at construction through a property assignment, so the element
                // keeps the Guid from the file instead of getting a fresh one.
                element = new DiagramView(partition,
                    new PropertyAssignment(ElementFactory.IdPropertyAssignment, newGuid)
                );
            }
            catch (ArgumentNullException)
            {
                // Each catch reports the rejected text and returns null instead of letting the
                // exception escape from deserialization.
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
                element = null;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
                element = null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
                element = null;
            }


			return element;
		}

		/// <summary>
		/// Fills derivedClasses from all descendants of DiagramViewBase. A descendant is kept only
		/// if it is not abstract, has a registered serializer, and has a non-empty XmlTagName.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClasses == null);
			// The current-culture comparer matches the culture-based string.Compare that
			// TryCreateInstance uses for its own tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(DiagramViewBase.DomainClassId);
			System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type type = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated from a tag, so their tag names are
					// left out of the table.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two classes with the same tag would make Dictionary.Add throw
								// ArgumentException in any build. The assert only reports this
								// earlier in debug builds.
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}

        #endregion

        #region Moniker de/serialization

        /// <summary>
        /// If possible create an instance of DiagramView with attributes specified
        /// in <paramref name="reader"/> using <see cref="CreateMonikerInstance"/>. 
        /// If not, return null.
        /// </summary>
        public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            #region Argument validation
            System.Diagnostics.Debug.Assert(serializationContext != null);
            // As elsewhere, the assert helps in debug builds and the throw enforces the check in
            // release builds.
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new System.ArgumentNullException("reader");
            System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
            System.Diagnostics.Debug.Assert(partition != null);
            if (partition == null) throw new System.ArgumentNullException("partition");
            #endregion	// Argument validation
    
            // Null is returned when the context has failed, the reader is not on an element, or
            // the tag is not a known moniker tag.
            Moniker moniker = null;
            
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // An exact match on "diagramViewMoniker" makes this serializer create the moniker.
                // Other tags are looked up among the derived classes' moniker tags.
                if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // Built once per serializer instance, like derivedClasses, and cleared by
                    // Reset.
                    if (derivedClassMonikers == null)
                        ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(derivedClassMonikers != null);

                    DomainClassInfo domainClass = null;
                    // An unknown moniker tag leaves moniker null for the caller to handle.
                    if (derivedClassMonikers.TryGetValue(localName, out domainClass) && (domainClass != null))
                    {
                        DiagramViewSerializerBase serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DiagramViewSerializerBase;
                        System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }

            return moniker;
        }

        /// <summary>
        /// Create an instance of DiagramView with attributes specified in <paramref name="reader"/>.
        /// </summary>
        protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
        {
            // Reads the "Id" attribute that WriteMoniker writes.
            string qualifiedId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
            // A missing or empty Id is reported and yields no moniker.
            if (string.IsNullOrEmpty(qualifiedId))
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
            }

            try
            {
                // Parsing and re-formatting normalizes the text: a braced or uppercase Guid comes
                // out in lowercase hyphenated "D" form. This matches what CalculateQualifiedName
                // produces, so both sides use the same key text.
                Guid result = new Guid(qualifiedId);
                qualifiedId = result.ToString("D", CultureInfo.CurrentCulture); 

                // The key combines the normalized Id, the relationship class id and the
                // DiagramViewBase class id, all within the partition's store.
                Moniker moniker = new Moniker(new MonikerKey(qualifiedId, relDomainClassId, DiagramViewBase.DomainClassId, partition.Store), partition.Store);
                // Records which source the reference came from, together with its position when
                // available.
                moniker.Location = serializationContext.Location;

                // Line/column info for source file
                IXmlLineInfo info = reader as IXmlLineInfo;
                // Line and column are set only when the reader implements IXmlLineInfo. Otherwise
                // they stay unset.
                if (info != null)
                {
                    moniker.Line = info.LineNumber;
                    moniker.Column = info.LinePosition;
                }
            
                return moniker;
            }
            catch (FormatException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), qualifiedId);
                return null;
            }
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), qualifiedId);
                return null;
            }
        }

        /// <summary>
        /// Builds derivedClassMonikers from all descendants of DiagramViewBase. Unlike
        /// ConstructDerivedClassesLookupTable, this one has no IsAbstract filter, so abstract
        /// descendants with a serializer also contribute their moniker tags.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            System.Diagnostics.Debug.Assert(derivedClassMonikers == null);
            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(DiagramViewBase.DomainClassId);
            System.Diagnostics.Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;
            if (allDescendants != null)
            {
                foreach (DomainClassInfo derivedClass in allDescendants)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (serializer != null)
                    {
                        string tagName = serializer.MonikerTagName;
                        if (!string.IsNullOrEmpty(tagName))
                        {
                            // A duplicate moniker tag would make Add throw ArgumentException. The
                            // assert only gives an earlier debug-build message.
                            System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
                            derivedClassMonikers.Add(tagName, derivedClass);
                        }
                    }
                }
            }
        }

        #endregion

		#region Serialization methods

        /// <summary>
        /// Calls the <see cref="DomainClassXmlSerializer.WriteMoniker"/>.
        /// </summary>
        /// <param name="serializationContext">serialization context containing the result and providing
        /// operations applicable across all elements being serialized.</param>
        /// <param name="sourceRolePlayer">The source role player for the relationship that represents this moniker.</param>
        /// <param name="element">The target element to be serialized.</param>
        /// <param name="relSerializer">Relationship serializer for which this moniker is being written.</param>
        /// <param name="writer">The <see cref="XmlWriter"/> where the serialized information should be written.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
            #region Argument validation
            System.Diagnostics.Debug.Assert(serializationContext != null);
            // Release builds rely on the explicit throw, because Debug.Assert is compiled out
            // there.
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");
            System.Diagnostics.Debug.Assert(writer != null);
            if (writer == null) throw new System.ArgumentNullException("writer");
            System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
            System.Diagnostics.Debug.Assert(relSerializer != null);
            if (relSerializer == null) throw new System.ArgumentNullException("relSerializer");
            #endregion

            // The qualified name is the element's Guid in "D" form, for example 8-4-4-4-12
            // lowercase hex groups.
            string qualifiedId = CalculateQualifiedName(serializationContext.Directory, element);
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedId));

			// Produces <diagramViewMoniker Id="…"/>, which is the shape that CreateMonikerInstance
			// expects when reading.
			writer.WriteStartElement(MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedId);
			writer.WriteEndElement();
        }

        /// <summary>
        /// Write a DiagramView instance.
        /// </summary>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
            #region Argument validation
            System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");
            System.Diagnostics.Debug.Assert(writer != null);
            if (writer == null) throw new System.ArgumentNullException("writer");
            #endregion

            // A target namespace is written only when root settings supply one. In that case the
            // namespace declarations of the domain models are also emitted on this element.
            if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }
            
            // The dslVersion attribute uses all four version components, for example 1.0.0.0. It
            // is written only for root-level writes that supply a version.
            if (rootElementSettings != null && rootElementSettings.Version != null)
                writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            // The Id is written in "D" form before the other properties. CreateInstance reads it
            // back to restore the same Guid.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
            WritePropertiesAsAttributes(serializationContext, element, writer);

            // Extensions are written only when root settings are given, and only if nothing has
            // failed so far.
            if ((rootElementSettings != null) && !serializationContext.Result.Failed)
            {
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
            }

            if (!serializationContext.Result.Failed)
            {
                WriteElements(serializationContext, element, writer);
            }
            // The end element is written even after a failure, so the XML stays well-formed.
            writer.WriteEndElement();
        }


        /// <summary>
        /// Write the properties to xml as attributes.
        /// </summary>
        /// <param name="serializationContext">The serializationContext to use for logging messages and errors.</param>
        /// <param name="element">The element to be serialized.</param>
        /// <param name="writer">XmlWriter to be used to write the attributes.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            base.WritePropertiesAsAttributes(serializationContext, element, writer);
        }

        /// <summary>
        /// Write out the child elements
        /// </summary>
        /// <param name="serializationContext">The serializationContext to use for logging messages and errors.</param>
        /// <param name="element">ModelElement instance contains the data.</param>
        /// <param name="writer">XmlWriter to be used to write the attributes.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // Base-class children are written first, mirroring the order used by ReadElements.
            base.WriteElements(serializationContext, element, writer);

            // Handle child relationships and elements
            DiagramView diagramView = element as DiagramView;
            System.Diagnostics.Debug.Assert(diagramView != null, "Expecting an instance of DiagramView!");

            if (!serializationContext.Result.Failed)
                WriteChildElements(serializationContext, diagramView, writer);
        }

		/// <summary>
		/// Write out the child elements
		/// </summary>
		/// <param name="serializationContext">The serializationContext to use for logging messages and errors.</param>
		/// <param name="element">ModelElement instance contains the data.</param>
		/// <param name="writer">XmlWriter to be used to write the attributes.</param>
		private static void WriteChildElements(SerializationContext serializationContext, DiagramView element, XmlWriter writer)
		{
			// With no links, no diagramClassViews element is written at all. On reading, that is
			// the same as an empty collection.
			ReadOnlyCollection<DiagramViewHasDiagramClassViews> diagramClassViewsLinks = DiagramViewHasDiagramClassViews.GetLinksToDiagramClassViews(element);
			if (!serializationContext.Result.Failed && diagramClassViewsLinks.Count > 0)
			{
				// Every link is written in full relationship form by its own serializer. This is
				// the form that ReadDiagramViewHasDiagramClassViewsInstances accepts without a
				// warning.
				writer.WriteStartElement("diagramClassViews");
				foreach (DiagramViewHasDiagramClassViews link in diagramClassViewsLinks)
				{
					// Writing stops at the first failure, but the wrapper element is still closed
					// below.
					if (serializationContext.Result.Failed) {break;}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, link,  writer);
				}
				writer.WriteEndElement();
			}
		}

        /// <summary>
        /// Create the qualified moniker name for this element
        /// </summary>
        /// <param name="directory">The directory for this serializer</param>
        /// <param name="element">The element to calculate the name for</param>
        /// <returns>The qualified moniker name</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            #region Argument validation
            System.Diagnostics.Debug.Assert(directory != null);
            if (directory == null) throw new System.ArgumentNullException("directory");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");
            #endregion


            DiagramView diagramView = element as DiagramView;
            System.Diagnostics.Debug.Assert(diagramView != null, "Expecting an instance of DiagramView!");
            
			// The moniker name is simply the Guid in "D" form, which CreateMonikerInstance
			// normalizes to when reading.
			return diagramView.Id.ToString("D", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Create the qualifier for this element's moniker. That is, the first part 
        /// of the qualified name.
        /// </summary>
        /// <param name="directory">The directory for this serializer</param>
        /// <param name="element">The element to calculate the name for</param>
        /// <returns>The qualified moniker name</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
            #region Argument validation
            System.Diagnostics.Debug.Assert(directory != null);
            if (directory == null) throw new System.ArgumentNullException("directory");
            System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new System.ArgumentNullException("element");
            #endregion


            // The qualifier is always empty, because the qualified name is the Guid alone.
            return string.Empty;
        }



		#endregion	// Serialization methods
	}
	#endregion

    #region DiagramViewSerializer serializer class

    /// <summary>
    /// Serializer class for DiagramView element.
    /// </summary>
    public class DiagramViewSerializer : DiagramViewSerializerBase
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public DiagramViewSerializer()
		{
		}

		#endregion // Constructors
    }
	#endregion
}
