/*
 * Reads and writes ReferenceRSNode model elements as XML for the Visual Studio modeling
 * serialization framework. Read takes two boolean attributes, then walks the child elements. Three
 * wrapper tags each lead to a helper that builds a relationship link, either by deserializing the
 * full link element through the link's own serializer or, if that fails, by resolving a moniker
 * and creating the link directly. Write does the reverse: it writes the start tag and the Id,
 * writes only the attributes that differ from their default, and then writes each link inside its
 * wrapper element. TryCreateInstance and TryCreateMonikerInstance match the current tag against
 * this class's tag names, or against two lookup tables of descendant classes that are built on
 * first use and cleared by Reset. Most steps check serializationContext.Result.Failed and stop
 * doing work once an error has been recorded.
 */
#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region ReferenceRSNodeSerializerBase
	/// <summary>
	/// Serializer ReferenceRSNodeSerializerBase for DomainClass ReferenceRSNode.
	/// </summary>
	public abstract partial class ReferenceRSNodeSerializerBase : global::Synedor.PDE.LanguageDSL.ModelTreeNodeSerializer
	{
		#region Constructor, Reset
		/// <summary>
		/// ReferenceRSNodeSerializerBase Constructor
		/// </summary>
		protected ReferenceRSNodeSerializerBase()
		{
		}		
		
		/// <summary>
		/// Reset serializer prior to reuse
		/// </summary>
		public override void Reset()
		{
			// The base state is cleared first. The two lookup tables are then set to null so that
			// the next TryCreateInstance or TryCreateMonikerInstance call rebuilds them from the
			// domain data directory of the partition it is given, rather than reusing a table
			// built for an earlier read.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region XmlTagName
		/// <summary>
		/// Returns the XmlTagName for this serializer
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Write uses this tag for the element's start tag, and TryCreateInstance compares
				// it with the reader's LocalName using a culture-sensitive comparison to decide
				// whether this serializer creates the element.
				return "referenceRSNode";
			}
		}
		#endregion

		#region MonikerTagName
		/// <summary>
		/// Returns the MonikerTagName for this serializer
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// WriteMoniker writes this tag for a reference to a ReferenceRSNode, and
				// TryCreateMonikerInstance compares it with the reader's LocalName before it
				// builds a moniker.
				return "referenceRSNodeMoniker";
			}
		}
		#endregion

		#region MonikerAttributeName
		/// <summary>
		/// Returns the MonikerAttributeName for this serializer
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Both a full element (written by Write) and a moniker element (written by
				// WriteMoniker) store the element's GUID under this same attribute name.
				// CreateMonikerInstance reads the moniker's target from it.
				return "Id";
			}
		}
		#endregion

		#region Read, WriteMoniker, Write

		#region Read
		/// <summary>
		/// Read from XmlReader into ModelElement.
		/// Assumes XmlReader has been successfully verified against required XML namespace.
		/// Returns with XmlReader after ModelElement read.
		/// </summary>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Debug.Assert only fires in debug builds. The explicit throw that follows makes
			// release builds reject a null argument as well.
			global::System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");

			// read into element

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If reading the attributes recorded a failure, the children are not read. The final
			// Skip still runs, so the reader moves past this element either way.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing <referenceRSNode .../> has no children, so only the final Skip is
				// needed to move past it.
				if (!reader.IsEmptyElement)
				{
					// This moves the reader from the start tag to the first child node, which is
					// where both ReadExtensions and ReadElements expect to begin.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					// ReadExtensions gets the reader before the element loop, so it may consume
					// leading child elements before the known children are read.
					global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// In each pass, ReadElements consumes known children until it reaches a tag it
					// does not know. That tag is reported and skipped, and the loop then tries
					// again. For example, with the children referenceNode, foo and
					// shapeRelationshipNodes, the first pass reads referenceNode and stops at foo,
					// foo is reported, and the second pass reads shapeRelationshipNodes.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						// skip if we didn't read it
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// An unknown child is reported through the context rather than thrown,
							// so one unexpected tag does not end the read.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// This consumes the end tag, or the empty element itself, and leaves the reader on
			// whatever follows this element, as the summary of this method promises. It runs even
			// when the context has failed.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion

		#region ReadPropertiesFromAttributes

		/// <summary>
		/// Read properties from attributes into element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Attributes inherited from the base serializer are read first. A failure there
			// prevents the two attribute reads below from running.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The element must be a ReferenceRSNode; the assertion states this precondition for
			// debug builds.
			global::Synedor.PDE.LanguageDSL.ReferenceRSNode instanceOfReferenceRSNode = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			global::System.Diagnostics.Debug.Assert(!(instanceOfReferenceRSNode == null), "Expecting an instance of ReferenceRSNode");

			// Read isShapeMappingTreeExpanded
			if (!serializationContext.Result.Failed)
			{
				// ReadAttribute gives null when the attribute is absent, and in that case the
				// property keeps the value the element already had.
				string attribute = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isShapeMappingTreeExpanded");
				if (attribute != null)
				{
					bool isShapeMappingTreeExpanded;
					// If the text is not a valid bool, IgnoredPropertyValue is reported and the
					// property is left unchanged. For example, isShapeMappingTreeExpanded="yes" is
					// reported and ignored, and reading goes on with the next attribute.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribute, out isShapeMappingTreeExpanded))
					{
						instanceOfReferenceRSNode.IsShapeMappingTreeExpanded = isShapeMappingTreeExpanded;
					}
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isShapeMappingTreeExpanded", typeof(bool), attribute);
					}
				}
			}

			// Read isExpanded
			if (!serializationContext.Result.Failed)
			{
				// Write leaves this attribute out when the value is "false", so a file written
				// without optional defaults depends on the element's initial value for that case.
				string attribute = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isExpanded");
				if (attribute != null)
				{
					bool isExpanded;
					// A bad value is handled in the same way as above: it is reported, the
					// property is left unchanged, and reading continues.
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, attribute, out isExpanded))
					{
						instanceOfReferenceRSNode.IsExpanded = isExpanded;
					}
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isExpanded", typeof(bool), attribute);
					}
				}
			}
		}
		#endregion

		#region ReadElements
		/// <summary>
		/// Read child model elements from XmlReader into element.
		/// </summary>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// The base serializer reads its own child elements first. It stops at a tag it does
			// not know and leaves the reader there for ReadChildElements.
			base.ReadElements(serializationContext, element, reader);

			global::Synedor.PDE.LanguageDSL.ReferenceRSNode instanceOfReferenceRSNode = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			global::System.Diagnostics.Debug.Assert(!(instanceOfReferenceRSNode == null), "Expecting an instance of ReferenceRSNode!");

			// When the reader is already at an end tag or at the end of the input, there are no
			// children of this class left to read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, instanceOfReferenceRSNode, reader);
		}

		/// <summary>
		/// Child element reader
		/// </summary>
		private static void ReadChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::System.Xml.XmlReader reader)
		{
			// The three wrapper tags may appear in any order and may repeat. The loop continues
			// until it meets a tag it does not know, which it leaves in place for Read's loop to
			// report.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// LocalName has no namespace prefix, so the cases match whatever prefix the file
				// uses.
				string elementName = reader.LocalName;
				if (elementName == null)
					break; 

				switch (elementName)
				{
					case "referenceRelationship": // DomainRole: ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationship
						// An empty <referenceRelationship/> means the node has no such link.
						if (reader.IsEmptyElement)
						{	// No instance of this relationship, just skip
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);  // Skip the open tag of <referenceRelationship>
							// The helper reads at most one link from inside the wrapper, either as
							// a full link element or as a moniker.
							ReadReferenceRSNodeReferencesReferenceRelationshipInstance(serializationContext, element, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);  // Skip the close tag of </referenceRelationship>
						}
						break;
					// This is the same pattern as referenceRelationship, but for the single link
					// to a ReferenceNode.
					case "referenceNode": // DomainRole: ReferenceRSNodeReferencesReferenceNode.ReferenceNode
						if (reader.IsEmptyElement)
						{	// No instance of this relationship, just skip
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);  // Skip the open tag of <referenceNode>
							ReadReferenceRSNodeReferencesReferenceNodeInstance(serializationContext, element, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);  // Skip the close tag of </referenceNode>
						}
						break;
					// This wrapper can hold many links, so its helper reads every child it
					// contains, not just the first.
					case "shapeRelationshipNodes": // DomainRole: ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNode
						if (reader.IsEmptyElement)
						{	// No instance of this relationship, just skip
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);  // Skip the open tag of <shapeRelationshipNodes>
							ReadReferenceRSNodeReferencesShapeRelationshipNodesInstances(serializationContext, element, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);  // Skip the close tag of </shapeRelationshipNodes>
						}
						break;
					default:
						// An unknown tag ends this reader without consuming anything. Read's loop
						// then reports the tag and skips it.
						return;
				}
			}
		}

		/// <summary>
		///  Read ReferenceRSNodeReferencesReferenceRelationship relationship
		/// </summary>
		private static void ReadReferenceRSNodeReferencesReferenceRelationshipInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::System.Xml.XmlReader reader)
		{
			// If we've already read the relationship instance, skip the node and continue
			if (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId).Count > 0)
			{
				// This link can occur once per node. If one already exists, later occurrences are
				// skipped rather than added, so the first link that was read is kept.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}

			// Each child inside the wrapper is tried in turn. The loop returns as soon as one
			// child produces a link; children that are neither a full link nor a moniker are
			// skipped and the next child is tried.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Attempt to read full instance
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DomainClassId);
				global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for ReferenceRSNodeReferencesReferenceRelationship!");
				// TryCreateInstance gives null when the current tag is neither the link's own tag
				// nor a derived link's tag. In that case the child is tried as a moniker instead.
				global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship instanceOfReferenceRSNodeReferencesReferenceRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship;
				if (instanceOfReferenceRSNodeReferencesReferenceRelationship != null)
				{
					// The source role is set to this node before the link's contents are read. The
					// serializer is then looked up again using the link's actual class, so a
					// derived link's extra properties are read as well.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instanceOfReferenceRSNodeReferencesReferenceRelationship, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, element);
					serializer = serializationContext.Directory.GetSerializer(instanceOfReferenceRSNodeReferencesReferenceRelationship.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for " + instanceOfReferenceRSNodeReferencesReferenceRelationship.GetDomainClass().Name + "!");
					// The link serializer consumes the whole link element. Returning here is what
					// limits this relationship to a single link.
					serializer.Read(serializationContext, instanceOfReferenceRSNodeReferencesReferenceRelationship, reader);
					return;
				}
				// Attempt to create moniker
				else
				{
					// If the child is not a full link, it may be a moniker that names the target
					// ReferenceRelationship.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ReferenceRelationship.DomainClassId);
					global::System.Diagnostics.Debug.Assert(!(monikerSerializer == null), "Cannot find serializer for ReferenceRelationship!");
					// The link's class id is passed so that the moniker key records which
					// relationship is waiting for the reference to be resolved.
					global::Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DomainClassId, element.Partition);
					if (moniker != null)
					{
						// We need to manufacture the relationship, and there's no very
						// good way to do this generically at the moment.
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship));
						// The link is created with its target role bound to the moniker rather
						// than to an element, so the store can resolve the reference later.
						// ExpectingFullFormRelationship is reported because the file used the
						// short form.
						new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, moniker));
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						return;
					}
					// Not moniker or element reference, skip
					else
					{
						// A child that gives neither a link nor a moniker is skipped, and the loop
						// goes on to the next sibling.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		///  Read ReferenceRSNodeReferencesReferenceNode relationship
		/// </summary>
		private static void ReadReferenceRSNodeReferencesReferenceNodeInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::System.Xml.XmlReader reader)
		{
			// If we've already read the relationship instance, skip the node and continue
			if (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode>(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceRSNodeDomainRoleId).Count > 0)
			{
				// This follows the same one-link rule as the ReferenceRelationship reader: if a
				// link to a ReferenceNode already exists, later ones are skipped.
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}

			// Children inside the wrapper are tried in order until one of them becomes a link.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Attempt to read full instance
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.DomainClassId);
				global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for ReferenceRSNodeReferencesReferenceNode!");
				global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode instanceOfReferenceRSNodeReferencesReferenceNode = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode;
				if (instanceOfReferenceRSNodeReferencesReferenceNode != null)
				{
					// The node is set as the source role before the link's serializer, chosen by
					// the link's actual class, reads the rest of the link.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instanceOfReferenceRSNodeReferencesReferenceNode, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceRSNodeDomainRoleId, element);
					serializer = serializationContext.Directory.GetSerializer(instanceOfReferenceRSNodeReferencesReferenceNode.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for " + instanceOfReferenceRSNodeReferencesReferenceNode.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, instanceOfReferenceRSNodeReferencesReferenceNode, reader);
					// Only the first link that succeeds is read.
					return;
				}
				// Attempt to create moniker
				else
				{
					// If the child is not a full link, it is read as a moniker for a
					// ReferenceNode.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ReferenceNode.DomainClassId);
					global::System.Diagnostics.Debug.Assert(!(monikerSerializer == null), "Cannot find serializer for ReferenceNode!");
					global::Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.DomainClassId, element.Partition);
					if (moniker != null)
					{
						// We need to manufacture the relationship, and there's no very
						// good way to do this generically at the moment.
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode));
						// The link is bound to the unresolved moniker and the short form is
						// reported. Resolving the target is left to the store.
						new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceRSNodeDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceNodeDomainRoleId, moniker));
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						return;
					}
					// Not moniker or element reference, skip
					else
					{
						// The child is neither a link nor a moniker, so it is skipped and the next
						// sibling is tried.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		///  Read ReferenceRSNodeReferencesShapeRelationshipNodes relationshipInstances
		/// </summary>
		private static void ReadReferenceRSNodeReferencesShapeRelationshipNodesInstances(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::System.Xml.XmlReader reader)
		{
			// Unlike the two single-link readers, this one does not check for existing links and
			// does not return after a success. Every child becomes its own link, so three child
			// elements give three links, created in document order.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// Attempt to read full instance
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId);
				global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for ReferenceRSNodeReferencesShapeRelationshipNodes!");
				global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes instanceOfReferenceRSNodeReferencesShapeRelationshipNodes = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes;
				if (instanceOfReferenceRSNodeReferencesShapeRelationshipNodes != null)
				{
					// The source role is set before the link's own serializer, chosen by its
					// actual class, reads the rest of the link.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instanceOfReferenceRSNodeReferencesShapeRelationshipNodes, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId, element);
					serializer = serializationContext.Directory.GetSerializer(instanceOfReferenceRSNodeReferencesShapeRelationshipNodes.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(!(serializer == null), "Cannot find serializer for " + instanceOfReferenceRSNodeReferencesShapeRelationshipNodes.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, instanceOfReferenceRSNodeReferencesShapeRelationshipNodes, reader);
				}
				// Attempt to create moniker
				else
				{
					// If the child is not a full link, it is tried as a moniker for a
					// ShapeRelationshipNode.
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DomainClassId);
					global::System.Diagnostics.Debug.Assert(!(monikerSerializer == null), "Cannot find serializer for ShapeRelationshipNode!");
					global::Microsoft.VisualStudio.Modeling.Moniker moniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, element.Partition);
					if (moniker != null)
					{
						// We need to manufacture the relationship, and there's no very
						// good way to do this generically at the moment.
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes));
						// The link is built against the moniker and the moniker element is
						// skipped. The loop then continues with the next child instead of
						// returning.
						new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId, element), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, moniker));
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					// Not moniker or element reference, skip
					else
					{
						// A child of neither form is skipped, and the other children are still
						// read.
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// Element reader for the specified partition.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(!(partition == null));
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			// A null result means the current tag names neither this class nor a known descendant,
			// so callers can try other interpretations of it.
			global::Microsoft.VisualStudio.Modeling.ModelElement rtn = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string qualifiedName = reader.LocalName;

				// An exact match means this class itself is being read, so it is created directly.
				if (string.Compare(qualifiedName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Found this element, read it
					rtn = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag-to-class table is built the first time a tag does not match, and is
					// kept until Reset clears it.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(!(this.derivedClasses == null));

					// Request serializer for derived class
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// The table contains only non-abstract descendants that have a serializer, so
					// an unknown tag falls through and the result stays null.
					if (this.derivedClasses.TryGetValue(qualifiedName, out derivedClass) && derivedClass != null)
					{
						// Creation is handed to the derived class's serializer so the element is
						// built with its derived type. The cast to this base type relies on that
						// serializer inheriting from ReferenceRSNodeSerializerBase.
						global::Synedor.PDE.LanguageDSL.ReferenceRSNodeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeSerializerBase;
						global::System.Diagnostics.Debug.Assert(!(derivedSerializer == null), "Cannot find serializer for " + derivedClass.Name + "!");
						rtn = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return rtn;
		}

		/// <summary>
		/// Create an instance of ReferenceRSNode.
		/// </summary>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id is read directly from the reader, not through the serialization helper.
			string attribute = reader.GetAttribute("Id");
			global::System.Guid id;
			try
			{
				// When the Id is missing or empty, MissingId is reported and the element still
				// gets a fresh random Guid. No moniker already present in the file can carry this
				// new value.
				if (string.IsNullOrEmpty(attribute))
				{
					// Note that this is an error, but continue anyway with a random new Guid
					id = global::System.Guid.NewGuid();
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Id throws from the Guid constructor. Each catch below reports
					// InvalidPropertyValue, and null is returned, so the caller treats the element
					// as one it could not create.
					id = new global::System.Guid(attribute);
				}
				// The Id is supplied through a PropertyAssignment at construction time, so the
				// element has the file's Id from the start, and monikers elsewhere that use that
				// GUID can resolve to it.
				return new global::Synedor.PDE.LanguageDSL.ReferenceRSNode(partition,
					new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (global::System.ArgumentNullException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			catch (global::System.FormatException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			catch (global::System.OverflowException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), attribute);
			}
			// This is reached only after one of the catch blocks has reported a bad Id.
			return null;
		}

		/// <summary>
		/// Builds the table from every descendant of the ReferenceRSNodeBase domain class, keyed by
		/// each descendant serializer's XmlTagName. Abstract implementation classes, classes
		/// without a serializer, and classes whose tag is empty are left out. A duplicate tag makes
		/// Dictionary.Add throw an ArgumentException, after a debug assertion.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// This uses the same CurrentCulture comparer as the string comparison in
			// TryCreateInstance, so the table lookup and the direct tag check agree on matching.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainObjectInfo = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainObjectInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainObjectInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo loopDomainObjectInfo in allDescendants)
				{
					global::System.Type implementationClass = loopDomainObjectInfo.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForInstance = serializationContext.Directory.GetSerializer(loopDomainObjectInfo.Id);
						if (serializerForInstance != null)
						{
							string xmlTagName = serializerForInstance.XmlTagName;
							if (!global::System.String.IsNullOrEmpty(xmlTagName))
							{
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, loopDomainObjectInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Dictionary that maps derived class xml tag names to DomainClassInfo for all derived classes 
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		#endregion

		#region TryCreateMonikerInstance
		/// <summary>
		/// Moniker reader for the specified element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Associated tool element.</param>
		/// <param name="relDomainClassId">The domain class ID of the containing relationship.</param>
		/// <param name="partition">Partition</param>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The checks are the same in every build: a debug assertion followed by an explicit
			// ArgumentNullException.
			global::System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!(reader == null));
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(!(sourceRolePlayer == null));
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(!(partition == null));
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");

			// A null result means the tag is not a moniker tag for this class or a descendant. The
			// relationship readers then skip the child.
			global::Microsoft.VisualStudio.Modeling.Moniker rtn = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string qualifiedName = reader.LocalName;

				// An exact match on referenceRSNodeMoniker builds the moniker here.
				if (string.Compare(qualifiedName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// Found this element, read it
					rtn = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is built once on first use and is cleared by Reset along
					// with the element table.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(!(this.derivedClassMonikers == null));

					// Request serializer for derived class moniker
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// Descendant moniker tags are looked up here. When the tag is not found, the
					// result stays null.
					if (this.derivedClassMonikers.TryGetValue(qualifiedName, out derivedClass) && derivedClass != null)
					{
						global::Synedor.PDE.LanguageDSL.ReferenceRSNodeSerializerBase derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as global::Synedor.PDE.LanguageDSL.ReferenceRSNodeSerializerBase;
						global::System.Diagnostics.Debug.Assert(!(derivedSerializer == null), "Cannot find serializer for " + derivedClass.Name + "!");
						// The derived serializer builds the moniker, so its key uses the derived
						// serializer's own CreateMonikerInstance logic.
						rtn = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return rtn;
		}

		/// <summary>
		/// Create an instance of ReferenceRSNode based on the name and a reference to the
		/// tool element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader.</param>
		/// <param name="sourceRolePlayer">Associated tool element.</param>
		/// <param name="relDomainClassId">The domain class ID of the containing relationship.</param>
		/// <param name="partition">Partition</param>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Get name from reader
			string name = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty Id attribute on a moniker is reported as MissingMoniker. Null is
			// returned and no link is created.
			if (string.IsNullOrEmpty(name))
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			// Create moniker and refers
			else
			{
				// Only GUID text is accepted as a moniker name here. Any other text is reported
				// and gives null.
				try
				{
					// First, attempt to re-read name as a Guid, and store it in normalized form. This will catch
					// forms like "{3dcc27c8-2c1c-4314-a68a-2160a32e4fea}" which we want in the form
					// "3dcc27c8-2c1c-4314-a68a-2160a32e4fea".
					global::System.Guid id = new global::System.Guid(name);
					// The GUID is normalised to the lowercase hyphenated "D" form, so a moniker
					// whose text has braces or upper-case letters still matches the text that
					// CalculateQualifiedName produces for the target element.
					name = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
					// The key combines the normalised name, the id of the relationship waiting on
					// it, and the ReferenceRSNodeBase domain class id, all within the partition's
					// store where the reference will later be resolved.
					global::Microsoft.VisualStudio.Modeling.Moniker retVal = new global::Microsoft.VisualStudio.Modeling.Moniker(new global::Microsoft.VisualStudio.Modeling.MonikerKey(name, relDomainClassId, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.DomainClassId, partition.Store), partition.Store);
#region Set Location and Line Number Information
					// The file location and, when the reader supports IXmlLineInfo, the line and
					// column are recorded so that a reference that cannot be resolved can be
					// reported at its position in the file. Readers without line information leave
					// Line and Column unset.
					retVal.Location = serializationContext.Location;
					global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{
						retVal.Line = lineInfo.LineNumber;
						retVal.Column = lineInfo.LinePosition;
					}
#endregion
					return retVal; 
				}
				catch (global::System.FormatException)
				{
					// Text that is not a valid GUID is reported against the Id attribute, and null
					// is returned, so the relationship reader skips the element.
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), name);
					return null;
				}
				catch (global::System.OverflowException)
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), name);
					return null;
				}
			}
		}

		/// <summary>
		/// Builds the moniker tag table over the same descendants as the element table. Unlike the
		/// element table, it also includes abstract classes, so a moniker tag from any descendant
		/// with a serializer is recognised. Duplicate tags make Dictionary.Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			// The comparer matches the culture-sensitive comparison TryCreateMonikerInstance uses
			// for the direct tag check.
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainObjectInfo = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainObjectInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> allDescendants = domainObjectInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo loopDomainObjectInfo in allDescendants)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForInstance = serializationContext.Directory.GetSerializer(loopDomainObjectInfo.Id);
					if (serializerForInstance != null)
					{
						string monikerTagName = serializerForInstance.MonikerTagName;
						if (!global::System.String.IsNullOrEmpty(monikerTagName))
						{
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, loopDomainObjectInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Dictionary that maps derived class xml tag names to DomainClassInfo for all derived classes 
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// Write a Moniker for ReferenceRSNode
		/// </summary>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			global::System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(!(writer == null));
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(!(sourceRolePlayer == null));
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(!(relSerializer == null));
			if (relSerializer == null)
				throw new global::System.ArgumentNullException("relSerializer");

			// The qualified name is the element's GUID in "D" form, which is the form
			// CreateMonikerInstance normalises to when the file is read back.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			// The output is a single empty element, <referenceRSNodeMoniker Id="..."/>, which
			// TryCreateMonikerInstance recognises by its tag.
			writer.WriteStartElement(this.MonikerTagName);
			global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion

		#region Write
		/// <summary>
		/// Write ModelElement for ReferenceRSNode to XmlWriter.
		/// </summary>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(!(serializationContext == null));
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(!(writer == null));
			if (writer == null)
				throw new global::System.ArgumentNullException("writer");

			// write element
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A target namespace is written only when root settings supply one. In that case
				// the domain model namespace declarations are added to this start tag as well.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written, in "D" form, and CreateInstance reads it back so that the
			// element keeps its identity across a save and load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Attributes have to be written before any child content, because XmlWriter does not
			// allow attributes after child elements. For that reason the extensions and child
			// elements come after this call.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when root settings are given, and only if writing
				// has not already failed.
				global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, so the output stays balanced.
			writer.WriteEndElement();
		}
		#endregion

		#region WritePropertiesAsAttributes
		/// <summary>
		/// Write properties into XmlWriter as attributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Attributes inherited from the base serializer come first, followed by this class's
			// two flags.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			global::Synedor.PDE.LanguageDSL.ReferenceRSNode instanceOfReferenceRSNode = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			global::System.Diagnostics.Debug.Assert(!(instanceOfReferenceRSNode == null), "Expecting an instance of ReferenceRSNode");
			bool boolToWrite;
			string attributeString;
			// Write isShapeMappingTreeExpanded
			if (!serializationContext.Result.Failed)
			{
				boolToWrite = instanceOfReferenceRSNode.IsShapeMappingTreeExpanded;
				// Conversion goes through the serialization utilities, which can record a failure.
				// The attribute is written only if no failure was recorded.
				attributeString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, boolToWrite);
				if (!serializationContext.Result.Failed)
				{
					// isShapeMappingTreeExpanded is left out when its value is "true", unless
					// optional defaults are requested. For example, true gives no attribute and
					// false gives isShapeMappingTreeExpanded="false".
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeString, "true") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isShapeMappingTreeExpanded", attributeString);
					}
				}
			}
			// Write isExpanded
			if (!serializationContext.Result.Failed)
			{
				boolToWrite = instanceOfReferenceRSNode.IsExpanded;
				attributeString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, boolToWrite);
				if (!serializationContext.Result.Failed)
				{
					// isExpanded has the opposite default: it is left out when "false", so true
					// gives isExpanded="true" and false gives no attribute.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeString, "false") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isExpanded", attributeString);
					}
				}
			}
		}
		#endregion

		#region WriteElements

		/// <summary>
		/// Write child elements into XmlWriter.
		/// </summary>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Children from the base serializer are written first, matching ReadElements, which
			// lets the base read its own children first.
			base.WriteElements(serializationContext, element, writer);

			// Write child elements
			global::Synedor.PDE.LanguageDSL.ReferenceRSNode instanceOfReferenceRSNode = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			global::System.Diagnostics.Debug.Assert(!(instanceOfReferenceRSNode == null), "Expecting an instance of ReferenceRSNode!");
			// No child links are written once the context has failed.
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instanceOfReferenceRSNode, writer);
		}

		/// <summary>
		/// Write child elements into XmlWriter.
		/// </summary>
		private static void WriteChildElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::System.Xml.XmlWriter writer)
		{
			// DomainRole: ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationship (ReferenceRSNodeReferencesReferenceRelationship)
			global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship linkToRelationship = global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.GetLinkToReferenceRelationship(element);
			// A node with no such link writes no wrapper at all. The reader treats a missing
			// wrapper and an empty wrapper the same way.
			if (!serializationContext.Result.Failed && linkToRelationship != null)
			{
				writer.WriteStartElement("referenceRelationship");
				// The serializer is looked up using the link's actual class, so a derived link
				// writes its extra properties. The link is always written in full form, never as a
				// moniker.
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForInstance = serializationContext.Directory.GetSerializer(linkToRelationship.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(!(serializerForInstance == null), "Cannot find serializer for " + linkToRelationship.GetDomainClass().Name + "!");
				serializerForInstance.Write(serializationContext, linkToRelationship, writer);
				writer.WriteEndElement();
			} // Relationship
			// DomainRole: ReferenceRSNodeReferencesReferenceNode.ReferenceNode (ReferenceRSNodeReferencesReferenceNode)
			global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode linkToNode = global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.GetLinkToReferenceNode(element);
			// The ReferenceNode link follows the same pattern: at most one link, written inside a
			// referenceNode wrapper.
			if (!serializationContext.Result.Failed && linkToNode != null)
			{
				writer.WriteStartElement("referenceNode");
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForInstance = serializationContext.Directory.GetSerializer(linkToNode.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(!(serializerForInstance == null), "Cannot find serializer for " + linkToNode.GetDomainClass().Name + "!");
				serializerForInstance.Write(serializationContext, linkToNode, writer);
				writer.WriteEndElement();
			} // Node
			// DomainRole: ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNode (ReferenceRSNodeReferencesShapeRelationshipNodes)
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> linksToShapeRelationshipNodes = global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.GetLinksToShapeRelationshipNodes(element);
			// The wrapper is written only when at least one link exists. Every link then goes
			// inside that one wrapper, in the order the collection returns.
			if (!serializationContext.Result.Failed && linksToShapeRelationshipNodes.Count > 0)
			{
				writer.WriteStartElement("shapeRelationshipNodes");
				foreach (global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes linkToShapeRelationshipNode in linksToShapeRelationshipNodes)
				{
					// A failure stops the loop partway through the collection, but the wrapper is
					// still closed below so the XML stays well-formed.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerForInstance = serializationContext.Directory.GetSerializer(linkToShapeRelationshipNode.GetDomainClass().Id);
					global::System.Diagnostics.Debug.Assert(!(serializerForInstance == null), "Cannot find serializer for " + linkToShapeRelationshipNode.GetDomainClass().Name + "!");
					serializerForInstance.Write(serializationContext, linkToShapeRelationshipNode, writer);
				}
				writer.WriteEndElement();
			} // ShapeRelationshipNode
		}
		#endregion

		#region CalculateQualifiedName

		/// <summary>
		/// Given a ModelElement, calculate the string to use as it's moniker
		/// </summary>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(!(directory == null));
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			global::Synedor.PDE.LanguageDSL.ReferenceRSNode instance = element as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			global::System.Diagnostics.Debug.Assert(!(instance == null), "Expecting an instance of ReferenceRSNode!");
			// The moniker text is the element's Id in "D" form, which is what WriteMoniker writes
			// and what CreateMonikerInstance produces when it normalises a name.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}
		#endregion

		#region GetMonikerQualifier

		/// <summary>
		/// Given a ModelElement, calculate the string to use as its qualifier in a Moniker
		/// There is no general need to ever override this method. The only exception is 
		/// when the element passed in is is a non-ModelElement.
		/// </summary>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Only the arguments are checked. The returned value does not depend on either the
			// directory or the element.
			global::System.Diagnostics.Debug.Assert(!(directory == null));
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(!(element == null));
			if (element == null)
				throw new global::System.ArgumentNullException("element");

			return string.Empty;
		}			
		#endregion

		#endregion
	}
	#endregion
}
#pragma warning restore 1591
