/*
 * Defines a Visual Studio Modeling SDK domain relationship, a link class that joins a
 * ReferenceRSNode in the source role to a ShapeRelationshipNode in the target role. The DomainRole
 * attributes let a source hold zero or many targets, while each target has at most one source.
 * Copying a source copies the link but not the target; copying a target carries no link. The
 * constructors build a link from the two role players (taking the source's partition), or from raw
 * role assignments in a store's default partition or a given partition. The instance properties
 * and static helpers all go through DomainRoleInfo with the two role Guids to read or change
 * either end, list links from one end, or find the link(s) between a given pair.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship ReferenceRSNodeReferencesShapeRelationshipNodes.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c32a3277-4171-48c4-9022-702e540389dc")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class ReferenceRSNodeReferencesShapeRelationshipNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ReferenceRSNodeReferencesShapeRelationshipNodes domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc32a3277, 0x4171, 0x48c4, 0x90, 0x22, 0x70, 0x2e, 0x54, 0x03, 0x89, 0xdc);

		/// <summary>
		/// DomainRelationship ReferenceRSNodeReferencesShapeRelationshipNodes.
		/// </summary>
		/// <param name="source">ReferenceRSNode that plays the role of ReferenceRSNode.</param>
		/// <param name="target">ShapeRelationshipNode that plays the role of ShapeRelationshipNode.</param>
		public ReferenceRSNodeReferencesShapeRelationshipNodes(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode target)
			: base(source == null ? null : source.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ReferenceRSNodeReferencesShapeRelationshipNodes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">Properties to be initialized as part of Link creation.</param>
		public ReferenceRSNodeReferencesShapeRelationshipNodes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store == null ? null : store.DefaultPartitionForClass(ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ReferenceRSNodeReferencesShapeRelationshipNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">Properties to be initialized as part of Link creation.</param>
		public ReferenceRSNodeReferencesShapeRelationshipNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region ReferenceRSNode domain property

		/// <summary>
		/// ReferenceRSNode domain role Id.
		/// </summary>
		public static readonly global::System.Guid ReferenceRSNodeDomainRoleId = new global::System.Guid(0x74d2c9f4, 0x0eea, 0x4458, 0x91, 0xd4, 0x19, 0x05, 0xac, 0x7c, 0x0f, 0x7a);

		/// <summary>
		/// Gets or sets the ReferenceRSNode in the ReferenceRSNodeReferencesShapeRelationshipNodes relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "ShapeRelationshipNodes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ReferenceRSNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("74d2c9f4-0eea-4458-91d4-1905ac7c0f7a")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ReferenceRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ReferenceRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			// Keeps the debugger from stepping into this one-line accessor, so stepping through
			// model code stays at the caller's level.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Asks the store for the element playing the source role of this link, identified
				// by ReferenceRSNodeDomainRoleId. The result comes back as a general model
				// element, and the direct cast narrows it to ReferenceRSNode.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
			}
			// Same stepping behaviour as the getter, applied to the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this existing link so that its source end is the given ReferenceRSNode;
				// the target end is left unchanged. Any rule that a target has at most one source
				// is judged against the new source.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the ReferenceRSNode linked to the given ShapeRelationshipNode in ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNode GetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode element)
		{
			// Navigates from a target to its source. The role id passed is the one the given
			// element itself plays (the target role), and the library returns the element at the
			// opposite end. The as-cast turns a result that is not a ReferenceRSNode into null
			// instead of throwing.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
		}
		/// <summary>
		/// Modifies link when the ReferenceRSNode plays a role in ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode element, global::Synedor.PDE.LanguageDSL.ReferenceRSNode newReferenceRSNode)
		{
			// The single-valued setter lives on the target side because the target role allows at
			// most one link. It passes the target's own role id so that newReferenceRSNode lands
			// at the opposite, source end of the link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, newReferenceRSNode);
		}
		#endregion
		#region ShapeRelationshipNode domain property

		/// <summary>
		/// ShapeRelationshipNode domain role Id.
		/// </summary>
		public static readonly global::System.Guid ShapeRelationshipNodeDomainRoleId = new global::System.Guid(0x0643f7de, 0xc7f5, 0x4585, 0x8c, 0x75, 0xb2, 0xb7, 0x71, 0x06, 0x5e, 0x61);

		/// <summary>
		/// Gets or sets the ShapeRelationshipNode in the ReferenceRSNodeReferencesShapeRelationshipNodes relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "ReferenceRSNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ShapeRelationshipNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0643f7de-c7f5-4585-8c75-b2b771065e61")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ShapeRelationshipNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes/ShapeRelationshipNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode ShapeRelationshipNode
		{
			// Keeps the debugger from stepping into the target getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Mirror of the source getter. The role id selects the target end of this link,
				// and the cast narrows the returned element to ShapeRelationshipNode.
				return (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId);
			}
			// Same stepping behaviour, applied to the target setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points this link's target end to the given ShapeRelationshipNode. Because a
				// target allows at most one link, the new target should not already be linked to
				// another source.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the ShapeRelationshipNodes linked to the given ReferenceRSNode in ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode> GetShapeRelationshipNodes(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element)
		{
			// Passes the source role id, so the collection holds the elements at the other end,
			// that is every ShapeRelationshipNode linked from this ReferenceRSNode. The returned
			// value is a collection of elements, not of link objects.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode>, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode>(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
		}

		/// <summary>
		/// Gets list of links when the ReferenceRSNode plays a role in ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> GetLinksToShapeRelationshipNodes(global::Synedor.PDE.LanguageDSL.ReferenceRSNode referenceRSNodeInstance)
		{
			// Returns the link objects themselves rather than the targets. Use this when the
			// caller needs the link, for example to read link data or remove a particular
			// connection. For example, a source linked to T1 and T2 yields two links, in the order
			// the store gives them.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes>(referenceRSNodeInstance, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
		}
		/// <summary>
		/// Gets link when the ShapeRelationshipNode plays a role in ReferenceRSNodeReferencesShapeRelationshipNodes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes GetLinkToReferenceRSNode(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode shapeRelationshipNodeInstance)
		{
			// Fetches every link in which the given element plays the target role. The target
			// role's multiplicity allows zero or one of these links.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes>(shapeRelationshipNodeInstance, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId);
			// This check runs only in debug builds. In release builds a broken model with two or
			// more links goes on silently and returns the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ShapeRelationshipNode not obeyed.");
			// An unlinked target is a normal case, not an error, so it gives null rather than
			// throwing.
			if (links.Count == 0)
			{
				// Callers must handle null for a ShapeRelationshipNode that has no
				// ReferenceRSNode.
				return null;
			}
			// Returns the single link; if the multiplicity was broken, the first link in the
			// store's order.
			return links[0];
		}

		/// <summary>
		/// Gets or Fetches link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> GetLinks(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode target)
		{
			// A fresh list is built on each call, so the result is a snapshot that later store
			// changes do not alter.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes>();
			// Starts from the source side and gets all of its outgoing links of this relationship.
			// The cost of the search therefore grows with the number of targets the source holds.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> storedLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes>(source, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
			// A linear scan; the store offers no direct lookup here for a source and target pair.
			foreach (global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes link in storedLinks)
			{
				// Compares through the target's Equals. A null target throws once the source has
				// at least one link, so the target must be non-null. With source links to T1 and
				// T2 and target T2, only the second link matches.
				if (target.Equals(link.ShapeRelationshipNode))
				{
					// A target allows at most one link, so in a consistent model this list ends up
					// with zero or one entries.
					links.Add(link);
				}
			}
			// Wraps the list in a read-only view, so callers cannot add or remove entries in the
			// result.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets or Fetches link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes GetLink(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode target)
		{
			// Same search as GetLinks, but it stops at the first match instead of collecting all
			// of them.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes> storedLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes>(source, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
			// Walks the source's links in store order. The same null-target precondition as
			// GetLinks applies in the comparison below.
			foreach (global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes link in storedLinks)
			{
				// Compares each link's target end with the requested target. Reading
				// link.ShapeRelationshipNode goes through the instance getter above.
				if (target.Equals(link.ShapeRelationshipNode))
				{
					// Returns at once. For links to T1 then T2 with target T2, T1 is checked and
					// skipped, and the T2 link is returned.
					return link;
				}
			}
			// Null means the two elements are not joined by this relationship, including when the
			// source has no links at all.
			return null;
		}
		#endregion
		#endregion
	}

}
