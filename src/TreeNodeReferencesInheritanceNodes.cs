/*
 * Defines a domain relationship for the Visual Studio Modeling SDK, an ElementLink that joins a
 * TreeNode (source role) to an InheritanceNode (target role). By the role attributes, a TreeNode
 * may reference any number of InheritanceNodes, and an InheritanceNode belongs to at most one
 * TreeNode. Every constructor ends in the base ElementLink constructor with a partition, role
 * assignments and optional property assignments. The constructors that take a store resolve that
 * partition from the store's default for DomainClassId. The two role GUIDs are the keys used
 * throughout: instance properties read or move one end of this link, and static helpers navigate
 * from either element or find the link objects joining them.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodeReferencesInheritanceNodes domain relationship

	/// <summary>
	/// Represents the DomainRelationship named 'TreeNodeReferencesInheritanceNodes'.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e1c72fae-28a0-4f5c-b1d9-0696a5034720")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public partial class TreeNodeReferencesInheritanceNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, domain class Id
		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xe1c72fae, 0x28a0, 0x4f5c, 0xb1, 0xd9, 0x06, 0x96, 0xa5, 0x03, 0x47, 0x20);

		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesInheritanceNodes(TreeNode source, InheritanceNode target)
			: base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesInheritanceNodes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(TreeNodeReferencesInheritanceNodes.DomainClassId) : null), roleAssignments, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesInheritanceNodes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(TreeNodeReferencesInheritanceNodes.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesInheritanceNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// TreeNodeReferencesInheritanceNodes domain relationship constructor. 
		/// </summary>
		public TreeNodeReferencesInheritanceNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role and property accessors
		#region TreeNode domain role 'TreeNode'

		/// <summary>
		/// RoleId for TreeNode domain role 'TreeNode'.
		/// </summary>
		public static readonly global::System.Guid TreeNodeDomainRoleId = new global::System.Guid(0xee52e6b1, 0x7789, 0x4d5a, 0xb9, 0x7c, 0x81, 0xf6, 0x21, 0xcd, 0x95, 0xab);

		/// <summary>
		/// Gets or sets the linked TreeNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/TreeNode.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = @"InheritanceNodes", PropertyDisplayNameKey = @"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/TreeNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ee52e6b1-7789-4d5a-b97c-81f621cd95ab")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/TreeNode.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			// The debugger steps over this accessor, so stepping into a role read lands in the
			// caller rather than in the modeling library.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the player of the source role on this link and casts it explicitly.
				// Unlike the static GetTreeNode, which uses 'as', a player of another type would
				// throw here rather than yield null.
				return (global::Synedor.PDE.LanguageDSL.TreeNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changes which TreeNode plays the source role on this existing link. The link
				// object itself is kept, so code holding a reference to it still sees the same
				// link after the change.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the TreeNode.
		/// </summary>
		/// <param name="element">InheritanceNode instance to be used for retrieving the related TreeNode.</param>
		/// <returns>Related TreeNode instance. Null if no related instance is found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNode GetTreeNode(global::Synedor.PDE.LanguageDSL.InheritanceNode element)
		{
			// The role id passed is the one the argument plays (InheritanceNode), and
			// GetLinkedElement returns the element at the opposite end. The 'as' cast gives null
			// when the InheritanceNode has no link or the far element is not a TreeNode.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
		}

		/// <summary>
		/// Sets the TreeNode.
		/// </summary>
		/// <param name="element">InheritanceNode instance to be used for setting the related TreeNode.</param>
		/// <param name="newTreeNode">Related TreeNode instance that should be set as the TreeNode.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetTreeNode(global::Synedor.PDE.LanguageDSL.InheritanceNode element, global::Synedor.PDE.LanguageDSL.TreeNode newTreeNode)
		{
			// Works from the InheritanceNode's side with its own role id. That role allows at most
			// one TreeNode, so newTreeNode fills that single slot rather than adding to a list.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId, newTreeNode);
		}
		#endregion
		#region InheritanceNode domain role 'InheritanceNode'

		/// <summary>
		/// RoleId for InheritanceNode domain role 'InheritanceNode'.
		/// </summary>
		public static readonly global::System.Guid InheritanceNodeDomainRoleId = new global::System.Guid(0x64c38b59, 0xba61, 0x4ace, 0xa2, 0xe3, 0x87, 0x28, 0x5c, 0x6d, 0x25, 0x7d);

		/// <summary>
		/// Gets or sets the linked InheritanceNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("64c38b59-ba61-4ace-a2e3-87285c6d257d")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/InheritanceNode.DisplayName", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/InheritanceNode.Description", typeof(LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = @"TreeNode", PropertyDisplayNameKey = @"Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes/InheritanceNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		public virtual global::Synedor.PDE.LanguageDSL.InheritanceNode InheritanceNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target-role player of this link. It uses the same explicit-cast
				// pattern as the TreeNode getter above.
				return (global::Synedor.PDE.LanguageDSL.InheritanceNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this link's target end to another InheritanceNode. The source end stays
				// the same, and the same link object is kept.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the InheritanceNode collection for TreeNode.
		/// </summary>
		/// <param name="element">TreeNode instance to be used for retrieving related InheritanceNode collection.</param>
		/// <returns>Related InheritanceNode collection.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InheritanceNode> GetInheritanceNodes(global::Synedor.PDE.LanguageDSL.TreeNode element)
		{
			// The id given is the role the TreeNode plays (source), and the collection holds the
			// elements at the far end, the InheritanceNodes. This is the many side, so a TreeNode
			// with no links gives an empty collection rather than null.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<InheritanceNode>, InheritanceNode>(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
		}
		#endregion

		#region GetLinksToInheritanceNodes(TreeNode)
		/// <summary>
		/// Gets the TreeNodeReferencesInheritanceNodes links of the domain role 'TreeNode'.
		/// </summary>
		/// <param name="treeNodeInstance">TreeNode instance to be used for retrieving TreeNodeReferencesInheritanceNodes links.</param>
		/// <returns>ReadOnlyCollection of TreeNodeReferencesInheritanceNodes links instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> GetLinksToInheritanceNodes(global::Synedor.PDE.LanguageDSL.TreeNode treeNodeInstance)
		{
			// Returns the link objects rather than their InheritanceNodes. This lets a caller
			// reach each link itself, for example to read or change its role players, while
			// GetInheritanceNodes only yields the far-end elements.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes>(treeNodeInstance, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
		}

		/// <summary>
		/// Gets the TreeNodeReferencesInheritanceNodes link of the domain role 'InheritanceNode'.
		/// </summary>
		/// <param name="inheritanceNodeInstance">InheritanceNode instance to be used for retrieving TreeNodeReferencesInheritanceNodes links.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes GetLinkToTreeNode(global::Synedor.PDE.LanguageDSL.InheritanceNode inheritanceNodeInstance)
		{
			// Gathers every link in which this InheritanceNode plays the target role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes>(inheritanceNodeInstance, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId);
			// The target role is declared ZeroOne, so more than one link means the store holds
			// more than the relationship allows. Debug.Assert only runs in debug builds, and in a
			// release build a surplus link is not reported here.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of InheritanceNode not obeyed.");
			// An InheritanceNode that has not been attached to any TreeNode has no link. In that
			// case the caller gets null rather than an exception.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// With the multiplicity kept there is exactly one link here, so index 0 is that
				// link.
				return links[0];
			}
		}

		/// <summary>
		/// Gets links from source TreeNode.
		/// </summary>
		/// <param name="source">TreeNode instance.</param>
		/// <param name="target">InheritanceNode instance.</param>
		/// <returns>List of TreeNodeReferencesInheritanceNodes links instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> GetLinks(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.InheritanceNode target)
		{
			// Matches are gathered in a fresh local list. The collection returned therefore
			// reflects the links found at the time of the call.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> returnValue = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes>();
			// Only the source side is queried. All links leaving the TreeNode are fetched, and the
			// target end is filtered in the loop below.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes>(source, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
			// Walks the source's links in the order the store returns them. That order is also the
			// order of the result.
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes link in links)
			{
				// Equals is called on target, so target must be non-null whenever the source has
				// at least one link. If the source has no links the loop body never runs, and a
				// null target goes unnoticed.
				if (target.Equals(link.InheritanceNode))
				{
					// Every matching link is kept, not just the first. If several links join the
					// same pair, all of them appear in the result.
					returnValue.Add(link);
				}
			}
			// When nothing matches, the result is an empty read-only collection, never null.
			return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Gets link between source TreeNode and target InheritanceNode.
		/// </summary>
		/// <param name="source">TreeNode instance.</param>
		/// <param name="target">InheritanceNode instance.</param>
		/// <returns>TreeNodeReferencesInheritanceNodes link instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes GetLink(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.InheritanceNode target)
		{
			// Fetches every link leaving the source, as GetLinks does. Here the first match is
			// returned instead of all of them.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes>(source, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
			// Scanning stops at the first match. For a source with links to I1 and I2 and target
			// I2, the loop skips the first link and returns the second.
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes link in links)
			{
				// As in GetLinks, target must be non-null once the source has links, because
				// Equals is called on it.
				if (target.Equals(link.InheritanceNode))
				{
					// If several links joined the same pair, only the earliest in store order
					// would be returned here.
					return link;
				}
			}
			// Null means no link joins this source to this target. The same happens when the
			// source has no links at all.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
}
