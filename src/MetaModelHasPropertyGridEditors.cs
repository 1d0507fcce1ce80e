using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
    //============================================================================
    /// <summary>Relationship "MetaModelHasPropertyGridEditors".</summary>
    [DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DomainObjectId("b2c08e43-3d44-4cb1-8595-90973c5df655")]
    [CLSCompliant(true)]
    [DomainModelOwner(typeof(LanguageDSLDomainModel))]
    [DomainRelationship(IsEmbedding = true)]
    public class MetaModelHasPropertyGridEditors : global::Microsoft.VisualStudio.Modeling.ElementLink
    {
        #region Domain relationship constructors
        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="source">
        ///     The source element to be associated with the relationship being created (can
        ///     be <c>null</c>).
        /// </param>
        /// <param name="target">
        ///     The target element to be associated with the relationship being created (can
        ///     be <c>null</c>).
        /// </param>
        public MetaModelHasPropertyGridEditors(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
            : base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(MetaModelDomainRoleId, source), new RoleAssignment(PropertyGridEditorDomainRoleId, target) }, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="store">The context store.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        public MetaModelHasPropertyGridEditors(Store store, params RoleAssignment[] roleAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="store">The context store.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        /// <param name="propertyAssignments">The relationship properties to be assigned.</param>
        public MetaModelHasPropertyGridEditors(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="partition">The context Partition.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        public MetaModelHasPropertyGridEditors(Partition partition, params RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="partition">The context Partition.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        /// <param name="propertyAssignments">The relationship properties to be assigned.</param>
        public MetaModelHasPropertyGridEditors(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }
        #endregion
        /// <summary>Gets the <see cref="MetaModel"/> that participates in the source role.</summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/MetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/MetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Source, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/MetaModel.PropertyDisplayName", PropertyName = "PropertyGridEditors")]
        [DomainObjectId("bf1b2138-f6e6-4035-ac7a-247df992a72c")]
        public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
        {
            [DebuggerStepThrough]
            get
            {
                // The cast assumes a MetaModel plays the source role; reading via the role id
                // keeps the value in step with the store.
                return ((global::Synedor.PDE.LanguageDSL.MetaModel)DomainRoleInfo.GetRolePlayer(this, MetaModelDomainRoleId));
            }
            [DebuggerStepThrough]
            set
            {
                // Reassigning the source moves the editor, through this link, under a different
                // meta model.
                DomainRoleInfo.SetRolePlayer(this, MetaModelDomainRoleId, value);
            }
        }

        /// <summary>Gets the <see cref="MetaModel"/> that participates in the source role.</summary>
        /// <returns>The <see cref="MetaModel"/> that participates in the source role.</returns>
        /// <param name="element">
        ///   Instance of the <see cref="PropertyGridEditor"/> that is related to the <see cref="MetaModel"/> 
        ///   over the <see cref="MetaModelHasPropertyGridEditors"/> relationship.
        /// </param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.PropertyGridEditor element)
        {
            // Starts from the editor's target role and returns the owning meta model, or null if
            // the editor is unowned.
            return DomainRoleInfo.GetLinkedElement(element, PropertyGridEditorDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
        }
        /// <summary>Sets the <see cref="MetaModel"/> that participates in the source role.</summary>
        [DebuggerStepThrough]
        public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.PropertyGridEditor element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
        {
            // Replaces the editor's owner because the editor side allows only one link.
            DomainRoleInfo.SetLinkedElement(element, PropertyGridEditorDomainRoleId, newMetaModel);
        }
        /// <summary>Gets the <see cref="PropertyGridEditor"/> collection that participates in the target role.</summary>
        [DebuggerStepThrough]
        public static LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PropertyGridEditor> GetPropertyGridEditors(global::Synedor.PDE.LanguageDSL.MetaModel element)
        {
            // The source role is ZeroMany, so a meta model can own any number of editors; the
            // returned collection is live and edits to it create or delete links in the store.
            return ModelElement.GetRoleCollection<LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PropertyGridEditor>, PropertyGridEditor>(element, MetaModelDomainRoleId);
        }

        /// <summary>Gets the <see cref="PropertyGridEditor"/> that participates in the target role.</summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/PropertyGridEditor.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/PropertyGridEditor.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Target, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors/PropertyGridEditor.PropertyDisplayName", PropagatesDelete = true, PropertyName = "MetaModel")]
        [DomainObjectId("b34e3af0-9c30-40d8-a34c-c585f9808df0")]
        public virtual global::Synedor.PDE.LanguageDSL.PropertyGridEditor PropertyGridEditor
        {
            [DebuggerStepThrough]
            get
            {
                // PropagatesDelete on this role means deleting the link or the meta model also
                // deletes the editor.
                return ((global::Synedor.PDE.LanguageDSL.PropertyGridEditor)(DomainRoleInfo.GetRolePlayer(this, PropertyGridEditorDomainRoleId)));
            }
            [DebuggerStepThrough]
            set
            {
                // Swapping the target player keeps the link but attaches a different editor; the
                // old editor is not deleted by this.
                DomainRoleInfo.SetRolePlayer(this, PropertyGridEditorDomainRoleId, value);
            }
        }
        #region Relationship GetLinkTo/LinksTo methods
            
        /// <summary>Returns all instances of <see cref="MetaModelHasPropertyGridEditors"/> related to the <see cref="MetaModel"/> instance over the source role.</summary>
        /// <returns>Related links of type <see cref="MetaModelHasPropertyGridEditors"/>.</returns>
        /// <param name="metaModelInstance">Source role player instance.</param>
        [DebuggerStepThrough]
        public static ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors> GetLinksToPropertyGridEditors(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
        {
            // Returns every owning link of the meta model, possibly empty, never null for a valid
            // element.
            return DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(metaModelInstance, MetaModelDomainRoleId);
        }
        /// <summary>Returns the instance of <see cref="MetaModelHasPropertyGridEditors"/> related to the <see cref="PropertyGridEditor"/> instance over the target role.</summary>
        /// <returns>Related link for target role of type <see cref="MetaModelHasPropertyGridEditors"/>.</returns>
        /// <param name="propertyGridEditorInstance">Target role player instance.</param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.PropertyGridEditor propertyGridEditorInstance)
        {
            // The editor side is Multiplicity.One, so each editor is owned by at most one meta
            // model.
            IList<MetaModelHasPropertyGridEditors> links =  DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(propertyGridEditorInstance, PropertyGridEditorDomainRoleId);
            // The assert is compiled out of release builds, where extra links are ignored and the
            // first is taken.
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of PropertyGridEditor not obeyed.");
			// An editor not yet placed under a meta model has no link, giving null.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// Under the One multiplicity this is the sole owning link.
				return links[0];
			}
        }

        /// <summary>Returns all instances of <see cref="MetaModelHasPropertyGridEditors"/> that correspond to the given source and target of the link.</summary>
        /// <returns>All links of type <see cref="MetaModelHasPropertyGridEditors"/> that have the specified <paramref name="source"/> and <paramref name="target"/>.</returns>
        /// <param name="source">Source role player of type <see cref="MetaModel"/>.</param>
        /// <param name="target">Target role player of type <see cref="PropertyGridEditor"/>.</param>
        [DebuggerStepThrough]
        public static ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
        {
            System.Collections.Generic.List<MetaModelHasPropertyGridEditors> result = new System.Collections.Generic.List<MetaModelHasPropertyGridEditors>();
            // Scans every editor link of the meta model, so cost grows with the number of editors
            // it owns.
            IList<MetaModelHasPropertyGridEditors> all =  DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(source, MetaModelDomainRoleId);
            foreach (MetaModelHasPropertyGridEditors relationship in all)
            {
                // A null target throws NullReferenceException once the meta model has any editor;
                // with none, an empty collection is returned.
                if (target.Equals(relationship.PropertyGridEditor))
                {
                    result.Add(relationship);
                }
            }
            // The result is a snapshot, unaffected by later link changes.
            return result.AsReadOnly();
        }
        /// <summary>Returns an instance of <see cref="MetaModelHasPropertyGridEditors"/> that corresponds to the given source and target of the link.</summary>
        /// <returns>Link of type <see cref="MetaModelHasPropertyGridEditors"/>.</returns>
        /// <param name="source">Source role player of type <see cref="MetaModel"/>.</param>
        /// <param name="target">Target role player of type <see cref="PropertyGridEditor"/>.</param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
        {
            // Linear scan over the meta model's editor links, stopping at the first match.
            IList<MetaModelHasPropertyGridEditors> all =  DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(source, MetaModelDomainRoleId);
            foreach (MetaModelHasPropertyGridEditors relationship in all)
            {
                // As in GetLinks, a null target throws as soon as one link exists.
                if (target.Equals(relationship.PropertyGridEditor))
                {
                    return relationship;
                }
            }
            // Null means this editor is not owned by this meta model, even if it is owned by
            // another.
            return null;
        }
        #endregion

        /// <summary>Domain class id of "MetaModelHasPropertyGridEditors".</summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0xb2c08e43, 0x3d44, 0x4cb1, 0x85, 0x95, 0x90, 0x97, 0x3c, 0x5d, 0xf6, 0x55);
        /// <summary>Domain role id of the source role "MetaModel".</summary>
        public static readonly System.Guid MetaModelDomainRoleId = new System.Guid(0xbf1b2138, 0xf6e6, 0x4035, 0xac, 0x7a, 0x24, 0x7d, 0xf9, 0x92, 0xa7, 0x2c);
        /// <summary>Domain role id of the target role "PropertyGridEditor".</summary>
        public static readonly System.Guid PropertyGridEditorDomainRoleId = new System.Guid(0xb34e3af0, 0x9c30, 0x40d8, 0xa3, 0x4c, 0xc5, 0x85, 0xf9, 0x80, 0x8d, 0xf0);
    }
}
