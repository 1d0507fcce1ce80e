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

}