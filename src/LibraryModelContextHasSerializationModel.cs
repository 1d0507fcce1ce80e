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
    /// <summary>Relationship "LibraryModelContextHasSerializationModel".</summary>
    [DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DomainObjectId("36dd1517-3a1d-400d-860f-001f29eaefcd")]
    [CLSCompliant(true)]
    [DomainModelOwner(typeof(LanguageDSLDomainModel))]
    [DomainRelationship(IsEmbedding = true)]
    public class LibraryModelContextHasSerializationModel : global::Microsoft.VisualStudio.Modeling.ElementLink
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
        public LibraryModelContextHasSerializationModel(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.SerializationModel target)
            : base((source != null) ? source.Partition : null, new RoleAssignment[] { new RoleAssignment(LibraryModelContextDomainRoleId, source), new RoleAssignment(SerializationModelDomainRoleId, target) }, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="store">The context store.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        public LibraryModelContextHasSerializationModel(Store store, params RoleAssignment[] roleAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="store">The context store.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        /// <param name="propertyAssignments">The relationship properties to be assigned.</param>
        public LibraryModelContextHasSerializationModel(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="partition">The context Partition.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        public LibraryModelContextHasSerializationModel(Partition partition, params RoleAssignment[] roleAssignments)
            : base(partition, roleAssignments, null)
        {
        }

        /// <summary>Creates an instance of the associated relationship.</summary>
        /// <param name="partition">The context Partition.</param>
        /// <param name="roleAssignments">.NET instances of the roles to be played.</param>
        /// <param name="propertyAssignments">The relationship properties to be assigned.</param>
        public LibraryModelContextHasSerializationModel(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
            : base(partition, roleAssignments, propertyAssignments)
        {
        }
        #endregion
        /// <summary>Gets the <see cref="LibraryModelContext"/> that participates in the source role.</summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Source, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/LibraryModelContext.PropertyDisplayName", PropertyName = "SerializationModel")]
        [DomainObjectId("8e4274df-2039-4dcd-86c1-34377073efab")]
        public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
        {
            [DebuggerStepThrough]
            get
            {
                // The cast assumes the store holds a LibraryModelContext in this role; reading
                // through the role id keeps this in step with the framework's role tracking and
                // undo.
                return ((global::Synedor.PDE.LanguageDSL.LibraryModelContext)DomainRoleInfo.GetRolePlayer(this, LibraryModelContextDomainRoleId));
            }
            [DebuggerStepThrough]
            set
            {
                // Assigning through SetRolePlayer moves this existing link to another source
                // instead of creating a new link.
                DomainRoleInfo.SetRolePlayer(this, LibraryModelContextDomainRoleId, value);
            }
        }

        /// <summary>Gets the <see cref="LibraryModelContext"/> that participates in the source role.</summary>
        /// <returns>The <see cref="LibraryModelContext"/> that participates in the source role.</returns>
        /// <param name="element">
        ///   Instance of the <see cref="SerializationModel"/> that is related to the <see cref="LibraryModelContext"/> 
        ///   over the <see cref="LibraryModelContextHasSerializationModel"/> relationship.
        /// </param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.LibraryModelContext GetLibraryModelContext(global::Synedor.PDE.LanguageDSL.SerializationModel element)
        {
            // The lookup starts from the serialization model's side, so it goes through the target
            // role id and yields the opposite, source player; "as" gives null when no link exists.
            return DomainRoleInfo.GetLinkedElement(element, SerializationModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
        }
        /// <summary>Sets the <see cref="LibraryModelContext"/> that participates in the source role.</summary>
        [DebuggerStepThrough]
        public static void SetLibraryModelContext(global::Synedor.PDE.LanguageDSL.SerializationModel element, global::Synedor.PDE.LanguageDSL.LibraryModelContext newLibraryModelContext)
        {
            // Setting through the target role replaces any current owner, because the target side
            // allows only one link.
            DomainRoleInfo.SetLinkedElement(element, SerializationModelDomainRoleId, newLibraryModelContext);
        }
        /// <summary>Gets the <see cref="SerializationModel"/> that participates in the target role.</summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/SerializationModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/SerializationModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DomainRole(DomainRoleOrder.Target, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete = true, PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel/SerializationModel.PropertyDisplayName", PropertyName = "LibraryModelContext")]
        [DomainObjectId("a99854cf-f7f0-487e-aac7-5faedd18aa74")]
        public virtual global::Synedor.PDE.LanguageDSL.SerializationModel SerializationModel
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Because the target role PropagatesDelete, deleting this link or its context also
                // deletes the serialization model it points to.
                return ((global::Synedor.PDE.LanguageDSL.SerializationModel)(DomainRoleInfo.GetRolePlayer(this, SerializationModelDomainRoleId)));
            }
            [DebuggerStepThrough]
            set
            {
                // Changing the target player re-homes the link; the serialization model previously
                // held is not deleted by this assignment.
                DomainRoleInfo.SetRolePlayer(this, SerializationModelDomainRoleId, value);
            }
        }

        /// <summary>Gets the <see cref="SerializationModel"/> that participates in the target role.</summary>
        /// <returns>The <see cref="SerializationModel"/> that participates in the target role.</returns>
        /// <param name="element">
        ///   Instance of the <see cref="LibraryModelContext"/> that is related to the <see cref="SerializationModel"/> 
        ///   over the <see cref="LibraryModelContextHasSerializationModel"/> relationship.
        /// </param>
        [System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.SerializationModel GetSerializationModel(global::Synedor.PDE.LanguageDSL.LibraryModelContext element)
        {
            // Going from the context through the source role yields the target player; null when
            // the context has no serialization model.
            return DomainRoleInfo.GetLinkedElement(element, LibraryModelContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationModel;
        }
        /// <summary>Sets the <see cref="SerializationModel"/> that participates in the target role.</summary>
        [DebuggerStepThrough]
        public static void SetSerializationModel(global::Synedor.PDE.LanguageDSL.LibraryModelContext element, global::Synedor.PDE.LanguageDSL.SerializationModel newSerializationModel)
        {
            // Since the source role is One, this replaces the current serialization model link
            // rather than adding a second one.
            DomainRoleInfo.SetLinkedElement(element, LibraryModelContextDomainRoleId, newSerializationModel);
        }
        #region Relationship GetLinkTo/LinksTo methods
            
        /// <summary>Returns the instance of <see cref="LibraryModelContextHasSerializationModel"/> related to the <see cref="LibraryModelContext"/> instance over the source role.</summary>
        /// <returns>Related link for source role of type <see cref="LibraryModelContextHasSerializationModel"/>.</returns>
        /// <param name="libraryModelContextInstance">Source role player instance.</param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel GetLinkToSerializationModel(global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContextInstance)
        {
            // Links are read through the source role id, so only links where this context is the
            // source are counted.
            IList<LibraryModelContextHasSerializationModel> links =  DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(libraryModelContextInstance, LibraryModelContextDomainRoleId);
            // The source role is declared Multiplicity.One, so a context holds at most one
            // serialization link; the assert only fires in debug builds, and a release build with
            // two links silently returns the first.
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of LibraryModelContext not obeyed.");
			// An empty list means the context has no serialization model yet; callers must handle
			// null.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
        }
        /// <summary>Returns the instance of <see cref="LibraryModelContextHasSerializationModel"/> related to the <see cref="SerializationModel"/> instance over the target role.</summary>
        /// <returns>Related link for target role of type <see cref="LibraryModelContextHasSerializationModel"/>.</returns>
        /// <param name="serializationModelInstance">Target role player instance.</param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel GetLinkToLibraryModelContext(global::Synedor.PDE.LanguageDSL.SerializationModel serializationModelInstance)
        {
            // Queried through the target role so the single owning link of this serialization
            // model is found.
            IList<LibraryModelContextHasSerializationModel> links =  DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(serializationModelInstance, SerializationModelDomainRoleId);
            // The target role is also Multiplicity.One, so a serialization model belongs to at
            // most one context; release builds skip this check and take the first link.
            System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializationModel not obeyed.");
			// A serialization model that has not been embedded yet has no link, and null is
			// returned instead of throwing.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// Index 0 is the only entry when multiplicity is obeyed.
				return links[0];
			}
        }

        /// <summary>Returns all instances of <see cref="LibraryModelContextHasSerializationModel"/> that correspond to the given source and target of the link.</summary>
        /// <returns>All links of type <see cref="LibraryModelContextHasSerializationModel"/> that have the specified <paramref name="source"/> and <paramref name="target"/>.</returns>
        /// <param name="source">Source role player of type <see cref="LibraryModelContext"/>.</param>
        /// <param name="target">Target role player of type <see cref="SerializationModel"/>.</param>
        [DebuggerStepThrough]
        public static ReadOnlyCollection<LibraryModelContextHasSerializationModel> GetLinks(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.SerializationModel target)
        {
            // A fresh list is filled and wrapped read-only, so callers get a snapshot that does
            // not change when links are later added or removed in the store.
            System.Collections.Generic.List<LibraryModelContextHasSerializationModel> result = new System.Collections.Generic.List<LibraryModelContextHasSerializationModel>();
            IList<LibraryModelContextHasSerializationModel> all =  DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(source, LibraryModelContextDomainRoleId);
            foreach (LibraryModelContextHasSerializationModel relationship in all)
            {
                // Equals is called on target, so a null target throws NullReferenceException here
                // as soon as the source has any link; with no links the loop never runs and an
                // empty collection is returned.
                if (target.Equals(relationship.SerializationModel))
                {
                    result.Add(relationship);
                }
            }
            // AsReadOnly wraps the list without copying, and the list is never exposed otherwise.
            return result.AsReadOnly();
        }
        /// <summary>Returns an instance of <see cref="LibraryModelContextHasSerializationModel"/> that corresponds to the given source and target of the link.</summary>
        /// <returns>Link of type <see cref="LibraryModelContextHasSerializationModel"/>.</returns>
        /// <param name="source">Source role player of type <see cref="LibraryModelContext"/>.</param>
        /// <param name="target">Target role player of type <see cref="SerializationModel"/>.</param>
        [DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel GetLink(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.SerializationModel target)
        {
            // Only the first matching link is returned; under the One multiplicity of the source
            // role there can be at most one anyway.
            IList<LibraryModelContextHasSerializationModel> all =  DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(source, LibraryModelContextDomainRoleId);
            foreach (LibraryModelContextHasSerializationModel relationship in all)
            {
                // A null target throws here once the source has at least one link, the same as in
                // GetLinks.
                if (target.Equals(relationship.SerializationModel))
                {
                    return relationship;
                }
            }
            // Null means the two elements are not joined by this relationship, not that either
            // element is missing.
            return null;
        }
        #endregion

        /// <summary>Domain class id of "LibraryModelContextHasSerializationModel".</summary>
        public static readonly System.Guid DomainClassId = new System.Guid(0x36dd1517, 0x3a1d, 0x400d, 0x86, 0x0f, 0x00, 0x1f, 0x29, 0xea, 0xef, 0xcd);
        /// <summary>Domain role id of the source role "LibraryModelContext".</summary>
        public static readonly System.Guid LibraryModelContextDomainRoleId = new System.Guid(0x8e4274df, 0x2039, 0x4dcd, 0x86, 0xc1, 0x34, 0x37, 0x70, 0x73, 0xef, 0xab);
        /// <summary>Domain role id of the target role "SerializationModel".</summary>
        public static readonly System.Guid SerializationModelDomainRoleId = new System.Guid(0xa99854cf, 0xf7f0, 0x487e, 0xaa, 0xc7, 0x5f, 0xae, 0xdd, 0x18, 0xaa, 0x74);
    }
}