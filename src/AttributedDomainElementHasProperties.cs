#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// Relationship embedding domain element <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/> in domain class <see cref="T:Synedor.PDE.LanguageDSL.AttributedDomainElement"/>.
    /// Source domain role 'DomainElement', targeted at domain class <see cref="T:Synedor.PDE.LanguageDSL.AttributedDomainElement"/>.
    /// Target domain role 'DomainProperty', targeted at domain class <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/>.
    /// </summary>
    [global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
    [global::Microsoft.VisualStudio.Modeling.DomainObjectId("1ca3e3d2-6711-4d10-a58c-1d6a44eb02a7")]
    [global::System.CLSCompliant(true)]
    [global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    public class AttributedDomainElementHasProperties : global::Microsoft.VisualStudio.Modeling.ElementLink
    {
        #region Constructor, domain role property getters, custom code
        #region Domain class and domain role ids
        /// <summary>
        /// AttributedDomainElementHasProperties domain class Id.
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x1ca3e3d2, 0x6711, 0x4d10, 0xa5, 0x8c, 0x1d, 0x6a, 0x44, 0xeb, 0x02, 0xa7);

        /// <summary>
        /// DomainElement domain role Id.
        /// </summary>
        public static readonly global::System.Guid DomainElementDomainRoleId = new global::System.Guid(0x0176d1b0, 0xfbd0, 0x49b0, 0x89, 0x29, 0x10, 0x54, 0xd7, 0xc6, 0xbc, 0x7f);

        /// <summary>
        /// DomainProperty domain role Id.
        /// </summary>
        public static readonly global::System.Guid DomainPropertyDomainRoleId = new global::System.Guid(0x71da984f, 0x3481, 0x4158, 0xbb, 0xe9, 0x9c, 0x25, 0xb0, 0x82, 0xe5, 0x94);
        #endregion
        #region Constructors
        /// <summary>
        /// AttributedDomainElementHasProperties domain relationship constructor.
        /// </summary>
        /// <param name="source">Source role player for this AttributedDomainElementHasProperties instance.</param>
        /// <param name="target">Target role player for this AttributedDomainElementHasProperties instance.</param>
        public AttributedDomainElementHasProperties(global::Synedor.PDE.LanguageDSL.AttributedDomainElement source, global::Synedor.PDE.LanguageDSL.DomainProperty target)
            : base((source != null ? source.Partition : null),
                new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
                new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId, source),
                new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId, target) },
                null
            )
        {
        }

        /// <summary>
        /// AttributedDomainElementHasProperties domain relationship constructor.
        /// </summary>
        /// <param name="store">The <see cref="T:Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
        /// <param name="roleAssignments">List of <see cref="T:Microsoft.VisualStudio.Modeling.RoleAssignment"/> for the new element.</param>
        public AttributedDomainElementHasProperties(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this((store != null ? store.DefaultPartitionForClass(AttributedDomainElementHasProperties.DomainClassId) : null), roleAssignments, null)
        {
        }

        /// <summary>
        /// AttributedDomainElementHasProperties domain relationship constructor.
        /// </summary>
        /// <param name="store">The <see cref="T:Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
        /// <param name="roleAssignments">List of <see cref="T:Microsoft.VisualStudio.Modeling.RoleAssignment"/> for the new element.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public AttributedDomainElementHasProperties(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : this((store != null ? store.DefaultPartitionForClass(AttributedDomainElementHasProperties.DomainClassId) : null), roleAssignments, propertyAssignments)
        {
        }

        /// <summary>
        /// AttributedDomainElementHasProperties domain relationship constructor.
        /// </summary>
        /// <param name="partition">The <see cref="T:Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
        /// <param name="roleAssignments">List of <see cref="T:Microsoft.VisualStudio.Modeling.RoleAssignment"/> for the new element.</param>
        public AttributedDomainElementHasProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : this(partition, roleAssignments, null)
        {
        }
        /// <summary>
        /// AttributedDomainElementHasProperties domain relationship constructor.
        /// </summary>
        /// <param name="partition">The <see cref="T:Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
        /// <param name="roleAssignments">List of <see cref="T:Microsoft.VisualStudio.Modeling.RoleAssignment"/> for the new element.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public AttributedDomainElementHasProperties(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }
        #endregion
        #region Domain Role 'DomainElement' getter

        /// <summary>
        /// Gets or sets the link to the <see cref="T:Synedor.PDE.LanguageDSL.DomainElement"/> role.
        /// Represents the domain class <see cref="T:Synedor.PDE.LanguageDSL.AttributedDomainElement"/>.
        /// </summary>
        /// <value>The <see cref="T:Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance for which this <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/> is the target link.</value>
        [global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Properties", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainElement.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.DomainObjectId("0176d1b0-fbd0-49b0-8929-1054d7c6bc7f")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.AttributedDomainElement DomainElement
        {
            // The debugger steps over this accessor, so stepping into the property lands in the
            // store call rather than stopping here.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This reads the source role player straight from the link. The cast is direct, so
                // a player of another type would throw here instead of returning null.
                return ((global::Synedor.PDE.LanguageDSL.AttributedDomainElement)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId)));
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Assigning a new source moves this link, and the property it embeds, under a
                // different owner. Copy propagation declared on this role copies the link and the
                // property along with the owner.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId, value);
            }
        }
        #endregion
        #region Domain Role 'DomainProperty' navigator methods and property getter

        /// <summary>
        /// Returns the related <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance for property <see cref="Synedor.PDE.LanguageDSL.Properties"/>.
        /// </summary>
        /// <param name="element"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance for which the related element is returned.</param>
        /// <returns>Element returned, or null.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.AttributedDomainElement GetElement(global::Synedor.PDE.LanguageDSL.DomainProperty element)
        {
            // The role id passed is the one the given element plays, and GetLinkedElement returns
            // the player at the opposite end. A property with no embedding link gives null, and so
            // would a player that is not an AttributedDomainElement, because of the "as" cast.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.AttributedDomainElement;

        }

        /// <summary>
        /// Set value for associated <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/>.
        /// </summary>
        /// <param name="element"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance for which the related element is set.</param>
        /// <param name="newDomainElement">New <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> value.</param>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetElement(global::Synedor.PDE.LanguageDSL.DomainProperty element, global::Synedor.PDE.LanguageDSL.AttributedDomainElement newDomainElement)
        {
            // This replaces the property's owner by working through the property's own role.
            // Because the role allows only one owner, the property ends up under newDomainElement
            // rather than gaining a second parent.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId, newDomainElement);
        }

        /// <summary>
        /// Returns link instances <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties"/> given a <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance.
        /// </summary>
        /// <param name="domainElementInstance"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance the links are attached to.</param>
        /// <returns>Returns list of link instances.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> GetLinksToProperties(global::Synedor.PDE.LanguageDSL.AttributedDomainElement domainElementInstance)
        {
            // The links come from the owner side with the DomainElement role id. An element with
            // no properties gives an empty collection.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties>(domainElementInstance, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId);

        }

        /// <summary>
        /// Gets a collection of all associated <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instances for the specified <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance.
        /// </summary>
        /// <param name="element"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance the links are attached to.</param>
        /// <returns>List of <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/>.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty> GetProperties(global::Synedor.PDE.LanguageDSL.AttributedDomainElement element)
        {
            // The collection is live over the DomainElement role, so adding a DomainProperty to it
            // creates an embedding link and removing one deletes that link. Changes to the store
            // therefore need a transaction.
            return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty>, global::Synedor.PDE.LanguageDSL.DomainProperty>(element, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId);
        }

        /// <summary>
        /// Gets the link to the <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/> role.
        /// Represents the domain class <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/>.
        /// </summary>
        /// <value>The <see cref="T:Synedor.PDE.LanguageDSL.DomainProperty"/> instance for which this <see cref="T:Synedor.PDE.LanguageDSL.AttributedDomainElement"/> is the source link.</value>
        [global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="Element", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainProperty.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
        [global::Microsoft.VisualStudio.Modeling.DomainObjectId("71da984f-3481-4158-bbe9-9c25b082e594")]
        [global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties/DomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        public virtual global::Synedor.PDE.LanguageDSL.DomainProperty DomainProperty
        {
            // As with DomainElement, the accessors are marked to be stepped over in the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This is the target role player. Its role declares PropagatesDelete, so deleting
                // the owner also deletes the properties it embeds.
                return ((global::Synedor.PDE.LanguageDSL.DomainProperty)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId)));
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Reassigning the target swaps which property this link embeds. The property
                // taking the place must not already have an owner, because the target role allows
                // one link at most.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId, value);
            }
        }
        #endregion
        #region Navigator Methods
        /// <summary>
        /// Gets link instance <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties"/> given a <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance.
        /// </summary>
        /// <param name="domainPropertyInstance"><see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance the link is attached to.</param>
        /// <returns>Returns link instance, or null.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties GetLinkToElement(global::Synedor.PDE.LanguageDSL.DomainProperty domainPropertyInstance)
        {
            // The lookup starts from the property side, using the DomainProperty role id. Using
            // the DomainElement role id here would return the links the property owns as a source,
            // not the single link that embeds it.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties>(domainPropertyInstance, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainPropertyDomainRoleId);
            // The DomainProperty role is declared with multiplicity One, so a property is embedded
            // by at most one attributed element. The assert checks this only in debug builds;
            // release builds skip it and return the first link.
            global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainProperty not obeyed.");
            // An empty list means the property is not currently embedded, for example before it
            // has been linked or after its link was removed. The caller gets null then, so every
            // caller must handle a missing owner.
            return ((links.Count == 0) ? (null) : (links[0]));
        }

        /// <summary>
        /// Gets all links instance <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties"/> between a specified <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance and a specified <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance.
        /// </summary>
        /// <param name="source"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance the link is attached to.</param>
        /// <param name="target"><see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance the link is attached to.</param>
        /// <returns>Returns list of link instances.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> GetLinks(global::Synedor.PDE.LanguageDSL.AttributedDomainElement source, global::Synedor.PDE.LanguageDSL.DomainProperty target)
        {
            // The result list is built fresh on each call, so callers can keep or change what they
            // get back without touching the store's link collections.
            global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties>();
            // Only links where source plays the DomainElement role are scanned. The cost grows
            // with the number of properties on that one element, not with the size of the store.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties>(source, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId);
            // Each link's DomainProperty is compared with target by calling Equals on target, so
            // target must not be null. A source with no properties leaves the loop empty and
            // yields an empty read-only list, never null.
            foreach (global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties link in allLinks)
                if (target.Equals(link.DomainProperty))
                    links.Add(link);
            // AsReadOnly wraps the list without copying it, but the list is local, so nothing else
            // can change it after it is returned.
            return links.AsReadOnly();
        }

        /// <summary>
        /// Gets the link instance <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties"/> between a specified <see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance and a specified <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance.
        /// </summary>
        /// <param name="source"><see cref="Synedor.PDE.LanguageDSL.AttributedDomainElement"/> instance the link is attached to.</param>
        /// <param name="target"><see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> instance the link is attached to.</param>
        /// <returns>Returns a link instance.</returns>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties GetLink(global::Synedor.PDE.LanguageDSL.AttributedDomainElement source, global::Synedor.PDE.LanguageDSL.DomainProperty target)
        {
            // This takes the same route as GetLinks but stops at the first match. Under the
            // multiplicity One rule on the property side there can be only one matching link
            // anyway.
            global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties>(source, global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId);
            // As in GetLinks, target must not be null because Equals is called on it. If source
            // has no properties the loop does not run and null is returned.
            foreach (global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties link in links)
                if (target.Equals(link.DomainProperty))
                    return link;
            // Null here means source does not embed target; it may still be embedded by a
            // different element.
            return null;
        }
        #endregion
        #endregion
    }

}
#pragma warning restore 1591
