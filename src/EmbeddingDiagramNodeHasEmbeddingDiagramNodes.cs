#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region EmbeddingDiagramNodeHasEmbeddingDiagramNodes

	/// <summary>
	/// DomainRelationship EmbeddingDiagramNodeHasEmbeddingDiagramNodes.
	/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b33486e1-ca79-4c57-a725-5efadc23f36d")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class EmbeddingDiagramNodeHasEmbeddingDiagramNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties

		/// <summary>
		/// EmbeddingDiagramNodeHasEmbeddingDiagramNodes domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb33486e1, 0xca79, 0x4c57, 0xa7, 0x25, 0x5e, 0xfa, 0xdc, 0x23, 0xf3, 0x6d);
		/// <summary>
		/// EmbeddingDiagramNodeHasEmbeddingDiagramNodes domain role SourceEmbeddingDiagramNode Id.
		/// </summary>
		public static readonly global::System.Guid SourceEmbeddingDiagramNodeDomainRoleId = new global::System.Guid(0x7a2c04d4, 0xd3f5, 0x49de, 0xaf, 0x33, 0xf0, 0x41, 0xa4, 0xdb, 0x57, 0x27);
		/// <summary>
		/// EmbeddingDiagramNodeHasEmbeddingDiagramNodes domain role TargetEmbeddingDiagramNode Id.
		/// </summary>
		public static readonly global::System.Guid TargetEmbeddingDiagramNodeDomainRoleId = new global::System.Guid(0xb074fcc1, 0x5a69, 0x4be6, 0x9b, 0xa, 0x65, 0xa2, 0xb0, 0x3f, 0xa6, 0xe8);

		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> without any <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> or <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/>.
		/// </summary>
		public EmbeddingDiagramNodeHasEmbeddingDiagramNodes(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode source, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId, target), null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> but without <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> elements.
		/// </summary>
		/// <param name="store"><see cref="Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EmbeddingDiagramNodeHasEmbeddingDiagramNodes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="store"><see cref="Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments for the new link.</param>
		public EmbeddingDiagramNodeHasEmbeddingDiagramNodes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EmbeddingDiagramNodeHasEmbeddingDiagramNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments for the new link.</param>
		public EmbeddingDiagramNodeHasEmbeddingDiagramNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}	
		#endregion
		#region Role Instance APIs
		#region SourceEmbeddingDiagramNode

		/// <summary>
		/// Getter for role SourceEmbeddingDiagramNode.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "EmbeddingDiagramNodes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/SourceEmbeddingDiagramNode.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany), Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("7a2c04d4-d3f5-49de-af33-f041a4db5727")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/SourceEmbeddingDiagramNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/SourceEmbeddingDiagramNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode SourceEmbeddingDiagramNode
		{
			// Attributes like this one keep the debugger from stepping into the accessor. They do
			// not change its behavior.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast assumes the role player is an EmbeddingDiagramNode. The role attribute
				// restricts the role to that type.
				return (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source re-parents the nested node under the new element. It must
				// run inside a store transaction, like any model change.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Static getter for opposite role SourceEmbeddingDiagramNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough, global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode GetSourceEmbeddingDiagramNode(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element)
		{
			// The element passed here plays the target role, so the lookup goes through the target
			// role id and returns the element on the opposite (source) side: the node's parent.
			// Passing the source role id would return children instead.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
		}

		/// <summary>
		/// Static setter for opposite role SourceEmbeddingDiagramNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough, global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		public static void SetSourceEmbeddingDiagramNode(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode newSourceEmbeddingDiagramNode)
		{
			// Uses the target role id for the same reason as the getter: the element is the nested
			// node, and the new value becomes its single parent. Any existing link from that node
			// is replaced, because the target role has multiplicity One.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId, newSourceEmbeddingDiagramNode);
		}
		
		#endregion
		#region TargetEmbeddingDiagramNode

		/// <summary>
		/// Getter for role TargetEmbeddingDiagramNode.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "SourceEmbeddingDiagramNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/TargetEmbeddingDiagramNode.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One), Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b074fcc1-5a69-4be6-9b0a-65a2b03fa6e8")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/TargetEmbeddingDiagramNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes/TargetEmbeddingDiagramNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode TargetEmbeddingDiagramNode
		{
			// The getter below reads the nested node from the link itself, not from either node's
			// collection.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The target role is marked to propagate delete. Deleting this link, or the parent
				// it hangs from, also removes the nested node.
				return (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the target moves this link onto another node. That node must not
				// already have a parent, or the One multiplicity on the target role is broken.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Static getter for opposite role TargetEmbeddingDiagramNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode> GetEmbeddingDiagramNodes(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode element)
		{
			// The collection is keyed on the source role, so it lists the nodes nested directly
			// under this element. Adding to or removing from it creates or deletes embedding links
			// in the store, and that requires an open transaction.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode>, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode>(element, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
		}
		#endregion
		#endregion
		#region LinkedElements accessor methods
		#region EmbeddingDiagramNodeHasEmbeddingDiagramNodesInstances
		/// <summary>
		/// Gets the list of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> links for the specified <see cref="EmbeddingDiagramNode"/> source instance.
		/// </summary>
		/// <param name="sourceEmbeddingDiagramNodeInstance">Source <see cref="EmbeddingDiagramNode"/> instance for which to retrieve the linked <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> elements.</param>
		/// <returns>A list of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> elements. The returned list is read-only.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> GetLinksToEmbeddingDiagramNodes(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode sourceEmbeddingDiagramNodeInstance)
		{
			// Every link where this node is the parent, in the store's link order. The result is
			// read-only.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(sourceEmbeddingDiagramNodeInstance, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
		}
		#endregion
		#region EmbeddingDiagramNodeHasEmbeddingDiagramNodesInstance
		/// <summary>
		/// Gets the linked <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> element for the specified <see cref="EmbeddingDiagramNode"/> target instance. Returns null if no element is linked.
		/// </summary>
		/// <param name="targetEmbeddingDiagramNodeInstance">Target <see cref="EmbeddingDiagramNode"/> instance for which to retrieve the linked <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> element.</param>
		/// <returns><see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> element linked to the specified <see cref="EmbeddingDiagramNode"/> element if a link exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes GetLinkToSourceEmbeddingDiagramNode(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode targetEmbeddingDiagramNodeInstance)
		{
			// Queried from the target side, so it finds the link to this node's parent, not the
			// links to its children.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(targetEmbeddingDiagramNodeInstance, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId);
			// The target role is declared with multiplicity One, so a nested node has at most one
			// parent link. The assert only runs in debug builds. Release builds silently return
			// the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of TargetEmbeddingDiagramNode not obeyed.");
			// An empty list means the node is not nested under any other node. This returns null
			// rather than throwing.
			return links.Count == 0 ? null : links[0];
		}
		#endregion
		#endregion
		#region EmbeddingDiagramNodeHasEmbeddingDiagramNodes links "Manager" methods
		#region GetLinks static method
		/// <summary>
		/// Gets the list of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> links that exist between the specified <see cref="EmbeddingDiagramNode"/> source instance and <see cref="EmbeddingDiagramNode"/> target instance.
		/// </summary>
		/// <param name="source">Source role <see cref="EmbeddingDiagramNode"/> instance.</param>
		/// <param name="target">Target role <see cref="EmbeddingDiagramNode"/> instance.</param>
		/// <returns>A list of <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> elements. The returned list is read-only.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> GetLinks(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode source, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode target)
		{
			// Matches are gathered into a new list, so the store's own link list is never exposed.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes>();
			// This reads links only from the source side. A link whose source is a different node
			// is never returned, even if it points at the same target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(source, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
			// The store's link order is kept in the result.
			foreach (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes link in allLinks)
			{
				// target is dereferenced here, so it must not be null whenever source has at least
				// one outgoing link. A source with no links returns an empty list even for a null
				// target.
				if (target.Equals(link.TargetEmbeddingDiagramNode))
				{
					// At most one link between the same pair can match here, because the target
					// role has multiplicity One.
					links.Add(link);
				}
			}
			// The list is a fresh snapshot. Links created or deleted later do not appear in it,
			// and callers cannot change it.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the <see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> link that exists between the specified <see cref="EmbeddingDiagramNode"/> source instance and <see cref="EmbeddingDiagramNode"/> target instance.
		/// </summary>
		/// <param name="source">Source role <see cref="EmbeddingDiagramNode"/> instance.</param>
		/// <param name="target">Target role <see cref="EmbeddingDiagramNode"/> instance.</param>
		/// <returns><see cref="EmbeddingDiagramNodeHasEmbeddingDiagramNodes"/> element if a link found, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes GetLink(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode source, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode target)
		{
			// Same lookup as GetLinks, but it stops at the first match. Because each nested node
			// has only one parent link, there can be at most one match anyway.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(source, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
			// Returns the first match in store order. Any later duplicates are ignored.
			foreach (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes link in allLinks)
			{
				// target must be non-null once source has any link, because Equals is called on
				// it.
				if (target.Equals(link.TargetEmbeddingDiagramNode))
				{
					// Returns the link itself, not the target node.
					return link;
				}
			}
			// Returned when source has no link to target, including when source has no links at
			// all.
			return null;
		}
		#endregion		
		#endregion
	}
	#endregion // EmbeddingDiagramNodeHasEmbeddingDiagramNodes

}
#pragma warning restore 1591