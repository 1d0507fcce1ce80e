namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasValidation

	/// <summary>
	/// DomainRelationship MetaModelHasValidation.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("59f43b2b-c188-4ffb-be89-ea0273db2f24")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding=true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class MetaModelHasValidation : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// MetaModelHasValidation domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x59f43b2b, 0xc188, 0x4ffb, 0xbe, 0x89, 0xea, 0x02, 0x73, 0xdb, 0x2f, 0x24);

		/// <summary>
		/// Element deserialization constructor. This constructor should not be used by user code. Use the constructor that takes role players instead.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasValidation(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)		: 
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Serialization constructor. This constructor should not be used by user code. Use the constructor that takes role players instead.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of property assignments for the new link.</param>
		public MetaModelHasValidation(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// MetaModelHasValidation Role Ids.
		/// </summary>
		public static readonly System.Guid MetaModelDomainRoleId = new System.Guid(0x8a6317f2, 0x664c, 0x43a2,  0xa4, 0x11, 0x91, 0x6f, 0x09, 0xeb, 0x29, 0x9b);
		/// <summary>
		/// These Guids must match the DomainObjectId attributes on the role properties below. Role
		/// lookups, serialization and GetRolePlayer all resolve roles by these values.
		/// </summary>
		public static readonly System.Guid ValidationDomainRoleId = new System.Guid(0xbed7ef1d, 0x7b2f, 0x4faa,  0xb9, 0x24, 0x9d, 0x8b, 0xfe, 0x04, 0x38, 0xd5);

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="source">MetaModel whose MetaModel role will be fulfilled by the new link.</param>
		/// <param name="target">Validation whose Validation role will be fulfilled by the new link.</param>
		public MetaModelHasValidation(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.Validation target)
			: 
				base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasValidation(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
				this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs.</param>
		public MetaModelHasValidation(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role properties
		#region MetaModelDomainRole

		/// <summary>
		/// The metamodel element.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(
			Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source,
			PropertyName="Validation", 
			PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasValidation/MetaModel.PropertyDisplayName",
			Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, 
			PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation/MetaModel.DisplayName", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation/MetaModel.Description", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8a6317f2-664c-43a2-a411-916f09eb299b")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			// DebuggerStepThrough makes the debugger skip these generated accessors during
			// step-in.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role player is looked up by the role Guid. The cast assumes the store holds
				// a MetaModel in this role.
				return ((global::Synedor.PDE.LanguageDSL.MetaModel)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId)));
			}
			// The setter is stepped over too, so a break must be set inside SetRolePlayer to catch
			// role changes.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the source role moves this existing link to another MetaModel. The
				// link keeps its identity.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing MetaModel.Validation from MetaModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.Validation element)
		{
			// GetLinkedElement starts from the Validation side and returns the element at the
			// opposite end, the owning MetaModel. It returns null when the Validation is not
			// embedded.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
		}

		/// <summary>
		/// Helper method for accessing MetaModel.Validation from MetaModel.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.Validation element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
		{
			// Setting the linked element from the Validation side replaces any existing owning
			// link. Because this role has multiplicity One, the Validation keeps a single owner.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId, newMetaModel);
		}
		#endregion

		#region ValidationDomainRole

		/// <summary>
		/// The validation element.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(
			Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target,
			PropertyName="MetaModel", 
			PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasValidation/Validation.PropertyDisplayName",
			Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, 
			PropagatesDelete=true,
			PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation/Validation.DisplayName", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasValidation/Validation.Description", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("bed7ef1d-7b2f-4faa-b924-9d8bfe0438d5")]
		public virtual global::Synedor.PDE.LanguageDSL.Validation Validation
		{
			// DebuggerStepThrough makes the debugger skip these generated accessors during
			// step-in.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast to Validation relies on the store holding a Validation in this role.
				return ((global::Synedor.PDE.LanguageDSL.Validation)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId)));
			}
			// The setter is stepped over too, so a break must be set inside SetRolePlayer to catch
			// role changes.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the target player re-points this link. The multiplicity One rules are
				// enforced by the modeling store.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing Validation.MetaModel from Validation.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.Validation GetValidation(global::Synedor.PDE.LanguageDSL.MetaModel element)
		{
			// This navigates from the MetaModel role to the embedded Validation. The as cast
			// yields null if no link exists.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.Validation;
		}

		/// <summary>
		/// Helper method for accessing Validation.MetaModel from Validation.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetValidation(global::Synedor.PDE.LanguageDSL.MetaModel element, global::Synedor.PDE.LanguageDSL.Validation newValidation)
		{
			// This replaces the MetaModel's current Validation link. PropagatesDelete on the
			// Validation role means deleting the embedding link also deletes the Validation it
			// held.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId, newValidation);
		}
		#endregion
		#endregion
		#region Linked element accessor properties
		#region GetLinkToValidation

		/// <summary>
		/// Returns a link to the validation instance, or null if one does not exist.
		/// </summary>
		/// <returns>MetaModelHasValidation</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasValidation GetLinkToValidation(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
		{
			// Multiplicity One on the MetaModel role lets a MetaModel own at most one Validation,
			// so this list holds zero or one link. The assert checks that only in debug builds. A
			// release build quietly returns the first link if more ever exist.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation>(metaModelInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId);
			// The assert is active only in debug builds.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of MetaModel not obeyed.");

			// The count test guards links[0], which would throw on an empty list.
			if (0 == links.Count)
			{
				// Null means the MetaModel has no Validation embedded yet.
				return null;
			}
			else
			{
				// The first link is the only one whenever the multiplicity holds.
				return links[0];
			}
		}
		#endregion

		#region GetLinkToMetaModel

		/// <summary>
		/// Returns a link to the metaModel instance, or null if one does not exist.
		/// </summary>
		/// <returns>MetaModelHasValidation</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasValidation GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.Validation validationInstance)
		{
			// Only links where this Validation plays the Validation role are collected.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation>(validationInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId);
			// The Validation role also has multiplicity One, so a Validation has at most one
			// owning MetaModel link. Zero links, as for a Validation not yet embedded, makes this
			// return null rather than throw.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Validation not obeyed.");

			// The count test avoids indexing an empty list when the Validation has no owner yet.
			if (0 == links.Count)
			{
				// Null means the Validation has no owning MetaModel.
				return null;
			}
			else
			{
				// The first link is the only one whenever the multiplicity holds.
				return links[0];
			}
		}
		#endregion
		#region GetLinksToTargets

		/// <summary>
		/// Returns a ReadOnlyCollection of MetaModelHasValidation links to Validation instances, or an empty collection if none exist.
		/// </summary>
		/// <returns>ReadOnlyCollection<MetaModelHasValidation></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.Validation target)
		{
			// The result is built in a fresh list and wrapped read-only. The caller gets an empty
			// collection, never null, when nothing matches.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation>();
			// iterate through the outgoing MetaModelHasValidation links from 'this' MetaModel
			// and return the subset that connect to the specified Validation target.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> allLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId);
			// For this embedding the loop sees at most one link, because the MetaModel role is
			// One.
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasValidation le in allLinks)
			{
				// target.Equals is called on the argument, so a null target throws
				// NullReferenceException here. That happens only once at least one link exists.
				// With no outgoing links the loop never runs and an empty collection comes back.
				if (target.Equals(le.Validation))
				{
					// At most one link can match here, given the multiplicity One on both roles.
					links.Add(le);
				}
			}
			// AsReadOnly wraps this local list, so the caller cannot add links through it. Later
			// changes to the store do not show up in it.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Returns the a MetaModelHasValidation link between a specific source/target, or null if one does not exist.
		/// </summary>
		/// <returns>MetaModelHasValidation</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasValidation GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.Validation target)
		{
			// Links are read from the MetaModel side, so a null source fails here.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasValidation>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId);
			// Only links leaving the given MetaModel are scanned. The Validation side is never
			// queried.
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasValidation le in links)
			{
				// This returns the first matching link and stops. For this embedding at most one
				// link exists per MetaModel, so first and only are the same.
				if (target.Equals(le.Validation))
				{
					// The first match is returned without checking for duplicates.
					return le;
				}
			}
			// Null means no link joins this source to this target. The two elements may still each
			// have links to other elements.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion

}
namespace Synedor.PDE.LanguageDSL
{
	#region DomainModelTreeViewReferencesRootNodes

	/// <summary>
	/// DomainRelationship DomainModelTreeViewReferencesRootNodes.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("89458e4e-325f-4349-a63f-d563ad6f5827")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DomainModelTreeViewReferencesRootNodes : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainModelTreeViewReferencesRootNodes domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x89458e4e, 0x325f, 0x4349, 0xa6, 0x3f, 0xd5, 0x63, 0xad, 0x6f, 0x58, 0x27);

		/// <summary>
		/// Element deserialization constructor. This constructor should not be used by user code. Use the constructor that takes role players instead.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainModelTreeViewReferencesRootNodes(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)		: 
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Serialization constructor. This constructor should not be used by user code. Use the constructor that takes role players instead.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of property assignments for the new link.</param>
		public DomainModelTreeViewReferencesRootNodes(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainModelTreeViewReferencesRootNodes Role Ids.
		/// </summary>
		public static readonly System.Guid DomainModelTreeViewDomainRoleId = new System.Guid(0x0e43bdf0, 0xe6b8, 0x49ed, 0xbf, 0x08, 0x89, 0x21, 0xcf, 0x0b, 0x78, 0x87);
		/// <summary>
		/// These Guids must match the DomainObjectId attributes on the DomainModelTreeView and
		/// RootNode role properties.
		/// </summary>
		public static readonly System.Guid RootNodeDomainRoleId = new System.Guid(0xa9255ca5, 0x0f43, 0x4685, 0x9a, 0x51, 0x25, 0xb2, 0xf4, 0xae, 0x22, 0x03);

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="source">DomainModelTreeView whose DomainModelTreeView role will be fulfilled by the new link.</param>
		/// <param name="target">RootNode whose RootNode role will be fulfilled by the new link.</param>
		public DomainModelTreeViewReferencesRootNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.RootNode target)
			: 
				base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainModelTreeViewReferencesRootNodes(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
            : 
				this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// Element constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs.</param>
		public DomainModelTreeViewReferencesRootNodes(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role properties
		#region DomainModelTreeViewDomainRole

		/// <summary>
		/// The DomainModelTreeView role.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(
			Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source,
			PropertyName="RootNodes", 
			PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/DomainModelTreeView.PropertyDisplayName",
			Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, 
			PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/DomainModelTreeView.DisplayName", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/DomainModelTreeView.Description", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("0e43bdf0-e6b8-49ed-bf08-8921cf0b7887")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView DomainModelTreeView
		{
			// DebuggerStepThrough makes the debugger skip these generated accessors during
			// step-in.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the source end of the reference link by role Guid.
				return ((global::Synedor.PDE.LanguageDSL.DomainModelTreeView)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId)));
			}
			// The setter is stepped over too, so a break must be set inside SetRolePlayer to catch
			// role changes.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source moves this link to another tree view.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for accessing DomainModelTreeView.RootNodes from RootNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeView GetDomainModelTreeView(global::Synedor.PDE.LanguageDSL.RootNode element)
		{
			// This navigates from the RootNode side to its single referencing tree view, or
			// returns null when none exists.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainModelTreeView;
		}

		/// <summary>
		/// Helper method for accessing DomainModelTreeView.RootNodes from RootNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDomainModelTreeView(global::Synedor.PDE.LanguageDSL.RootNode element, global::Synedor.PDE.LanguageDSL.DomainModelTreeView newDomainModelTreeView)
		{
			// Because the RootNode role is One, setting a new tree view moves the RootNode rather
			// than adding a second reference.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId, newDomainModelTreeView);
		}
		#endregion

		#region RootNodeDomainRole

		/// <summary>
		/// The RootNode role.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(
			Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target,
			PropertyName="DomainModelTreeView", 
			PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/RootNode.PropertyDisplayName",
			Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, 
			PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/RootNode.DisplayName", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes/RootNode.Description", typeof(Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a9255ca5-0f43-4685-9a51-25b2f4ae2203")]
		public virtual global::Synedor.PDE.LanguageDSL.RootNode RootNode
		{
			// DebuggerStepThrough makes the debugger skip these generated accessors during
			// step-in.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the target end of the reference link by role Guid.
				return ((global::Synedor.PDE.LanguageDSL.RootNode)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId)));
			}
			// The setter is stepped over too, so a break must be set inside SetRolePlayer to catch
			// role changes.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the target re-points the link to another RootNode. Because the link is
				// a reference, not an embedding, no element is deleted.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId, value);
			}
		}
		#endregion
		#endregion
		#region Collection accessor for DomainModelTreeView.RootNodes

		/// <summary>
		/// Helper method for accessing DomainModelTreeView.RootNodes.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootNode> GetRootNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView element)
		{
			// The returned LinkedElementCollection is a live view over the role. Adding to it
			// creates DomainModelTreeViewReferencesRootNodes links, and removing from it deletes
			// them.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootNode>, global::Synedor.PDE.LanguageDSL.RootNode>(element, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId);
		}
		#endregion
		#region Linked element accessor properties
		#region GetLinkToRootNodes

		/// <summary>
		/// Returns a ReadOnlyCollection of links to the domainModelTreeView instance.
		/// </summary>
		/// <returns>ReadOnlyCollection<DomainModelTreeViewReferencesRootNodes></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> GetLinksToRootNodes(global::Synedor.PDE.LanguageDSL.DomainModelTreeView domainModelTreeViewInstance)
		{
			// This returns the store's link list for the tree view side directly, with no
			// filtering by target. All RootNode links of this tree view come back.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes>(domainModelTreeViewInstance, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId);
		}
		#endregion

		#region GetLinkToDomainModelTreeView

		/// <summary>
		/// Returns a link to the rootNode instance, or null if one does not exist.
		/// </summary>
		/// <returns>DomainModelTreeViewReferencesRootNodes</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes GetLinkToDomainModelTreeView(global::Synedor.PDE.LanguageDSL.RootNode rootNodeInstance)
		{
			// The RootNode role has multiplicity One, so a RootNode is referenced by at most one
			// DomainModelTreeView. The tree view side is ZeroMany, so a tree view can still hold
			// many RootNodes.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes>(rootNodeInstance, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId);
			// The assert is active only in debug builds.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of RootNode not obeyed.");

			// The count test returns null for a RootNode that no tree view references.
			if (0 == links.Count)
			{
				// Null means no tree view references this RootNode.
				return null;
			}
			else
			{
				// The first link is the only one whenever the multiplicity holds.
				return links[0];
			}
		}
		#endregion
		#region GetLinksToRootNodes

		/// <summary>
		/// Returns a ReadOnlyCollection of DomainModelTreeViewReferencesRootNodes links to RootNode instances, or an empty collection if none exist.
		/// </summary>
		/// <returns>ReadOnlyCollection<DomainModelTreeViewReferencesRootNodes></returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> GetLinks(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.RootNode target)
		{
			// The fresh list keeps the read-only result apart from the store's own link list.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes>();
			// iterate through the outgoing DomainModelTreeViewReferencesRootNodes links from 'this' DomainModelTreeView
			// and return the subset that connect to the specified RootNode target.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> allLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes>(source, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId);
			// Every RootNode link of the tree view is scanned, so the cost grows with the number
			// of root nodes.
			foreach (global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes le in allLinks)
			{
				// A reference relationship may allow more than one link between the same tree view
				// and RootNode. So GetLinks collects every match, while GetLink below returns only
				// the first one it meets.
				if (target.Equals(le.RootNode))
				{
					// Every matching link is kept, including duplicate links between the same tree
					// view and RootNode.
					links.Add(le);
				}
			}
			// An empty read-only collection, not null, means the tree view has no link to this
			// RootNode.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Returns the a DomainModelTreeViewReferencesRootNodes link between a specific source/target, or null if one does not exist.
		/// </summary>
		/// <returns>DomainModelTreeViewReferencesRootNodes</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes GetLink(global::Synedor.PDE.LanguageDSL.DomainModelTreeView source, global::Synedor.PDE.LanguageDSL.RootNode target)
		{
			// Links are taken from the source side, so a null source fails in GetElementLinks
			// before any comparison.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes>(source, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId);
			// The loop exits early on the first match. Its cost grows with the tree view's link
			// count.
			foreach (global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes le in links)
			{
				// Only the first matching link is returned. Any further links between the same
				// pair are left out, so use GetLinks when duplicates matter.
				if (target.Equals(le.RootNode))
				{
					// The first match is returned. Later duplicate links between the same pair are
					// ignored.
					return le;
				}
			}
			// Null means the tree view does not reference this RootNode.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion

}
