using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

#pragma warning disable 1591		// Ignore "Missing XML Comment" warning

namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodesEmbeddingRSNodes
	#region TreeNodesEmbeddingRSNodes
	/// <summary>
	/// ReferenceTo TreeNodesEmbeddingRSNodes: TreeNode.
	/// ReferencedBy TreeNodesEmbeddingRSNodes: EmbeddingRSNodes.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("6d2a7896-17d3-4c67-9900-60c57a2baa71")]
	[DomainRelationship]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Diagnostics.Debug.Assert(System.Boolean,System.String)", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Runtime.Serialization.DataContractSerializer.IsStartObject(System.Xml.XmlDictionaryReader)", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Generated code.")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class TreeNodeReferencesEmbeddingRSNodes : ElementLink
	{
		#region Constructor, domain class Id
		/// <summary>
		/// TreeNodesEmbeddingRSNodes domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x6d2a7896, 0x17d3, 0x4c67, 0x99, 0x00, 0x60, 0xc5, 0x7a, 0x2b, 0xaa, 0x71);
		/// <summary>
		/// TreeNodesEmbeddingRSNodes domain role Id.
		/// </summary>
		public static readonly Guid TreeNodeDomainRoleId = new Guid(0xb4272d7d, 0x50d8, 0x4027, 0xa5, 0xa9, 0x21, 0x84, 0x18, 0xcc, 0xa0, 0x99);
		/// <summary>
		/// TreeNodesEmbeddingRSNodes domain role Id.
		/// </summary>
		public static readonly Guid EmbeddingRSNodeDomainRoleId = new Guid(0x323e88be, 0xf638, 0x4100, 0xa2, 0x71, 0x8a, 0xf4, 0xda, 0xd3, 0xbd, 0xaf);
		/// <summary>
		/// Constructor. Links source and target with an instance of a TreeNodeReferencesEmbeddingRSNodes link.
		/// </summary>
		public TreeNodeReferencesEmbeddingRSNodes(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode target) : 
				base( (source != null) ? source.Partition : null, new RoleAssignment(TreeNodeDomainRoleId, source), new RoleAssignment(EmbeddingRSNodeDomainRoleId, target))
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public TreeNodeReferencesEmbeddingRSNodes(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created. Can be null.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Generated code.")]
		public TreeNodeReferencesEmbeddingRSNodes(global::Microsoft.VisualStudio.Modeling.Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public TreeNodeReferencesEmbeddingRSNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created. Can be null.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Generated code.")]
		public TreeNodeReferencesEmbeddingRSNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role/Property accessors
		/// <summary>
		/// Gets or sets TreeNodesEmbeddingRSNodes domain role TreeNode.
		/// </summary>
		[DomainRole(DomainRoleOrder.Source, PropertyName = "EmbeddingRSNodes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/TreeNode.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/TreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/TreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("b4272d7d-50d8-4027-a5a9-218418cca099")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Generated code.")]
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[DebuggerStepThrough]
			get
			{
				// A direct cast rather than "as", so a role player of another type throws an
				// InvalidCastException. An unset role player gives null.
				return (TreeNode) DomainRoleInfo.GetRolePlayer(this, TreeNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Assigning through the store moves this link to a different TreeNode. It has to
				// happen inside a store transaction.
				DomainRoleInfo.SetRolePlayer(this, TreeNodeDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets TreeNodesEmbeddingRSNodes domain role EmbeddingRSNode.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target, PropertyName = "TreeNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/EmbeddingRSNode.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/EmbeddingRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes/EmbeddingRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("323e88be-f638-4100-a271-8af4dad3bdaf")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Generated code.")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRSNode EmbeddingRSNode
		{
			[DebuggerStepThrough]
			get
			{
				// A direct cast, so a role player of the wrong type throws rather than returning
				// null.
				return (EmbeddingRSNode) DomainRoleInfo.GetRolePlayer(this, EmbeddingRSNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// The EmbeddingRSNode role has multiplicity One. Repointing the link changes which
				// EmbeddingRSNode owns the single allowed link.
				DomainRoleInfo.SetRolePlayer(this, EmbeddingRSNodeDomainRoleId, value);
			}
		}
		#endregion
		#region Linked element collection accessors
		#region Static accessors
		/// <summary>
		/// Gets the related TreeNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNode GetTreeNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode element)
		{
			// The role id passed is the one the given EmbeddingRSNode plays, so the lookup returns
			// the player at the opposite end of the link. The "as" cast gives null when no link
			// exists or when the linked element is not a TreeNode.
			return DomainRoleInfo.GetLinkedElement(element, EmbeddingRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
		}
		/// <summary>
		/// Sets the related TreeNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static void SetTreeNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode element, global::Synedor.PDE.LanguageDSL.TreeNode newTreeNode)
		{
			// The role id is the one the element plays, and newTreeNode becomes the player at the
			// other end. Like other store changes, this must run inside an open store transaction.
			DomainRoleInfo.SetLinkedElement(element, EmbeddingRSNodeDomainRoleId, newTreeNode);
		}
		/// <summary>
		/// Gets collection of related EmbeddingRSNodes instances. Returns newly created collection which provides a live view of the data.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingRSNode> GetEmbeddingRSNodes(global::Synedor.PDE.LanguageDSL.TreeNode element)
		{
			// Keyed by the role the TreeNode plays, so the collection holds the EmbeddingRSNodes
			// at the far ends of its links. The view is live: adding to or removing from it
			// creates or deletes links in the store, and later changes to the store show up in it.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingRSNode>, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode>(element, TreeNodeDomainRoleId);
		}
		/// <summary>
		/// Gets a list of TreeNodeReferencesEmbeddingRSNodes links to which the given instance is related through a TreeNodeReferencesEmbeddingRSNodes relationship.
		/// If no relationships were found, returns empty collection.
		/// </summary>
        [DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes> GetLinksToEmbeddingRSNodes(global::Synedor.PDE.LanguageDSL.TreeNode treeNodeInstance)
		{
			// Returns the link objects rather than the linked elements. A tree node may have any
			// number of these links (ZeroMany), and a node with none gets an empty collection, not
			// null.
			return DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes>(treeNodeInstance, TreeNodeDomainRoleId);
		}
		/// <summary>
		/// Gets a reference to the TreeNodeReferencesEmbeddingRSNodes link to which the given instance is related through a TreeNodeReferencesEmbeddingRSNodes relationship.
		/// Returns a null reference if no match was found.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes GetLinkToTreeNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode embeddingRSNodeInstance)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes>(embeddingRSNodeInstance, EmbeddingRSNodeDomainRoleId);
			// The EmbeddingRSNode role is declared with Multiplicity.One, so there should be at
			// most one link here. The assert fires only in debug builds. In a release build with
			// extra links, the first one is returned silently.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EmbeddingRSNode not obeyed.");
			// No link yet, for example while the model is being built or after the link was
			// deleted, gives null rather than an exception.
			if (links.Count == 0)
				return null;
			return links[0];
		}
		/// <summary>
		/// Gets collection of TreeNodeReferencesEmbeddingRSNodes links created between the given source and target instances.
		/// </summary>
        [DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes> GetLinks(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode target)
		{
			global::System.Collections.Generic.List<TreeNodeReferencesEmbeddingRSNodes> results = new global::System.Collections.Generic.List<TreeNodeReferencesEmbeddingRSNodes>();
			// Only the source's side is searched, so the cost grows with the number of links on
			// the tree node, not with the size of the store.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes>(source, TreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes link in links)
			{
				// Equals is called on target, so target must not be null. Links whose
				// EmbeddingRSNode is null simply fail to match.
				if (target.Equals(link.EmbeddingRSNode))
				{
					// Every matching link is kept, not just the first, so any repeated links
					// between the same pair are all returned, in the order the store lists them.
					results.Add(link);
				}
			}
			// The read-only wrapper keeps callers from editing the result list. It is empty, never
			// null, when nothing matches.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Gets a reference to the single TreeNodeReferencesEmbeddingRSNodes link created between the given source and target instances.
		/// Returns a null reference if no match was found.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes GetLink(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode target)
		{
			// This is the same search as GetLinks, but it stops at the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes>(source, TreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes link in links)
			{
				// target must not be null, because Equals is called on it.
				if (target.Equals(link.EmbeddingRSNode))
				{
					// Only the first matching link is returned, and any later links between the
					// same pair are ignored.
					return link;
				}
			}
			// Null means the pair is not linked through this relationship.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
	#endregion
}
#pragma warning restore 1591