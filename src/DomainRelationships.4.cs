#pragma warning disable 219, 162

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region ReferenceRSNodeReferencesReferenceNode domain relationship

	/// <summary>
	/// ReferenceRSNodeReferencesReferenceNode domain relationship. 
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("7e157ffe-7f6c-407f-93b3-0340f6b683a1")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class ReferenceRSNodeReferencesReferenceNode : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Creates ReferenceRSNodeReferencesReferenceNode link.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public ReferenceRSNodeReferencesReferenceNode(ReferenceRSNode source, ReferenceNode target)
			: base(source == null ? null : source.Partition, new RoleAssignment[]{new RoleAssignment(ReferenceRSNodeDomainRoleId, source), new RoleAssignment(ReferenceNodeDomainRoleId, target)}, null) {}

		/// <summary>
		/// Creates ReferenceRSNodeReferencesReferenceNode link.
		/// </summary>
		/// <param name="store">Store where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		public ReferenceRSNodeReferencesReferenceNode(Store store, params RoleAssignment[] roleAssignments)
			: base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates ReferenceRSNodeReferencesReferenceNode link.
		/// </summary>
		/// <param name="store">Store where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		public ReferenceRSNodeReferencesReferenceNode(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates ReferenceRSNodeReferencesReferenceNode link.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		public ReferenceRSNodeReferencesReferenceNode(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates ReferenceRSNodeReferencesReferenceNode link.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		public ReferenceRSNodeReferencesReferenceNode(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ReferenceRSNodeReferencesReferenceNode domain class 
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x7e157ffe, 0x7f6c, 0x407f, 0x93, 0xb3, 0x3, 0x40, 0xf6, 0xb6, 0x83, 0xa1);
		#endregion
		#region Properties: ReferenceRSNode, ReferenceNode

		/// <summary>
		/// This element's ReferenceRSNode property.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(DomainRoleOrder.Source, PropertyName="ReferenceNode", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceRSNode.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[DomainObjectId("880b9e0e-bb7e-41c3-88ca-4e7dd878c096")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			[DebuggerStepThrough]
			get
			{
				// The role player is read from the store by role id; changing that id breaks both
				// this getter and the static helpers.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)DomainRoleInfo.GetRolePlayer(this, ReferenceRSNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Setting the role player rewires this existing link to another element, so it
				// must run inside a store transaction.
				DomainRoleInfo.SetRolePlayer(this, ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets value of ReferenceRSNode property for the ReferenceRSNodeReferencesReferenceNode element.
		/// </summary>
		/// <param name="element">Element to query.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNode GetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceNode element)
		{
			// The cast uses as, so null comes back when the ReferenceNode is not linked.
			return DomainRoleInfo.GetLinkedElement(element, ReferenceNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
		}

		/// <summary>
		/// Sets ReferenceRSNode property for the ReferenceRSNodeReferencesReferenceNode element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceNode element, global::Synedor.PDE.LanguageDSL.ReferenceRSNode newReferenceRSNode)
		{
			// The role is One, so this replaces the ReferenceNode's existing link instead of
			// adding another.
			DomainRoleInfo.SetLinkedElement(element, ReferenceNodeDomainRoleId, newReferenceRSNode);
		}

		/// <summary>
		/// This element's ReferenceNode property.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(DomainRoleOrder.Target, PropertyName="ReferenceRSNode", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode/ReferenceNode.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DomainObjectId("a5acec03-25c5-4e67-910d-3b51221d2f16")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceNode ReferenceNode
		{
			[DebuggerStepThrough]
			get
			{
				// The cast assumes the store holds a ReferenceNode in this role, which the role's
				// declared type enforces.
				return (global::Synedor.PDE.LanguageDSL.ReferenceNode)DomainRoleInfo.GetRolePlayer(this, ReferenceNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// This rewires the target end of the link and needs an open transaction.
				DomainRoleInfo.SetRolePlayer(this, ReferenceNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets value of ReferenceNode property for the ReferenceRSNodeReferencesReferenceNode element.
		/// </summary>
		/// <param name="element">Element to query.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceNode GetReferenceNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element)
		{
			// Null is returned when the ReferenceRSNode has no linked ReferenceNode.
			return DomainRoleInfo.GetLinkedElement(element, ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceNode;
		}

		/// <summary>
		/// Sets ReferenceNode property for the ReferenceRSNodeReferencesReferenceNode element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetReferenceNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::Synedor.PDE.LanguageDSL.ReferenceNode newReferenceNode)
		{
			// Any link the ReferenceRSNode already has is replaced, because its role is
			// Multiplicity One.
			DomainRoleInfo.SetLinkedElement(element, ReferenceRSNodeDomainRoleId, newReferenceNode);
		}
		#endregion
		#region DomainRole key properties: ReferenceRSNodeDomainRoleId, ReferenceNodeDomainRoleId

		/// <summary>
		/// ReferenceRSNodeDomainRoleId domain role Id.
		/// </summary>
		public static readonly System.Guid ReferenceRSNodeDomainRoleId = new System.Guid(0x880b9e0e, 0xbb7e, 0x41c3, 0x88, 0xca, 0x4e, 0x7d, 0xd8, 0x78, 0xc0, 0x96);
		/// <summary>
		/// ReferenceNodeDomainRoleId domain role Id.
		/// </summary>
		public static readonly System.Guid ReferenceNodeDomainRoleId = new System.Guid(0xa5acec03, 0x25c5, 0x4e67, 0x91, 0xd, 0x3b, 0x51, 0x22, 0x1d, 0x2f, 0x16);
		#endregion
		#region Convenience Properties
		/// <summary>
		/// This link's ReferenceRSNode object.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode GetLinkToReferenceNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode referenceRSNodeInstance)
		{
			// Multiplicity One on the source role means a ReferenceRSNode should have at most one
			// such link; the assert only checks this in Debug builds, and a Release build silently
			// returns the first link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode> linksToTargets = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode>(referenceRSNodeInstance, ReferenceRSNodeDomainRoleId);
			Debug.Assert(linksToTargets.Count <= 1, "Multiplicity of ReferenceRSNode not obeyed.");
			// An empty list yields null, so callers must handle a ReferenceRSNode that has not
			// been linked yet even though the role is declared One.
			return linksToTargets.Count == 0 ? null: linksToTargets[0];
		}

		/// <summary>
		/// This link's ReferenceNode object.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode GetLinkToReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceNode referenceNodeInstance)
		{
			// The target role is also Multiplicity One, so the lookup runs from the ReferenceNode
			// side with the same at-most-one rule.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode> linksToSources = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode>(referenceNodeInstance, ReferenceNodeDomainRoleId);
			// This assert is compiled only into Debug builds; with duplicate links a Release build
			// returns whichever link the store lists first.
			Debug.Assert(linksToSources.Count <= 1, "Multiplicity of ReferenceNode not obeyed.");
			return linksToSources.Count == 0 ? null: linksToSources[0];
		}

		/// <summary>
		/// Gets a ReferenceRSNodeReferencesReferenceNode instance representing a source and target combination.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		/// <returns>List of ReferenceRSNodeReferencesReferenceNode instances, empty if there are no links found.</returns>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<ReferenceRSNodeReferencesReferenceNode> GetLinks(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ReferenceNode target)
		{
			// Matches are collected rather than returned at the first hit, so if the store ever
			// holds duplicate source-target links, all of them are reported.
			global::System.Collections.Generic.List<ReferenceRSNodeReferencesReferenceNode> linksFound = new global::System.Collections.Generic.List<ReferenceRSNodeReferencesReferenceNode>();
			global::System.Collections.Generic.IList<ReferenceRSNodeReferencesReferenceNode> linksToTargets = DomainRoleInfo.GetElementLinks<ReferenceRSNodeReferencesReferenceNode>(source, ReferenceRSNodeDomainRoleId);
			foreach (ReferenceRSNodeReferencesReferenceNode link in linksToTargets)
			{
				// Equals is called on target, so a null target throws NullReferenceException
				// instead of returning an empty collection.
				if (target.Equals(link.ReferenceNode))
				{
					linksFound.Add(link);
				}
			}
			// The list is wrapped as read-only, so callers cannot add to it; an empty result means
			// no link joins the two elements.
			return linksFound.AsReadOnly();
		}

		/// <summary>
		/// Gets a ReferenceRSNodeReferencesReferenceNode instance representing a source and target combination.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		/// <returns>ReferenceRSNodeReferencesReferenceNode instance or null if link not found.</returns>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode GetLink(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ReferenceNode target)
		{
			// Only the source's outgoing links are scanned, so the cost grows with the number of
			// links on the source, not on the target.
			global::System.Collections.Generic.IList<ReferenceRSNodeReferencesReferenceNode> linksToTargets = DomainRoleInfo.GetElementLinks<ReferenceRSNodeReferencesReferenceNode>(source, ReferenceRSNodeDomainRoleId);
			foreach (ReferenceRSNodeReferencesReferenceNode link in linksToTargets)
			{
				// A null target throws here, because Equals is called on it.
				if (target.Equals(link.ReferenceNode))
				{
					// Only the first matching link is returned; any duplicates are ignored.
					return link;
				}
			}
			return null;
		}
		#endregion
	}
	#endregion // ReferenceRSNodeReferencesReferenceNode domain relationship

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
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes> linksToTargets = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes>(shapeClassNodeInstance, ShapeClassNodeDomainRoleId);
			// As with the other link lookups, duplicates are reported only in Debug builds;
			// otherwise the first link wins.
			Debug.Assert(linksToTargets.Count <= 1, "Multiplicity of ShapeClassNode not obeyed.");
			// Null means the ShapeClassNode is not referenced by any TreeNode yet.
			return linksToTargets.Count == 0 ? null: linksToTargets[0];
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
