namespace Synedor.PDE.LanguageDSL
{
	#region DiagramClassViewHasRootDiagramNodes
	/// <summary>
	/// DomainRelationship DiagramClassViewHasRootDiagramNodes.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("3d6d27b8-ca30-4b49-8ff3-9dafedec4dd9")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class DiagramClassViewHasRootDiagramNodes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id
		/// <summary>
		/// DiagramClassViewHasRootDiagramNodes domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x3d6d27b8, 0xca30, 0x4b49, 0x8f, 0xf3, 0x9d, 0xaf, 0xed, 0xec, 0x4d, 0xd9);
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="source">Role player.</param>
		/// <param name="target">Role player.</param>
		public DiagramClassViewHasRootDiagramNodes(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.RootDiagramNode target)
			: base(source != null ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[]{new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DiagramClassViewHasRootDiagramNodes(global::Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public DiagramClassViewHasRootDiagramNodes(global::Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DiagramClassViewHasRootDiagramNodes.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DiagramClassViewHasRootDiagramNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public DiagramClassViewHasRootDiagramNodes(global::Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	
		#region Domain Roles
		#region DiagramClassView domain role
	
		/// <summary>
		/// DomainRole DiagramClassView.
		/// </summary>
		public static readonly global::System.Guid DiagramClassViewDomainRoleId = new global::System.Guid(0x5c95da8, 0xd38b, 0x4ef6, 0x98, 0x9c, 0x79, 0xe5, 0x34, 0xbb, 0xe9, 0xfe);
		/// <summary>
		///  DiagramClassView. (Source domain role)
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("05c95da8-d38b-4ef6-989c-79e534bbe9fe")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="RootDiagramNodes", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/DiagramClassView.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/DiagramClassView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/DiagramClassView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClassView DiagramClassView
		{
			// This attribute makes the debugger step over the accessor, so stepping into it lands
			// in the library call rather than in this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is read from the store by role id, so the value follows the
				// current state of the link rather than any copy held by this object.
				return (global::Synedor.PDE.LanguageDSL.DiagramClassView)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
			}
			// The setter is marked to be stepped over in the same way.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source player moves the node to another view while keeping this
				// link object; like every store change it needs an open transaction.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the element on the opposite side of this relationship. 
		/// This is a static method that can be used by all of the roles with source ( target ) role with sourceRoleInstance ( targetRoleInstance ) as the opposite. 
		/// </summary>
		/// <param name="element"> targetRoleInstance of type Global->Synedor.PDE.LanguageDSL.RootDiagramNode.</param>
		/// <returns>sourceRoleInstance of type global::Synedor.PDE.LanguageDSL.DiagramClassView or null</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassView GetDiagramClassView(global::Synedor.PDE.LanguageDSL.RootDiagramNode element)
		{
			// The lookup starts from the node's target role and returns the element on the source
			// side; the cast with "as" yields null when the node is not yet embedded in any view.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClassView;
		}
		/// <summary>
		/// Sets new linked element on the opposite side of this relationship. 
		/// This is a static method that can be used by all of the roles with source ( target ) role with sourceRoleInstance ( targetRoleInstance ) as the opposite. 
		/// </summary>
		/// <param name="element">targetRoleInstance of type Global->Synedor.PDE.LanguageDSL.RootDiagramNode.</param>
		/// <param name="newDiagramClassView">sourceRoleInstance of type global::Synedor.PDE.LanguageDSL.DiagramClassView as the new peer element.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramClassView(global::Synedor.PDE.LanguageDSL.RootDiagramNode element, global::Synedor.PDE.LanguageDSL.DiagramClassView newDiagramClassView)
		{
			// The link is set from the node's side, and because the target role has multiplicity
			// One, the node ends up with a single owning view.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId, newDiagramClassView);
		}
		#endregion
		#region RootDiagramNode domain role
	
		/// <summary>
		/// DomainRole RootDiagramNode.
		/// </summary>
		public static readonly global::System.Guid RootDiagramNodeDomainRoleId = new global::System.Guid(0x79290138, 0x0397, 0x402f, 0x9b, 0x61, 0xf6, 0x9e, 0x0f, 0x67, 0xa3, 0x32);
		/// <summary>
		///  RootDiagramNode. (Target domain role)
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("79290138-0397-402f-9b61-f69e0f67a332")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DiagramClassView", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/RootDiagramNode.PropertyDisplayName", PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete=true, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/RootDiagramNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes/RootDiagramNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.RootDiagramNode RootDiagramNode
		{
			// The getter is stepped over like the other role accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The target is the embedded node; under the PropagatesDelete setting on this
				// role, deleting the link also deletes the node.
				return (global::Synedor.PDE.LanguageDSL.RootDiagramNode)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId);
			}
			// The setter is stepped over in the same way.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the target makes this link embed a different node, and the node that
				// was embedded before loses this owning link.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId, value);
			}
		}
		/// <summary>
		/// Collection containing all the target opposite link instances. 
		/// This is a static method that returns the target opposite collection for the sourceRoleInstance of type DiagramClassView.
		/// </summary>
		/// <param name="element">The instance whose linked sourceRoleInstances are needed</param>
		/// <returns>Collection containing all the target targetRoleInstance of type RootDiagramNode</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootDiagramNode> GetRootDiagramNodes(global::Synedor.PDE.LanguageDSL.DiagramClassView element)
		{
			// The collection is live and keyed on the view's source role, so adding to it or
			// removing from it creates or deletes embedding links in the store, and that must
			// happen inside a transaction.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootDiagramNode>, global::Synedor.PDE.LanguageDSL.RootDiagramNode>(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
		}
		#endregion
		#region Static Query Methods
		/// <summary>
		/// Collection of element links that participate in this relationship with the given model element as the source.
		/// </summary>
		/// <param name="diagramClassViewInstance">The element at the source end of the links.</param>
		/// <returns>A read-only collection of all links found. </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> GetLinksToRootDiagramNodes(global::Synedor.PDE.LanguageDSL.DiagramClassView diagramClassViewInstance)
		{
			// Every link found has this view as its source; an empty collection means the view
			// owns no root nodes.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes>(diagramClassViewInstance, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
		}
		/// <summary>
		/// The element link that participates in this relationship with the given model element as the target.
		/// </summary>
		/// <param name="rootDiagramNodeInstance">The element at the target end of the link.</param>
		/// <returns>A single link or null if none found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes GetLinkToDiagramClassView(global::Synedor.PDE.LanguageDSL.RootDiagramNode rootDiagramNodeInstance)
		{
			// The links are read from the node's target role, which is the side on which the
			// multiplicity limit applies.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes>(rootDiagramNodeInstance, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId);
			// A RootDiagramNode plays its role with multiplicity One, so more than one link here
			// means the store holds an inconsistent model; the assert fires only in debug builds,
			// and release builds quietly return the first link.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of RootDiagramNode not obeyed.");
			// Zero links is a legitimate state, for example while a node is being created or
			// deleted inside a transaction, so null is returned rather than an exception thrown.
			if (links.Count == 0)
			{
				return null;
			}
			// With the multiplicity rule kept there is at most one link, so the first entry is the
			// only one.
			return links[0];
		}
		/// <summary>
		/// Collection of links between the given source and a target.
		/// </summary>
		/// <param name="source">The element at the source end of a link.</param>
		/// <param name="target">The element at the target end of a link.</param>
		/// <returns>A read-only collection of all links found. </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> GetLinks(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.RootDiagramNode target)
		{
			// A fresh list is built and wrapped read-only, so callers cannot change the store's
			// own link list through the result.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes>();
			// Only links reached from the source side are scanned, so the cost grows with the
			// number of root nodes the view owns, not with the size of the store.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> sourceLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes>(source, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes link in sourceLinks)
			{
				// The comparison is called on target, so a null target throws
				// NullReferenceException once the source has at least one link; with no links the
				// loop never runs and an empty collection comes back.
				if (target.Equals(link.RootDiagramNode))
				{
					links.Add(link);
				}
			}
			// The result holds at most one entry, since the RootDiagramNode role has multiplicity
			// One and a node can therefore be embedded by only one link.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Single link between the given source and a target.
		/// </summary>
		/// <param name="source">The element at the source end of the link.</param>
		/// <param name="target">The element at the target end of the link.</param>
		/// <returns>Returns the element link if found, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes GetLink(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.RootDiagramNode target)
		{
			// Only links that leave the given view are searched.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes>(source, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes link in links)
			{
				// As in GetLinks, a null target throws only when the source has at least one link
				// to compare against.
				if (target.Equals(link.RootDiagramNode))
				{
					// The first match in the source's link order wins; any further links between
					// the same pair are ignored.
					return link;
				}
			}
			// Null means no link joins this source to this target, including when the source has
			// no links at all.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion // DiagramClassViewHasRootDiagramNodes

}