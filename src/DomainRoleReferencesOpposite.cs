/*
 * Records, as a link in a Visual Studio Modeling store, that one DomainRole in the source role
 * names another DomainRole in the target role as its opposite. The source role is declared with
 * multiplicity One, so each source DomainRole is meant to have exactly one opposite. A target
 * DomainRole can be named by any number of source roles. Both role properties are marked not
 * browsable, which hides them from property grids. The instance properties SourceDomainRole and
 * TargetDomainRole reach the two ends of one link, and the static helpers navigate from a
 * DomainRole to its opposite, to the roles that name it, or to the link objects, all keyed by the
 * GUIDs in the static fields. Copying a source DomainRole propagates the copy to the link only, so
 * the opposite role itself is not copied.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region DomainRoleReferencesOpposite domain relationship
	/// <summary>
	/// DomainRelationship DomainRoleReferencesOpposite.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("AA98ED1B-9CA3-41E1-A7B9-D997C8B979A8")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship()]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class DomainRoleReferencesOpposite : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.DomainRoleReferencesOpposite(DomainRole source, DomainRole target).
		/// </summary>
		public DomainRoleReferencesOpposite(global::Synedor.PDE.LanguageDSL.DomainRole source, global::Synedor.PDE.LanguageDSL.DomainRole target) : 
				base((source != null ? ((global::Microsoft.VisualStudio.Modeling.ModelElement)(source)).Partition : null), 
					new Microsoft.VisualStudio.Modeling.RoleAssignment[] 
						{
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, source),
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId, target)
						},
					((global::Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.DomainRoleReferencesOpposite(Store store, params RoleAssignment[] roleAssignments).
		/// </summary>
		public DomainRoleReferencesOpposite(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.DomainClassId))), 
					roleAssignments, ((global::Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.DomainRoleReferencesOpposite(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments).
		/// </summary>
		public DomainRoleReferencesOpposite(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.DomainClassId))), 
					roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.DomainRoleReferencesOpposite(Partition partition, params RoleAssignment[] roleAssignments).
		/// </summary>
		public DomainRoleReferencesOpposite(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, ((global::Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.DomainRoleReferencesOpposite(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments).
		/// </summary>
		public DomainRoleReferencesOpposite(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Domain class and role ids
		/// <summary>
		/// DomainRoleReferencesOpposite domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("AA98ED1B-9CA3-41E1-A7B9-D997C8B979A8");
		/// <summary>
		/// SourceDomainRole domain role Id.
		/// </summary>
		public static readonly global::System.Guid SourceDomainRoleDomainRoleId = new global::System.Guid("8DBB213B-475B-47C0-BA7D-17A0F763CF3C");
		/// <summary>
		/// TargetDomainRole domain role Id.
		/// </summary>
		public static readonly global::System.Guid TargetDomainRoleDomainRoleId = new global::System.Guid("5CC8DA5F-2738-4000-A16A-9CA0E7EFF59D");
		#endregion

		#region SourceDomainRole domain role
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.SourceDomainRole link to global::Synedor.PDE.LanguageDSL.DomainRole.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Opposite", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/SourceDomainRole.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("8DBB213B-475B-47C0-BA7D-17A0F763CF3C")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/SourceDomainRole.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/SourceDomainRole.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/SourceDomainRole.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole SourceDomainRole
		{
			// Both accessors are stepped over by the debugger and only forward to the store.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the element in the source role of this link. The direct cast requires that
				// element to be a DomainRole.
				return ((global::Synedor.PDE.LanguageDSL.DomainRole)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId)));
			}
			// Assigning this property moves the existing link to a different source DomainRole
			// instead of creating a new link.
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Delegates to SetRolePlayer with the source role id. This class performs no check
				// of the One multiplicity itself.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, value);
			}
		}

		/// <summary>
		/// Returns all DomainRoleReferencesOpposite incoming DomainRelationship links to the DomainRole target DomainRole.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole> GetSourceDomainRoles(global::Synedor.PDE.LanguageDSL.DomainRole element)
		{
			// Passes the target role id because element is the opposite here. The collection
			// therefore holds every DomainRole whose Opposite is element. Example: if roles A and
			// C both name T as their opposite, calling this with T yields A and C. With no links
			// it is empty.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole>, global::Synedor.PDE.LanguageDSL.DomainRole>(element, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId);
		}

		/// <summary>
		/// Gets the opposite end of the relationship from the given link, given one end.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRole GetOpposite(global::Synedor.PDE.LanguageDSL.DomainRole element)
		{
			// Uses the source role id because element plays the source end, so the result is the
			// role element names as its opposite. The as-cast yields null rather than throwing if
			// the linked element is not a DomainRole.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
		}

		/// <summary>
		/// Sets the opposite end of the relationship from the given link, given one end.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetOpposite(global::Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.DomainRole newTargetDomainRole)
		{
			// Sets the opposite of element through its source-role end. The parameter is named
			// after the target role, which is the end that newTargetDomainRole will fill.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, newTargetDomainRole);
		}
		#endregion

		#region TargetDomainRole domain role
		/// <summary>
		/// DomainRelationship DomainRoleReferencesOpposite.TargetDomainRole link to global::Synedor.PDE.LanguageDSL.DomainRole.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "SourceDomainRoles", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/TargetDomainRole.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("5CC8DA5F-2738-4000-A16A-9CA0E7EFF59D")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/TargetDomainRole.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite/TargetDomainRole.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole TargetDomainRole
		{
			// These accessors mirror SourceDomainRole for the opposite end and forward to the
			// store in the same way.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the element in the target role, which is the opposite named by the source
				// role. The direct cast requires a DomainRole.
				return ((global::Synedor.PDE.LanguageDSL.DomainRole)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId)));
			}
			// Assigning this property changes which role this one link names as the opposite.
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Uses the target role id. Its zero-many multiplicity puts no limit on how many
				// links may share the same opposite.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId, value);
			}
		}
		#endregion

		#region Accessor methods
		/// <summary>
		/// Static accessor for DomainRoleReferencesOpposite DomainRelationship: TargetDomainRole
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite GetLinkToOpposite(global::Synedor.PDE.LanguageDSL.DomainRole sourceDomainRoleInstance)
		{
			// Gathers the links where the given instance plays the source role. By the declared
			// multiplicity there should be at most one.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite>(sourceDomainRoleInstance, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId);
			// Debug.Assert only fires in debug builds. In other builds, an extra link is not
			// reported and the first one is returned below.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SourceDomainRole not obeyed.");
			// An empty list means no opposite has been set yet, so null is returned instead of
			// indexing past the end.
			if (links.Count == 0)
			{
				// A null result means the One multiplicity is not yet met for this role, and
				// callers must handle that case.
				return null;
			}
			else
			{
				// Returns the link object itself. For example, for role A with opposite B, this
				// yields the A-to-B link, whose TargetDomainRole is B.
				return links[0];
			}
		}

		/// <summary>
		/// Static accessor for DomainRoleReferencesOpposite DomainRelationship: SourceDomainRole
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> GetLinksToSourceDomainRoles(global::Synedor.PDE.LanguageDSL.DomainRole targetDomainRoleInstance)
		{
			// Looks up from the target end, so the result holds one link for each source role that
			// names targetDomainRoleInstance as its opposite, in a read-only collection.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite>(targetDomainRoleInstance, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId);
		}

		/// <summary>
		/// Gets all DomainRoleReferencesOpposite links between the given source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> GetLinks(global::Synedor.PDE.LanguageDSL.DomainRole source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// Matches go into a new list, so the returned view holds only the links that pass the
			// filter below.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> outLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite>();
			// Starts from the links where source plays the source role, then keeps those whose
			// target is the given target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite>(source, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId);
			// By the multiplicity this loop normally visits one link, but it handles any count.
			foreach (global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite link in links)
			{
				// Calls target.Equals, so target must be non-null whenever source has a link. With
				// no links, the loop body never runs.
				if (target.Equals(link.TargetDomainRole))
				{
					// Example: if role A names B as its opposite, GetLinks(A, B) returns a
					// one-item list and GetLinks(A, C) returns an empty list.
					outLinks.Add(link);
				}
			}
			// AsReadOnly wraps outLinks, so callers cannot change the list through the result.
			return outLinks.AsReadOnly();
		}

		/// <summary>
		/// Gets the first DomainRoleReferencesOpposite link between the given source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite GetLink(global::Synedor.PDE.LanguageDSL.DomainRole source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// Uses the same lookup as GetLinks but returns at the first match instead of
			// collecting every match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite>(source, global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId);
			// The loop ends early on a match, so later links are never compared.
			foreach (global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite link in links)
			{
				// Tests against the link's current target, with the same non-null requirement on
				// target as in GetLinks.
				if (target.Equals(link.TargetDomainRole))
				{
					// The first link whose opposite equals target is returned.
					return link;
				}
			}
			// Reached when source does not name target as its opposite, including when source has
			// no opposite link yet.
			return null;
		}
		#endregion
	}
	#endregion

}
