/*
 * Defines a DSL Tools element link that joins one TreeNode (the source) to a ReferenceRSNode (the
 * target), along with static helpers that navigate the link from either end. Each end is named by
 * a role Guid. Every accessor passes one of these ids to DomainRoleInfo or ModelElement, which
 * look up links held in the Store rather than in fields of this class. The role attributes make
 * the TreeNode end many-valued and the ReferenceRSNode end single-valued, so a TreeNode can hold
 * any number of ReferenceRSNodes while each ReferenceRSNode has at most one TreeNode, a bound that
 * GetLinkToTreeNode asserts. Copying a TreeNode is marked to copy the link but not the
 * ReferenceRSNode it points at.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodeReferencesReferenceRSNodes domain relationship

	/// <summary>
	/// Represents the DomainRelationship named 'TreeNodeReferencesReferenceRSNodes'.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9754f610-96b5-4421-a0f7-6b8a1ec85f93")]
	public partial class TreeNodeReferencesReferenceRSNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class Id
		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x9754f610, 0x96b5, 0x4421, 0xa0, 0xf7, 0x6b, 0x8a, 0x1e, 0xc8, 0x5f, 0x93);

		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesReferenceRSNodes(TreeNode source, ReferenceRSNode target)
			: base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesReferenceRSNodes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(TreeNodeReferencesReferenceRSNodes.DomainClassId) : null), roleAssignments, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesReferenceRSNodes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(TreeNodeReferencesReferenceRSNodes.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesReferenceRSNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesReferenceRSNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesReferenceRSNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role and property accessors
		#region TreeNode domain role 'TreeNode'

		/// <summary>
		/// RoleId for TreeNode domain role 'TreeNode'.
		/// </summary>
		public static readonly global::System.Guid TreeNodeDomainRoleId = new global::System.Guid(0x94dce324, 0xcfbb, 0x45f5, 0xac, 0x45, 0x28, 0xc5, 0xbb, 0x37, 0xec, 0xcb);

		/// <summary>
		/// Gets or sets the linked TreeNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/TreeNode.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = @"ReferenceRSNodes", PropertyDisplayNameKey = @"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/TreeNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("94dce324-cfbb-45f5-ac45-28c5bb37eccb")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/TreeNode.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			// The getter reads the source end of this one link instance; DebuggerStepThrough only
			// keeps the debugger from stepping into this short accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer hands back the element at the TreeNode end typed as a
				// ModelElement, hence the explicit cast to TreeNode.
				return (global::Synedor.PDE.LanguageDSL.TreeNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
			}
			// Setting the source end re-points this existing link to another TreeNode instead of
			// deleting and recreating it; like every store change it has to run inside an open
			// store transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// TreeNodeDomainRoleId selects which end is replaced; passing the other role id
				// here would move the ReferenceRSNode end instead.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the TreeNode.
		/// </summary>
		/// <param name="element">ReferenceRSNode instance to be used for retrieving the related TreeNode.</param>
		/// <returns>Related TreeNode instance. Null if no related instance is found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNode GetTreeNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element)
		{
			// Navigation starts at the ReferenceRSNode, so the id passed is the role that element
			// plays (ReferenceRSNodeDomainRoleId), and the store returns the element at the
			// opposite end; the as cast yields null when this ReferenceRSNode has no TreeNode
			// link.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
		}

		/// <summary>
		/// Sets the TreeNode.
		/// </summary>
		/// <param name="element">ReferenceRSNode instance to be used for setting the related TreeNode.</param>
		/// <param name="newTreeNode">Related TreeNode instance that should be set as the TreeNode.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetTreeNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::Synedor.PDE.LanguageDSL.TreeNode newTreeNode)
		{
			// Again keyed by the role the ReferenceRSNode plays; because that end is
			// single-valued, newTreeNode becomes the one TreeNode of this element rather than an
			// extra link beside an existing one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId, newTreeNode);
		}
		#endregion
		#region ReferenceRSNode domain role 'ReferenceRSNode'

		/// <summary>
		/// RoleId for ReferenceRSNode domain role 'ReferenceRSNode'.
		/// </summary>
		public static readonly global::System.Guid ReferenceRSNodeDomainRoleId = new global::System.Guid(0x43d81392, 0x13cb, 0x403b, 0x8d, 0x62, 0x2a, 0x26, 0xb8, 0x7e, 0x2d, 0xbe);

		/// <summary>
		/// Gets or sets the linked ReferenceRSNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = @"TreeNode", PropertyDisplayNameKey = @"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/ReferenceRSNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("43d81392-13cb-403b-8d62-2a26b87e2dbe")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/ReferenceRSNode.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes/ReferenceRSNode.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			// Getter for the target end of this link instance, mirroring the TreeNode property
			// with the other role id.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Cast from ModelElement to ReferenceRSNode, as in the TreeNode getter.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId);
			}
			// Setting the target end moves this link to another ReferenceRSNode, again only inside
			// a store transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Keyed by ReferenceRSNodeDomainRoleId so only the target end changes; the
				// TreeNode end of this link stays as it was.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the ReferenceRSNode collection for TreeNode.
		/// </summary>
		/// <param name="element">TreeNode instance to be used for retrieving related ReferenceRSNode collection.</param>
		/// <returns>Related ReferenceRSNode collection.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNode> GetReferenceRSNodes(global::Synedor.PDE.LanguageDSL.TreeNode element)
		{
			// Navigation starts at the TreeNode, whose role is many-valued, so a
			// LinkedElementCollection is returned instead of one element; it is a live view over
			// the store, so adding or removing items creates or deletes
			// TreeNodeReferencesReferenceRSNodes links, and a TreeNode with no links yields an
			// empty collection.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<ReferenceRSNode>, ReferenceRSNode>(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
		}
		#endregion

		#region GetLinksToReferenceRSNodes(TreeNode)
		/// <summary>
		/// Gets the TreeNodeReferencesReferenceRSNodes links of the domain role 'TreeNode'.
		/// </summary>
		/// <param name="treeNodeInstance">TreeNode instance to be used for retrieving TreeNodeReferencesReferenceRSNodes links.</param>
		/// <returns>ReadOnlyCollection of TreeNodeReferencesReferenceRSNodes links instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> GetLinksToReferenceRSNodes(global::Synedor.PDE.LanguageDSL.TreeNode treeNodeInstance)
		{
			// Returns the link objects themselves rather than the ReferenceRSNodes, which lets a
			// caller read or change each link's ends or delete a single link; the collection is
			// read-only and is empty for a TreeNode with no links.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes>(treeNodeInstance, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
		}

		/// <summary>
		/// Gets the TreeNodeReferencesReferenceRSNodes link of the domain role 'ReferenceRSNode'.
		/// </summary>
		/// <param name="referenceRSNodeInstance">ReferenceRSNode instance to be used for retrieving TreeNodeReferencesReferenceRSNodes links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes GetLinkToTreeNode(global::Synedor.PDE.LanguageDSL.ReferenceRSNode referenceRSNodeInstance)
		{
			// Keyed by the role the ReferenceRSNode plays, so these are exactly the links in which
			// it is the target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes>(referenceRSNodeInstance, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId);
			// The single-valued end allows at most one such link; Debug.Assert only runs in debug
			// builds, so a release build does not check this bound.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ReferenceRSNode not obeyed.");
			// No link means the ReferenceRSNode is not attached to any TreeNode, and null is
			// returned rather than an exception.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// With one link it is the only candidate; should the bound ever be exceeded in a
				// release build, the first link in store order is returned and the others are
				// ignored.
				return links[0];
			}
		}

		/// <summary>
		/// Gets links from source TreeNode.
		/// </summary>
		/// <param name="source">TreeNode instance.</param>
		/// <param name="target">ReferenceRSNode instance.</param>
		/// <returns>List of TreeNodeReferencesReferenceRSNodes links instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> GetLinks(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.ReferenceRSNode target)
		{
			// Matches are gathered in a fresh list so the list returned by the store is left
			// untouched.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> returnValue = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes>();
			// Only links in which source plays the TreeNode role are fetched; the target end is
			// filtered below.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes>(source, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes link in links)
			{
				// The comparison calls target.Equals, so target must be non-null once source has
				// any links; a source with no links returns an empty collection before target is
				// touched.
				if (target.Equals(link.ReferenceRSNode))
				{
					// Every matching link is kept, so if the same pair is joined more than once,
					// for example links to A, B, A with target A, the result holds two links in
					// the order the store listed them.
					returnValue.Add(link);
				}
			}
			// Exposed read-only; the collection is empty when no link joins the pair.
			return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Gets link between source TreeNode and target ReferenceRSNode.
		/// </summary>
		/// <param name="source">TreeNode instance.</param>
		/// <param name="target">ReferenceRSNode instance.</param>
		/// <returns>TreeNodeReferencesReferenceRSNodes link instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes GetLink(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.ReferenceRSNode target)
		{
			// Same lookup as GetLinks, but the scan below stops at the first match instead of
			// collecting all of them.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes>(source, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes link in links)
			{
				// Same Equals test as GetLinks, so target must be non-null whenever source has
				// links.
				if (target.Equals(link.ReferenceRSNode))
				{
					// Returning on the first match means later links to the same target are
					// skipped; with links to A, B, A and target A, only the first link to A comes
					// back.
					return link;
				}
			}
			// Null signals that no link joins this source and target.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
}
