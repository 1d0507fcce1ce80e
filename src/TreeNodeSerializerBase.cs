using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
using System.Resources;
using System.Xml;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Base class for TreeNode's serializer
	/// </summary>
	public abstract class TreeNodeSerializerBase : ModelTreeNodeSerializer
	{
		/// <summary>
		/// Maps XML tag name to the DomainClass, which is not abstract.
		/// We lazily construct this during instance creation.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps Moniker tag name to the DomainClass, abstract ones included.
		/// We lazily construct this during moniker instantiation.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// Construct TreeNodeSerializerBase.
		/// </summary>
		protected TreeNodeSerializerBase()
		{
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.XmlSerializer.Reset(XmlSerializerController)
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Both lookup tables are dropped so they are rebuilt from the next DomainDataDirectory
			// seen.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.XmlTagName
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializerBase.MonikerTagName
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// Implementation of TreeNodeSerializer.Read(SerializationContext, ModelElement, XmlReader)", which ensures the type of the element.
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Read
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// This base cannot read a TreeNode by itself. Concrete serializers must override Read.
			throw new System.NotSupportedException();
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadPropertiesFromAttributes
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			TreeNode instance = element as TreeNode;
			Debug.Assert(instance != null, "Expecting an instance of TreeNode");
			// Each property is read only while no earlier error has been recorded, so the first
			// failure stops further attribute reads. A missing attribute leaves the property at
			// its current value.
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isEmbeddingTreeExpanded
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isEmbeddingTreeExpanded");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsEmbeddingTreeExpanded = value;
					}
					else
					{
						// An attribute that cannot be parsed as a bool is reported and ignored
						// rather than failing the load.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isEmbeddingTreeExpanded", typeof(bool), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isInheritanceTreeExpanded
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isInheritanceTreeExpanded");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsInheritanceTreeExpanded = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isInheritanceTreeExpanded", typeof(bool), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isReferenceTreeExpanded
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isReferenceTreeExpanded");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsReferenceTreeExpanded = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isReferenceTreeExpanded", typeof(bool), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isShapeMappingTreeExpanded
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isShapeMappingTreeExpanded");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsShapeMappingTreeExpanded = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isShapeMappingTreeExpanded", typeof(bool), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isElementHolder
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isElementHolder");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsElementHolder = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isElementHolder", typeof(bool), attributeValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// read property TreeNode.isExpanded
				string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isExpanded");
				if (attributeValue != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out value))
					{
						instance.IsExpanded = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isExpanded", typeof(bool), attributeValue);
					}
				}
			}
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.ReadElements
		/// Don't resort to the other overload in this base class.
		/// We do not use DomainTypeDescriptor here, because the higher performance serializers
		/// need a method that is visible at compile-time to call.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			TreeNode instance = element as TreeNode;
			Debug.Assert(instance != null, "Expecting an instance of TreeNode!");
			// Child elements are read only when the reader is on an element start. At an end tag
			// or EOF there is nothing to read.
			if (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
				ReadChildElements(serializationContext, instance, reader);
		}
		/// <summary>
		/// Reads all child elements defined under this class.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the element of this class.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && (XmlNodeType.Element == reader.NodeType))
			{
				// Each known tag is a containment element for one relationship. An empty tag is
				// skipped. Otherwise the reader descends to the first child, reads the links, then
				// skips past the containment end.
				switch(reader.LocalName)
				{
					// read element Relationship RSNode per TreeNodeReferencesDomainElement
					case "domainElement":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadTreeNodeReferencesDomainElementInstance(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// read element Relationship RSNode per TreeNodeReferencesEmbeddingRSNodes
					case "embeddingRSNodes":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadTreeNodeReferencesEmbeddingRSNodesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// read element Relationship RSNode per TreeNodeReferencesInheritanceNodes
					case "inheritanceNodes":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadTreeNodeReferencesInheritanceNodesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// read element Relationship RSNode per TreeNodeReferencesReferenceRSNodes
					case "referenceRSNodes":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadTreeNodeReferencesReferenceRSNodesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// read element Relationship RSNode per TreeNodeReferencesShapeClassNodes
					case "shapeClassNodes":
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.SkipToFirstChild(reader);
							ReadTreeNodeReferencesShapeClassNodesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
						break;
					// An unrecognised element ends child reading, and the reader stays on it so
					// the caller can handle or skip it.
					default:
					{
						// unknown element
						return;
					}
				}
			}
		}
		/// <summary>
		/// Read instances of the specified relationship class in its full form.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the relationship element.
		/// </summary>
		private static void ReadTreeNodeReferencesDomainElementInstance(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			// A TreeNode holds at most one TreeNodeReferencesDomainElement link. If one already
			// exists, for example because the tag appears twice, the whole group is skipped rather
			// than adding a second link.
			if (DomainRoleInfo.GetElementLinks<TreeNodeReferencesDomainElement>(element, TreeNodeReferencesDomainElement.TreeNodeDomainRoleId).Count > 0)
			{
				// skip to the end of the relationship if the relationship is not allowed to duplicate across multiple owners.
				SerializationUtilities.Skip(reader);
			}
			else
			{
				while (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TreeNodeReferencesDomainElement.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for TreeNodeReferencesDomainElement!");
					TreeNodeReferencesDomainElement instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as TreeNodeReferencesDomainElement;
					if (instance != null)
					{
						// set the relationship
						DomainRoleInfo.SetRolePlayer(instance, TreeNodeReferencesDomainElement.TreeNodeDomainRoleId, element);
						DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
						Debug.Assert(subSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
						subSerializer.Read(serializationContext, instance, reader);
						// The method returns after the first link it reads, so any further
						// children inside the same containment element are left for the caller's
						// Skip to pass over.
						return;
					}
					else
					{
						// read reference-form relationship
						DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(AttributedDomainElement.DomainClassId);
						Debug.Assert(subSerializer != null, "Cannot find serializer for AttributedDomainElement!");
						// If the element is not a full-form link, it is tried as a bare moniker to
						// an AttributedDomainElement. A match still creates the link with an
						// unresolved role player, but a message warns that the full form was
						// expected.
						Moniker rolePlayerMoniker = subSerializer.TryCreateMonikerInstance(serializationContext, reader, element, TreeNodeReferencesDomainElement.DomainClassId, element.Partition);
						if (rolePlayerMoniker != null)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(TreeNodeReferencesDomainElement));
							new TreeNodeReferencesDomainElement(element.Partition, new RoleAssignment[] {
								new RoleAssignment(TreeNodeReferencesDomainElement.TreeNodeDomainRoleId, element),
								new RoleAssignment(TreeNodeReferencesDomainElement.AttributedDomainElementDomainRoleId, rolePlayerMoniker)
								});
							// skip to the end of the relationship
							SerializationUtilities.Skip(reader);
							return;
						}
						else
						{
							// skip to the end of the relationship
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
		}
		/// <summary>
		/// Read instances of the specified relationship class in its full form.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the relationship element.
		/// </summary>
		private static void ReadTreeNodeReferencesEmbeddingRSNodesInstances(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			// Unlike the domainElement case, any number of links are read here. Each iteration
			// must move the reader past one element, either by reading it or by skipping it;
			// otherwise the loop would not end.
			while (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TreeNodeReferencesEmbeddingRSNodes.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for TreeNodeReferencesEmbeddingRSNodes!");
				TreeNodeReferencesEmbeddingRSNodes instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as TreeNodeReferencesEmbeddingRSNodes;
				if (instance != null)
				{
					// set the relationship
					DomainRoleInfo.SetRolePlayer(instance, TreeNodeReferencesEmbeddingRSNodes.TreeNodeDomainRoleId, element);
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(subSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					subSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					// read reference-form relationship
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(EmbeddingRSNodeBase.DomainClassId);
					Debug.Assert(subSerializer != null, "Cannot find serializer for EmbeddingRSNode!");
					// A bare moniker is accepted but reported, and a link to the unresolved
					// EmbeddingRSNodeBase role player is created from it.
					Moniker rolePlayerMoniker = subSerializer.TryCreateMonikerInstance(serializationContext, reader, element, TreeNodeReferencesEmbeddingRSNodes.DomainClassId, element.Partition);
					if (rolePlayerMoniker != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(TreeNodeReferencesEmbeddingRSNodes));
						new TreeNodeReferencesEmbeddingRSNodes(element.Partition, new RoleAssignment[] {
							new RoleAssignment(TreeNodeReferencesEmbeddingRSNodes.TreeNodeDomainRoleId, element),
							new RoleAssignment(TreeNodeReferencesEmbeddingRSNodes.EmbeddingRSNodeDomainRoleId, rolePlayerMoniker)
							});
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Read instances of the specified relationship class in its full form.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the relationship element.
		/// </summary>
		private static void ReadTreeNodeReferencesInheritanceNodesInstances(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TreeNodeReferencesInheritanceNodes.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for TreeNodeReferencesInheritanceNodes!");
				TreeNodeReferencesInheritanceNodes instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as TreeNodeReferencesInheritanceNodes;
				if (instance != null)
				{
					// set the relationship
					DomainRoleInfo.SetRolePlayer(instance, TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId, element);
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(subSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					subSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					// read reference-form relationship
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(InheritanceNode.DomainClassId);
					Debug.Assert(subSerializer != null, "Cannot find serializer for InheritanceNode!");
					// A bare moniker is accepted but reported, and a link to the unresolved
					// InheritanceNode role player is created from it.
					Moniker rolePlayerMoniker = subSerializer.TryCreateMonikerInstance(serializationContext, reader, element, TreeNodeReferencesInheritanceNodes.DomainClassId, element.Partition);
					if (rolePlayerMoniker != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(TreeNodeReferencesInheritanceNodes));
						new TreeNodeReferencesInheritanceNodes(element.Partition, new RoleAssignment[] {
							new RoleAssignment(TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId, element),
							new RoleAssignment(TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId, rolePlayerMoniker)
							});
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Read instances of the specified relationship class in its full form.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the relationship element.
		/// </summary>
		private static void ReadTreeNodeReferencesReferenceRSNodesInstances(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TreeNodeReferencesReferenceRSNodes.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for TreeNodeReferencesReferenceRSNodes!");
				TreeNodeReferencesReferenceRSNodes instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as TreeNodeReferencesReferenceRSNodes;
				if (instance != null)
				{
					// set the relationship
					DomainRoleInfo.SetRolePlayer(instance, TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId, element);
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(subSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					subSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					// read reference-form relationship
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(ReferenceRSNodeBase.DomainClassId);
					Debug.Assert(subSerializer != null, "Cannot find serializer for ReferenceRSNode!");
					// A bare moniker is accepted but reported, and a link to the unresolved
					// ReferenceRSNodeBase role player is created from it.
					Moniker rolePlayerMoniker = subSerializer.TryCreateMonikerInstance(serializationContext, reader, element, TreeNodeReferencesReferenceRSNodes.DomainClassId, element.Partition);
					if (rolePlayerMoniker != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(TreeNodeReferencesReferenceRSNodes));
						new TreeNodeReferencesReferenceRSNodes(element.Partition, new RoleAssignment[] {
							new RoleAssignment(TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId, element),
							new RoleAssignment(TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId, rolePlayerMoniker)
							});
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Read instances of the specified relationship class in its full form.
		/// This method expects that the containment tag, if any, should already have been skipped,
		/// and the reader is positioned at the relationship element.
		/// </summary>
		private static void ReadTreeNodeReferencesShapeClassNodesInstances(SerializationContext serializationContext, TreeNode element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(TreeNodeReferencesShapeClassNodes.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for TreeNodeReferencesShapeClassNodes!");
				TreeNodeReferencesShapeClassNodes instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as TreeNodeReferencesShapeClassNodes;
				if (instance != null)
				{
					// set the relationship
					DomainRoleInfo.SetRolePlayer(instance, TreeNodeReferencesShapeClassNodes.TreeNodeDomainRoleId, element);
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(subSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					subSerializer.Read(serializationContext, instance, reader);
				}
				else
				{
					// read reference-form relationship
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(ShapeClassNodeBase.DomainClassId);
					Debug.Assert(subSerializer != null, "Cannot find serializer for ShapeClassNode!");
					// A bare moniker is accepted but reported, and a link to the unresolved
					// ShapeClassNodeBase role player is created from it.
					Moniker rolePlayerMoniker = subSerializer.TryCreateMonikerInstance(serializationContext, reader, element, TreeNodeReferencesShapeClassNodes.DomainClassId, element.Partition);
					if (rolePlayerMoniker != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(TreeNodeReferencesShapeClassNodes));
						new TreeNodeReferencesShapeClassNodes(element.Partition, new RoleAssignment[] {
							new RoleAssignment(TreeNodeReferencesShapeClassNodes.TreeNodeDomainRoleId, element),
							new RoleAssignment(TreeNodeReferencesShapeClassNodes.ShapeClassNodeDomainRoleId, rolePlayerMoniker)
							});
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// skip to the end of the relationship
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Creates an instance of the element of this serializer.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			ModelElement instance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				// It's legal to have an empty element if a model serialized connections with no shapes.
				// reader.IsEmptyElement has no effect in this circumstance, so we have no test for it.
				string xmlTagName = reader.LocalName;
				// The lookup table is built on first use from the partition's DomainDataDirectory
				// and kept until Reset. A serializer reused with a different directory must
				// therefore be reset first.
				if (this.derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);
				DomainClassInfo classInfo = null;
				// The lookup uses the element's local name only, so the namespace is ignored. An
				// unmatched tag leaves instance null, which callers treat as "not this kind of
				// element".
				if (this.derivedClasses.TryGetValue(xmlTagName, out classInfo) && classInfo != null)
				{
					// The call is delegated to the concrete class's serializer. The cast assumes
					// every registered descendant serializer derives from TreeNodeSerializerBase;
					// otherwise serializer is null and CreateInstance throws
					// NullReferenceException.
					TreeNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as TreeNodeSerializerBase;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					instance = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return instance;
		}
		/// <summary>
		/// Creates an instance of the element of this serializer.
		/// This method expects that the reader is positioned at the element, and the containment tag,
		/// if any, should also have been skipped already.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// TryCreateInstance never calls this on the base. It calls CreateInstance on the
			// serializer found for the concrete class.
			throw new System.NotSupportedException();
		}
		/// <summary>
		/// Construct the lookup table of all DomainClasses, which are derived from TreeNodeBase and non-abstract.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are XML tag names of non-abstract TreeNodeBase descendants. A serializer with a
			// null or empty XmlTagName is skipped. This base returns an empty tag, so an element
			// can only be created through a concrete derived serializer.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// Get TreeNodeBase domain class
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(TreeNodeBase.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = rootClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					Type cls = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated from XML, so they never get an entry
					// in the instance table.
					if (!cls.IsAbstract)
					{
						DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (subSerializer != null)
						{
							string xmlTagName = subSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Only a debug build checks for duplicates. In a release build,
								// Add throws ArgumentException if two concrete classes report the
								// same tag name.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
					else
					{
					}
				}
			}
		}
		/// <summary>
		/// Creates an instance of the moniker element of this serializer.
		/// This method is used mainly on the relationships to the element of this serializer.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				// It's legal to have an empty element if a model serialized connections with no shapes.
				// reader.IsEmptyElement has no effect in this circumstance, so we have no test for it.
				string xmlTagName = reader.LocalName;
				if (this.derivedClassMonikers == null)
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);
				DomainClassInfo classInfo = null;
				// A tag that is not in the moniker table returns null without reporting anything.
				// Callers then skip the element.
				if (this.derivedClassMonikers.TryGetValue(xmlTagName, out classInfo) && classInfo != null)
				{
					TreeNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as TreeNodeSerializerBase;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}
		/// <summary>
		/// Creates an instance of the moniker element of this serializer.
		/// This method expects that the reader is positioned at the element, and the containment tag,
		/// if any, should also have been skipped already.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// MonikerAttributeName is virtual. In this base it is empty, so a derived serializer
			// must supply the attribute name for this read to find anything.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty attribute is reported and yields null rather than a moniker with
			// no key.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				// The text is parsed as a Guid and rewritten in "D" form, so that different
				// spellings of the same id produce the same moniker key. For example, a value
				// written with braces and upper-case hex becomes 36 lower-case characters with
				// hyphens and no braces. This matches the form CalculateQualifiedName writes.
				System.Guid monikerGuid = new System.Guid(monikerValue);
				monikerValue = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, TreeNodeBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are copied only when the reader tracks positions, so that a
				// moniker that later fails to resolve can be reported at its place in the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				// An unparsable Guid is reported as an invalid value and yields null. The caller
				// then skips the element instead of aborting the load.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
			catch (OverflowException)
			{
				// Overflow is handled the same way as a format error: the value is reported and
				// null is returned.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue);
				return null;
			}
		}
		/// <summary>
		/// Construct the lookup table of all DomainClasses, which are derived from TreeNodeBase, abstract ones included.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			// Built once per serializer and cleared by Reset. Keys are moniker tag names. Classes
			// whose serializer reports a null or empty moniker tag are left out, so this
			// serializer, which returns an empty MonikerTagName, never maps a tag to itself.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			// Get TreeNodeBase domain class
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(TreeNodeBase.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = rootClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					DomainClassXmlSerializer subSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (subSerializer != null)
					{
						string monikerTagName = subSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// The assert only fires in debug builds. In a release build,
							// Dictionary.Add throws ArgumentException when two descendants share a
							// moniker tag name.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteMoniker
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This serializer never writes a moniker. It only reports that a TreeNode cannot be
			// referenced by moniker.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "TreeNode");
		}
		/// <summary>
		/// Implementation of TreeNodeSerializer.Write(SerializationContext, ModelElement, XmlWriter), which ensures the type of the element.
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.Write
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing likewise requires a concrete serializer's override.
			throw new System.NotSupportedException();
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WritePropertiesAsAttributes
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			TreeNode instance = element as TreeNode;
			Debug.Assert(instance != null, "Expecting an instance of TreeNode");
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isEmbeddingTreeExpanded
				bool propertyValue = instance.IsEmbeddingTreeExpanded;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The attribute is omitted when its string equals "true" ordinally, unless the
					// context asks for default values. For example, IsExpanded = false writes
					// isExpanded with the false string, and true writes nothing. This relies on a
					// missing attribute reading back as true.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isEmbeddingTreeExpanded", value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isInheritanceTreeExpanded
				bool propertyValue = instance.IsInheritanceTreeExpanded;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The same rule applies as above: the attribute is written only when it
					// differs from "true" or defaults are requested.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isInheritanceTreeExpanded", value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isReferenceTreeExpanded
				bool propertyValue = instance.IsReferenceTreeExpanded;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isReferenceTreeExpanded", value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isShapeMappingTreeExpanded
				bool propertyValue = instance.IsShapeMappingTreeExpanded;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isShapeMappingTreeExpanded", value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isElementHolder
				bool propertyValue = instance.IsElementHolder;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isElementHolder", value);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				// write property TreeNode.isExpanded
				bool propertyValue = instance.IsExpanded;
				string value = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isExpanded", value);
					}
				}
			}
		}
		/// <summary>
		/// @see Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer.WriteElements
		/// Don't resort to the other overload in this base class.
		/// We do not use DomainTypeDescriptor here, because the higher performance serializers
		/// need a method that is visible at compile-time to call.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			TreeNode instance = element as TreeNode;
			Debug.Assert(instance != null, "Expecting an instance of TreeNode!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}
		/// <summary>
		/// Write child element(s) as required.
		/// This method writes out the containment tag, if any, based on what it contains.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, TreeNode element, XmlWriter writer)
		{
			// write element Relationship RSNode per TreeNodeReferencesDomainElement
			TreeNodeReferencesDomainElement domainElementInstance = TreeNodeReferencesDomainElement.GetLinkToDomainElement(element);
			// The domainElement wrapper is written only when the single link exists. A model
			// without it produces no empty tag, though the reader also accepts an empty one.
			if (!serializationContext.Result.Failed && domainElementInstance != null)
			{
				writer.WriteStartElement("domainElement");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainElementInstance.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + domainElementInstance.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, domainElementInstance, writer);
				writer.WriteEndElement();
			}
			// write element Relationship RSNode per TreeNodeReferencesEmbeddingRSNodes
			ReadOnlyCollection<TreeNodeReferencesEmbeddingRSNodes> embeddingRSNodesInstances = TreeNodeReferencesEmbeddingRSNodes.GetLinksToEmbeddingRSNodes(element);
			// The containment tag is written only when there is at least one link. Writing stops
			// at the first recorded failure, but the end tag is still written so the XML stays
			// balanced.
			if (!serializationContext.Result.Failed && embeddingRSNodesInstances.Count > 0)
			{
				writer.WriteStartElement("embeddingRSNodes");
				foreach(TreeNodeReferencesEmbeddingRSNodes instance in embeddingRSNodesInstances)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, instance, writer);
				}
				// WriteEndElement runs even after a break on failure, which keeps start and end
				// tags paired.
				writer.WriteEndElement();
			}
			// write element Relationship RSNode per TreeNodeReferencesInheritanceNodes
			ReadOnlyCollection<TreeNodeReferencesInheritanceNodes> inheritanceNodesInstances = TreeNodeReferencesInheritanceNodes.GetLinksToInheritanceNodes(element);
			if (!serializationContext.Result.Failed && inheritanceNodesInstances.Count > 0)
			{
				writer.WriteStartElement("inheritanceNodes");
				foreach(TreeNodeReferencesInheritanceNodes instance in inheritanceNodesInstances)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, instance, writer);
				}
				writer.WriteEndElement();
			}
			// write element Relationship RSNode per TreeNodeReferencesReferenceRSNodes
			ReadOnlyCollection<TreeNodeReferencesReferenceRSNodes> referenceRSNodesInstances = TreeNodeReferencesReferenceRSNodes.GetLinksToReferenceRSNodes(element);
			if (!serializationContext.Result.Failed && referenceRSNodesInstances.Count > 0)
			{
				writer.WriteStartElement("referenceRSNodes");
				foreach(TreeNodeReferencesReferenceRSNodes instance in referenceRSNodesInstances)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, instance, writer);
				}
				writer.WriteEndElement();
			}
			// write element Relationship RSNode per TreeNodeReferencesShapeClassNodes
			ReadOnlyCollection<TreeNodeReferencesShapeClassNodes> shapeClassNodesInstances = TreeNodeReferencesShapeClassNodes.GetLinksToShapeClassNodes(element);
			if (!serializationContext.Result.Failed && shapeClassNodesInstances.Count > 0)
			{
				writer.WriteStartElement("shapeClassNodes");
				foreach(TreeNodeReferencesShapeClassNodes instance in shapeClassNodesInstances)
				{
					if (serializationContext.Result.Failed)
					{
						break;
					}
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, instance, writer);
				}
				writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Calculate the string to locate the element of this serializer.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			TreeNode instance = element as TreeNode;
			Debug.Assert(instance != null, "Expecting an instance of TreeNode!");
			// The qualified name is the element Id in "D" form, the same form
			// CreateMonikerInstance normalises moniker values to, so written ids and parsed
			// monikers compare equal.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Calculate the qualifier attribute value for the element of this serializer.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// TreeNode monikers carry no qualifier.
			return string.Empty;
		}
	}
}
