#pragma warning disable 219, 162

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodeReferencesShapeClassNodes domain relationship

	/// <summary>
	/// TreeNodeReferencesShapeClassNodes domain relationship. 
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("d38b9281-3531-424b-b07d-354d67aebc1d")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class TreeNodeReferencesShapeClassNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Creates TreeNodeReferencesShapeClassNodes link.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public TreeNodeReferencesShapeClassNodes(TreeNode source, ShapeClassNode target)
			: base(source == null ? null : source.Partition, new RoleAssignment[]{new RoleAssignment(TreeNodeDomainRoleId, source), new RoleAssignment(ShapeClassNodeDomainRoleId, target)}, null) {}

		/// <summary>
		/// Creates TreeNodeReferencesShapeClassNodes link.
		/// </summary>
		/// <param name="store">Store where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		public TreeNodeReferencesShapeClassNodes(Store store, params RoleAssignment[] roleAssignments)
			: base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates TreeNodeReferencesShapeClassNodes link.
		/// </summary>
		/// <param name="store">Store where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		public TreeNodeReferencesShapeClassNodes(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates TreeNodeReferencesShapeClassNodes link.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		public TreeNodeReferencesShapeClassNodes(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates TreeNodeReferencesShapeClassNodes link.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		public TreeNodeReferencesShapeClassNodes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// TreeNodeReferencesShapeClassNodes domain class 
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xd38b9281, 0x3531, 0x424b, 0xb0, 0x7d, 0x35, 0x4d, 0x67, 0xae, 0xbc, 0x1d);
		#endregion
		#region Properties: TreeNode, ShapeClassNode

		/// <summary>
		/// This element's TreeNode property.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/TreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/TreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(DomainRoleOrder.Source, PropertyName="ShapeClassNodes", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/TreeNode.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[DomainObjectId("c58499b1-a286-4e1c-9ef0-54c59f074820")]
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[DebuggerStepThrough]
			get
			{
				// The TreeNode end is read from the store, not from a cached field.
				return (global::Synedor.PDE.LanguageDSL.TreeNode)DomainRoleInfo.GetRolePlayer(this, TreeNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Moving the link to another TreeNode is allowed, since the source side is
				// ZeroMany.
				DomainRoleInfo.SetRolePlayer(this, TreeNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets value of TreeNode property for the TreeNodeReferencesShapeClassNodes element.
		/// </summary>
		/// <param name="element">Element to query.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNode GetTreeNode(global::Synedor.PDE.LanguageDSL.ShapeClassNode element)
		{
			// The cast uses as, so null is returned when the ShapeClassNode has no TreeNode yet.
			return DomainRoleInfo.GetLinkedElement(element, ShapeClassNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
		}

		/// <summary>
		/// Sets TreeNode property for the TreeNodeReferencesShapeClassNodes element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetTreeNode(global::Synedor.PDE.LanguageDSL.ShapeClassNode element, global::Synedor.PDE.LanguageDSL.TreeNode newTreeNode)
		{
			// Because the ShapeClassNode role is One, setting a new TreeNode replaces any existing
			// link rather than adding a second one.
			DomainRoleInfo.SetLinkedElement(element, ShapeClassNodeDomainRoleId, newTreeNode);
		}

		/// <summary>
		/// This element's ShapeClassNode collection property.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClassNode> GetShapeClassNodes(global::Synedor.PDE.LanguageDSL.TreeNode element)
		{
			// The returned collection is live and backed by the store, so adding to or removing
			// from it creates or deletes links and must be done inside a transaction.
			return ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClassNode>, global::Synedor.PDE.LanguageDSL.ShapeClassNode>(element, TreeNodeDomainRoleId);
		}

		/// <summary>
		/// This element's ShapeClassNode property.
		/// </summary>
		[DomainObjectId("c2dec63f-8892-46e7-891c-d9b2548aa550")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/ShapeClassNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/ShapeClassNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(DomainRoleOrder.Target, PropertyName="TreeNode", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes/ShapeClassNode.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClassNode ShapeClassNode
		{
			[DebuggerStepThrough]
			get
			{
				// The ShapeClassNode end is read from the store by role id.
				return (global::Synedor.PDE.LanguageDSL.ShapeClassNode)DomainRoleInfo.GetRolePlayer(this, ShapeClassNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// The new ShapeClassNode must not already have a TreeNode link, or the One
				// multiplicity on that side is broken.
				DomainRoleInfo.SetRolePlayer(this, ShapeClassNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// This element's ShapeClassNode collection property.
		/// </summary>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes> GetLinksToShapeClassNodes(global::Synedor.PDE.LanguageDSL.TreeNode treeNodeInstance)
		{
			// The links are returned in the store's role-player order; no filtering by target is
			// done here.
			return DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes>(treeNodeInstance, TreeNodeDomainRoleId);
		}
		#endregion
		#region DomainRole key properties: TreeNodeDomainRoleId, ShapeClassNodeDomainRoleId

		/// <summary>
		/// TreeNodeDomainRoleId domain role Id.
		/// </summary>
		public static readonly System.Guid TreeNodeDomainRoleId = new System.Guid(0xc58499b1, 0xa286, 0x4e1c, 0x9e, 0xf0, 0x54, 0xc5, 0x9f, 0x07, 0x48, 0x20);
		/// <summary>
		/// ShapeClassNodeDomainRoleId domain role Id.
		/// </summary>
		public static readonly System.Guid ShapeClassNodeDomainRoleId = new System.Guid(0xc2dec63f, 0x8892, 0x46e7, 0x89, 0x1c, 0xd9, 0xb2, 0x54, 0x8a, 0xa5, 0x50);
		#endregion
		#region Convenience Properties
		/// <summary>
		/// This link's ShapeClassNode object.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes GetLinkToTreeNode(global::Synedor.PDE.LanguageDSL.ShapeClassNode shapeClassNodeInstance)
		{
			// Each ShapeClassNode has at most one TreeNode, because the target role is One and the
			// source role is ZeroMany, so at most one link is expected here.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes> linksToSources = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes>(shapeClassNodeInstance, ShapeClassNodeDomainRoleId);
			// As with the other link lookups, duplicates are reported only in Debug builds;
			// otherwise the first link wins.
			Debug.Assert(linksToSources.Count <= 1, "Multiplicity of ShapeClassNode not obeyed.");
			// Null means the ShapeClassNode is not referenced by any TreeNode yet.
			return linksToSources.Count == 0 ? null: linksToSources[0];
		}

		/// <summary>
		/// Gets a TreeNodeReferencesShapeClassNodes instance representing a source and target combination.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		/// <returns>List of TreeNodeReferencesShapeClassNodes instances, empty if there are no links found.</returns>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<TreeNodeReferencesShapeClassNodes> GetLinks(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.ShapeClassNode target)
		{
			// The TreeNode side is ZeroMany, so a TreeNode may hold many links; they are filtered
			// down to those whose target is this ShapeClassNode.
			global::System.Collections.Generic.List<TreeNodeReferencesShapeClassNodes> linksFound = new global::System.Collections.Generic.List<TreeNodeReferencesShapeClassNodes>();
			global::System.Collections.Generic.IList<TreeNodeReferencesShapeClassNodes> linksToTargets = DomainRoleInfo.GetElementLinks<TreeNodeReferencesShapeClassNodes>(source, TreeNodeDomainRoleId);
			foreach (TreeNodeReferencesShapeClassNodes link in linksToTargets)
			{
				// Equals is called on target, so target must not be null.
				if (target.Equals(link.ShapeClassNode))
				{
					linksFound.Add(link);
				}
			}
			// The result is empty, not null, when the TreeNode has no link to the target.
			return linksFound.AsReadOnly();
		}

		/// <summary>
		/// Gets a TreeNodeReferencesShapeClassNodes instance representing a source and target combination.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		/// <returns>TreeNodeReferencesShapeClassNodes instance or null if link not found.</returns>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes GetLink(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.ShapeClassNode target)
		{
			// The scan is linear over all of this TreeNode's ShapeClassNode links.
			global::System.Collections.Generic.IList<TreeNodeReferencesShapeClassNodes> linksToTargets = DomainRoleInfo.GetElementLinks<TreeNodeReferencesShapeClassNodes>(source, TreeNodeDomainRoleId);
			foreach (TreeNodeReferencesShapeClassNodes link in linksToTargets)
			{
				// A null target throws NullReferenceException here.
				if (target.Equals(link.ShapeClassNode))
				{
					// The first match wins; later duplicate links are not visited.
					return link;
				}
			}
			return null;
		}
		#endregion
	}
	#endregion // TreeNodeReferencesShapeClassNodes domain relationship
}
