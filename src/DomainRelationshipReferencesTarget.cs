#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region Domain Relationships

	/// <summary>
	/// DomainRelationship DomainRelationshipReferencesTarget.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("7775cbde-70c8-47c4-b6eb-f63cffd86718")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DomainRelationshipReferencesTarget : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class info
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget"/> relationship.</summary>
		public DomainRelationshipReferencesTarget(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
			: this((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId, target))
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget"/> relationship.</summary>
		public DomainRelationshipReferencesTarget(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.DomainClassId) : null, roleAssignments, null)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget"/> relationship.</summary>
		public DomainRelationshipReferencesTarget(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget"/> relationship.</summary>
		public DomainRelationshipReferencesTarget(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget"/> relationship.</summary>
		public DomainRelationshipReferencesTarget(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Relationship domain roleId for DomainRelationshipReferencesTarget/Relationship.
		/// <summary>The Id of the <see cref="Relationship"/> domain role.</summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("642bb33b-05dc-4f22-ab85-fdd87c6d1177")]
		[Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName=@"Target", PropertyDisplayNameKey=@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Relationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Relationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Relationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Relationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.ReadOnly(true)]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship Relationship
		{
			// The debugger steps over this accessor rather than into it, so stepping through model
			// code passes straight through the role lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Asks the store which element plays the source role on this link, so the result
				// is the DomainRelationship end. The cast is a direct one: a player of another
				// type throws InvalidCastException, while a null player comes back as null.
				return ((global::Synedor.PDE.LanguageDSL.DomainRelationship)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId)));
			}
			// The setter is also marked to be stepped over.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points the source end of this existing link to a different DomainRelationship
				// rather than creating a new link. Like other store changes, it has to run inside
				// an open store transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId, value);
			}
		}
	
		/// <summary>Get adapter to navigate in the direction of Relationship. Use in LINQ queries.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationship GetRelationship(global::Synedor.PDE.LanguageDSL.DomainRole element)
        {
            // The id passed here is the role that the given DomainRole plays, and the store
            // answers with the element at the opposite end. Because of the ZeroOne multiplicity
            // there is at most one such element, and the "as" cast yields null when no link
            // exists.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRelationship;
        }
	
		/// <summary>
		/// Set adapter to navigate in the direction of Relationship. Use in LINQ queries.
		/// To set the relationship in a new element hierarchy, use 'OppositeDomainRole = ' in the object initializer instead.
		/// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetRelationship(global::Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.DomainRelationship newRelationship)
        {
            // Keyed by the role that the given element plays, so this attaches newRelationship as
            // the single opposite player for that DomainRole. Because that role allows only zero
            // or one link, this sets the DomainRole's one link instead of adding another.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId, newRelationship);
        }
	
		#endregion
		#region Role domain roleId for DomainRelationshipReferencesTarget/Role.
		/// <summary>The Id of the <see cref="Role"/> domain role.</summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("c6d4bde4-df8c-4c4e-b3a9-d60057e9d3f8")]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Role.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName=@"Relationship", PropertyDisplayNameKey=@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Role.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget/Role.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole Role
		{
			// The debugger steps over this accessor as well.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Same lookup as the Relationship getter but for the target role, so the
				// DomainRole end of this link is returned. A player of another type throws on the
				// direct cast.
				return ((global::Synedor.PDE.LanguageDSL.DomainRole)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId)));
			}
			// The setter is also marked to be stepped over.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the target end of this link to another DomainRole. As with every store
				// change, it needs an open transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId, value);
			}
		}
	
		/// <summary>Get adapter to navigate in the direction of Role. Use in LINQ queries.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRole GetTarget(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
        {
            // The DomainRelationship plays the source role, so its role id is passed and the
            // DomainRole at the far end is returned. The result is null when the element has no
            // link. The method is named after the PropertyName "Target" that is set on the source
            // role's attribute.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
        }
	
		/// <summary>
		/// Set adapter to navigate in the direction of Role. Use in LINQ queries.
		/// To set the role in a new element hierarchy, use 'OppositeDomainRole = ' in the object initializer instead.
		/// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetTarget(global::Synedor.PDE.LanguageDSL.DomainRelationship element, global::Synedor.PDE.LanguageDSL.DomainRole newRole)
        {
            // Sets the single target DomainRole for this DomainRelationship, keyed by the source
            // role id because that is the role the element plays.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId, newRole);
        }
	
		#endregion
		#region Navigation methods
		#region GetLinksToTargets
		/// <summary>Returns the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget">DomainRelationshipReferencesTarget</see> links where the specified <paramref name="relationshipInstance">DomainRelationship</paramref> plays the opposite role.</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget GetLinkToTarget(global::Synedor.PDE.LanguageDSL.DomainRelationship relationshipInstance)
		{
			// Collects the links of this type in which relationshipInstance plays the source role,
			// whatever DomainRole sits at the other end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget>(relationshipInstance, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId);
			// Debug.Assert only runs in debug builds. It checks the ZeroOne multiplicity of the
			// source role, which means a DomainRelationship may hold at most one such link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Relationship not obeyed.");
			// An empty list means the element has no target, so null is returned. Otherwise the
			// multiplicity leaves exactly one link, found at index 0.
			return (links.Count == 0) ? null : links[0];
		}
	
		/// <summary>Returns the <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget">DomainRelationshipReferencesTarget</see> links where the specified <paramref name="roleInstance">DomainRole</paramref> plays the opposite role.</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget GetLinkToRelationship(global::Synedor.PDE.LanguageDSL.DomainRole roleInstance)
		{
			// Same lookup from the other end: the links in which roleInstance plays the target
			// role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget>(roleInstance, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RoleDomainRoleId);
			// Checks the ZeroOne multiplicity of the target role, so a DomainRole may be
			// referenced by at most one DomainRelationship through this link type.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Role not obeyed.");
			// Returns null when nothing references this DomainRole, and the single link otherwise.
			return (links.Count == 0) ? null : links[0];
		}
	
		#endregion
		/// <summary>
		/// Returns the links connecting the specified <paramref name="source"/>
		/// <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationship">DomainRelationship</see>
		///  to the specified <paramref name="target"/>
		/// <see cref="global::Synedor.PDE.LanguageDSL.DomainRole">DomainRole</see>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> GetLinks(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// A fresh list gathers the matches, so the caller never holds the store's own link
			// list.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget>();
			// Starts from every link in which source plays the source role, and then filters that
			// set down to the requested target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> all = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget>(source, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId);
			// Under the ZeroOne multiplicity this loop sees zero or one link, but it still checks
			// each one instead of assuming a single result.
			foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget link in all)
			{
				// Equals is called on target, so target must not be null, or the call throws
				// NullReferenceException even when there are no links to test. The comparison uses
				// whatever Equals DomainRole provides.
				if (target.Equals(link.Role))
				{
					// For example, if source is linked to R1, then GetLinks(source, R1) adds that
					// link, while GetLinks(source, R2) adds nothing and returns an empty
					// collection.
					links.Add(link);
				}
			}
			// Wraps the collected list so that callers cannot add or remove entries. The links
			// themselves are still live store elements.
			return links.AsReadOnly();
		}
	
		/// <summary>
		/// Returns the single link connecting the specified source
		/// <see cref="global::Synedor.PDE.LanguageDSL.DomainRelationship">DomainRelationship</see>
		/// to the specified target
		/// <see cref="global::Synedor.PDE.LanguageDSL.DomainRole">DomainRole</see>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget GetLink(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// Works the same way as GetLinks, but stops at the first match instead of building a
			// collection.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget>(source, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.RelationshipDomainRoleId);
			// Walks the source's links in the order the store returns them.
			foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget link in links)
			{
				// target must be non-null here as well, because Equals is called on it.
				if (target.Equals(link.Role))
				{
					// Returns the first link whose target end equals target. Under the
					// multiplicity rule this is also the only link.
					return link;
				}
			}
			// Returns null when source has no link of this type, or when its link points at a
			// different DomainRole.
			return null;
		}
		#endregion
		/// <summary>Type-specific Id that uniquely identifies the type of DomainRelationship.</summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x7775CBDE, 0x70C8, 0x47C4, 0xB6, 0xEB, 0xF6, 0x3C, 0xFF, 0xD8, 0x67, 0x18);
		/// <summary>Type-specific Id that identifies the Relationship DomainRole in DomainRelationshipReferencesTarget.</summary>
		public static readonly global::System.Guid RelationshipDomainRoleId = new System.Guid(0x642BB33B, 0x5DC, 0x4F22, 0xAB, 0x85, 0xFD, 0xD8, 0x7C, 0x6D, 0x11, 0x77);
		/// <summary>Type-specific Id that identifies the Role DomainRole in DomainRelationshipReferencesTarget.</summary>
		public static readonly global::System.Guid RoleDomainRoleId = new System.Guid(0xC6D4BDE4, 0xDF8C, 0x4C4E, 0xB3, 0xA9, 0xD6, 0x0, 0x57, 0xE9, 0xD3, 0xF8);
	}
	#endregion
}
#pragma warning restore 1591
