using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region ViewHasViewContexts domain relationship

	/// <summary>
	/// ViewHasViewContexts domain relationship.
	/// </summary>
	[DomainObjectId("54a89a90-4d7e-42a6-94f1-916761910520")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[DomainRelationship(IsEmbedding = true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ViewHasViewContexts : ElementLink
	{
		#region Constructor, domain properties and convenience methods

		/// <summary>
		/// ViewHasViewContexts domain relationship constructor.
		/// </summary>
		/// <param name="source">View instance fulfilling the 'View' domain role.</param>
		/// <param name="target">BaseViewContext instance fulfilling the 'BaseViewContext' domain role.</param>
		public ViewHasViewContexts(View source, BaseViewContext target)
			: base(
				(source != null ? source.Partition : null),
				new RoleAssignment[]
					{
                        new RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId, source),
                        new RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId, target),
					},
					null)
		{
		}

		/// <summary>
		/// ViewHasViewContexts domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		public ViewHasViewContexts(Store store, params RoleAssignment[] roleAssignments)
			: this(
				(store != null ? store.DefaultPartitionForClass(ViewHasViewContexts.DomainClassId) : null),
				roleAssignments,
				null)
		{
		}

		/// <summary>
		/// ViewHasViewContexts domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ViewHasViewContexts(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: this(
				(store != null ? store.DefaultPartitionForClass(ViewHasViewContexts.DomainClassId) : null),
				roleAssignments,
				propertyAssignments)
		{
		}
  
		/// <summary>
		/// ViewHasViewContexts domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		public ViewHasViewContexts(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ViewHasViewContexts domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ViewHasViewContexts(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#region Static MetaClass/DomainClass Accessor
		/// <summary>
		/// Retrieves the domain class that this relationship instantiates.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x54a89a90, 0x4d7e, 0x42a6, 0x94, 0xf1, 0x91, 0x67, 0x61, 0x91, 0x05, 0x20);
		#endregion

		#region View domain role

		/// <summary>
		/// View domain role identifier.
		/// </summary>
		public static readonly Guid ViewDomainRoleId = new Guid(0x162677c8, 0x6a55, 0x4685, 0xa4, 0xde, 0xe8, 0xd1, 0xbc, 0xb6, 0x5c, 0xdd);

		/// <summary>
		/// Gets or sets the View in the ViewContexts domain role of this ViewHasViewContexts.
		/// </summary>
		[DomainObjectId("162677c8-6a55-4685-a4de-e8d1bcb65cdd")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "ViewContexts", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ViewHasViewContexts/View.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts/View.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts/View.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.View View
		{
			// The role player is read from the store, not from a field, so it reflects the current
			// link state inside any open transaction.
			[DebuggerStepThrough]
			get { return ((global::Synedor.PDE.LanguageDSL.View)(DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId))); }
			// Setting the role player re-points this link in place instead of creating a new one.
			// Store changes such as this one normally run inside a transaction.
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId, value); }
		}

		/// <summary>
		/// Gets the View that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.View GetView(global::Synedor.PDE.LanguageDSL.BaseViewContext element)
		{
			// The lookup walks from the context through its BaseViewContext role, so the element
			// returned is the player of the opposite View role. Because that role has multiplicity
			// One, at most one owning View exists; the "as" cast yields null when the context has
			// no owner yet or the linked element is not a View.
			return DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.View;
		}

		/// <summary>
		/// Replaces the View that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetView(global::Synedor.PDE.LanguageDSL.BaseViewContext element, global::Synedor.PDE.LanguageDSL.View newView)
		{
			// SetLinkedElement replaces whatever link the context currently has in this role, so
			// moving a context to another View reassigns the owner instead of adding a second
			// owner. Passing null removes the link; because the relationship is embedding and the
			// BaseViewContext role propagates delete, removing the owner can take the context with
			// it.
			DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId, newView);
		}

		/// <summary>
		/// Gets all links of type 'ViewHasViewContexts' for which the specified
		/// element is attached to this domain role.
		/// </summary>
		/// <param name="element">Element to use in the link search.</param>
		/// <returns>A LinkedElementCollection&lt;BaseViewContext&gt; containing all linked BaseViewContexts.</returns>
		[DebuggerStepThrough]
		public static LinkedElementCollection<global::Synedor.PDE.LanguageDSL.BaseViewContext> GetViewContexts(global::Synedor.PDE.LanguageDSL.View element)
		{
			// The returned collection is live: adding a context to it creates a
			// ViewHasViewContexts link, and removing one deletes the link. It is keyed on the View
			// role, so it lists every context that this View owns.
			return ModelElement.GetRoleCollection<LinkedElementCollection<global::Synedor.PDE.LanguageDSL.BaseViewContext>, global::Synedor.PDE.LanguageDSL.BaseViewContext>(element, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId);
		}

		/// <summary>
		/// Retrieves all ViewHasViewContexts instances containing the specified View instance in the
		/// View domain role.
		/// </summary>
		/// <returns>A read-only collection of instances.</returns>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> GetLinksToViewContexts(global::Synedor.PDE.LanguageDSL.View viewInstance)
		{
			// Unlike GetViewContexts, this returns the link objects themselves, not the contexts.
			// Callers need the links to read or delete them without touching the contexts.
			return DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts>(viewInstance, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId);
		}
		#endregion

		#region BaseViewContext domain role

		/// <summary>
		/// BaseViewContext domain role identifier.
		/// </summary>
		public static readonly Guid BaseViewContextDomainRoleId = new Guid(0x24af819a, 0xef09, 0x4807, 0xbc, 0x88, 0x49, 0xd4, 0x47, 0x1c, 0xd9, 0xe8);

		/// <summary>
		/// Gets or sets the BaseViewContext in the View domain role of this ViewHasViewContexts.
		/// </summary>
		[DomainObjectId("24af819a-ef09-4807-bc88-49d4471cd9e8")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "View", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ViewHasViewContexts/BaseViewContext.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete = true)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts/BaseViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ViewHasViewContexts/BaseViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.BaseViewContext BaseViewContext
		{
			[DebuggerStepThrough]
			get { return ((global::Synedor.PDE.LanguageDSL.BaseViewContext)(DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId))); }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId, value); }
		}


		/// <summary>
		/// Retrieves the instance of the 'ViewHasViewContexts' relationship that is
		/// associated with the specified element playing an element in the 'BaseViewContext' domain role.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ViewHasViewContexts GetLinkToView(global::Synedor.PDE.LanguageDSL.BaseViewContext baseViewContextInstance)
		{
			IList<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts>(baseViewContextInstance, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId);
			// The BaseViewContext role is declared with multiplicity One, so a context may sit in
			// at most one ViewHasViewContexts link. More than one link means the store holds a
			// state the model forbids. The assert only fires in debug builds; release builds
			// silently return the first link.
			Debug.Assert(links.Count <= 1, "Multiplicity of BaseViewContext not obeyed.");
			// An empty list is a legal transient state, for example before the embedding link is
			// created or after it is deleted, so null is returned instead of indexing into the
			// list.
			return links.Count == 0 ? null : links[0];
		}
		#endregion

		/// <summary>
		/// Retrieves the instances of the 'ViewHasViewContexts' relationship that is
		/// associated with the source/target element combination.
		/// </summary>
		/// <param name="source">View playing source a role in the relationship instance.</param>
		/// <param name="target">BaseViewContext playing target a role in the relationship instance.</param>
		/// <returns>ReadOnlyCollection&lt;ViewHasViewContexts&gt;.</returns>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> GetLinks(global::Synedor.PDE.LanguageDSL.View source, global::Synedor.PDE.LanguageDSL.BaseViewContext target)
		{
			// Duplicate links between the same View and context are not ruled out by the View
			// role, whose multiplicity is ZeroMany. For that reason every match is collected
			// instead of stopping at the first one.
			List<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> links = new List<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts>();
			IList<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> allLinks = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts>(source, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.ViewHasViewContexts link in allLinks)
			{
				// The comparison is called on target, so a null target throws here whenever the
				// View has at least one context. With no links, the loop never runs and an empty
				// collection is returned.
				if (target.Equals(link.BaseViewContext)) 
				{
					 links.Add(link); 
				}
			}
			// The result is wrapped read-only so callers cannot add to or remove from the list.
			// Changing links must go through the store.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Retrieves the instance of the 'ViewHasViewContexts' relationship that is
		/// associated with the source/target element combination.
		/// </summary>
		/// <param name="source">View playing source a role in the relationship instance. The association is through the View class property for that role.</param>
		/// <param name="target">BaseViewContext playing target a role in the relationship instance. The association is through the BaseViewContext class property for that role.</param>
		/// <returns>A ViewHasViewContexts object or null.</returns>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ViewHasViewContexts GetLink(global::Synedor.PDE.LanguageDSL.View source, global::Synedor.PDE.LanguageDSL.BaseViewContext target)
		{
			IList<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts> allLinks = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasViewContexts>(source, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.ViewDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.ViewHasViewContexts link in allLinks)
			{
				// Only the first match in store order is returned. If duplicate links exist, the
				// others are ignored, and GetLinks must be used to see them all.
				if (target.Equals(link.BaseViewContext))
				{
					return link;
				}
			}
			// Null means that source owns no link to target, including when source has no contexts
			// at all.
			return null;
		}
		#endregion
	}

	#endregion
}
