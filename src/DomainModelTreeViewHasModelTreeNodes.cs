/*
 * Defines an embedding relationship in the Visualization and Modeling SDK store: each link joins
 * one DomainModelTreeView (source role, zero-to-many) to one ModelTreeNode (target role, exactly
 * one parent). Both instance properties and all static helpers reach the store through
 * DomainRoleInfo or ModelElement. They pick an end by one of the two role-id Guids declared below,
 * so those Guids must match the DomainObjectId values on the role properties. The role attributes
 * mark the node end to propagate deletion and the tree view end to carry copies to the link and
 * the opposite node. The static helpers let callers navigate from either end, either to the linked
 * elements or to the link objects themselves.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainModelTreeViewHasModelTreeNodes relationship
	/// <summary>
	/// DomainModelTreeViewHasModelTreeNodes relationship.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("55bc437f-b862-4e4d-8d53-a184870509e9")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[DomainRelationship(IsEmbedding = true)]
	public class DomainModelTreeViewHasModelTreeNodes
	 : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.ModelTreeNode target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainModelTreeViewDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ModelTreeNodeDomainRoleId, target))
		{
		}
		
		/// <summary>
		/// DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
		{
		}
		
		/// <summary>
		/// DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		// <summary>
		/// DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Roles
		#region DomainModelTreeViewDomainRoleId
		/// <summary>
		/// DomainModelTreeView domain role ID.
		/// </summary>
		public static readonly global::System.Guid DomainModelTreeViewDomainRoleId = new global::System.Guid(0xBF66FC54U,0x0A13,0x4766,0x86,0x5D,0x3E,0x19,0x90,0xF5,0x9A,0xDF);
		#endregion DomainModelTreeViewDomainRoleId
		#region ModelTreeNodeDomainRoleId
		/// <summary>
		/// ModelTreeNode domain role ID.
		/// </summary>
		public static readonly global::System.Guid ModelTreeNodeDomainRoleId = new global::System.Guid(0xB953332AU,0xBB2D,0x4A82,0xB2,0x6C,0x4E,0x92,0x73,0xA3,0x4A,0x03);
		#endregion ModelTreeNodeDomainRoleId
		#endregion
		#region Domain properties
		#region DomainModelTreeView
		/// <summary>
		/// DomainModelTreeView domain property.
		/// </summary>
		[DomainObjectId("bf66fc54-0a13-4766-865d-3e1990f59adf")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/DomainModelTreeView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/DomainModelTreeView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ModelTreeNodes", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/DomainModelTreeView.PropertyDisplayName", PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView DomainModelTreeView
		{
			// The debugger steps over this accessor instead of into it, so stepping through caller
			// code skips the store lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Asks the store for whichever element plays the tree view role on this link. The
				// explicit cast, unlike the "as" in GetEmbeddingModelTreeViewModel, throws rather
				// than returning null if the player has another type.
				return (global::Synedor.PDE.LanguageDSL.DomainModelTreeView)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainModelTreeViewDomainRoleId);
			}
			// Same step-over behaviour as the getter, applied to assignments.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replacing the source player re-parents the node under a different tree view. As
				// with any change to the store, this must run inside an open transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainModelTreeViewDomainRoleId, value);
			}
		}
		#endregion DomainModelTreeView
		
		#region ModelTreeNode
		/// <summary>
		/// Target element for EmbeddingModelTreeViewModel.
		/// </summary>
		[DomainObjectId("b953332a-bb2d-4a82-b26c-4e9273a34a03")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/ModelTreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="EmbeddingModelTreeViewModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/ModelTreeNode.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes/ModelTreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ModelTreeNode ModelTreeNode
		{
			// The debugger steps over this accessor, as with the tree view role.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the element playing the node role on this particular link. The cast
				// throws if that player is not a ModelTreeNode.
				return (global::Synedor.PDE.LanguageDSL.ModelTreeNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ModelTreeNodeDomainRoleId);
			}
			// Assignments to the target end are stepped over in the debugger in the same way.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Swaps which node this link embeds. The old node loses this parent link, and the
				// new one gains it. It needs an open store transaction like any other change.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ModelTreeNodeDomainRoleId, value);
			}
		}
		#endregion ModelTreeNode
		
		#endregion Domain properties
		#region Domain role Get and Set methods
		#region DomainModelTreeView
		/// <summary>
		/// Gets collection wrapper for role DomainModelTreeView.
		/// </summary>
		/// <param name="element">Source element.</param>
		/// <returns>Collection wrapper</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ModelTreeNode> GetModelTreeNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView element)
		{
			// Starts from the tree view, which plays the source role, and returns its nodes as a
			// LinkedElementCollection. Adding or removing items through that collection creates or
			// deletes links of this relationship, so it is more than a snapshot.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ModelTreeNode>, global::Synedor.PDE.LanguageDSL.ModelTreeNode>(element, DomainModelTreeViewDomainRoleId);
		}
		#endregion DomainModelTreeView
		#region ModelTreeNode
		/// <summary>
		/// Gets the linked element for domain role ModelTreeNode.
		/// </summary>
		/// <param name="element">AutoProperty source element.</param>
		/// <returns>Domain property value.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeView GetEmbeddingModelTreeViewModel(global::Synedor.PDE.LanguageDSL.ModelTreeNode element)
		{
			// Starts from the node, which plays the target role, and returns the element at the
			// other end. The "as" gives null when the node has no parent link yet. Because the
			// node role's multiplicity is One, at most one parent is expected.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ModelTreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainModelTreeView;
		}
		
		/// <summary>
		/// Sets the linked element for domain role ModelTreeNode.
		/// </summary>
		/// <param name="element">AutoProperty source element.</param>
		/// <param name="newDomainModelTreeView">New linked element.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetEmbeddingModelTreeViewModel(global::Synedor.PDE.LanguageDSL.ModelTreeNode element, global::Synedor.PDE.LanguageDSL.DomainModelTreeView newDomainModelTreeView)
		{
			// Points the node's single parent link at newDomainModelTreeView. This is the static
			// counterpart of assigning the DomainModelTreeView property on that link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ModelTreeNodeDomainRoleId, newDomainModelTreeView);
		}
		#endregion ModelTreeNode
		#endregion Domain role Get and Set methods
		#region Helper methods
		#region DomainModelTreeView collection
		/// <summary>
		/// Gets reference wrappers for all relationship instances associated with the specified DomainModelTreeView instance
		/// </summary>
		/// <param name="domainModelTreeViewInstance">Source DomainModelTreeView instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> GetLinksToModelTreeNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView domainModelTreeViewInstance)
		{
			// Returns the link objects rather than the nodes. This lets a caller inspect or delete
			// individual links while the nodes stay reachable through each link's ModelTreeNode
			// property.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes>(domainModelTreeViewInstance, DomainModelTreeViewDomainRoleId);
		}
		#endregion DomainModelTreeView collection
		#region ModelTreeNode collection
		/// <summary>
		/// Gets reference wrapper for the relationship instance associated with the specified ModelTreeNode instance
		/// </summary>
		/// <param name="modelTreeNodeInstance">Source ModelTreeNode instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes GetLinkToEmbeddingModelTreeViewModel(global::Synedor.PDE.LanguageDSL.ModelTreeNode modelTreeNodeInstance)
		{
			// Looked up from the node's side, so the list holds the links in which this node is
			// the embedded child.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> linksRef = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes>(modelTreeNodeInstance, ModelTreeNodeDomainRoleId);
			// The multiplicity of One is checked only by this assertion, which is active in debug
			// builds. Without it, a surplus link goes unnoticed and the first one is returned.
			global::System.Diagnostics.Debug.Assert(linksRef.Count <= 1, "Multiplicity of ModelTreeNode not obeyed.");
			// Returns null for a node that is not yet embedded, for example one just created and
			// not yet attached to a tree view.
			return linksRef.Count == 0 ? null : linksRef[0];
		}
		#endregion ModelTreeNode collection
		#region source and target
		/// <summary>
		/// Gets reference wrapper for all relationship instances with the specified source/target
		/// </summary>
		/// <param name="source">Relationship source</param>
		/// <param name="target">Relationship target</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> GetLinks(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.ModelTreeNode target)
		{
			// Filtering starts from the source's links, so the cost grows with how many nodes that
			// tree view embeds, not with the size of the store.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes>(source, DomainModelTreeViewDomainRoleId);
			// A fresh list is built, so the result does not change when links are later added or
			// removed.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> filteredLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes>();
			// Every link is visited, so all matches are collected rather than just the first one.
			foreach(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes link in links)
			{
				// Equals is called on target, so a null target throws as soon as the source has at
				// least one link. With no links it simply yields an empty result.
				if (target.Equals(link.ModelTreeNode)) filteredLinks.Add(link);
			}
			// Wraps the filtered list so callers cannot add or remove entries. For example, a
			// source embedding nodes A, B and C queried with B yields a one-element collection
			// holding the B link.
			return filteredLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Gets reference wrapper for the relationship instance with the specified source/target
		/// </summary>
		/// <param name="source">Relationship source</param>
		/// <param name="target">Relationship target</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes GetLink(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.ModelTreeNode target)
		{
			// Walks the same list as GetLinks but stops at the first match instead of collecting
			// all of them.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes>(source, DomainModelTreeViewDomainRoleId);
			// Links are visited in the order the store returns them, so with duplicates the
			// earliest one wins.
			foreach(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes link in links)
			{
				// The same null rule applies as in GetLinks: a null target throws once the source
				// has a link to compare.
				if (target.Equals(link.ModelTreeNode))
				{
					// For a source embedding A, B and C, asking for C compares A and B first and
					// returns here on the third link.
					return link;
				}
			}
			// Null means the node is not embedded under this source, either because it has another
			// parent or no parent at all.
			return null;
		}
		#endregion source and target
		#endregion Helper methods
		#region Domain Specific Code
		/// <summary>
		/// DomainModelTreeViewHasModelTreeNodes domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x55BC437FU,0xB862,0x4E4D,0x8D,0x53,0xA1,0x84,0x87,0x05,0x09,0xE9);
		#endregion Domain Specific Code
	}
	#endregion DomainModelTreeViewHasModelTreeNodes relationship
}
