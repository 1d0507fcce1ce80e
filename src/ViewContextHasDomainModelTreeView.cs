/*
 * Defines an embedding link type that ties exactly one ViewContext, as source, to exactly one
 * DomainModelTreeView, as target, in the Visual Studio modeling store. Static helpers take an
 * element at one end plus a role Guid, and DomainRoleInfo resolves the element or link at the
 * opposite end; the instance properties work on one existing link. The class and role Guids
 * declared near the end hold the same values as the DomainObjectId attributes, and the
 * constructors and lookups all depend on them. The role attributes let deletion run from a
 * ViewContext to its tree view, and let a copied ViewContext carry the link and tree view with it.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship ViewContextHasDomainModelTreeView.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("7fd950ed-9e0c-41ab-95bf-989256c80c2f")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	public class ViewContextHasDomainModelTreeView : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region DomainModelTreeView DomainRole For ViewContextHasDomainModelTreeView
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDomainModelTreeView.
		/// DomainPath: ViewContext.DomainModelTreeView
		/// </summary>
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static DomainModelTreeView GetDomainModelTreeView(Synedor.PDE.LanguageDSL.ViewContext element)
		{
			// Given a ViewContext, uses that end's role id to get the linked DomainModelTreeView.
			// The as cast returns null instead of throwing if the linked element has a different
			// type.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId) as Synedor.PDE.LanguageDSL.DomainModelTreeView;
		}
		
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDomainModelTreeView.
		/// DomainPath: ViewContext.DomainModelTreeView
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetDomainModelTreeView(Synedor.PDE.LanguageDSL.ViewContext element, Synedor.PDE.LanguageDSL.DomainModelTreeView newDomainModelTreeView)
		{
			// Makes newDomainModelTreeView the one tree view of element. Because each ViewContext
			// may hold only one DomainModelTreeView here, the single-valued SetLinkedElement is
			// the fitting call rather than adding a further link.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, newDomainModelTreeView);
		}
		
		/// <summary>
		/// DomainRole DomainModelTreeView.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("8424ef42-7d5b-443f-9d9c-b2453c8f956c")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ViewContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/DomainModelTreeView.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=true, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/DomainModelTreeView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/DomainModelTreeView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView DomainModelTreeView
		{
			// Fetches the target end of this link. The direct cast throws InvalidCastException for
			// a player of another type, unlike the static GetDomainModelTreeView, which returns
			// null. This role is the one marked PropagatesDelete, so the tree view is what goes
			// when its ViewContext is deleted.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((Synedor.PDE.LanguageDSL.DomainModelTreeView)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId)));
			}
			// Swaps in a different tree view on this same link while the ViewContext end stays. As
			// a store change, it must run inside a transaction.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId, value);
			}
		}
		#endregion
		#region ViewContext DomainRole For ViewContextHasDomainModelTreeView
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDomainModelTreeView.
		/// DomainPath: DomainModelTreeView.ViewContext
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static ViewContext GetViewContext(Synedor.PDE.LanguageDSL.DomainModelTreeView element)
		{
			// Starts from a DomainModelTreeView and returns its owning ViewContext, or null
			// through the as cast when the opposite element is not a ViewContext.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId) as Synedor.PDE.LanguageDSL.ViewContext;
		}
		
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDomainModelTreeView.
		/// DomainPath: DomainModelTreeView.ViewContext
		/// </summary>
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetViewContext(Synedor.PDE.LanguageDSL.DomainModelTreeView element, Synedor.PDE.LanguageDSL.ViewContext newViewContext)
		{
			// Gives element a new owner. Because the ViewContext end also has multiplicity One, a
			// tree view sits under exactly one ViewContext in this relationship.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId, newViewContext);
		}
		
		/// <summary>
		/// DomainRole ViewContext.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("3a17a0ea-1899-4faf-823c-f3a2da13857d")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DomainModelTreeView", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/ViewContext.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=false, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/ViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView/ViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ViewContext ViewContext
		{
			// Reads the source end of this link. The cast is explicit, so a wrong player type
			// surfaces as an exception rather than as null.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((Synedor.PDE.LanguageDSL.ViewContext)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId)));
			}
			// Points this link at another ViewContext and keeps its tree view. Like the other
			// setters, it changes the store and needs an open transaction.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, value);
			}
		}
		#endregion
		#region Link accessors

		/// <summary>
		/// Looks up the link object itself, rather than the tree view, from the ViewContext end.
		/// Returns null when viewContextInstance has no tree view under this relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView GetLinkToDomainModelTreeView(Synedor.PDE.LanguageDSL.ViewContext viewContextInstance)
		{
			// The Debug.Assert that follows exists only in DEBUG builds. A release build skips it
			// and, for a list of two or more links, quietly hands back links[0].
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView>(viewContextInstance, Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.ViewContextDomainRoleId);
			// At most one link may exist from this instance
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ViewContext not obeyed.");
			// Return the first (and only) element if there is one
			if (links.Count == 0)
			{
				// No link of this type starts at viewContextInstance.
				return null;
			}
			else
			{
				return links[0];
			}
		}

		/// <summary>
		/// Performs the lookup from the target end: returns the link embedding
		/// domainModelTreeViewInstance, or null when no ViewContext owns it.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView GetLinkToViewContext(Synedor.PDE.LanguageDSL.DomainModelTreeView domainModelTreeViewInstance)
		{
			// Filtering by the DomainModelTreeView role id keeps only links in which the given
			// instance is the target.
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView>(domainModelTreeViewInstance, Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId);
			// At most one link may exist from this instance
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainModelTreeView not obeyed.");
			// Return the first (and only) element if there is one
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}

		/// <summary>
		/// Scans every link leaving source and keeps those whose tree view end equals target, so
		/// under the multiplicity One rule the result has zero or one entry. For example, if source
		/// is linked to tree view T, GetLinks(source, T) gives a one-link list and GetLinks(source,
		/// U) gives an empty list.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView> GetLinks(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DomainModelTreeView target)
		{
			global::System.Collections.Generic.List<ViewContextHasDomainModelTreeView> usableLinks = new System.Collections.Generic.List<ViewContextHasDomainModelTreeView>();
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView>(source, Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.ViewContextDomainRoleId);
			foreach (ViewContextHasDomainModelTreeView link in links)
			{
				// Equals is invoked on target, so target must not be null once source has any
				// link.
				if (target.Equals(link.DomainModelTreeView))
				{
					usableLinks.Add(link);
				}
			}
			// The read-only wrapper stops callers from changing the collection, and the list is
			// built fresh on each call.
			return usableLinks.AsReadOnly();
		}

		/// <summary>
		/// Returns the first link from source whose tree view equals target, or null. Since at most
		/// one link leaves source, this is the same link a non-empty GetLinks result would hold.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView GetLink(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DomainModelTreeView target)
		{
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView>(source, Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.ViewContextDomainRoleId);
			foreach (ViewContextHasDomainModelTreeView link in links)
			{
				if (target.Equals(link.DomainModelTreeView))
				{
					return link;
				}
			}
			// Reached when source has no links at all, or when none of them ends at target.
			return null;
		}
		
		#endregion
		#region Domain model Ids
		
		/// <summary>
		/// Relationship ViewContextHasDomainModelTreeView domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x7fd950ed,0x9e0c,0x41ab,0x95,0xbf,0x98,0x92,0x56,0xc8,0x0c,0x2f);
		
		/// <summary>
		/// DomainRole ViewContext in relationship ViewContextHasDomainModelTreeView.
		/// </summary>
		[global::System.CLSCompliant(true)]
		public static readonly System.Guid ViewContextDomainRoleId = new System.Guid(0x3a17a0ea,0x1899,0x4faf,0x82,0x3c,0xf3,0xa2,0xda,0x13,0x85,0x7d);

		/// <summary>
		/// DomainRole DomainModelTreeView in relationship ViewContextHasDomainModelTreeView.
		/// </summary>
		[global::System.CLSCompliant(true)]
		public static readonly System.Guid DomainModelTreeViewDomainRoleId = new System.Guid(0x8424ef42,0x7d5b,0x443f,0x9d,0x9c,0xb2,0x45,0x3c,0x8f,0x95,0x6c);
		#endregion
		#region Constructor
		
		/// <summary>
		/// ViewContextHasDomainModelTreeView domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player for ViewContextHasDomainModelTreeView.</param>
		/// <param name="target">Target role player for ViewContextHasDomainModelTreeView.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDomainModelTreeView(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DomainModelTreeView target) : 
				base(source == null ? null : source.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// ViewContextHasDomainModelTreeView domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDomainModelTreeView(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(store == null ? null : store.DefaultPartitionForClass(ViewContextHasDomainModelTreeView.DomainClassId), roleAssignments, null)
		{
		}

		/// <summary>
		/// ViewContextHasDomainModelTreeView domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDomainModelTreeView(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(store == null ? null : store.DefaultPartitionForClass(ViewContextHasDomainModelTreeView.DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ViewContextHasDomainModelTreeView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDomainModelTreeView(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ViewContextHasDomainModelTreeView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDomainModelTreeView(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	}
}
