/*
 * Two domain relationships are declared for a modeling store. The first links each TreeNode to a
 * single AttributedDomainElement. The second links a parent ShapeClass to any number of child
 * ShapeClasses, and each child has one parent. Neither class keeps fields of its own: its members
 * read and write links through DomainRoleInfo or GetRoleCollection, keyed by a role GUID, so the
 * role ID an accessor passes decides which end it starts from and which end it returns. Instance
 * properties read or move the two players of one existing link, static Get/Set helpers start from
 * an element and reach the opposite end, and the query methods return link objects by scanning the
 * source's links and filtering by target. Writes change the store, so they need an open store
 * transaction.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodeReferencesDomainElement
	/// <summary>
	/// DomainRelationship TreeNodeReferencesDomainElement.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("8364bf94-b298-4a56-a930-99a3dd40bd59")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class TreeNodeReferencesDomainElement : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
	#region Constructor, domain class Id
	
		/// <summary>
		/// TreeNodeReferencesDomainElement domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x8364bf94, 0xb298, 0x4a56, 0xa9, 0x30, 0x99, 0xa3, 0xdd, 0x40, 0xbd, 0x59);
	
		/// <summary>
		/// TreeNodeReferencesDomainElement constructor.
		/// </summary>
		public TreeNodeReferencesDomainElement(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.AttributedDomainElement target) : base((source == null ? null : source.Partition), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.TreeNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.AttributedDomainElementDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// TreeNodeReferencesDomainElement constructor.
		/// </summary>
		public TreeNodeReferencesDomainElement(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}
		/// <summary>
		/// TreeNodeReferencesDomainElement constructor.
		/// </summary>
		public TreeNodeReferencesDomainElement(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// TreeNodeReferencesDomainElement constructor.
		/// </summary>
		public TreeNodeReferencesDomainElement(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// TreeNodeReferencesDomainElement constructor.
		/// </summary>
		public TreeNodeReferencesDomainElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments)
		{
		}
		
	#endregion
	#region TreeNode domain role TreeNode
		/// <summary>
		/// TreeNodeReferencesDomainElement domain role TreeNode.
		/// DomainRole TreeNode.
		/// </summary>
		public static readonly global::System.Guid TreeNodeDomainRoleId = new global::System.Guid(0x90968612, 0xeee3, 0x4792, 0xac, 0x4e, 0x97, 0xcb, 0x27, 0x26, 0xd6, 0x19);
		
		/// <summary>
		/// Gets or sets linked element TreeNode.
		/// TreeNodeReferencesDomainElement : TreeNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "DomainElement", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/TreeNode.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("90968612-eee3-4792-ac4e-97cb2726d619")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/TreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/TreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it,
			// so stepping through calling code skips the store lookup below.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns whatever element plays the TreeNode role on this link,
				// typed as a general model element. The cast narrows it to TreeNode, the player
				// type declared for this source role.
				return (global::Synedor.PDE.LanguageDSL.TreeNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, TreeNodeDomainRoleId);
			}
			// The same step-over marker applies to the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a different TreeNode re-points this link's source end instead of
				// creating a new link. If the new node already has its own link of this type, it
				// ends up holding two, which is exactly the case the assertion in
				// GetLinkToDomainElement flags, because the TreeNode role is declared with
				// Multiplicity One.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, TreeNodeDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets linked element DomainElement.
		/// TreeNode : DomainElement.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AttributedDomainElement GetDomainElement(global::Synedor.PDE.LanguageDSL.TreeNode element)
		{
			// Passing TreeNodeDomainRoleId tells GetLinkedElement that element plays the TreeNode
			// role, so it returns the player at the opposite end, the referenced
			// AttributedDomainElement. The as cast gives null instead of throwing if nothing of
			// that type is found, so callers must handle an unlinked node.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.TreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.AttributedDomainElement;
		}
		/// <summary>
		/// Sets linked element DomainElement.
		/// TreeNode : DomainElement.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDomainElement(global::Synedor.PDE.LanguageDSL.TreeNode element, global::Synedor.PDE.LanguageDSL.AttributedDomainElement newAttributedDomainElement)
		{
			// This is keyed by the TreeNode role, so element is the node being re-pointed. Because
			// that role allows only one link, setting a new element replaces the node's existing
			// link to its old element rather than adding a second one beside it.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.TreeNodeDomainRoleId, newAttributedDomainElement);
		}
	#endregion
	#region AttributedDomainElement domain role DomainModelTreeNodes
		/// <summary>
		/// TreeNodeReferencesDomainElement domain role AttributedDomainElement.
		/// DomainRole AttributedDomainElement.
		/// </summary>
		public static readonly global::System.Guid AttributedDomainElementDomainRoleId = new global::System.Guid(0x35bf32c7, 0x572b, 0x4753, 0xb7, 0x66, 0x75, 0xee, 0xbe, 0x4c, 0x9f, 0x59);
		
		/// <summary>
		/// Gets or sets linked element AttributedDomainElement.
		/// TreeNodeReferencesDomainElement : TreeNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "DomainModelTreeNodes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/AttributedDomainElement.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("35bf32c7-572b-4753-b766-75eebe4c9f59")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/AttributedDomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement/AttributedDomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.AttributedDomainElement AttributedDomainElement
		{
			// Step-over marker for the getter of the target end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the target end of this one link, the element the node refers to, and
				// casts it to AttributedDomainElement, the player type declared for this role.
				return (global::Synedor.PDE.LanguageDSL.AttributedDomainElement)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, AttributedDomainElementDomainRoleId);
			}
			// Step-over marker for the setter of the target end.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This moves the link's target end to another element. The AttributedDomainElement
				// role is ZeroMany, so the new element may already be referenced by any number of
				// other tree nodes, and no count limit applies on this side.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, AttributedDomainElementDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets linked collection targeting AttributedDomainElement though the link TreeNodeReferencesDomainElement.
		/// TreeNodeReferencesDomainElement : TreeNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.TreeNode> GetDomainModelTreeNodes(global::Synedor.PDE.LanguageDSL.AttributedDomainElement element)
		{
			// GetRoleCollection is given the role that element itself plays, the
			// AttributedDomainElement role. It returns the TreeNodes at the other ends of all of
			// that element's links of this type. An element that no node references yields an
			// empty collection, which is a normal result for a ZeroMany role.
			return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.TreeNode>, global::Synedor.PDE.LanguageDSL.TreeNode>(element, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.AttributedDomainElementDomainRoleId);
		}
	#endregion
	#region Link Query Methods
	
		/// <summary>
		/// Returns links of type 'TreeNodeReferencesDomainElement' whose TreeNode is player of TreeNode role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement GetLinkToDomainElement(global::Synedor.PDE.LanguageDSL.TreeNode treeNodeInstance)
		{
			// This fetches every link of this type in which treeNodeInstance plays the TreeNode
			// role, that is, the node's outgoing reference.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement>(treeNodeInstance, TreeNodeDomainRoleId);
			// The TreeNode role is declared Multiplicity One, so two or more links here break the
			// model rule. Debug.Assert checks this only in debug builds. In other builds nothing
			// stops the method, and it returns the first link found.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of TreeNode not obeyed.");
			// A node that is not yet linked gives an empty list. Returning null here avoids
			// indexing into an empty list at links[0].
			if (links.Count == 0)
			{
				return null;
			}
			// This returns the single link, or, when the multiplicity is broken in a non-debug
			// build, whichever link the store listed first.
			return links[0];
		}
		/// <summary>
		/// Returns links of type 'TreeNodeReferencesDomainElement' whose AttributedDomainElement is player of DomainModelTreeNodes role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement> GetLinksToDomainModelTreeNodes(global::Synedor.PDE.LanguageDSL.AttributedDomainElement attributedDomainElementInstance)
		{
			// No filtering or count check is needed because the target role is ZeroMany. The
			// read-only collection holds every link in which the element plays the
			// AttributedDomainElement role, and it may be empty.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement>(attributedDomainElementInstance, AttributedDomainElementDomainRoleId);
		}
		/// <summary>
		/// Returns links of type 'TreeNodeReferencesDomainElement' between specified players.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement> GetLinks(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.AttributedDomainElement target)
		{
			// NOTE this implementation avoids inefficient LINQ queries, see http://go.microsoft.com/fwlink/?linkid=137724
			System.Collections.Generic.List<TreeNodeReferencesDomainElement> results = new System.Collections.Generic.List<TreeNodeReferencesDomainElement>();
			// The search starts from the source side. Only links where source plays the TreeNode
			// role are fetched, and each candidate's target is compared afterwards.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement> source_links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement>(source, TreeNodeDomainRoleId);
			// A plain loop over the source's links. With the TreeNode role limited to one link, a
			// well-formed model gives this list at most one entry.
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement link in source_links)
			{
				// target.Equals is called once per link, so target must be non-null whenever
				// source has any links. A null target paired with an unlinked source just produces
				// an empty result because the loop body never runs.
				if (target.Equals(link.AttributedDomainElement))
				{
					// Matching links are collected rather than returned immediately, so if several
					// links join the same pair, every one of them ends up in the result.
					results.Add(link);
				}
			}
			// AsReadOnly wraps the list so callers cannot add or remove entries. When the pair is
			// not linked, the result is an empty collection, never null.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Returns a link of type 'TreeNodeReferencesDomainElement' between specified players if one exists 
		/// , Null otherwise.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement GetLink(global::Synedor.PDE.LanguageDSL.TreeNode source, global::Synedor.PDE.LanguageDSL.AttributedDomainElement target)
		{
			// This uses the same source-side lookup as GetLinks, but it stops at the first match
			// instead of building a list.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement> source_links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement>(source, TreeNodeDomainRoleId);
			// The loop walks the node's links of this type in the order the store returns them.
			foreach (global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement link in source_links)
			{
				// The same rule applies here: Equals is invoked on target, so a null target with a
				// linked source cannot be compared.
				if (target.Equals(link.AttributedDomainElement))
				{
					// The first matching link is returned at once. Any later links to the same
					// target are not examined.
					return link;
				}
			}
			// Null, not an empty collection, signals that no link joins source to target, so
			// callers must check for it before use.
			return null;
		}
	
	#endregion
	}
	#endregion
	#region ShapeClassReferencesChildren
	/// <summary>
	/// DomainRelationship ShapeClassReferencesChildren.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("9a7cd033-ff1c-46e6-81f6-7a5a0189624e")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class ShapeClassReferencesChildren : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
	#region Constructor, domain class Id
	
		/// <summary>
		/// ShapeClassReferencesChildren domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x9a7cd033, 0xff1c, 0x46e6, 0x81, 0xf6, 0x7a, 0x5a, 0x01, 0x89, 0x62, 0x4e);
	
		/// <summary>
		/// ShapeClassReferencesChildren constructor.
		/// </summary>
		public ShapeClassReferencesChildren(global::Synedor.PDE.LanguageDSL.ShapeClass source, global::Synedor.PDE.LanguageDSL.ShapeClass target) : base((source == null ? null : source.Partition), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ParentDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ChildDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// ShapeClassReferencesChildren constructor.
		/// </summary>
		public ShapeClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}
		/// <summary>
		/// ShapeClassReferencesChildren constructor.
		/// </summary>
		public ShapeClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base((store == null ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// ShapeClassReferencesChildren constructor.
		/// </summary>
		public ShapeClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// ShapeClassReferencesChildren constructor.
		/// </summary>
		public ShapeClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : base(partition, roleAssignments, propertyAssignments)
		{
		}
		
	#endregion
	#region Parent domain role Children
		/// <summary>
		/// ShapeClassReferencesChildren domain role Parent.
		/// DomainRole Parent.
		/// </summary>
		public static readonly global::System.Guid ParentDomainRoleId = new global::System.Guid(0x93028c32, 0x890c, 0x443a, 0xa8, 0xa3, 0x92, 0xc8, 0x97, 0x18, 0x3b, 0x0f);
		
		/// <summary>
		/// Gets or sets linked element Parent.
		/// ShapeClassReferencesChildren : Child.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Children", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Parent.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("93028c32-890c-443a-a8a3-92c897183b0f")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Parent.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Parent.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		// Properties/types suppressed for model explorer browser
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClass Parent
		{
			// Step-over marker for the getter of the Parent end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns the ShapeClass playing the Parent role, the source end. Both ends
				// have the same ShapeClass type, so only the role ID distinguishes the parent from
				// the child on this link.
				return (global::Synedor.PDE.LanguageDSL.ShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ParentDomainRoleId);
			}
			// Step-over marker for the setter of the Parent end.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This re-points the source end so the child hangs under a different parent. The
				// Parent role is ZeroMany, so the new parent may already have any number of other
				// children.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ParentDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets linked element Parent.
		/// ShapeClassReferencesChildren : Child.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClass GetParent(global::Synedor.PDE.LanguageDSL.ShapeClass element)
		{
			// Here element is treated as the child, because ChildDomainRoleId says element plays
			// the Child role. GetLinkedElement returns the opposite player, its parent. For
			// example, with link A→B, GetParent(B) gives A, while GetParent(A) gives A's own
			// parent, or null if A has none.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ChildDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeClass;
		}
		/// <summary>
		/// Sets linked element Parent.
		/// ShapeClassReferencesChildren : Child.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetParent(global::Synedor.PDE.LanguageDSL.ShapeClass element, global::Synedor.PDE.LanguageDSL.ShapeClass newParent)
		{
			// This is also keyed by the Child role, so element is the child and newParent becomes
			// its parent. Since the Child role is Multiplicity One, the child's former parent link
			// is replaced rather than a second parent link being added.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ChildDomainRoleId, newParent);
		}
	#endregion
	#region Child domain role Parent
		/// <summary>
		/// ShapeClassReferencesChildren domain role Child.
		/// DomainRole Child.
		/// </summary>
		public static readonly global::System.Guid ChildDomainRoleId = new global::System.Guid(0x3fbf1f11, 0x3be9, 0x4036, 0xa7, 0xd1, 0x85, 0x34, 0x40, 0x90, 0xe7, 0xf1);
		
		/// <summary>
		/// Gets or sets linked element Child.
		/// ShapeClassReferencesChildren : Parent.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "Parent", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Child.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("3fbf1f11-3be9-4036-a7d1-85344090e7f1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Child.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren/Child.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		// Properties/types suppressed for model explorer browser
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClass Child
		{
			// Step-over marker for the getter of the Child end.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the target end of this link, the child ShapeClass, cast from the
				// general element that GetRolePlayer returns.
				return (global::Synedor.PDE.LanguageDSL.ShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ChildDomainRoleId);
			}
			// Step-over marker for the setter of the Child end.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This moves the link to a different child. Because the Child role allows one
				// link, a new child that already has a parent would then hold two parent links,
				// the case GetLinkToParent asserts against.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ChildDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets linked collection targeting Child though the link ShapeClassReferencesChildren.
		/// ShapeClassReferencesChildren : Parent.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClass> GetChildren(global::Synedor.PDE.LanguageDSL.ShapeClass element)
		{
			// This is keyed by ParentDomainRoleId, so element is treated as the parent and the
			// collection holds its children. With links A→B and A→C, GetChildren(A) yields B and
			// C, while GetChildren(B) yields B's own children, possibly none.
			return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClass>, global::Synedor.PDE.LanguageDSL.ShapeClass>(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ParentDomainRoleId);
		}
	#endregion
	#region Link Query Methods
	
		/// <summary>
		/// Returns links of type 'ShapeClassReferencesChildren' whose Parent is player of Children role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren> GetLinksToChildren(global::Synedor.PDE.LanguageDSL.ShapeClass parentInstance)
		{
			// This returns every link where parentInstance is the parent. No count check is needed
			// because the Parent role is ZeroMany, and a ShapeClass without children gives an
			// empty collection.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren>(parentInstance, ParentDomainRoleId);
		}
		/// <summary>
		/// Returns links of type 'ShapeClassReferencesChildren' whose Child is player of Parent role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren GetLinkToParent(global::Synedor.PDE.LanguageDSL.ShapeClass childInstance)
		{
			// This fetches the links in which childInstance plays the Child role, that is, its
			// single upward link to its parent.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren>(childInstance, ChildDomainRoleId);
			// The Child role is declared Multiplicity One, so a ShapeClass with two parent links
			// violates the model. Only debug builds check this, and other builds go on to take the
			// first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Child not obeyed.");
			// A ShapeClass with no parent yields an empty list, which is answered with null rather
			// than an index into it.
			if (links.Count == 0)
			{
				// Null here means childInstance has no parent through this relationship.
				return null;
			}
			// This returns the one parent link, or the first of several if the multiplicity was
			// broken in a non-debug build.
			return links[0];
		}
		/// <summary>
		/// Returns links of type 'ShapeClassReferencesChildren' between specified players.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren> GetLinks(global::Synedor.PDE.LanguageDSL.ShapeClass source, global::Synedor.PDE.LanguageDSL.ShapeClass target)
		{
			// NOTE this implementation avoids inefficient LINQ queries, see http://go.microsoft.com/fwlink/?linkid=137724
			System.Collections.Generic.List<ShapeClassReferencesChildren> results = new System.Collections.Generic.List<ShapeClassReferencesChildren>();
			// The scan starts from the parent side. Only source's links to its children are
			// fetched, and each link's child is then compared with target.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren> source_links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren>(source, ParentDomainRoleId);
			// The loop visits each child link of source once. A parent with many children makes
			// this a linear scan.
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren link in source_links)
			{
				// Equals compares target with the Child end only, so GetLinks(A, B) finds A→B but
				// not B→A. target must be non-null whenever source has any children.
				if (target.Equals(link.Child))
				{
					// Every matching link is kept, so duplicate links between the same parent and
					// child all appear in the result.
					results.Add(link);
				}
			}
			// The list is wrapped read-only before it is returned. When no link matches, the
			// result is an empty collection, never null.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Returns a link of type 'ShapeClassReferencesChildren' between specified players if one exists 
		/// , Null otherwise.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren GetLink(global::Synedor.PDE.LanguageDSL.ShapeClass source, global::Synedor.PDE.LanguageDSL.ShapeClass target)
		{
			// This is the same parent-side scan as GetLinks, except it returns the first match
			// instead of collecting all of them.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren> source_links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren>(source, ParentDomainRoleId);
			// The loop walks source's child links in the order the store returns them.
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren link in source_links)
			{
				// Direction matters here as well: target is compared only with the Child end, so a
				// link where target is the parent does not match.
				if (target.Equals(link.Child))
				{
					// The first link whose child equals target is returned immediately, and any
					// later duplicates are ignored.
					return link;
				}
			}
			// Null means source is not the parent of target through this relationship, even if
			// target happens to be the parent of source.
			return null;
		}
	
	#endregion
	}
	#endregion
}
