/*
 * Defines two relationship classes for a Visual Studio Modeling SDK store, each an ElementLink
 * that joins a source role player to a target role player. The constructors pass a partition and
 * role assignments to ElementLink. The properties and static helpers all reach the store through
 * DomainRoleInfo or ModelElement, keyed by this file's role Guid constants.
 * EmbeddingRSNodeReferencesRelationship allows at most one link at each end.
 * DomainRoleReferencesRolePlayer allows at most one link per DomainRole but any number per
 * AttributedDomainElement. The #define keeps the Debug.Assert multiplicity checks below compiled
 * in, whatever the build configuration.
 */
#define DEBUG

using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// Links an EmbeddingRSNode (source) to a DomainRelationship (target), with multiplicity
    /// ZeroOne on both roles, so each node has at most one such link and so does each relationship.
    /// The source role propagates copies to the link only; the target role does not propagate
    /// copies.
    /// </summary>
    [DslModeling::DomainRelationshipAttribute]
    [DslModeling::DomainObjectIdAttribute("6d10d7dc-3e5e-4d94-9215-26fd9a3b1801")]
    [System.CLSCompliant(true)]
    [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DslModeling::DomainModelOwnerAttribute(typeof(LanguageDSLDomainModel))]
    [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    public class EmbeddingRSNodeReferencesRelationship : DslModeling::ElementLink
    {
        /// <summary>
        /// Matches the DomainObjectId attribute on the class. The store-based constructors use it
        /// to pick the default partition for new links.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid("6d10d7dc-3e5e-4d94-9215-26fd9a3b1801");
        /// <summary>
        /// Each role Guid must equal the DomainObjectId attribute on its role property, because
        /// every accessor and helper below looks up role players by these values.
        /// </summary>
        public static readonly System.Guid EmbeddingRSNodeDomainRoleId = new System.Guid("93a7c7be-0202-4aec-a569-c71dafea134d");
        public static readonly System.Guid DomainRelationshipDomainRoleId = new System.Guid("1d42630f-beae-407a-8e00-64524151f84a");

        /// <summary>
        /// The new link goes into the source element's partition. A null source passes a null
        /// partition on to ElementLink. Each role Guid is paired with its own element, source first
        /// and target second, matching the DomainRoleOrder of the role attributes.
        /// </summary>
        public EmbeddingRSNodeReferencesRelationship(EmbeddingRSNode source, DomainRelationship target)
            : base(source != null ? source.Partition : null,
                   new DslModeling::RoleAssignment[]
                   {
                       new DslModeling::RoleAssignment(EmbeddingRSNodeDomainRoleId, source),
                       new DslModeling::RoleAssignment(DomainRelationshipDomainRoleId, target)
                   },
                   null)
        {
        }

        /// <summary>
        /// The partition comes from DefaultPartitionForClass with this class's Guid. The params
        /// array lets callers list the role assignments inline.
        /// </summary>
        public EmbeddingRSNodeReferencesRelationship(DslModeling::Store store, params DslModeling::RoleAssignment[] roleAssignments)
            : base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
        {
        }

        /// <summary>
        /// Same partition lookup as the overload above, but it also forwards property assignments
        /// to ElementLink.
        /// </summary>
        public EmbeddingRSNodeReferencesRelationship(DslModeling::Store store, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
            : base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// Places the link in the given partition instead of resolving one from a store.
        /// </summary>
        public EmbeddingRSNodeReferencesRelationship(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments, null)
        {
        }

        public EmbeddingRSNodeReferencesRelationship(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// Source end of the link. PropertyName "Relationship" is the name the static
        /// Get/SetRelationship helpers below follow.
        /// </summary>
        [DslModeling::DomainRoleAttribute(DslModeling::DomainRoleOrder.Source, PropertyName = "Relationship", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/EmbeddingRSNode.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = DslModeling::Multiplicity.ZeroOne)]
        [DslModeling::DomainObjectIdAttribute("93a7c7be-0202-4aec-a569-c71dafea134d")]
        [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/EmbeddingRSNode.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/EmbeddingRSNode.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual EmbeddingRSNode EmbeddingRSNode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Hard cast, so a role player that is not an EmbeddingRSNode throws
                // InvalidCastException instead of returning null.
                return (EmbeddingRSNode)DslModeling::DomainRoleInfo.GetRolePlayer(this, EmbeddingRSNodeDomainRoleId);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Moves this link to a new source element while it keeps its target.
                DslModeling::DomainRoleInfo.SetRolePlayer(this, EmbeddingRSNodeDomainRoleId, value);
            }
        }

        /// <summary>
        /// Navigates from the target side. The DomainRelationship's own role Guid is passed, and
        /// GetLinkedElement returns the element at the opposite end. The `as` cast yields null when
        /// there is no link or the element has another type.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static EmbeddingRSNode GetEmbeddingRSNode(DomainRelationship element)
        {
            return DslModeling::DomainRoleInfo.GetLinkedElement(element, DomainRelationshipDomainRoleId) as EmbeddingRSNode;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static void SetEmbeddingRSNode(DomainRelationship element, EmbeddingRSNode newEmbeddingRSNode)
        {
            // Sets the EmbeddingRSNode at the other end of the given relationship's link, through
            // the relationship's own role Guid.
            DslModeling::DomainRoleInfo.SetLinkedElement(element, DomainRelationshipDomainRoleId, newEmbeddingRSNode);
        }

        /// <summary>
        /// Target end of the link. PropertyName "EmbeddingRSNode" is the name the static
        /// Get/SetEmbeddingRSNode helpers above follow.
        /// </summary>
        [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/DomainRelationship.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DslModeling::DomainObjectIdAttribute("1d42630f-beae-407a-8e00-64524151f84a")]
        [DslModeling::DomainRoleAttribute(DslModeling::DomainRoleOrder.Target, PropertyName = "EmbeddingRSNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/DomainRelationship.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroOne)]
        [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship/DomainRelationship.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual DomainRelationship DomainRelationship
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Hard cast, as in the source getter. A player of another type throws instead of
                // giving null.
                return (DomainRelationship)DslModeling::DomainRoleInfo.GetRolePlayer(this, DomainRelationshipDomainRoleId);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                DslModeling::DomainRoleInfo.SetRolePlayer(this, DomainRelationshipDomainRoleId, value);
            }
        }

        /// <summary>
        /// Mirror of GetEmbeddingRSNode, walking from the source node to its relationship. It
        /// returns null when the node has no link.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static DomainRelationship GetRelationship(EmbeddingRSNode element)
        {
            return DslModeling::DomainRoleInfo.GetLinkedElement(element, EmbeddingRSNodeDomainRoleId) as DomainRelationship;
        }

        /// <summary>
        /// Mirror of SetEmbeddingRSNode, keyed on the source role Guid.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static void SetRelationship(EmbeddingRSNode element, DomainRelationship newDomainRelationship)
        {
            DslModeling::DomainRoleInfo.SetLinkedElement(element, EmbeddingRSNodeDomainRoleId, newDomainRelationship);
        }

        /// <summary>
        /// Returns the link object itself rather than the element at the far end, so a caller can
        /// delete or inspect the link.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static EmbeddingRSNodeReferencesRelationship GetLinkToRelationship(EmbeddingRSNode embeddingRSNodeInstance)
        {
            System.Collections.Generic.IList<EmbeddingRSNodeReferencesRelationship> links =
                DslModeling::DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesRelationship>(embeddingRSNodeInstance, EmbeddingRSNodeDomainRoleId);
            // With the #define at the top this assert always runs. In a release host that ignores
            // asserts, two links would go unreported and the first would be returned.
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EmbeddingRSNode not obeyed.");
            // Zero links means the node is unconnected, so null is returned instead of indexing an
            // empty list.
            if (links.Count == 0)
                return null;
            return links[0];
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static EmbeddingRSNodeReferencesRelationship GetLinkToEmbeddingRSNode(DomainRelationship domainRelationshipInstance)
        {
            System.Collections.Generic.IList<EmbeddingRSNodeReferencesRelationship> links =
                DslModeling::DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesRelationship>(domainRelationshipInstance, DomainRelationshipDomainRoleId);
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainRelationship not obeyed.");
            if (links.Count == 0)
                return null;
            return links[0];
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static System.Collections.ObjectModel.ReadOnlyCollection<EmbeddingRSNodeReferencesRelationship> GetLinks(EmbeddingRSNode source, DomainRelationship target)
        {
            // A fresh list is built and wrapped read-only, so the returned collection is a
            // snapshot that later store changes do not alter.
            System.Collections.Generic.List<EmbeddingRSNodeReferencesRelationship> result = new System.Collections.Generic.List<EmbeddingRSNodeReferencesRelationship>();
            System.Collections.Generic.IList<EmbeddingRSNodeReferencesRelationship> links =
                DslModeling::DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesRelationship>(source, EmbeddingRSNodeDomainRoleId);
            // Only the source's links are scanned. Under ZeroOne that is at most one link, so the
            // result holds zero or one entry. Example: a node linked to R1 gives an empty result
            // for GetLinks(node, R2) and one entry for GetLinks(node, R1).
            foreach (EmbeddingRSNodeReferencesRelationship link in links)
            {
                // The target must not be null, since Equals is called on it. Comparing in this
                // direction also means a link whose DomainRelationship is null does not match.
                if (target.Equals(link.DomainRelationship))
                    result.Add(link);
            }
            return result.AsReadOnly();
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static EmbeddingRSNodeReferencesRelationship GetLink(EmbeddingRSNode source, DomainRelationship target)
        {
            System.Collections.Generic.IList<EmbeddingRSNodeReferencesRelationship> links =
                DslModeling::DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesRelationship>(source, EmbeddingRSNodeDomainRoleId);
            foreach (EmbeddingRSNodeReferencesRelationship link in links)
            {
                if (target.Equals(link.DomainRelationship))
                    return link;
            }
            return null;
        }
    }

    /// <summary>
    /// Links a DomainRole (source) to an AttributedDomainElement (target). The role side is
    /// ZeroOne, so each role has at most one player. The element side is ZeroMany, so one element
    /// can play many roles.
    /// </summary>
    [DslModeling::DomainModelOwnerAttribute(typeof(LanguageDSLDomainModel))]
    [System.CLSCompliant(true)]
    [DslModeling::DomainRelationshipAttribute]
    [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DslModeling::DomainObjectIdAttribute("fea32e61-72fd-4a61-96c2-c3fa3b836729")]
    [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    public class DomainRoleReferencesRolePlayer : DslModeling::ElementLink
    {
        /// <summary>
        /// Used by the store-based constructors to find the default partition, and must equal the
        /// class's DomainObjectId attribute.
        /// </summary>
        public static readonly System.Guid DomainClassId = new System.Guid("fea32e61-72fd-4a61-96c2-c3fa3b836729");
        /// <summary>
        /// Each role Guid must equal the DomainObjectId attribute on its role property, since all
        /// navigation below looks up players by these values.
        /// </summary>
        public static readonly System.Guid DomainRoleDomainRoleId = new System.Guid("394cfccc-057a-4e47-a0b6-d52134ba1591");
        public static readonly System.Guid AttributedDomainElementDomainRoleId = new System.Guid("f5320f6e-f0fa-4a32-b926-f5945b338c69");

        /// <summary>
        /// Like the other relationship's two-element constructor, the link goes into the source
        /// role's partition, and a null source passes a null partition to ElementLink.
        /// </summary>
        public DomainRoleReferencesRolePlayer(DomainRole source, AttributedDomainElement target)
            : base(source != null ? source.Partition : null,
                   new DslModeling::RoleAssignment[]
                   {
                       new DslModeling::RoleAssignment(DomainRoleDomainRoleId, source),
                       new DslModeling::RoleAssignment(AttributedDomainElementDomainRoleId, target)
                   },
                   null)
        {
        }

        /// <summary>
        /// The partition is resolved from the store by this class's Guid before the role
        /// assignments are applied.
        /// </summary>
        public DomainRoleReferencesRolePlayer(DslModeling::Store store, params DslModeling::RoleAssignment[] roleAssignments)
            : base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
        {
        }

        public DomainRoleReferencesRolePlayer(DslModeling::Store store, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
            : base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// The caller picks the partition, so no store lookup takes place.
        /// </summary>
        public DomainRoleReferencesRolePlayer(DslModeling::Partition partition, params DslModeling::RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments, null)
        {
        }

        public DomainRoleReferencesRolePlayer(DslModeling::Partition partition, DslModeling::RoleAssignment[] roleAssignments, DslModeling::PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// Source end of the link. Browsable(false) hides this property from the designer's
        /// property grid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DslModeling::DomainObjectIdAttribute("394cfccc-057a-4e47-a0b6-d52134ba1591")]
        [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/DomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/DomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DslModeling::DomainRoleAttribute(DslModeling::DomainRoleOrder.Source, PropertyName = "RolePlayer", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/DomainRole.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = DslModeling::Multiplicity.ZeroOne)]
        public virtual DomainRole DomainRole
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Hard cast to DomainRole, so a player of another type throws.
                return (DomainRole)DslModeling::DomainRoleInfo.GetRolePlayer(this, DomainRoleDomainRoleId);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                DslModeling::DomainRoleInfo.SetRolePlayer(this, DomainRoleDomainRoleId, value);
            }
        }

        /// <summary>
        /// Because the element side is ZeroMany, this returns a typed collection of the DomainRole
        /// elements at the other end. GetLinksToRolesPlayed returns the link objects instead.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static DslModeling::LinkedElementCollection<DomainRole> GetRolesPlayed(AttributedDomainElement element)
        {
            return DslModeling::ModelElement.GetRoleCollection<DslModeling::LinkedElementCollection<DomainRole>, DomainRole>(element, AttributedDomainElementDomainRoleId);
        }

        /// <summary>
        /// Target end of the link, also hidden from the property grid. PropertyName "RolesPlayed"
        /// is the name GetRolesPlayed follows.
        /// </summary>
        [DslDesign::DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/AttributedDomainElement.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DslModeling::DomainRoleAttribute(DslModeling::DomainRoleOrder.Target, PropertyName = "RolesPlayed", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/AttributedDomainElement.PropertyDisplayName", PropagatesCopy = DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = DslModeling::Multiplicity.ZeroMany)]
        [DslModeling::DomainObjectIdAttribute("f5320f6e-f0fa-4a32-b926-f5945b338c69")]
        [DslDesign::DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer/AttributedDomainElement.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [System.ComponentModel.Browsable(false)]
        public virtual AttributedDomainElement AttributedDomainElement
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Hard cast to AttributedDomainElement, so a player of another type throws.
                return (AttributedDomainElement)DslModeling::DomainRoleInfo.GetRolePlayer(this, AttributedDomainElementDomainRoleId);
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                DslModeling::DomainRoleInfo.SetRolePlayer(this, AttributedDomainElementDomainRoleId, value);
            }
        }

        /// <summary>
        /// Walks from a role to its single player through the role's own Guid. It returns null when
        /// the role has no player or the element has another type.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static AttributedDomainElement GetRolePlayer(DomainRole element)
        {
            return DslModeling::DomainRoleInfo.GetLinkedElement(element, DomainRoleDomainRoleId) as AttributedDomainElement;
        }

        /// <summary>
        /// Assigns the element at the other end of the role's link through the role's own Guid.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static void SetRolePlayer(DomainRole element, AttributedDomainElement newAttributedDomainElement)
        {
            DslModeling::DomainRoleInfo.SetLinkedElement(element, DomainRoleDomainRoleId, newAttributedDomainElement);
        }

        /// <summary>
        /// Returns the one link that gives a role its player, or null when the role has none.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public static DomainRoleReferencesRolePlayer GetLinkToRolePlayer(DomainRole domainRoleInstance)
        {
            System.Collections.Generic.IList<DomainRoleReferencesRolePlayer> links =
                DslModeling::DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(domainRoleInstance, DomainRoleDomainRoleId);
            // Checks the ZeroOne rule on the role side and, with DEBUG defined above, is compiled
            // in. Past the assert, the first link wins.
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainRole not obeyed.");
            if (links.Count == 0)
                return null;
            return links[0];
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static System.Collections.ObjectModel.ReadOnlyCollection<DomainRoleReferencesRolePlayer> GetLinksToRolesPlayed(AttributedDomainElement attributedDomainElementInstance)
        {
            return DslModeling::DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(attributedDomainElementInstance, AttributedDomainElementDomainRoleId);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static System.Collections.ObjectModel.ReadOnlyCollection<DomainRoleReferencesRolePlayer> GetLinks(DomainRole source, AttributedDomainElement target)
        {
            // As in the other class, the matches are copied into a new list, so the read-only
            // result does not follow later changes.
            System.Collections.Generic.List<DomainRoleReferencesRolePlayer> result = new System.Collections.Generic.List<DomainRoleReferencesRolePlayer>();
            System.Collections.Generic.IList<DomainRoleReferencesRolePlayer> links =
                DslModeling::DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(source, DomainRoleDomainRoleId);
            // Starts from the role side, which holds at most one link under ZeroOne, so the result
            // normally has zero or one entry.
            foreach (DomainRoleReferencesRolePlayer link in links)
            {
                // The target must be non-null, since Equals is called on it.
                if (target.Equals(link.AttributedDomainElement))
                    result.Add(link);
            }
            return result.AsReadOnly();
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static DomainRoleReferencesRolePlayer GetLink(DomainRole source, AttributedDomainElement target)
        {
            System.Collections.Generic.IList<DomainRoleReferencesRolePlayer> links =
                DslModeling::DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(source, DomainRoleDomainRoleId);
            foreach (DomainRoleReferencesRolePlayer link in links)
            {
                if (target.Equals(link.AttributedDomainElement))
                    return link;
            }
            return null;
        }
    }
}
