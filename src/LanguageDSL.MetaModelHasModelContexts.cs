using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship MetaModelHasModelContexts: MetaModel(MetaModel).ModelContexts[ModelContexts] &lt;-&gt; BaseModelContext(BaseModelContext).MetaModel[MetaModel]
	/// </summary>
	[DomainRelationship(IsEmbedding = true)]
	[DomainObjectId("14bafde8-b8ff-4c90-90a5-9ef7be6b18ee")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class MetaModelHasModelContexts : ElementLink
	{
		#region Constructor
	
		/// <summary>
		/// Constructor that plugs in to the source and target DomainClasses.
		/// </summary>
		/// <param name="source">source element for the newly created relationship.</param>
		/// <param name="target">target element for the newly created relationship.</param>
		public MetaModelHasModelContexts(MetaModel source, BaseModelContext target)
			: base((source != null ? source.Partition : null), new RoleAssignment[]
	{
		new RoleAssignment(MetaModelDomainRoleId, source), 
				new RoleAssignment(BaseModelContextDomainRoleId, target)		
		
	}, null)
		{}
	
		/// <summary>
		/// Constructor to create instances of MetaModelHasModelContexts relationships.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		public MetaModelHasModelContexts(Store store, params RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{}

		/// <summary>
		/// Constructor to create instances of MetaModelHasModelContexts relationships.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		/// <param name="propertyAssignments">PropertyAssignments for this relationship.</param>
		public MetaModelHasModelContexts(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{}

		/// <summary>
		/// Constructor to create instances of MetaModelHasModelContexts relationships.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		public MetaModelHasModelContexts(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{}

		/// <summary>
		/// Constructor to create instances of MetaModelHasModelContexts relationships.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		/// <param name="propertyAssignments">PropertyAssignments for this relationship.</param>
		public MetaModelHasModelContexts(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{}
		#endregion //Constructor
		#region Domain Role MetaModel
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <value>The DomainRole MetaModel instance.</value>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/MetaModel.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/MetaModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ModelContexts", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/MetaModel.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[DomainObjectId("3516563e-6b5c-434e-9b14-ed57ce049aee")]
		public virtual MetaModel MetaModel
		{
			// The getter casts the role player to MetaModel. A player of any other type throws
			// InvalidCastException.
			[DebuggerStepThrough]
			get { return ((MetaModel)DomainRoleInfo.GetRolePlayer(this, MetaModelDomainRoleId)); }
			// Changing the MetaModel re-parents the embedded context and keeps the link itself.
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, MetaModelDomainRoleId, value); }
		}
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <param name="element">BaseModelContext instance to retrieve the linked element for.</param>
		/// <returns>The DomainRole MetaModel instance.</returns>
		[DebuggerStepThrough]
		public static MetaModel GetMetaModel(BaseModelContext element)
		{
			// The role id is the one the context plays, and the opposite player is returned. The
			// "as" cast gives null when no link exists, for example during construction before
			// embedding.
			return DomainRoleInfo.GetLinkedElement(element, BaseModelContextDomainRoleId) as MetaModel;
		}
		
		/// <summary>
		/// Domain Role instance single setter.
		/// </summary>
		/// <param name="element">The BaseModelContext instance.</param>
		/// <param name="newMetaModel">Property value to be set.</param>
		[DebuggerStepThrough]
		public static void SetMetaModel(BaseModelContext element, MetaModel newMetaModel)
		{
			// This works from the context side, where multiplicity is One, so it replaces the
			// context's existing embedding link and moves the context to newMetaModel.
			DomainRoleInfo.SetLinkedElement(element, BaseModelContextDomainRoleId, newMetaModel);
		}
		#endregion //Domain Role MetaModel
		#region Domain Role BaseModelContext
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <value>The DomainRole BaseModelContext instance.</value>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/BaseModelContext.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/BaseModelContext.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="MetaModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasModelContexts/BaseModelContext.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete = true)]
		[DomainObjectId("9de0ada7-baac-4086-a5b6-f170f4260cd2")]
		public virtual BaseModelContext BaseModelContext
		{
			// Delete propagates from this link to this context, so deleting the link also deletes
			// the context it embeds.
			[DebuggerStepThrough]
			get { return ((BaseModelContext)DomainRoleInfo.GetRolePlayer(this, BaseModelContextDomainRoleId)); }
			// The replacement context becomes embedded in this MetaModel, and the previous one
			// loses this parent link.
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, BaseModelContextDomainRoleId, value); }
		}
	
		/// <summary>
		/// Domain Role instance collection accessor.
		/// </summary>
		/// <param name="element">MetaModel instance to retrieve collection for.</param>
		/// <returns>The DomainRole BaseModelContext instance collection.</returns>
		[DebuggerStepThrough]
		public static LinkedElementCollection<BaseModelContext> GetModelContexts(MetaModel element)
		{
			// The collection is keyed by the role the MetaModel plays. Adding a context to it
			// creates an embedding link, and that link is the context's only parent.
			return ModelElement.GetRoleCollection<LinkedElementCollection<BaseModelContext>, BaseModelContext>(element, MetaModelDomainRoleId);
		}
		#endregion //Domain Role BaseModelContext
		#region ElementLinks retrieval

		/// <summary>
		/// Returns a collection of MetaModelHasModelContexts relationships for the source MetaModel element.
		/// </summary>
		/// <param name="metaModelInstance">
		/// The MetaModel instance whose related MetaModelHasModelContexts to return.
		/// </param>
		/// <returns>
		/// A read-only collection of MetaModelHasModelContexts instances for the source MetaModel element. 
		/// </returns>
		/// <remarks>
		/// This function will return all instances regardless of the multiplicity for the role played by MetaModel in MetaModelHasModelContexts.
		/// </remarks>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<MetaModelHasModelContexts> GetLinksToModelContexts(MetaModel metaModelInstance)
		{
			// All embedding links of this MetaModel are returned, one for each owned context.
			return DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(metaModelInstance, MetaModelDomainRoleId);
		}

		/// <summary>
		/// Returns an instance of the MetaModelHasModelContexts relationship for the target BaseModelContext element.
		/// </summary>
		/// <param name="baseModelContextInstance">
		/// The BaseModelContext instance whose related MetaModelHasModelContexts to return.
		/// </param>
		/// <returns>
		/// An instance of MetaModelHasModelContexts for the target element. 
		/// Returns null if no such instance was found.
		/// </returns>
		/// <remarks>
		/// The multiplicity of the role played by BaseModelContext in MetaModelHasModelContexts dictates whether only a single instance will be returned.
		/// </remarks>
		[DebuggerStepThrough]
		public static MetaModelHasModelContexts GetLinkToMetaModel(BaseModelContext baseModelContextInstance)
		{
			// The query is made on the role the context plays, so it finds the link that owns this
			// context.
			IList<MetaModelHasModelContexts> instances = DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(baseModelContextInstance, BaseModelContextDomainRoleId);
			// BaseModelContext plays a role with multiplicity One, so a context should have at
			// most one embedding link. A context that is not yet embedded returns null here rather
			// than failing. The assert fires only in debug builds.
			Debug.Assert(instances.Count <= 1, "Multiplicity of BaseModelContext not obeyed.");
			// An empty list gives null, for example for a context created but not yet added to a
			// MetaModel. Otherwise the single link is returned.
			return instances.Count == 0 ? null : instances[0];
		}

		/// <summary>
		/// Returns a collection of MetaModelHasModelContexts relationships for sourceInstance and targetInstance elements.
		/// </summary>
		/// <param name="source">
		/// The MetaModel related to the MetaModelHasModelContexts instances to return.
		/// </param>
		/// <param name="target">
		/// The BaseModelContext related to the MetaModelHasModelContexts instances to return.
		/// </param>
		/// <returns>
		/// A read-only collection of MetaModelHasModelContexts instances for the source and target element, 
		/// empty list if no instances of MetaModelHasModelContexts were found.
		/// </returns>
		/// <remarks>
		/// This function will return all instances of MetaModelHasModelContexts regardless of the multiplicities of the domain roles.
		/// </remarks>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<MetaModelHasModelContexts> GetLinks(MetaModel source, BaseModelContext target)
		{
			// Matches are gathered into a new list so that the read-only result does not alias the
			// store's link list.
			List<MetaModelHasModelContexts> instances = new List<MetaModelHasModelContexts>();
			
			// The lookup goes through the MetaModel role. A null source is passed on unchecked, so
			// it must be a live MetaModel.
			IList<MetaModelHasModelContexts> existingInstances = DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(source, MetaModelDomainRoleId);
			foreach (MetaModelHasModelContexts instance in existingInstances)
			{
				// The comparison is called on target, so target must not be null. A link whose
				// BaseModelContext is unset compares as unequal and is skipped.
				if (target.Equals(instance.BaseModelContext))
				{
					instances.Add(instance);
				}
			}
			
			// The result is a fresh list that does not track later link changes. It is empty, not
			// null, when nothing matches.
			return instances.AsReadOnly();
		}

		/// <summary>
		/// Returns an instance of the MetaModelHasModelContexts relationship for sourceInstance and targetInstance elements.
		/// </summary>
		/// <param name="source">
		/// The MetaModel related to the MetaModelHasModelContexts instance to return.
		/// </param>
		/// <param name="target">
		/// The BaseModelContext related to the MetaModelHasModelContexts instance to return.
		/// </param>
		/// <returns>
		/// An instance of MetaModelHasModelContexts for the source and target element. Returns null if no such instance was found.
		/// </returns>
		/// <remarks>
		/// The multiplicities of the roles played by MetaModel and BaseModelContext in MetaModelHasModelContexts dictate whether only a single instance will be returned.
		/// </remarks>
		[DebuggerStepThrough]
		public static MetaModelHasModelContexts GetLink(MetaModel source, BaseModelContext target)
		{
			// The loop stops at the first match. Under the embedding rules a context has one
			// parent, so a second match should not exist.
			IList<MetaModelHasModelContexts> existingInstances = DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(source, MetaModelDomainRoleId);
			foreach (MetaModelHasModelContexts instance in existingInstances)
			{
				// The search starts from the MetaModel, which may hold many contexts, so the cost
				// grows with the number of contexts. The first match wins; duplicates after it are
				// not reported.
				if (target.Equals(instance.BaseModelContext))
				{
					return instance;
				}
			}
			
			// Null means target is not embedded in this MetaModel, though it may be embedded in
			// another.
			return null;
		}
		#endregion //ElementLinks retrieval
		#region DomainRelationship Id
	
		/// <summary>
		/// DomainRelationship MetaModelHasModelContexts domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x14bafde8, 0xb8ff, 0x4c90, 0x90, 0xa5, 0x9e, 0xf7, 0xbe, 0x6b, 0x18, 0xee);
		#endregion //DomainRelationship Id
		#region Domain Role Id collection
	
		/// <summary>
		/// DomainRelationship MetaModelHasModelContexts domain role MetaModel Id.
		/// </summary>
		public static readonly Guid MetaModelDomainRoleId = new Guid(0x3516563e, 0x6b5c, 0x434e, 0x9b, 0x14, 0xed, 0x57, 0xce, 0x04, 0x9a, 0xee);

		/// <summary>
		/// DomainRelationship MetaModelHasModelContexts domain role BaseModelContext Id.
		/// </summary>
		public static readonly Guid BaseModelContextDomainRoleId = new Guid(0x9de0ada7, 0xbaac, 0x4086, 0xa5, 0xb6, 0xf1, 0x70, 0xf4, 0x26, 0x0c, 0xd2);
		#endregion  //Domain Role Id collection
	}		
}
