/*
 * Defines an embedding link type in the Visual Studio modeling store that joins exactly one
 * ViewContext, the source role, to exactly one DiagramView, the target role. The static helpers
 * start from an element at one end and pass a role Guid to DomainRoleInfo, which resolves the
 * element or link at the opposite end. The instance properties read or replace the player of a
 * role on a single existing link. Every lookup and constructor keys off the three Guids declared
 * near the end, which match the DomainObjectId attributes on the class and its two roles, so those
 * values must stay in step. The role attributes make deletion follow from a ViewContext to its
 * DiagramView, and let a copied ViewContext bring its link and DiagramView along.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship ViewContextHasDiagramView.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("7875a5f1-3d5e-4563-84c5-98bdec387c92")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	public class ViewContextHasDiagramView : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region DiagramView DomainRole For ViewContextHasDiagramView
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDiagramView.
		/// DomainPath: ViewContext.DiagramView
		/// </summary>
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static DiagramView GetDiagramView(Synedor.PDE.LanguageDSL.ViewContext element)
		{
			// Passing the ViewContext role id tells DomainRoleInfo which end the given element
			// stands at, so it returns the element at the opposite end. The as cast turns a linked
			// element of another type into null instead of an exception.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ViewContextHasDiagramView.ViewContextDomainRoleId) as Synedor.PDE.LanguageDSL.DiagramView;
		}
		
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDiagramView.
		/// DomainPath: ViewContext.DiagramView
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetDiagramView(Synedor.PDE.LanguageDSL.ViewContext element, Synedor.PDE.LanguageDSL.DiagramView newDiagramView)
		{
			// Uses the same role id as the getter, so element stays at the ViewContext end and
			// newDiagramView becomes its opposite. The single-valued SetLinkedElement fits here
			// because each ViewContext holds at most one DiagramView under this relationship.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ViewContextHasDiagramView.ViewContextDomainRoleId, newDiagramView);
		}
		
		/// <summary>
		/// DomainRole DiagramView.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("0e373c0d-98c2-4fff-a782-2829e552f484")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ViewContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/DiagramView.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=true, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/DiagramView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/DiagramView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramView DiagramView
		{
			// Reads the DiagramView end of this particular link. The explicit cast means a player
			// of any other type raises InvalidCastException, unlike the static GetDiagramView,
			// which returns null in that case.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((Synedor.PDE.LanguageDSL.DiagramView)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ViewContextHasDiagramView.DiagramViewDomainRoleId)));
			}
			// Reassigns the DiagramView end of this existing link and leaves the ViewContext end
			// as it was. Because it changes the store, it must run inside a store transaction like
			// any other model change.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ViewContextHasDiagramView.DiagramViewDomainRoleId, value);
			}
		}
		#endregion
		#region ViewContext DomainRole For ViewContextHasDiagramView
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDiagramView.
		/// DomainPath: DiagramView.ViewContext
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static ViewContext GetViewContext(Synedor.PDE.LanguageDSL.DiagramView element)
		{
			// Mirrors GetDiagramView. The DiagramView role id places the given element at the
			// target end, so the result is the ViewContext at the source end, or null through the
			// as cast when the linked element is some other type.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, ViewContextHasDiagramView.DiagramViewDomainRoleId) as Synedor.PDE.LanguageDSL.ViewContext;
		}
		
		/// <summary>
		/// Property helper for DomainRoleInfo in relationship ViewContextHasDiagramView.
		/// DomainPath: DiagramView.ViewContext
		/// </summary>
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetViewContext(Synedor.PDE.LanguageDSL.DiagramView element, Synedor.PDE.LanguageDSL.ViewContext newViewContext)
		{
			// Links newViewContext as the single owner of the given DiagramView. Since the
			// ViewContext role also has multiplicity One, one ViewContext can own only one
			// DiagramView through this relationship.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, ViewContextHasDiagramView.DiagramViewDomainRoleId, newViewContext);
		}
		
		/// <summary>
		/// DomainRole ViewContext.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e4e0ced1-5e0f-403c-911c-84297c234243")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DiagramView", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/ViewContext.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=false, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/ViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewContextHasDiagramView/ViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ViewContext ViewContext
		{
			// Reads the ViewContext end of this link with an explicit cast, so a source player of
			// another type throws rather than yielding null.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((Synedor.PDE.LanguageDSL.ViewContext)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ViewContextHasDiagramView.ViewContextDomainRoleId)));
			}
			// Moves this link to a different ViewContext while keeping its DiagramView. As with
			// the DiagramView setter, this is a store change and needs an open transaction.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ViewContextHasDiagramView.ViewContextDomainRoleId, value);
			}
		}
		#endregion
		#region Link accessors

		/// <summary>
		/// Returns the one link whose ViewContext end is viewContextInstance, or null when that
		/// ViewContext has no DiagramView. Callers get the link itself, not the DiagramView, so
		/// they can work on the relationship object directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDiagramView GetLinkToDiagramView(Synedor.PDE.LanguageDSL.ViewContext viewContextInstance)
		{
			// The Debug.Assert below is compiled only into DEBUG builds. In a release build, a
			// list holding more than one link passes unchecked and the first entry is returned.
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView>(viewContextInstance, Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.ViewContextDomainRoleId);
			// At most one link may exist from this instance
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ViewContext not obeyed.");
			// Return the first (and only) element if there is one
			if (links.Count == 0)
			{
				// An empty list means viewContextInstance plays the ViewContext role in no link of
				// this type.
				return null;
			}
			else
			{
				return links[0];
			}
		}

		/// <summary>
		/// Performs the same lookup from the other end: it finds the link that embeds
		/// diagramViewInstance, or null when no ViewContext owns it.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDiagramView GetLinkToViewContext(Synedor.PDE.LanguageDSL.DiagramView diagramViewInstance)
		{
			// Uses the DiagramView role id, so only links in which diagramViewInstance is the
			// target are collected.
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView>(diagramViewInstance, Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.DiagramViewDomainRoleId);
			// At most one link may exist from this instance
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramView not obeyed.");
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
		/// Collects every link from source whose DiagramView end equals target; with both
		/// multiplicities One, the list holds zero or one link. For example, if source links to
		/// DiagramView A, GetLinks(source, A) returns a list with that link, and GetLinks(source,
		/// B) returns an empty list.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView> GetLinks(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DiagramView target)
		{
			global::System.Collections.Generic.List<ViewContextHasDiagramView> usableLinks = new System.Collections.Generic.List<ViewContextHasDiagramView>();
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView>(source, Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.ViewContextDomainRoleId);
			foreach (ViewContextHasDiagramView link in links)
			{
				// The test calls Equals on target, so target has to be non-null whenever source
				// has at least one link.
				if (target.Equals(link.DiagramView))
				{
					usableLinks.Add(link);
				}
			}
			// AsReadOnly wraps the new list, so callers cannot add or remove entries through the
			// returned collection.
			return usableLinks.AsReadOnly();
		}

		/// <summary>
		/// Works like GetLinks but stops at the first match and returns that link, or null when
		/// source has no link to target. Under the multiplicity One rule, this is the same link a
		/// non-empty GetLinks result would hold.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Synedor.PDE.LanguageDSL.ViewContextHasDiagramView GetLink(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DiagramView target)
		{
			global::System.Collections.Generic.IList<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.ViewContextHasDiagramView>(source, Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.ViewContextDomainRoleId);
			foreach (ViewContextHasDiagramView link in links)
			{
				if (target.Equals(link.DiagramView))
				{
					return link;
				}
			}
			// Reached when source has no links, or when none of them ends at target.
			return null;
		}
		
		#endregion
		#region Domain model Ids
		
		/// <summary>
		/// Relationship ViewContextHasDiagramView domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x7875a5f1,0x3d5e,0x4563,0x84,0xc5,0x98,0xbd,0xec,0x38,0x7c,0x92);
		
		/// <summary>
		/// DomainRole ViewContext in relationship ViewContextHasDiagramView.
		/// </summary>
		[global::System.CLSCompliant(true)]
		public static readonly System.Guid ViewContextDomainRoleId = new System.Guid(0xe4e0ced1,0x5e0f,0x403c,0x91,0x1c,0x84,0x29,0x7c,0x23,0x42,0x43);

		/// <summary>
		/// DomainRole DiagramView in relationship ViewContextHasDiagramView.
		/// </summary>
		[global::System.CLSCompliant(true)]
		public static readonly System.Guid DiagramViewDomainRoleId = new System.Guid(0x0e373c0d,0x98c2,0x4fff,0xa7,0x82,0x28,0x29,0xe5,0x52,0xf4,0x84);
		#endregion
		#region Constructor
		
		/// <summary>
		/// ViewContextHasDiagramView domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player for ViewContextHasDiagramView.</param>
		/// <param name="target">Target role player for ViewContextHasDiagramView.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDiagramView(Synedor.PDE.LanguageDSL.ViewContext source, Synedor.PDE.LanguageDSL.DiagramView target) : 
				base(source == null ? null : source.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(ViewContextHasDiagramView.ViewContextDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(ViewContextHasDiagramView.DiagramViewDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// ViewContextHasDiagramView domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDiagramView(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(store == null ? null : store.DefaultPartitionForClass(ViewContextHasDiagramView.DomainClassId), roleAssignments, null)
		{
		}

		/// <summary>
		/// ViewContextHasDiagramView domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDiagramView(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(store == null ? null : store.DefaultPartitionForClass(ViewContextHasDiagramView.DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ViewContextHasDiagramView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDiagramView(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ViewContextHasDiagramView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship exists.</param>
		/// <param name="roleAssignments">Role assignments for the new link.</param>
		/// <param name="propertyAssignments">Property assignments for the new link.</param>
		[global::System.CLSCompliant(true)]
		public ViewContextHasDiagramView(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	}
}
