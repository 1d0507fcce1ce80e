using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Domain-specific type DiagramClassViewReferencesDiagramClass
	/// <summary>
	/// A directed link relationship that connects a domain class instance to another domain class instance.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("dfb8dc1a-715d-4bbb-bb11-76fe3badf8ac")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainRelationship]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DiagramClassViewReferencesDiagramClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor(s)
		/// <summary>
		/// Instantiates a new DiagramClassViewReferencesDiagramClass instance in the same DomainPartition as the source ModelElement.
		/// </summary>
		/// <param name="source">The source <see cref="Synedor.PDE.LanguageDSL.DiagramClassView"/> element.</param>
		/// <param name="target">The target <see cref="Synedor.PDE.LanguageDSL.DiagramClass"/> element.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DiagramClassViewReferencesDiagramClass(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.DiagramClass target)
			: base(((source == null) ? null : source.Partition), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]{new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// A DiagramClassViewReferencesDiagramClass instance instance in the specified Store. Equivalent to calling Store.ElementFactory.CreateRelationship{DiagramClassViewReferencesDiagramClass} or CreateElement{DiagramClassViewReferencesDiagramClass} on a relationship.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param> 
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DiagramClassViewReferencesDiagramClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((((store == null)) ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// A DiagramClassViewReferencesDiagramClass instance instance in the specified Store. Equivalent to calling Store.ElementFactory.CreateRelationship{DiagramClassViewReferencesDiagramClass} or CreateElement{DiagramClassViewReferencesDiagramClass} on a relationship.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param> 
		/// <param name="propertyAssignments">List of relationship property assignments for the new link.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DiagramClassViewReferencesDiagramClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((((store == null)) ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// A DiagramClassViewReferencesDiagramClass instance in the given parent Partition. Equivalent to calling Partition.ElementFactory.CreateRelationship{DiagramClassViewReferencesDiagramClass} or CreateElement{DiagramClassViewReferencesDiagramClass} on a relationship.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param> 
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DiagramClassViewReferencesDiagramClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// A DiagramClassViewReferencesDiagramClass instance instance in the specified Partition. Equivalent to calling Partition.ElementFactory.CreateRelationship{DiagramClassViewReferencesDiagramClass} or CreateElement{DiagramClassViewReferencesDiagramClass} on a relationship.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param> 
		/// <param name="propertyAssignments">List of relationship property assignments for the new link.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DiagramClassViewReferencesDiagramClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Access to domain roles
		#region DiagramClassView domain role
		/// <summary>
		/// DomainRole DiagramClassView.
		/// </summary>
		public static readonly global::System.Guid DiagramClassViewDomainRoleId = new global::System.Guid(0x8c8a1c7d, 0x9378, 0x42cd, 0xa3, 0x23, 0xe2, 0x9a, 0xaa, 0x50, 0xa1, 0x9e);
		
		/// <summary>
		/// Gets or sets the DiagramClassView of this DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DiagramClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClassView.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8c8a1c7d-9378-42cd-a323-e29aaa50a19e")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClassView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClassView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClassView DiagramClassView
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is direct, so a player of the wrong type throws InvalidCastException.
				return ((global::Synedor.PDE.LanguageDSL.DiagramClassView)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId)));
			}
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moving the link to another view must leave that view with at most one link, as
				// its role is ZeroOne.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, value);
			}
		}
		#endregion // DiagramClassView domain role
  		
		#region DiagramClass domain role
		/// <summary>
		/// DomainRole DiagramClass.
		/// </summary>
		public static readonly global::System.Guid DiagramClassDomainRoleId = new global::System.Guid(0x481b30b3, 0x83ac, 0x4298, 0xbf, 0xe5, 0x66, 0x37, 0xac, 0x62, 0xd1, 0x74);
		
		/// <summary>
		/// Gets or sets the DiagramClass of this DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DiagramClassView", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("481b30b3-83ac-4298-bfe5-6637ac62d174")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass/DiagramClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClass DiagramClass
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is direct, so a player of the wrong type throws InvalidCastException.
				return ((global::Synedor.PDE.LanguageDSL.DiagramClass)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId)));
			}
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moving the link to another diagram must leave that diagram with at most one
				// link, as its role is ZeroOne.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId, value);
			}
		}
		#endregion // DiagramClass domain role
		#endregion // Access to domain roles
		
		#region Factory methods and type descriptor
		/// <summary>
		/// Gets the linked DiagramClassView on DiagramClass for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassView GetDiagramClassView(global::Synedor.PDE.LanguageDSL.DiagramClass element)
		{
			// The diagram is passed with its own role id, the target side, to reach the view at
			// the other end. A missing link gives null through "as".
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClassView;
		}
		
		/// <summary>
		/// Sets the linked DiagramClassView on DiagramClass for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramClassView(global::Synedor.PDE.LanguageDSL.DiagramClass element, global::Synedor.PDE.LanguageDSL.DiagramClassView newDiagramClassView)
		{
			// The diagram's own role id is used here, mirroring SetDiagramClass, which uses the
			// view's role. Both ends are ZeroOne, so either end can be set.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId, newDiagramClassView);
		}
  		/// <summary>
		/// Gets the linked DiagramClass on DiagramClassView for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClass GetDiagramClass(global::Synedor.PDE.LanguageDSL.DiagramClassView element)
		{
			// The view is passed with its own role id, the source, to reach the diagram. "as"
			// yields null when no link exists.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClass;
		}
		
		/// <summary>
		/// Sets the linked DiagramClass on DiagramClassView for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramClass(global::Synedor.PDE.LanguageDSL.DiagramClassView element, global::Synedor.PDE.LanguageDSL.DiagramClass newDiagramClass)
		{
			// The view's own role id is used here, since a view holds at most one diagram.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, newDiagramClass);
		}
  		
		/// <summary>
		/// Gets the element link for a specific DiagramClassView for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass GetLinkToDiagramClass(global::Synedor.PDE.LanguageDSL.DiagramClassView diagramClassViewInstance)
		{
			// The view's own role id selects the links where it is the source.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass>(diagramClassViewInstance, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId);
			// The DiagramClassView role is declared ZeroOne, so a view should hold at most one
			// such link. Only DEBUG builds check this; in release the first link is returned
			// without warning.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramClassView not obeyed.");
			// An empty list means the view shows no diagram; null is returned before indexing.
			if (links.Count == 0) { return null; }
			return links[0];
		}
		
		/// <summary>
		/// Gets the element link for a specific DiagramClass for a DiagramClassViewReferencesDiagramClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass GetLinkToDiagramClassView(global::Synedor.PDE.LanguageDSL.DiagramClass diagramClassInstance)
		{
			// The diagram's own role id selects the links where it is the target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass>(diagramClassInstance, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId);
			// The DiagramClass role is also declared ZeroOne, so this relationship is one-to-one
			// and both ends assert. Only DEBUG builds check it; in release the first link is
			// returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramClass not obeyed.");
			// An empty list means no view shows this diagram; null is returned before indexing.
			if (links.Count == 0) { return null; }
			return links[0];
		}
		
		/// <summary>
		/// Gets a list of all of the DiagramClassViewReferencesDiagramClass elements connecting the source and target domain types.
		/// </summary>
		/// <param name="source">DiagramClassView element for the source (or DiagramClassView) role.</param>
		/// <param name="target">DiagramClass element for the target (or DiagramClass) role.</param> 
		/// <returns>A list of DiagramClassViewReferencesDiagramClass elements.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> GetLinks(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.DiagramClass target)
		{
			// Results go into a fresh list, so the store's collection is never handed out.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass>();
			// Links are scanned from the view side, which holds at most one link under its ZeroOne
			// role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> all = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass>(source, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass link in all)
			{
				// Equals is called on target, so a null target throws NullReferenceException once
				// any link is found. With no links, an empty collection is returned instead.
				if (target.Equals(link.DiagramClass))
				{
					links.Add(link);
				}
			}
			// The result is read-only, so links cannot be added through it.
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Gets an instance of DiagramClassViewReferencesDiagramClass.
		/// </summary>
		/// <param name="source">DiagramClassView element for the source (or DiagramClassView) role.</param>
		/// <param name="target">DiagramClass element for the target (or DiagramClass) role.</param> 
		/// <returns>DiagramClassViewReferencesDiagramClass instance if found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass GetLink(global::Synedor.PDE.LanguageDSL.DiagramClassView source, global::Synedor.PDE.LanguageDSL.DiagramClass target)
		{
			// The view's links are scanned, and the view's ZeroOne role keeps this list to at most
			// one link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass>(source, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass link in links)
			{
				// A null target throws only when the source has a link to compare; otherwise null
				// is returned.
				if (target.Equals(link.DiagramClass))
				{
					// The first match wins. With both roles ZeroOne, at most one candidate exists
					// in a well-formed model.
					return link;
				}
			}
			// Null means this view is not linked to this diagram. It may still be linked to
			// another one.
			return null;
		}
  		/// <summary>
		/// DomainClass assigned to the relationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xdfb8dc1a, 0x715d, 0x4bbb, 0xbb, 0x11, 0x76, 0xfe, 0x3b, 0xad, 0xf8, 0xac);
		#endregion // Factory methods and type descriptor
  	}
	#endregion // DiagramClassViewReferencesDiagramClass
}
