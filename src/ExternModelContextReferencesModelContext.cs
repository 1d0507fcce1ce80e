/*
 * Defines a relationship in the Visual Studio modeling store that links an ExternModelContext
 * (source role) to a ModelContext (target role). The role attributes allow each ExternModelContext
 * to reference zero or one ModelContext, and each ModelContext to be referenced by any number of
 * ExternModelContexts. The constructors pass their role assignments to ElementLink and place the
 * link in one of three partitions: the source's partition, the store's default partition for this
 * class, or a partition the caller supplies. The instance properties read and write the two ends
 * of one link through DomainRoleInfo, keyed by the two role Guids. The static helpers navigate
 * from either end and return either the linked elements or the link objects themselves.
 */
namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	/// <summary>
	/// Relationship linking an external model context with a model context.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4dd60ab1-1d48-4f77-9b9b-9b7d1e16637c")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	public class ExternModelContextReferencesModelContext : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		
		/// <summary>
		/// Constructor taking source and target role players
		/// This relationship class must be initialized using the same transaction used to create the elements playing each of the roles.
		/// </summary>
		public ExternModelContextReferencesModelContext(global::Synedor.PDE.LanguageDSL.ExternModelContext source, global::Synedor.PDE.LanguageDSL.ModelContext target)
			: 
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
									new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, source),
									new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ModelContextDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// Constructor taking a Store and RoleAssignments
		/// </summary>
		public ExternModelContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor taking a Store, RoleAssignments and PropertyAssignments
		/// </summary>
		public ExternModelContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor taking a Partition and RoleAssignments
		/// </summary>
		public ExternModelContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor taking a Partition, RoleAssignments and PropertyAssignments
		/// </summary>
		public ExternModelContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}


		/// <summary>
		/// DomainClass Id for ExternModelContextReferencesModelContext.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4dd60ab1, 0x1d48, 0x4f77, 0x9b, 0x9b, 0x9b, 0x7d, 0x1e, 0x16, 0x63, 0x7c);

		#region DomainRole Ids and type-safe wrappers for the ExternModelContextReferencesModelContext association.

		/// <summary>
		/// DomainRole1 Id for ExternModelContextReferencesModelContext.
		/// </summary>
		public static readonly global::System.Guid ExternModelContextDomainRoleId = new global::System.Guid(0x68d0a394, 0x9efd, 0x408c, 0xb0, 0x7f, 0x4a, 0xae, 0xb0, 0xa0, 0x5e, 0x29);

		/// <summary>
		/// The pseudo property on ExternModelContextReferencesModelContext for role ExternModelContext that implicitly casts and delegates to Role.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="ModelContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ExternModelContext.Pr" +
			"opertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("68d0a394-9efd-408c-b07f-4aaeb0a05e29")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ExternModelContext.D" +
			"escription", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ExternModelContext" +
			".DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ExternModelContext ExternModelContext
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it,
			// which keeps stepping through role navigation short.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the player of the source role on this link and casts it. The explicit cast
				// throws if that player is not an ExternModelContext, whereas GetModelContext
				// below uses as and yields null instead.
				return (global::Synedor.PDE.LanguageDSL.ExternModelContext)((global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId)));
			}
			// Same step-over behaviour for the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the source end of this existing link to value by its role Guid. The link
				// object stays the same and only its ExternModelContext end changes, so the target
				// end is untouched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets a collection of ExternModelContext instances that are linked to the element via instances of the ExternModelContextReferencesModelContext association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ExternModelContext> GetExternModelContexts(global::Synedor.PDE.LanguageDSL.ModelContext element)
		{
			// Starts from the ModelContext side and returns the elements at the ExternModelContext
			// end of every link in which element plays the ModelContext role. Because that role is
			// ZeroMany, the count can be anything: for example, two ExternModelContexts that both
			// reference one ModelContext give a collection of 2, and an unreferenced ModelContext
			// gives an empty collection.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ExternModelContext>, global::Synedor.PDE.LanguageDSL.ExternModelContext>(element, ModelContextDomainRoleId);
		}
		/// <summary>
		/// DomainRole2 Id for ExternModelContextReferencesModelContext.
		/// </summary>
		public static readonly global::System.Guid ModelContextDomainRoleId = new global::System.Guid(0x4af7d02a, 0xcdca, 0x4949, 0xa8, 0xcb, 0x89, 0xfb, 0x18, 0x0b, 0xd7, 0x83);

		/// <summary>
		/// The pseudo property on ExternModelContextReferencesModelContext for role ModelContext that implicitly casts and delegates to Role.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ExternModelContexts", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ModelContext.Pr" +
			"opertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4af7d02a-cdca-4949-a8cb-89fb180bd783")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ModelContext.Desc" +
			"ription", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext/ModelContext.Di" +
			"splayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ModelContext ModelContext
		{
			// Same step-over behaviour as the source-role accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the player of the target role on this link. The explicit cast throws if
				// that player is not a ModelContext.
				return (global::Synedor.PDE.LanguageDSL.ModelContext)((global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ModelContextDomainRoleId)));
			}
			// Same step-over behaviour for the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Repoints the target end of this existing link to value. The ExternModelContext
				// end stays where it was, so the same source now references a different
				// ModelContext.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ModelContextDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets ModelContext instances that are linked to the element via instances of the ExternModelContextReferencesModelContext association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ModelContext GetModelContext(global::Synedor.PDE.LanguageDSL.ExternModelContext element)
		{
			// Follows the link from the ExternModelContext role to its opposite end. The as cast
			// turns a non-ModelContext result into null, and no link also gives null, so callers
			// must handle null in both cases.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.ModelContext;
		}
		/// <summary>
		/// Sets the ModelContext that is linked to the element via instances of the ExternModelContextReferencesModelContext association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetModelContext(global::Synedor.PDE.LanguageDSL.ExternModelContext element, global::Synedor.PDE.LanguageDSL.ModelContext newModelContext)
		{
			// Sets the opposite element for the ExternModelContext role through DomainRoleInfo. It
			// addresses the relationship from the ExternModelContext side, which is the side
			// limited to one link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, newModelContext);
		}

		/// <summary>
		/// Returns a ExternModelContextReferencesModelContext instance for the specified externModelContext instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext GetLinkToModelContext(global::Synedor.PDE.LanguageDSL.ExternModelContext externModelContextInstance)
		{
			// Collects every link of this relationship in which the instance plays the
			// ExternModelContext role, and only that role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext>(externModelContextInstance, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId);
			// ZeroOne multiplicity on this role allows at most one link. Debug.Assert checks this
			// only in builds with DEBUG defined, so in other builds a second link goes unreported
			// and the first one in the list is returned.
			Debug.Assert(links.Count <= 1, "Multiplicity of ExternModelContext not obeyed.");
			// An empty list means the ExternModelContext references nothing yet, so absence is
			// reported as null rather than by throwing.
			if (links.Count == 0)
			{
				// Callers must test for null before they use the link.
				return null;
			}
			// With the single permitted link present, index 0 is that link.
			return links[0];
		}
		/// <summary>
		/// Gets an enumerable list of ExternModelContextReferencesModelContext links to externModelContextInstances.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> GetLinksToExternModelContexts(global::Synedor.PDE.LanguageDSL.ModelContext modelContextInstance)
		{
			// Returns the link objects, not the ExternModelContext elements, so callers can reach
			// each link's own members. The collection is empty when no ExternModelContext
			// references the instance.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext>(modelContextInstance, global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.ModelContextDomainRoleId);
		}
		/// <summary>
		/// Returns the existing ExternModelContextReferencesModelContext links connecting the source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> GetLinks(global::Synedor.PDE.LanguageDSL.ExternModelContext source, global::Synedor.PDE.LanguageDSL.ModelContext target)
		{
			// The matches are gathered into a new list, so the read-only result does not expose
			// the store's own link list.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> results = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext>();

			// Scans from the source side only. Because the source role allows at most one link,
			// this list normally holds zero or one entry, and the loop stays short.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext>(source, ExternModelContextDomainRoleId);
			// Each candidate link is checked against the requested target rather than assumed to
			// match, since the source may reference a different ModelContext.
			foreach (global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext link in links)
			{
				// Equals is called on target, so target must be non-null whenever source has at
				// least one link. With no links the loop body never runs and a null target goes
				// unnoticed.
				if (target.Equals(link.ModelContext))
				{
					// Only links whose ModelContext end equals target are kept. A link from source
					// to some other ModelContext is skipped.
					results.Add(link);
				}
			}
			// AsReadOnly wraps the list so callers cannot add to it. The result is empty when
			// source has no link to target, and it is never null.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Returns an existing ExternModelContextReferencesModelContext connecting the source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext GetLink(global::Synedor.PDE.LanguageDSL.ExternModelContext source, global::Synedor.PDE.LanguageDSL.ModelContext target)
		{
			// Same scan from the source side as GetLinks, but the method returns a single link
			// instead of a collection.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext>(source, ExternModelContextDomainRoleId);
			// Stops at the first matching link. Under the ZeroOne rule there can be no second
			// match anyway.
			foreach (global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext link in links)
			{
				// The same precondition applies as in GetLinks: target must not be null when
				// source has any link, because Equals is called on it.
				if (target.Equals(link.ModelContext))
				{
					// The first link whose target end equals target is returned at once, without
					// scanning further.
					return link;
				}
			}
			// Returns null when no link from source reaches target. This covers both a source with
			// no link at all and a source linked to a different ModelContext, so callers cannot
			// tell these two cases apart from the result.
			return null;
		}
		#endregion
	}
}
