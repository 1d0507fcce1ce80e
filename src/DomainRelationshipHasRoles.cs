namespace Synedor.PDE.LanguageDSL
{
    #region DomainRelationship HasRoles

    /// <summary>
    /// DomainRelationship DomainRelationshipHasRoles.
    /// Relationship between a DomainRelationship instance and its roles
    /// </summary>
    [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("19cffaef-872a-4edf-ae86-d012bfdd4524")]
    [global::System.CLSCompliant(true)]
    [Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
    [global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    public class DomainRelationshipHasRoles : global::Microsoft.VisualStudio.Modeling.ElementLink
    {
        #region Constructor, domain class Id

        /// <summary>
        /// DomainRelationship DomainRelationshipHasRoles.
        /// Relationship between a DomainRelationship instance and its roles
        /// </summary>
        public DomainRelationshipHasRoles(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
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
        public DomainRelationshipHasRoles(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), (roleAssignments), null)
        {
        }

        /// <summary>
        /// DomainClass ID
        /// </summary>
        /// <param name="store">Store where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        /// <param name="propertyAssignments">List of domain property id assignments to properties to set after the relationship has been created.</param>
        public DomainRelationshipHasRoles(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// DomainClass DomainRelationshipHasRoles.
        /// Relationship between a DomainRelationship instance and its roles
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        public DomainRelationshipHasRoles(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this(partition, (roleAssignments), null)
        {
        }

        /// <summary>
        /// DomainClass DomainRelationshipHasRoles.
        /// Relationship between a DomainRelationship instance and its roles
        /// </summary>
        /// <param name="partition">Partition where new element is to be created.</param>
        /// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
        /// <param name="propertyAssignments">List of domain property id assignments to properties to set after the relationship has been created.</param>
        public DomainRelationshipHasRoles(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// The DomainClass Id for DomainRelationshipHasRoles.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x19cffaef, 0x872a, 0x4edf, 0xae, 0x86, 0xd0, 0x12, 0xbf, 0xdd, 0x45, 0x24);
        #endregion
        #region RelationshipDomainRoleId

        /// <summary>
        /// DomainRole Relationship.
        /// </summary>
        public static readonly global::System.Guid RelationshipDomainRoleId = new global::System.Guid(0x19161800, 0xbfae, 0x4ee8, 0xae, 0x8e, 0xcb, 0xc0, 0xdd, 0x63, 0x78, 0x48);
        /// <summary>
        /// Gets or sets the domain role instance DomainRelationship which is related to this relationship instance through the 'Relationship' relationship.
        /// </summary>
        [global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("19161800-bfae-4ee8-ae8e-cbc0dd637848")]
        [global::System.ComponentModel.Browsable(false)]
        [global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Roles", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Relationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Relationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Relationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Relationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship Relationship
        {
            // DebuggerStepThrough keeps the debugger from stopping inside these one-line role
            // accessors.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast is unchecked because the store only lets a DomainRelationship play this
                // role; the result is null while the link has no player for it.
                return (global::Synedor.PDE.LanguageDSL.DomainRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, RelationshipDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Replacing the player moves this same link to another DomainRelationship; because
                // this end propagates copy to the link and the opposite player, a copied
                // DomainRelationship takes copies of its roles along.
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
            // Navigates from the role's side: the role end has multiplicity One, so at most one
            // DomainRelationship comes back, or null when the role is not yet embedded.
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
            // Passing a role through the role end replaces any existing embedding link, so a role
            // is never owned by two relationships at once.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, RoleDomainRoleId, newRelationship);
        }
        #endregion
        #region RoleDomainRoleId

        /// <summary>
        /// DomainRole Role.
        /// </summary>
        public static readonly global::System.Guid RoleDomainRoleId = new global::System.Guid(0x6d597525, 0x7c55, 0x4b68, 0xa6, 0x3c, 0x01, 0x9b, 0xc8, 0x64, 0x5d, 0x9a);
        /// <summary>
        /// Gets or sets the domain role instance DomainRole which is related to this relationship instance through the 'Role' relationship.
        /// </summary>
        [global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6d597525-7c55-4b68-a63c-019bc8645d9a")]
        [global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="Relationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Role.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
        [global::System.ComponentModel.Browsable(false)]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Role.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Role.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles/Role.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.DomainRole Role
        {
            // DebuggerStepThrough keeps the debugger from stopping inside these one-line role
            // accessors.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast is unchecked because the store only lets a DomainRole play this end;
                // the result is null while the end is unset.
                return (global::Synedor.PDE.LanguageDSL.DomainRole)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, RoleDomainRoleId);
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Reassigning the role keeps this link and its owner, so the old role stops being
                // embedded here; the role end propagates delete, so deleting the link also deletes
                // whichever role it holds at that time.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, RoleDomainRoleId, value);
            }
        }

        /// <summary>
        /// Getter method for DomainRoles.  Returns target role instances from this relationship.
        /// </summary>
        /// <param name="element">DomainRelationship instance.</param>
        /// <returns>Collection of DomainRole instances.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole> GetRoles(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
        {
            // The collection is keyed on the owner's end, so it lists every role embedded in the
            // relationship, in link order, and is empty rather than null when none exist; adding
            // to or removing from it creates or deletes links.
            return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole>, global::Synedor.PDE.LanguageDSL.DomainRole>(element, RelationshipDomainRoleId);
        }
        #endregion
        #region Get methods.

        /// <summary>
        /// Returns a collection of all DomainRelationshipHasRoles links related to the provided relationshipInstance through the 'Relationship' role.
        /// </summary>
        /// <param name="relationshipInstance">One instance of the DomainRelationship which this DomainRelationshipHasRoles link is related to.</param>
        /// <returns>A collection of DomainRelationshipHasRoles links.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> GetLinksToRoles(global::Synedor.PDE.LanguageDSL.DomainRelationship relationshipInstance)
        {
            // Zero-to-many on this end, so the result may be empty but a relationship can hold any
            // number of role links.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles>(relationshipInstance, RelationshipDomainRoleId);
        }

        /// <summary>
        /// Returns the DomainRelationshipHasRoles link related to the provided roleInstance through the 'Role' role.
        /// </summary>
        /// <param name="roleInstance">The DomainRole which this DomainRelationshipHasRoles link is related to.</param>
        /// <returns>Returns `null` if no links are found.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles GetLinkToRelationship(global::Synedor.PDE.LanguageDSL.DomainRole roleInstance)
        {
            // Looked up from the role's side, where the multiplicity is One.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles>(roleInstance, RoleDomainRoleId);
            // More than one link here means the store broke the One multiplicity on the role end;
            // release builds skip this check and return the first link.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Role not obeyed.");
            // An unembedded role has no link, which is reported as null rather than as an error.
            if (links.Count == 0)
            {
                return null;
            }
            return links[0];
        }

        /// <summary>
        /// Returns a collection of DomainRelationshipHasRoles instances related to the specified DomainRelationship and DomainRole instances.
        /// </summary>
        /// <param name="source">DomainRelationship</param>
        /// <param name="target">DomainRole</param>
        /// <returns>A collection of DomainRelationshipHasRoles links.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> GetLinks(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
        {
            global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> list = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles>();
            // Only the owner's links are walked, so the cost grows with the number of roles on
            // that relationship.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles>(source, RelationshipDomainRoleId);
            foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles link in links)
            {
                // The call is made on target, so a null target throws instead of matching nothing.
                if (target.Equals(link.Role))
                {
                    list.Add(link);
                }
            }
            // Empty when the role is not embedded in this relationship; with the One multiplicity
            // on the role end it holds at most one link.
            return list.AsReadOnly();
        }

        /// <summary>
        /// Returns the DomainRelationshipHasRoles instance related to the specified DomainRelationship and DomainRole instances.
        /// </summary>
        /// <param name="source">DomainRelationship</param>
        /// <param name="target">DomainRole</param>
        /// <returns>Returns `null` if no links are found.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles GetLink(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRole target)
        {
            // Same scan as GetLinks but stops at the first match, returning null when none is
            // found.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles>(source, RelationshipDomainRoleId);
            foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles link in links)
            {
                // The call is made on target, so a null target throws rather than returning null.
                if (target.Equals(link.Role))
                {
                    return link;
                }
            }
            return null;
        }
        #endregion
    }
    #endregion
}
