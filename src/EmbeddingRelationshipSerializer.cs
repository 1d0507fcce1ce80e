/*
 * Reads and writes EmbeddingRelationship model links as XML for the DSL Tools serialization
 * framework. Read fills an existing instance, first from attributes and then from child elements.
 * TryCreateInstance and TryCreateMonikerInstance look at the current tag name to decide whether
 * this serializer or a derived class's serializer builds the object, using two tag-name tables
 * that are built lazily and cleared by Reset. Elements are keyed by their Guid Id: Write and
 * WriteMoniker emit it in "D" format through CalculateQualifiedName, and CreateInstance and
 * CreateMonikerInstance parse it back. Problems are reported as messages on the serialization
 * context, and most steps stop once Result.Failed is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{

	/// <summary>
	/// DomainRelationship Xml Serializer for EmbeddingRelationship
	/// </summary>
	public class EmbeddingRelationshipSerializer : DomainRelationshipSerializer
	{
		/// <summary>
		/// Maps XML tag names to the concrete domain classes derived from EmbeddingRelationship. It
		/// stays null until the first unrecognized tag reaches TryCreateInstance, and Reset sets it
		/// back to null.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names to the domain classes derived from EmbeddingRelationship. It is
		/// filled lazily by TryCreateMonikerInstance, kept separate from the element table, and
		/// cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor

		/// <summary>
		/// EmbeddingRelationshipSerializer Constructor
		/// </summary>
		public EmbeddingRelationshipSerializer()
			: base()
		{
		}

		#endregion

        #region Reset method override

        /// <summary>
        /// Called to reset the Xml Serializer instance for re-use
        /// </summary>
        public override void Reset()
        {
            // Base state is cleared first. Both lookup tables are then dropped, so the next
            // TryCreate call rebuilds them from whatever domain data directory it is given.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        #endregion

		#region XmlTagName/MonikerTagName/MonikerAttributeName

		/// <summary>
		/// Returns the tagname used in Xml representation of EmbeddingRelationship.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This exact text is matched case-sensitively in TryCreateInstance and is written
				// as the element name by Write. Changing it breaks reading of files written with
				// the old name.
				return "embeddingRelationship";
			}
		}

		/// <summary>
		/// Returns the tagname used in Xml representation of EmbeddingRelationship monikers. 
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is matched in TryCreateMonikerInstance and written by WriteMoniker, so both
				// sides of a moniker reference must agree on it.
				return "embeddingRelationshipMoniker";
			}
		}

		/// <summary>
		/// Returns the attribute name used in Xml representation of EmbeddingRelationship monikers. 
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This attribute carries the Guid text of the referenced link.
				// CreateMonikerInstance and WriteMoniker both use it through this property.
				return "Id";
			}
		}
		
		#endregion
		
		#region Read method

		/// <summary>
		/// Read the content of an Xml element into the specified DomainRelationship
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainRelationship instance to be populated</param>
		/// <param name="reader">The XmlReader to read Xml from</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
            // Each argument is checked twice: the assert stops a debug session, and the throw
            // covers release builds.
            global::System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
            global::System.Diagnostics.Debug.Assert(element != null);
            if (element == null) throw new global::System.ArgumentNullException("element");
            global::System.Diagnostics.Debug.Assert(reader != null);
            if (reader == null) throw new global::System.ArgumentNullException("reader");


			// Attributes are read before any child content. If they fail, child parsing is
			// skipped, but the reader is still moved on at the end.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element has no children to read, so the reader is left for the
				// final Skip.
				if (!reader.IsEmptyElement)
				{
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read at the first child position, before the regular child
					// elements are handed to the base class.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The loop stops on failure, at end of input, or at the first non-element
					// node, such as this element's end tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						base.ReadElements(serializationContext, element, reader);
						// Anything still sitting on an element after the base class has read is a
						// tag it did not recognize. It is reported and skipped, because otherwise
						// the loop would find the same element again on every pass.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}

			}
			
			// This runs on every path, including after a failure, so the caller's reader ends up
			// beyond this element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Initialize properties based on attributes read from Xml
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainRelationship instance</param>
		/// <param name="reader">Open XmlReader to read from</param>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			// The element is expected to be a EmbeddingRelationship; a different type trips the
			// assert in debug builds.
			global::Synedor.PDE.LanguageDSL.EmbeddingRelationship instance = element as global::Synedor.PDE.LanguageDSL.EmbeddingRelationship;
            global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EmbeddingRelationship");
            
			// The attribute is only examined if reading the base attributes did not fail.
			if (!serializationContext.Result.Failed)
			{
				string attribValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propagatesCopyToChild");
				// When nothing is returned for the attribute, PropagatesCopyToChild keeps whatever
				// value the instance already holds.
				if (attribValue != null)
				{
					bool tempValue;
					// Text that does not parse as a bool is reported through IgnoredPropertyValue
					// and leaves the property unchanged, without failing the read.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribValue, out tempValue))
					{
						instance.PropagatesCopyToChild = tempValue;
					}
					else
					{
						Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propagatesCopyToChild", typeof(bool), attribValue);
					}
				}
			}
		}
		

		
		/// <summary>
		/// Try to create an instance of EmbeddingRelationship or one of its derived elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">The partition that will be used</param>
		/// <returns>If successful, returns a new instance of EmbeddingRelationship. Otherwise, returns null.</returns> 
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");


            // A null result tells the caller that no element was created from the current node,
            // for example when the tag belongs to an unrelated class.
            ModelElement element = null;
            // Creation is attempted only when the reader is positioned on an element and nothing
            // has failed yet.
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
            {
                string name = reader.LocalName;
                // Tag names are compared case-sensitively, so "EmbeddingRelationship" does not
                // match and falls through to the derived-class lookup.
                if (String.Compare(name, XmlTagName, StringComparison.CurrentCulture) == 0)
                {
                    // The tag exactly matches "embeddingRelationship", so this serializer builds a
                    // plain EmbeddingRelationship.
                    element = this.CreateInstance(serializationContext, reader, partition);
                }
                else
                {
                    // The table is built on the first miss and reused for later lookups until
                    // Reset clears it.
                    if (this.derivedClasses == null) this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(this.derivedClasses != null);
                    DomainClassInfo derivedInfo = null;
                    // A tag found in neither place leaves the element null.
                    if (this.derivedClasses.TryGetValue(name, out derivedInfo) && derivedInfo != null)
                    {
                        // The derived class's own serializer builds the instance, so that its
                        // concrete type and its own CreateInstance rules apply.
                        EmbeddingRelationshipSerializer serializer = serializationContext.Directory.GetSerializer(derivedInfo.Id) as EmbeddingRelationshipSerializer;
                        System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedInfo.Name + "!");
                        element = serializer.CreateInstance(serializationContext, reader, partition);
                    }
                }
            }
            return element;
		}

		/// <summary>
		/// Create an instance given the XML representation
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read XML from</param>
		/// <param name="partition">The partition that will be used</param>
		/// <returns>An instance of EmbeddingRelationship based on XML</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
            // The Id is read directly from the reader rather than through the helper used for
            // other attributes.
            string idString = reader.GetAttribute("Id");
			System.Guid id;
			global::Synedor.PDE.LanguageDSL.EmbeddingRelationship newInstance;
			try
			{
				// A missing or empty Id does not stop creation. A new Guid is generated and
				// reported through MissingId, so the element still loads but gets a fresh identity
				// that earlier monikers cannot point to.
				if (string.IsNullOrEmpty(idString))
				{
					id = global::System.Guid.NewGuid();
                    Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Malformed text, such as "abc", makes the Guid constructor throw
					// FormatException, which is caught below.
					id = new global::System.Guid(idString);
				}
				// The Id is assigned as the element is constructed, so monikers carrying that Guid
				// text can refer to this link.
				newInstance = new global::Synedor.PDE.LanguageDSL.EmbeddingRelationship(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException)
			{
                // Each parse failure is reported with the raw Id text and returns null, so no
                // element is created for that tag.
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
                return null;
			}
			catch (global::System.FormatException)
			{
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
                return null;
			}
			catch (global::System.OverflowException)
			{
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idString);
                return null;
			}
			return newInstance;
		}
		
		/// <summary>
		/// Builds the lookup table from Xml tag names to the non-abstract domain classes derived from EmbeddingRelationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Directory used to look up domain classes</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            // The table is built only while it is null, once per lifetime between Resets.
            global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
            // A CurrentCulture comparer matches the String.Compare that TryCreateInstance uses for
            // its own tag.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(Synedor.PDE.LanguageDSL.EmbeddingRelationship.DomainClassId);
            System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            // AllDescendants also includes indirect subclasses, so a grandchild class's tag is
            // recognized as well.
            ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in derivedClasses)
                {
                    Type derivedType = derivedClass.ImplementationClass;
                    // Abstract classes are left out because no instance of them can be created
                    // from a tag.
                    if (!derivedType.IsAbstract)
                    {
                        DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                        // A class without a serializer or a tag name is left out, so its elements
                        // are never recognized by this lookup.
                        if (serializer != null)
                        {
                            string tagName = serializer.XmlTagName;
                            if (!String.IsNullOrEmpty(tagName))
                            {
                                // A duplicate tag trips the assert in debug builds, and
                                // Dictionary.Add throws ArgumentException in any build.
                                System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
                                this.derivedClasses.Add(tagName, derivedClass);
                            }
                        }
                    }
                }
            }
        }


		
		/// <summary>
		/// Try to create an instance of Moniker or one of its derived elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="partition">The partition that will be used</param>
		/// <returns>If successful, returns a new instance of Moniker. Otherwise, returns null.</returns> 
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
            global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");


            // A null moniker means the current node was not recognized as a reference to an
            // EmbeddingRelationship or one of its derived classes.
            global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
            {
                string name = reader.LocalName;
                // The tag exactly matches "embeddingRelationshipMoniker", so this serializer
                // builds the moniker itself.
                if (String.Compare(name, MonikerTagName, StringComparison.CurrentCulture) == 0)
                {
                    moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
                else
                {
                    // The moniker table is built on the first unrecognized tag and kept until
                    // Reset.
                    if (this.derivedClassMonikers == null) this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                    System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
                    DomainClassInfo derivedInfo = null;
                    if (this.derivedClassMonikers.TryGetValue(name, out derivedInfo) && derivedInfo != null)
                    {
                        EmbeddingRelationshipSerializer serializer = serializationContext.Directory.GetSerializer(derivedInfo.Id) as EmbeddingRelationshipSerializer;
                        System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedInfo.Name + "!");
                        // The derived class's serializer builds the moniker, which keys it to that
                        // class through its own CreateMonikerInstance.
                        moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                }
            }
            return moniker;
		}

		/// <summary>
		/// Create a moniker instance given the XML representation
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader to read XML from</param>
		/// <param name="partition">The partition that will be used</param>
		/// <param name="relDomainClassId">The Id of the relationship that specified this element as the opposite role player</param>
		/// <returns>An instance of Moniker based on XML</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
            global::Microsoft.VisualStudio.Modeling.Moniker moniker;
			// The attribute named by MonikerAttributeName is read through the helper, with the
			// source role player passed as the element being read.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
            // A missing or empty reference is reported through MissingMoniker and gives null. No
            // new Guid is invented here, unlike in CreateInstance.
            if (string.IsNullOrEmpty(monikerString))
            {
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
			try
			{
				global::System.Guid id = new global::System.Guid(monikerString);
				// Re-formatting normalizes the text. For example, an uppercase braced Guid becomes
				// the lowercase hyphenated 36-character form that CalculateQualifiedName writes,
				// so equal Guids yield equal key text.
				monikerString = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);

				// The key combines the normalized Id text, the relationship that referenced it,
				// EmbeddingRelationship's domain class and the store.
				moniker = new global::Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, relDomainClassId, Synedor.PDE.LanguageDSL.EmbeddingRelationship.DomainClassId, partition.Store), partition.Store);
                // The file location, and the line and column when available, are stored on the
                // moniker so it carries the position it was read from.
                moniker.Location = serializationContext.Location;
                global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
                // Readers without line information leave Line and Column unset.
                if (lineInfo != null)
                {
                    moniker.Line = lineInfo.LineNumber;
                    moniker.Column = lineInfo.LinePosition;
                }
			}
			catch (global::System.FormatException)
			{
                // Only format and overflow errors need catching here, because null or empty text
                // has already returned above.
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerString);
                return null;
			}
			catch (global::System.OverflowException)
			{
                Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), monikerString);
                return null;
			}
			return moniker;
		}
		
		/// <summary>
		/// Builds the lookup table from moniker tag names to the domain classes derived from EmbeddingRelationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Directory used to look up domain classes</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
        {
            global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
            DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(Synedor.PDE.LanguageDSL.EmbeddingRelationship.DomainClassId);
            System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClassInfo.AllDescendants;
            if (derivedClasses != null)
            {
                foreach (DomainClassInfo derivedClass in derivedClasses)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
                    if (serializer != null)
                    {
                        string tagName = serializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(tagName))
                        {
                            System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
                            this.derivedClassMonikers.Add(tagName, derivedClass);
                        }
                    }
                }
            }
        }
        #endregion

		
		#region WriteMoniker & Write methods

		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
            global::System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");
            global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
            if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new global::System.ArgumentNullException("relSerializer");


			// This is the element's Id in "D" format, the same text that CreateMonikerInstance
			// parses back.
			string name = this.CalculateQualifiedName(serializationContext.Directory, element);
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(name));

			
			// The output has the form of an embeddingRelationshipMoniker element with a single Id
			// attribute and no children.
			writer.WriteStartElement(this.MonikerTagName);
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, name);
			writer.WriteEndElement();
		}
		
		/// <summary>
        /// Called to write the Xml for the given DomainRelationship instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainRelationship instance to be serialized</param>
		/// <param name="writer">XmlWriter to write Xml into</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
            global::System.Diagnostics.Debug.Assert(serializationContext != null);
            if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");

			// With a target namespace, the element is written in that namespace and the domain
			// model namespaces are declared on it.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
                writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is always written with the literal name "Id", which is what CreateInstance
			// reads.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Attributes have to be written before any child content, because XmlWriter accepts
			// attributes only while the start tag is still open.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when root element settings are supplied.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				base.WriteElements(serializationContext, element, writer);
			}
			// The end tag is written even after a failure, which keeps the writer's element
			// nesting balanced.
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Called to write out XML attributes. Write out the properties in the parent class and then properties related to this type.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainRelationship instance</param>
		/// <param name="writer">XmlWriter to write Xml into</param>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// The base class's attributes are written before this class's own attribute.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			global::Synedor.PDE.LanguageDSL.EmbeddingRelationship instance = element as global::Synedor.PDE.LanguageDSL.EmbeddingRelationship;
			global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EmbeddingRelationship");
			
			string valueString;
			bool valueBool;
			if (!serializationContext.Result.Failed)
			{
				valueBool = instance.PropagatesCopyToChild;
				// The bool is turned into its serialized text first, and that text is compared
				// with the default: "true" for propagatesCopyToChild.
				valueString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, valueBool);
				// Converting the bool to text can itself fail, in which case nothing is written
				// for this property.
				if (!serializationContext.Result.Failed)
				{
					// With default values off, false gives "false", which differs from "true", so
					// the attribute is written, while true is omitted. Because reading leaves the
					// property untouched when the attribute is absent, an omitted true round-trips
					// only if new instances start at true.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(valueString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propagatesCopyToChild", valueString);
					}
				}
			}
		}

		#endregion
		
		#region QualifiedName

		/// <summary>
		/// Returns the qualified name used to serialize an instance of EmbeddingRelationship
		/// </summary>
		/// <param name="directory">Directory that's used to write Xml</param>
		/// <param name="element">DomainRelationship instance</param>
		/// <returns>Returns string representation of the instance's Id property</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::Synedor.PDE.LanguageDSL.EmbeddingRelationship instance = element as global::Synedor.PDE.LanguageDSL.EmbeddingRelationship;
			global::System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EmbeddingRelationship!");

            // The "D" format gives 32 lowercase hex digits in 8-4-4-4-12 groups. WriteMoniker
            // writes this text, so references depend only on the element's Id.
            return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the qualifier string from source type which should be used when checking permission for writing monikers to xml.
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="element"></param>
		/// <returns></returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			// No qualifier is derived from the element; the arguments are only checked for null.
			return string.Empty;
		}

		#endregion
	}
}
