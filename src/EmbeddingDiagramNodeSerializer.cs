#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Base implementation for serializing <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/> and its derived types.
	/// </summary>
	/// <remarks>When customizing code generation, to substitute this implementation, modify the codegen overrides/templates to generate a serializer deriving from this class 
	/// and an allow pointing to it from LanguageDSLDomainModel.SetCustomDomainModelSerializerType</remarks>
	public abstract class EmbeddingDiagramNodeSerializerBase : global::Synedor.PDE.LanguageDSL.DiagramTreeNodeSerializer
	{
		/// <summary>
		/// Lookup table of derived classes by their Xml tag.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table of derived classes by their moniker tag.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// Base implementation for serializing <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/> and its derived types.
		/// </summary>
		/// <remarks>When customizing code generation, to substitute this implementation, modify the codegen overrides/templates to generate a serializer deriving from this class 
		/// and an allow pointing to it from LanguageDSLDomainModel.SetCustomDomainModelSerializerType</remarks>
		protected EmbeddingDiagramNodeSerializerBase()
			: base()
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Resets the serializer state information. Serializers may have need for
		/// instance data to get around localization issues. However, serializers
		/// may be shared across documents, so they need to be able to reset their instance members.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Expected XmlTag for the <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/> element;
		/// </summary>
		public override string XmlTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return "embeddingDiagramNode"; } }

		/// <summary>
		/// Expected Moniker XmlTag for the <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/> element;
		/// </summary>
		public override string MonikerTagName { [global::System.Diagnostics.DebuggerStepThrough] get { return "embeddingDiagramNodeMoniker"; } }

		/// <summary>
		/// Expected name of attribute storing the element's Id in a serialized Moniker.
		/// </summary>
		public override string MonikerAttributeName { [global::System.Diagnostics.DebuggerStepThrough] get { return "Id"; } }
		#endregion

		#region Read
		/// <summary>
		/// Java virtual method equivalent.
		/// </summary>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");

			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			// Attributes must be read before the reader moves past the start tag, because
			// XmlReader attributes are only available while the reader sits on the element.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{ // Just in case code in a codegen override changes this
				if (!reader.IsEmptyElement)
				{
					// Moves past the start tag onto the first child. Extensions are read before
					// the loop, so they must come ahead of the regular child elements.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Each pass lets ReadElements consume what it knows. An element that is still
					// under the reader afterwards is reported and skipped. This keeps the loop
					// moving forward and keeps a stray element from stopping the read.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
						{
							// We just read an element, but no one else read it.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// NOTE: Don't need this by default, but codegen override might
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read properties from attributes.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode theEmbeddingDiagramNode = element as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			global::System.Diagnostics.Debug.Assert(theEmbeddingDiagramNode != null, "Expecting an instance of EmbeddingDiagramNode");

			if (!serializationContext.Result.Failed)
			{ // Just in case code in a codegen override changes this
				// Try reading in isExpanded
				string value = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isExpanded");
				// A missing attribute leaves the property as it is. A value that cannot be parsed
				// as a bool is reported and ignored, and reading goes on, so a bad flag never
				// aborts the load.
				if (value != null)
				{
					bool localValue;
					// Try to convert the value, if you can set it
					// NOTE: This will currently only succeed for a value change in the attribute.
					// In multi-user scenarios (such as VSIP autosave), we'd need dirty tracking.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, value, out localValue))
						theEmbeddingDiagramNode.IsExpanded = localValue;
					else
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isExpanded", typeof(bool), value);
				}
			}
			if (!serializationContext.Result.Failed)
			{ // Just in case code in a codegen override changes this
				// Try reading in isChildrenTreeExpanded
				string value = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isChildrenTreeExpanded");
				// Same handling as isExpanded: a missing attribute keeps the current value, and an
				// unparsable one is reported and ignored.
				if (value != null)
				{
					bool localValue;
					// Try to convert the value, if you can set it
					// NOTE: This will currently only succeed for a value change in the attribute.
					// In multi-user scenarios (such as VSIP autosave), we'd need dirty tracking.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, value, out localValue))
						theEmbeddingDiagramNode.IsChildrenTreeExpanded = localValue;
					else
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isChildrenTreeExpanded", typeof(bool), value);
				}
			}
		}

		/// <summary>
		/// Read child elements.
		/// </summary>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode embeddingDiagramNode = element as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			global::System.Diagnostics.Debug.Assert(embeddingDiagramNode != null, "Expecting an instance of EmbeddingDiagramNode!");

			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
				ReadChildElements(serializationContext, embeddingDiagramNode, reader);
		}

		/// <summary>
		/// Try reading direct descendant elements
		/// </summary>
		private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element, global::System.Xml.XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// Is it "embeddingDiagramNodes"? (EmbeddingDiagramNode/EmbeddingDiagramNodeHasEmbeddingDiagramNodes/EmbeddingDiagramNodes::EmbeddingDiagramNode)
				if (string.Compare(reader.LocalName, "embeddingDiagramNodes", global::System.StringComparison.CurrentCulture) == 0)
				{
					// An empty wrapper such as <embeddingDiagramNodes/> has no children and no end
					// tag, so it is only skipped; SkipToFirstChild would not apply to it.
					if (reader.IsEmptyElement)
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					else
					{
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						ReadEmbeddingDiagramNodeHasEmbeddingDiagramNodesInstances(serializationContext, element, reader);

						// Finish off by skipping to EndElement tag of embeddingDiagramNodes.
						// NOTE: We can just call Skip here since ReadEmbeddingDiagramNodeHasEmbeddingDiagramNodesInstances would throw
						// out of the loop if we didn't just start with a non end tag, and we call SkipToFirstChild above, so that means
						// we had zero or more iterations in the loop. At this point, we can just skip to the endTag.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}

			} // if !EOF and Element
		} // ReadChildElements


		#region EmbeddingDiagramNode/EmbeddingDiagramNodeHasEmbeddingDiagramNodes/EmbeddingDiagramNodes.EmbeddingDiagramNode helpers
		/// <summary>
		/// Reads every child element inside an "embeddingDiagramNodes" wrapper. It stops at the
		/// wrapper's end tag, at end of input, or once the context has failed. Each child is first
		/// tried as a full-form link and only then as a bare node. A child that matches neither is
		/// skipped, so one unknown element never stops the rest of the list.
		/// </summary>
		private static void ReadEmbeddingDiagramNodeHasEmbeddingDiagramNodesInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element, global::System.Xml.XmlReader reader)
		{
			// Read out the loop elements as instances of EmbeddingDiagramNodeHasEmbeddingDiagramNodes.
			// NOTE: In the dsl this relationship is of type EmbeddingDiagramNodeHasEmbeddingDiagramNodes - we can only read in full form here.
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// 1. Allow handling of vendor extensions, which is up to the implementation/user
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId);
					global::System.Diagnostics.Debug.Assert(relSerializer != null, "Cannot find serializer for EmbeddingDiagramNodeHasEmbeddingDiagramNodes!");
					// A full-form link is tried first. TryCreateInstance returns null when the tag
					// is not the link's tag, and the code then falls through to the bare-node form
					// below.
					global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes localRelationship = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes;
					if (localRelationship != null)
					{
						// Hook up to parent navigation property (DomainRelationship's role (with ReferenceRoleInfo at position 0))
						global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(localRelationship, EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId, element);

						// 2. Read the model element in relationship
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer embedeeSerializer = serializationContext.Directory.GetSerializer(localRelationship.GetDomainClass().Id);
						global::System.Diagnostics.Debug.Assert(embedeeSerializer != null, "Cannot find serializer for " + localRelationship.GetDomainClass().Name + "!");
						embedeeSerializer.Read(serializationContext, localRelationship, reader);
					}
					else
					{
						// 2 (InverseRole & COMAlias, Not implemented): Embedded via InverseRole or COMAlias.

						// 3 (Dependent type embedding) : Try create the EmbeddedDependent domain class as defined in the domain model (default case) and
						//     allow customization of which domain class is actually read at runtime, and attached.
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer relatedClassSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.DomainClassId);
						global::System.Diagnostics.Debug.Assert(relatedClassSerializer != null, "Cannot find serializer for EmbeddingDiagramNode!");
						// Bare-node form: the node is created directly with no link element around
						// it. It is still read, but a message is reported first, because only the
						// full form is expected here.
						global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode localInstance = relatedClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
						if (localInstance != null)
						{
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes)); // An embedded element should have been "full form"

							// The node is attached to its parent before it is read, so while it is
							// being read it is already in the parent's EmbeddingDiagramNodes
							// collection.
							element.EmbeddingDiagramNodes.Add(localInstance);	// Set up rel

							global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(localInstance.GetDomainClass().Id);
							global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + localInstance.GetDomainClass().Name + "!");
							serializer.Read(serializationContext, localInstance, reader);	// Read it
						}
						else
						{
							// Couldn't find any tag, just skip this one then
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}


			} // while !EOF and Element
		} // ReadEmbeddingDiagramNodeHasEmbeddingDiagramNodesInstances

		#endregion


		/// <summary>
		/// Try Reading xmlns of serializable type (domain class or relationship or enumeration),
		/// To discover and instantiate derived types defined in a serialized model definition
		/// </summary>
		/// <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/>
		/// <returns>A ModelElement if one could be created, null otherwise.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");

			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			// NOTE: This routine is a little more complex than the generated serializers, since
			// it accommodates construction of derived types and instances from our list of
			// "descendants" obtained using the DomainModels TypeNamespace mechanism.

			global::Microsoft.VisualStudio.Modeling.ModelElement localInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				string localTag = reader.LocalName;
				// An exact tag match builds this serializer's own type. Any other tag is looked up
				// among the derived classes, and a tag found in neither place returns null so the
				// caller can try another form.
				if (string.Compare(localTag, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					localInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// May be a derived class?
					if (this.derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo theDerivedClass = null;
					if (this.derivedClasses.TryGetValue(localTag, out theDerivedClass))
					{
						// We just return the narrowest derived type for now - though this is a candidate for overriding in our partial class, if desired.
						if (theDerivedClass != null)
						{
							global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(theDerivedClass.Id) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeSerializerBase;
							global::System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + theDerivedClass.Name + "!");
							// Creation goes through the derived class's own serializer, so a
							// derived tag yields an instance of the derived type and not a base
							// EmbeddingDiagramNode.
							localInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition); // Construct the derived class
						}
					}
				}
			}
			return localInstance;
		} // TryCreateInstance

		/// <summary>
		/// Try and create the EmbeddingDiagramNode instance using this serializers domainClassId.
		/// </summary>
		/// <returns>A ModelElement if one could be created, null otherwise.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// NOTE: Cannot use CreateInstance(DomainModel domainModel, ...) here, since we already
			// are deserializing Schema extensions in the primary DomainModel pass, and we need to fail instead
			// of create transient schema extension artifacts in Diagrams, and link schema extensions in a separate
			// pass afterward.

			// Create EmbeddingDiagramNode class instance, with embedded properties from the generated base, and those
			// which should be embedded from code.
			// NOTE: Load the Id (see DomainModelSerializer::WriteRootElement)
			string idStr = reader.GetAttribute("Id");
			global::System.Guid idValue;
			global::Microsoft.VisualStudio.Modeling.ModelElement localInstance = null;
			try
			{
				// A missing or empty Id is not fatal. A fresh Guid is generated and a MissingId
				// message is reported, so the node still loads, but under a new identity.
				if (string.IsNullOrEmpty(idStr))
				{
					idValue = global::System.Guid.NewGuid();
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValue);
				}
				else
				{
					// A malformed Id throws FormatException or OverflowException, which the
					// handlers below catch. In that case the method reports the bad value and
					// returns null, so no node is created.
					idValue = new global::System.Guid(idStr);
				}
				localInstance = new global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, idValue));
			}
			catch (global::System.ArgumentNullException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			catch (global::System.FormatException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			catch (global::System.OverflowException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idStr);
			}
			return localInstance;
		} // CreateInstance


		/// <summary>
		/// Create a lookup table for derived types, to resolve instantiation based
		/// on Xml tags (and moniker tags) encountered at runtime inside the serializers
		/// allowable context (xmlns)
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// NOTE: we don't want case-insensitive ordinal comparison here (e.g. Korean).
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Create table of derived class information
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				// For derived classes, add entries into the hashtable for
				// the domain relationship mapping the Xml Tag to our
				// DomainRelationshipInfo.
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo childClass in descendants)
				{
					System.Type classType = childClass.ImplementationClass;
					// Derived classes should not be abstract, but we'll be defensive and check anyway
					if (!classType.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childClass.Id);
						if (childSerializer != null)
						{
							string xmlTag = childSerializer.XmlTagName;
							// A descendant whose serializer has no XML tag cannot appear in the
							// file, so it is left out.
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// NOTE: We can't take the lower limit from the directory here, since the serializer
								// might not choose to serialize it, even if it is a legal derived class.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTag)); // Not allowed to have a derived class with the same name as an ancestor
								this.derivedClasses.Add(xmlTag, childClass);
							}
						}
					}
				}
			}
		} // ConstructDerivedClassesLookupTable
		#endregion

		#region Moniker support

		/// <summary>
		/// Try reading xmlns to discover relevant Monikers at deserialization
		/// </summary>
		/// <see cref="Microsoft.VisualStudio.Modeling.ModelElement"/>
		/// <returns>A moniker instance if one could created, false otherwise.</returns>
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
			// NOTE: This routine is a little more complex than the generated serializers, since
			// it accommodates construction of derived types and instances from our list of
			// "descendants" obtained using the DomainModels TypeNamespace mechanism.

			global::Microsoft.VisualStudio.Modeling.Moniker localInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				string localTag = reader.LocalName;
				if (string.Compare(localTag, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					localInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// May be a derived class?
					if (this.derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo theDerivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(localTag, out theDerivedClass))
					{
						// We just return the narrowest derived type for now - though this is a candidate for overriding in our partial class, if desired.
						if (theDerivedClass != null)
						{
							global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(theDerivedClass.Id) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeSerializerBase;
							global::System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + theDerivedClass.Name + "!");
							localInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition); // Construct the derived class
						}
					}
				}

			} // if !EOF and Element
			return localInstance;
		} // TryCreateMonikerInstance

		/// <summary>
		/// Try and create the EmbeddingDiagramNode Moniker instance.
		/// </summary>
		/// <returns>A Moniker if one could be created, null otherwise.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// NOTE: This routine is a little more complex than the generated serializers, since
			// it accommodates construction of derived types and instances from our list of
			// "descendants" obtained using the DomainModels TypeNamespace mechanism.

			// Handle our special case
			string value = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty Id returns null after reporting. The caller decides whether the
			// failure is fatal.
			if (string.IsNullOrEmpty(value))
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null; // Fail deferred to serializer
			}
			else
			{
				try
				{
					// Validate GUID and sanitize input
					global::System.Guid idGuid = new global::System.Guid(value);
					// The Id is parsed and re-formatted in "D" form, so equivalent spellings of
					// the same Guid give the same moniker key. For example, "{0A1B...}" and
					// "0a1b..." both become lowercase hyphenated text.
					value = idGuid.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);

					// Create new Moniker
					global::Microsoft.VisualStudio.Modeling.Moniker localInstance = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(value, relDomainClassId, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.DomainClassId, partition.Store), partition.Store);

					// Record the file, line, and column of the moniker (we look the source text up from the Store instead of from the Element*)
					localInstance.Location = serializationContext.Location;

					// Line information is only recorded when the reader tracks positions, so
					// monikers from readers that don't leave Line and Column unset.
					global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{
						localInstance.Line = lineInfo.LineNumber;
						localInstance.Column = lineInfo.LinePosition;
					}

					return localInstance;
				}
				catch (global::System.FormatException)
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), value);
					return null;
				}
				catch (global::System.OverflowException)
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), value);
					return null;
				}
			}
		} // CreateMonikerInstance

		/// <summary>
		/// Create a lookup table for derived types, to resolve Moniker instantiation based
		/// on Xml tags encountered at runtime inside the serializers allowable
		/// context (xmlns)
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			// NOTE: we don't want case-insensitive ordinal comparison here (e.g. Korean).
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			// Create table of derived class information
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClass.AllDescendants;
			if (descendants != null)
			{
				// For derived classes, add entries into the hashtable for
				// the domain relationship mapping the Xml Tag to our
				// DomainRelationshipInfo.
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo childClass in descendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(childClass.Id);
					if (childSerializer != null)
					{
						// This table is keyed by moniker tags, not XML tags. Abstract descendants
						// are not filtered out here, unlike in the XML-tag table.
						string xmlTag = childSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							// NOTE: We can't take the lower limit from the directory, since the serializer
							// might not choose to serialize it.
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlTag)); // Not allowed to have a derived class with the same name as an ancestor
							this.derivedClassMonikers.Add(xmlTag, childClass);
						}
					}
				}
			}
		} // ConstructDerivedClassMonikersLookupTable

		#endregion

		#region Write

		/// <summary>
		/// Write a moniker for the given <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/> reference.
		/// </summary>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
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

			// The moniker value is the element's Id in "D" form, which is the same text
			// CreateMonikerInstance produces when it reads the moniker back.
			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);

			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerValue));

			writer.WriteStartElement(this.MonikerTagName);
			// Serialize MonikerAttributeName attribute
			global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Java virtual method equivalent, write element as schema conforming xml
		/// </summary>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");

			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");

			// NOTE: rootElementSettings may be null - then write as though there is no DomainModel to place this in


			// Make sure we prefix with the right target namespace, but example strings are:
			// http://www.ibm.com/default
			// http://schemas.microsoft.com/dsltools/GMSModel
			// http://schemas.microsoft.com/dsltools/Modeling
			// We allow having no xmlns, to suck EmbeddingDiagramNode instances into a text DomainModel by passing in null as targetNamespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Write all namespace directives for DomainModels depended upon by the target namespace, except the one we just opened the root element with.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Start with the model version (which is required in serialized data)
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));


			// Serialize Id attribute (see DomainModelSerializer::WriteRootElement)
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Write out all embedded properties
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Serialize across our extension points.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}


			// Write out all embedded by value properties as child elements
			if (!serializationContext.Result.Failed)
			{
				// Write out all child elements (both in code-provided override, and in codegen override)
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement(); // element end

		} // Write

		/// <summary>
		/// Write out all default EmbeddingDiagramNode properties as attributes
		/// </summary>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode theEmbeddingDiagramNode = element as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			global::System.Diagnostics.Debug.Assert(theEmbeddingDiagramNode != null, "Expecting an instance of EmbeddingDiagramNode");

			if (!serializationContext.Result.Failed)
			{ // Just in case code in a codegen override changes this
				// Get this properties value, and write it out as an annotation if we don't ignore it.
				bool attrValue = theEmbeddingDiagramNode.IsExpanded;
				string attrValueStr = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, attrValue);
				if (!serializationContext.Result.Failed)
				{
					// Omit if just default
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attrValueStr, "true") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isExpanded", attrValueStr);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{ // Just in case code in a codegen override changes this
				// Get this properties value, and write it out as an annotation if we don't ignore it.
				bool attrValue = theEmbeddingDiagramNode.IsChildrenTreeExpanded;
				string attrValueStr = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString(serializationContext, attrValue);
				if (!serializationContext.Result.Failed)
				{
					// Omit if just default
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attrValueStr, "true") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isChildrenTreeExpanded", attrValueStr);
					}
				}
			}
		} // WritePropertiesAsAttributes

		/// <summary>
		/// Write out all immediate relationships (of all forms) and their immediate element children as child XML elements.
		/// </summary>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode theEmbeddingDiagramNode = element as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			global::System.Diagnostics.Debug.Assert(theEmbeddingDiagramNode != null, "Expecting an instance of EmbeddingDiagramNode!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, theEmbeddingDiagramNode, writer);
		} // WriteElements

		/// <summary>
		/// Manually write child elements and relationships serialized as child element.
		/// </summary>
		private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element, global::System.Xml.XmlWriter writer)
		{
			// Write child element "embeddingDiagramNodes" using the embedding relationship EmbeddingDiagramNodeHasEmbeddingDiagramNodes
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> allHasEmbeddingDiagramNodes = global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.GetLinksToEmbeddingDiagramNodes(element);
			// With no child links nothing is written at all, not even an empty wrapper, which
			// reading treats the same as an empty one.
			if (!serializationContext.Result.Failed && allHasEmbeddingDiagramNodes.Count > 0)
			{
				writer.WriteStartElement("embeddingDiagramNodes");
				foreach (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes linkElement in allHasEmbeddingDiagramNodes)
				{
					// Writing stops at the first failure, leaving later links out, but the
					// wrapper's end tag is still written so the XML stays well formed.
					if (serializationContext.Result.Failed)
						break;

					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkElement.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + linkElement.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, linkElement, writer);
				}
				writer.WriteEndElement();
			}
		} // WriteChildElements ()

		#endregion

		#region Addressing support

		/// <summary>
		/// Create a canonical string representing the EmbeddingDiagramNode's location in the domain model for use in validation context
		/// messages (e.g. file references + line numbers, addressing).
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="element"></param>
		/// <returns></returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");

			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode theEmbeddingDiagramNode = element as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			global::System.Diagnostics.Debug.Assert(theEmbeddingDiagramNode != null, "Expecting an instance of EmbeddingDiagramNode!");
			// The qualified name is just the Id in "D" form, so it stays stable across renames.
			return theEmbeddingDiagramNode.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		} // CalculateQualifiedName

		/// <summary>
		/// Retrieve the moniker qualifiers from element.
		/// </summary>
		/// <remarks>
		/// For automation addressing. This API can throw exceptions. Please see the exceptions
		/// thrown by implementations in derived classes.
		/// </remarks>
		/// <param name="directory">The domain XML serializer directory.</param>
		/// <param name="element">The model element to process.</param>
		/// <returns>The text retrieved from the element.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");

			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			// NOTE: Should be overridden by classes that actually use this API.
			return string.Empty;
		} // GetMonikerQualifier
		#endregion
	}
	#region EmbeddingDiagramNodeSerializer

	/// <summary>
	/// Default implementation for serializing <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/>.
	/// </summary>
	/// <remarks>When customizing code generation, to substitute the serialization behavior for <see cref="global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode"/>, follow these steps:
	/// <ul>
	/// <li>Modify the codegen overrides/templates to generate a serializer deriving from <see cref="EmbeddingDiagramNodeSerializerBase"/> instead, and change this default serializer to derive from it so you don't have to change it.</li>
	/// <li>Implement the XML tag/moniker tag/moniker name serialization layer methods so the generated serializer can use them for serializing EmbeddingDiagramNode</li>
	/// <li>Edit LanguageDSLDomainModel.SetCustomDomainModelSerializerType to point to the new serializer you have created.</li>
	/// </ul>
	/// </remarks>
	public class EmbeddingDiagramNodeSerializer : EmbeddingDiagramNodeSerializerBase
	{
	}
	#endregion

} // namespace Synedor.PDE.LanguageDSL
#pragma warning restore 1591
