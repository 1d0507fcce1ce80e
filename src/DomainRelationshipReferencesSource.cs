namespace Synedor.PDE.LanguageDSL
{
    #region DomainRelationship ReferencesSource

    /// <summary>
    /// DomainRelationship DomainRelationshipReferencesSource.
    /// Relationship between a DomainRelationship instance and its source
    /// </summary>
    [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1ff930fb-9d9e-4289-b686-a532cc839ed5")]
    [global::System.CLSCompliant(true)]
    [Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute]
    [global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    public class DomainRelationshipReferencesSource : global::Microsoft.VisualStudio.Modeling.ElementLink
    {
        #region Constructor, domain class Id

        /// <summary>
        /// DomainRelationship DomainRelationshipReferencesSource.
        /// Relationship between a DomainRelationship instance and its source
        /// </summary>
        public DomainRelationshipReferencesSource(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
            : base(source != null ? source.Partition : null,
                new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
                    new global::Microsoft.VisualStudio.Modeling.RoleAssignment(RelationshipDomainRoleId, source),
                    new global::Microsoft.VisualStudio.Modeling.RoleAssignment(RoleDomainRoleId, target) },
                null)
        {
        }

        /// <summary>
        /// DomainClass ID
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        public DomainRelationshipReferencesSource(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), (roleAssignments), null)
        {
        }

        /// <summary>
        /// DomainClass ID
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        /// <param name="propertyAssignments">List of domain property id assignments to properties to set after the relationship has been created.</param>
        public DomainRelationshipReferencesSource(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// DomainClass DomainRelationshipReferencesSource.
        /// Relationship between a DomainRelationship instance and its source
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        public DomainRelationshipReferencesSource(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this(partition, (roleAssignments), null)
        {
        }

        /// <summary>
        /// DomainClass DomainRelationshipReferencesSource.
        /// Relationship between a DomainRelationship instance and its source
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        /// <param name="propertyAssignments">List of domain property id assignments to properties to set after the relationship has been created.</param>
        public DomainRelationshipReferencesSource(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// The DomainClass Id for DomainRelationshipReferencesSource.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x1ff930fb, 0x9d9e, 0x4289, 0xb6, 0x86, 0xa5, 0x32, 0xcc, 0x83, 0x9e, 0xd5);
        #endregion
        #region Relationship

        /// <summary>
        /// DomainRole Relationship.
        /// </summary>
        public static readonly global::System.Guid RelationshipDomainRoleId = new global::System.Guid(0x958d1f01, 0xc506, 0x4b4c, 0xa0, 0x23, 0x0b, 0x31, 0xc4, 0xde, 0xfc, 0x4a);
        /// <summary>
        /// Gets or sets the domain role instance DomainRelationship which is related to this relationship instance through the 'Relationship' relationship.
        /// </summary>
        [global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("958d1f01-c506-4b4c-a023-0b31c4defc4a")]
        [global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Source", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Relationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.Browsable(false)]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Relationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Relationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Relationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship Relationship
        {
            // DebuggerStepThrough keeps the debugger from stopping inside these one-line role
            // accessors.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast is unchecked because only a DomainRelationship can play this end; the
                // result is null while no player is set.
                return (global::Synedor.PDE.LanguageDSL.DomainRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, RelationshipDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // This is a reference, not an embedding: no delete propagates from either end, so
                // removing the link leaves both the relationship and the role in the store.
                // Copying a relationship copies only this link, which keeps pointing at the
                // original role.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, RelationshipDomainRoleId, value);
            }
        }

        /// <summary>
        /// Getter method for DomainRelationship.  Returns source role instance from this relationship.
        /// </summary>
        /// <param name="element">DomainRole instance.</param>
        /// <returns>DomainRelationship instance.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationship GetRelationship(global::Synedor.PDE.LanguageDSL.DomainRole element)
        {
            // From the role's side a role is the source of at most one relationship, so one
            // element or null comes back.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, RoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRelationship;
        }

        /// <summary>
        /// Setter method for DomainRelationship.  Sets the source role instance for this relationship.
        /// </summary>
        /// <param name="element">DomainRole instance.</param>
        /// <param name="newRelationship">DomainRelationship instance.</param>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetRelationship(global::Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.DomainRelationship newRelationship)
        {
            // Setting through the role end replaces the role's existing source link, so the role
            // cannot be the source of two relationships.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, RoleDomainRoleId, newRelationship);
        }
        #endregion
        #region Role

        /// <summary>
        /// DomainRole Role.
        /// </summary>
        public static readonly global::System.Guid RoleDomainRoleId = new global::System.Guid(0x47c3fd3c, 0x4afc, 0x4833, 0x9a, 0x25, 0xb1, 0xec, 0x97, 0x71, 0x26, 0x20);
        /// <summary>
        /// Gets or sets the domain role instance DomainRole which is related to this relationship instance through the 'Role' relationship.
        /// </summary>
        [global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("47c3fd3c-4afc-4833-9a25-b1ec97712620")]
        [global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="Relationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Role.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
        [global::System.ComponentModel.Browsable(false)]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Role.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource/Role.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.DomainRole Role
        {
            // DebuggerStepThrough keeps the debugger from stopping inside these one-line role
            // accessors.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast is unchecked because only a DomainRole can play this end; the result is
                // null while the end is unset.
                return (global::Synedor.PDE.LanguageDSL.DomainRole)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, RoleDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Retargeting leaves the old role in place, because this link does not own the
                // role it points at.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, RoleDomainRoleId, value);
            }
        }

        /// <summary>
        /// Getter method for Source.  Returns target role instance from this relationship.
        /// </summary>
        /// <param name="element">DomainRelationship instance.</param>
        /// <returns>DomainRole instance.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRole GetSource(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
        {
            // The relationship end has multiplicity One, so the result is the single source role
            // or null when none has been chosen.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, RelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
        }

        /// <summary>
        /// Setter method for Source.  Sets the target role instance for this relationship.
        /// </summary>
        /// <param name="element">DomainRelationship instance.</param>
        /// <param name="newRole">DomainRole instance.</param>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetSource(global::Synedor.PDE.LanguageDSL.DomainRelationship element, global::Synedor.PDE.LanguageDSL.DomainRole newRole)
        {
            // Setting a new source replaces the existing link for this relationship instead of
            // adding a second one.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, RelationshipDomainRoleId, newRole);
        }
        #endregion
        #region Get methods.

        /// <summary>
        /// Returns a DomainRelationshipReferencesSource link related to an instance of DomainRelationship through the 'Relationship' domain role.
        /// </summary>
        /// <param name="relationshipInstance">An instance of DomainRelationship which this DomainRelationshipReferencesSource link is related to.</param>
        /// <returns>Returns `null` if the link is not found.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource GetLinkToSource(global::Synedor.PDE.LanguageDSL.DomainRelationship relationshipInstance)
        {
            // Both ends of this relationship have multiplicity One, so this lookup and the next
            // one each expect zero or one link.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource>(relationshipInstance, RelationshipDomainRoleId);
            // Two links would mean the store let a relationship have two sources; release builds
            // skip this check and return the first.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Relationship not obeyed.");
            // A relationship whose source is not set yet gives null.
            if (links.Count == 0)
            {
                return null;
            }
            return links[0];
        }

        /// <summary>
        /// Returns a DomainRelationshipReferencesSource link related to an instance of DomainRole through the 'Role' domain role.
        /// </summary>
        /// <param name="roleInstance">An instance of DomainRole which this DomainRelationshipReferencesSource link is related to.</param>
        /// <returns>Returns `null` if the link is not found.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource GetLinkToRelationship(global::Synedor.PDE.LanguageDSL.DomainRole roleInstance)
        {
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource>(roleInstance, RoleDomainRoleId);
            // Two links would mean one role is the source of two relationships; release builds
            // skip this check and return the first.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Role not obeyed.");
            if (links.Count == 0)
            {
                return null;
            }
            return links[0];
        }

        /// <summary>
        /// Returns a collection of DomainRelationshipReferencesSource instances related to the specified DomainRelationship and DomainRole instances.
        /// </summary>
        /// <param name="source">DomainRelationship</param>
        /// <param name="target">DomainRole</param>
        /// <returns>A collection of DomainRelationshipReferencesSource links.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> GetLinks(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
        {
            global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> list = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource>();
            // With the One multiplicity on the relationship end, the scan covers at most one link,
            // so the result holds zero or one entries.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource>(source, RelationshipDomainRoleId);
            foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource link in links)
            {
                // The call is made on target, so a null target throws instead of matching nothing.
                if (target.Equals(link.Role))
                {
                    list.Add(link);
                }
            }
            return list.AsReadOnly();
        }

        /// <summary>
        /// Returns the DomainRelationshipReferencesSource instance related to the specified DomainRelationship and DomainRole instances.
        /// </summary>
        /// <param name="source">DomainRelationship</param>
        /// <param name="target">DomainRole</param>
        /// <returns>Returns `null` if the link is not found.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource GetLink(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
        {
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource>(source, RelationshipDomainRoleId);
            foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource link in links)
            {
                // The call is made on target, so a null target throws; with a single source link
                // this is just a check that target is that source.
                if (target.Equals(link.Role))
                {
                    return link;
                }
            }
            // Null both when no source is set and when the source is a different role.
            return null;
        }
        #endregion
    }
    #endregion
}
