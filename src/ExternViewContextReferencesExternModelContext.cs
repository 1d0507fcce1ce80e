using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region ExternViewContextReferencesExternModelContext domain relationship

	/// <summary>
	/// ExternViewContextReferencesExternModelContext domain relationship.
	/// </summary>
	[DomainObjectId("8d54dc55-b1cf-4056-a902-2b4b41e40882")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[DomainRelationship]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ExternViewContextReferencesExternModelContext : ElementLink
	{
		#region Constructor, domain properties and convenience methods

		/// <summary>
		/// ExternViewContextReferencesExternModelContext domain relationship constructor.
		/// </summary>
		/// <param name="source">ExternViewContext instance fulfilling the 'ExternViewContext' domain role.</param>
		/// <param name="target">ExternModelContext instance fulfilling the 'ExternModelContext' domain role.</param>
		public ExternViewContextReferencesExternModelContext(ExternViewContext source, ExternModelContext target)
			: base(
				(source != null ? source.Partition : null),
				new RoleAssignment[]
					{
                        new RoleAssignment(global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, source),
                        new RoleAssignment(global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId, target),
					},
					null)
		{
		}

		/// <summary>
		/// ExternViewContextReferencesExternModelContext domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		public ExternViewContextReferencesExternModelContext(Store store, params RoleAssignment[] roleAssignments)
			: this(
				(store != null ? store.DefaultPartitionForClass(ExternViewContextReferencesExternModelContext.DomainClassId) : null),
				roleAssignments,
				null)
		{
		}

		/// <summary>
		/// ExternViewContextReferencesExternModelContext domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ExternViewContextReferencesExternModelContext(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: this(
				(store != null ? store.DefaultPartitionForClass(ExternViewContextReferencesExternModelContext.DomainClassId) : null),
				roleAssignments,
				propertyAssignments)
		{
		}
  
		/// <summary>
		/// ExternViewContextReferencesExternModelContext domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		public ExternViewContextReferencesExternModelContext(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ExternViewContextReferencesExternModelContext domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the relationship.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ExternViewContextReferencesExternModelContext(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#region Static MetaClass/DomainClass Accessor
		/// <summary>
		/// Retrieves the domain class that this relationship instantiates.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x8d54dc55, 0xb1cf, 0x4056, 0xa9, 0x02, 0x2b, 0x4b, 0x41, 0xe4, 0x08, 0x82);
		#endregion

		#region ExternViewContext domain role

		/// <summary>
		/// ExternViewContext domain role identifier.
		/// </summary>
		public static readonly Guid ExternViewContextDomainRoleId = new Guid(0xf2410fc8, 0xc7f3, 0x4dcb, 0xac, 0xc2, 0x2d, 0x08, 0xb2, 0xff, 0x03, 0xde);

		/// <summary>
		/// Gets or sets the ExternViewContext in the ExternModelContext domain role of this ExternViewContextReferencesExternModelContext.
		/// </summary>
		[DomainObjectId("f2410fc8-c7f3-4dcb-acc2-2d08b2ff03de")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "ExternModelContext", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternViewContext.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ExternViewContext ExternViewContext
		{
			// PropagatesCopy on this role copies the link, but not the referenced model context,
			// when a view context is copied. The copy therefore refers to the same model context.
			[DebuggerStepThrough]
			get { return ((global::Synedor.PDE.LanguageDSL.ExternViewContext)(DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId))); }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, value); }
		}

		/// <summary>
		/// Gets the ExternViewContext that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternViewContext GetExternViewContext(global::Synedor.PDE.LanguageDSL.ExternModelContext element)
		{
			// The lookup starts from the model context's ExternModelContext role, so the element
			// returned is the player of the opposite ExternViewContext role. Both roles have
			// multiplicity One, so each model context has at most one view context; the result is
			// null when no link exists.
			return DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.ExternViewContext;
		}

		/// <summary>
		/// Replaces the ExternViewContext that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetExternViewContext(global::Synedor.PDE.LanguageDSL.ExternModelContext element, global::Synedor.PDE.LanguageDSL.ExternViewContext newExternViewContext)
		{
			// Reassigning replaces the model context's single existing link. The relationship is a
			// non-embedding reference and no role propagates delete, so dropping the link leaves
			// both elements in the store.
			DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId, newExternViewContext);
		}

		/// <summary>
		/// Retrieves the instance of the 'ExternViewContextReferencesExternModelContext' relationship that is
		/// associated with the specified element playing an element in the 'ExternViewContext' domain role.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext GetLinkToExternModelContext(global::Synedor.PDE.LanguageDSL.ExternViewContext externViewContextInstance)
		{
			IList<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext>(externViewContextInstance, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId);
			// The ExternViewContext role has multiplicity One, so more than one link for the same
			// view context breaks the model. Only debug builds check this; release builds silently
			// take the first link.
			Debug.Assert(links.Count <= 1, "Multiplicity of ExternViewContext not obeyed.");
			// No link yields null. This happens, for example, during creation before the reference
			// is set or after it has been removed.
			return links.Count == 0 ? null : links[0];
		}
		#endregion

		#region ExternModelContext domain role

		/// <summary>
		/// ExternModelContext domain role identifier.
		/// </summary>
		public static readonly Guid ExternModelContextDomainRoleId = new Guid(0x708b5f77, 0x1789, 0x4436, 0x8d, 0x0f, 0xe3, 0x42, 0xf1, 0x7f, 0xf2, 0xe7);

		/// <summary>
		/// Gets or sets the ExternModelContext in the ExternViewContext domain role of this ExternViewContextReferencesExternModelContext.
		/// </summary>
		[DomainObjectId("708b5f77-1789-4436-8d0f-e342f17ff2e7")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ExternViewContext", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternModelContext.PropertyDisplayName", Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext/ExternModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ExternModelContext ExternModelContext
		{
			// This role does not propagate copy, so copying a model context does not bring along
			// the link to its view context.
			[DebuggerStepThrough]
			get { return ((global::Synedor.PDE.LanguageDSL.ExternModelContext)(DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId))); }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId, value); }
		}

		/// <summary>
		/// Gets the ExternModelContext that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternModelContext GetExternModelContext(global::Synedor.PDE.LanguageDSL.ExternViewContext element)
		{
			// Because this relationship is one-to-one, the lookup returns the single model context
			// this view context refers to, or null when the reference is not yet set.
			return DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.ExternModelContext;
		}

		/// <summary>
		/// Replaces the ExternModelContext that is associated with the specified element.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetExternModelContext(global::Synedor.PDE.LanguageDSL.ExternViewContext element, global::Synedor.PDE.LanguageDSL.ExternModelContext newExternModelContext)
		{
			// SetLinkedElement replaces the view context's current reference instead of adding a
			// second one, which keeps the one-to-one multiplicity intact.
			DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, newExternModelContext);
		}

		/// <summary>
		/// Retrieves the instance of the 'ExternViewContextReferencesExternModelContext' relationship that is
		/// associated with the specified element playing an element in the 'ExternModelContext' domain role.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext GetLinkToExternViewContext(global::Synedor.PDE.LanguageDSL.ExternModelContext externModelContextInstance)
		{
			IList<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext>(externModelContextInstance, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId);
			// The ExternModelContext role is also multiplicity One, so a model context is
			// referenced by at most one view context. More than one link signals an inconsistent
			// store; this is checked only in debug builds.
			Debug.Assert(links.Count <= 1, "Multiplicity of ExternModelContext not obeyed.");
			// Null here means no view context refers to this model context.
			return links.Count == 0 ? null : links[0];
		}
		#endregion

		/// <summary>
		/// Retrieves the instances of the 'ExternViewContextReferencesExternModelContext' relationship that is
		/// associated with the source/target element combination.
		/// </summary>
		/// <param name="source">ExternViewContext playing source a role in the relationship instance.</param>
		/// <param name="target">ExternModelContext playing target a role in the relationship instance.</param>
		/// <returns>ReadOnlyCollection&lt;ExternViewContextReferencesExternModelContext&gt;.</returns>
		[DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> GetLinks(global::Synedor.PDE.LanguageDSL.ExternViewContext source, global::Synedor.PDE.LanguageDSL.ExternModelContext target)
		{
			// Even though both roles are multiplicity One, matches are still collected into a
			// list. This way, a store that breaks the rule surfaces all offending links instead of
			// hiding them.
			List<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> links = new List<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext>();
			IList<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> allLinks = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext>(source, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext link in allLinks)
			{
				// Calling Equals on target throws if target is null and source has a link. If
				// source has no link, the result is simply empty.
				if (target.Equals(link.ExternModelContext)) 
				{
					 links.Add(link); 
				}
			}
			// The list is handed out read-only; links are created or removed through the store,
			// not through this collection.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Retrieves the instance of the 'ExternViewContextReferencesExternModelContext' relationship that is
		/// associated with the source/target element combination.
		/// </summary>
		/// <param name="source">ExternViewContext playing source a role in the relationship instance. The association is through the ExternViewContext class property for that role.</param>
		/// <param name="target">ExternModelContext playing target a role in the relationship instance. The association is through the ExternModelContext class property for that role.</param>
		/// <returns>A ExternViewContextReferencesExternModelContext object or null.</returns>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext GetLink(global::Synedor.PDE.LanguageDSL.ExternViewContext source, global::Synedor.PDE.LanguageDSL.ExternModelContext target)
		{
			IList<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext> allLinks = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext>(source, global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext link in allLinks)
			{
				// Because a view context refers to at most one model context, at most one link can
				// match. The first match is returned.
				if (target.Equals(link.ExternModelContext))
				{
					return link;
				}
			}
			// Null covers both cases: source has no reference at all, or it refers to a different
			// model context.
			return null;
		}
		#endregion
	}

	#endregion
}
