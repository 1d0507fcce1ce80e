namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasAdditionalInformation domain relationship

	/// <summary>
	/// The MetaModelHasAdditionalInformation relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("3da7c81b-2375-4ba0-9e87-090f3be7ee56")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	public class MetaModelHasAdditionalInformation : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties and domain role properties

		/// <summary>
		/// MetaModelHasAdditionalInformation domain relationship id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x3da7c81b, 0x2375, 0x4ba0, 0x9e, 0x87, 0x09, 0x0f, 0x3b, 0xe7, 0xee, 0x56);

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaModelHasAdditionalInformation"/> relationship.
		/// </summary>
		/// <param name="source">Source of the link. <see cref="MetaModel"/> plays the role of the source.</param>
		/// <param name="target">Target of the link. <see cref="AdditionalInformation"/> plays the role of the target.  Must not be null.</param>
		public MetaModelHasAdditionalInformation(MetaModel source, AdditionalInformation target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasAdditionalInformation.MetaModelDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaModelHasAdditionalInformation"/> relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		public MetaModelHasAdditionalInformation(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(MetaModelHasAdditionalInformation.DomainClassId)), roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaModelHasAdditionalInformation"/> relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		/// <param name="propertyAssignments">Finite list of initial property assignments for the created relationship.</param>
		public MetaModelHasAdditionalInformation(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(MetaModelHasAdditionalInformation.DomainClassId)), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaModelHasAdditionalInformation"/> relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		public MetaModelHasAdditionalInformation(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MetaModelHasAdditionalInformation"/> relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		/// <param name="propertyAssignments">Finite list of initial property assignments for the created relationship.</param>
		public MetaModelHasAdditionalInformation(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain role properties

		/// <summary>
		/// Source Domain Role 'MetaModel'
		/// </summary>
		public static readonly global::System.Guid MetaModelDomainRoleId = new global::System.Guid(0x8b2a965c, 0x6143, 0x4602, 0xac, 0xff, 0xf5, 0x2f, 0x7f, 0x18, 0x8f, 0xf6);
		/// <summary>
		/// Target Domain Role 'AdditionalInformation'
		/// </summary>
		public static readonly global::System.Guid AdditionalInformationDomainRoleId = new global::System.Guid(0x62c119a6, 0x6331, 0x4b19, 0x97, 0x72, 0x53, 0xe0, 0x2e, 0xf1, 0xe8, 0xbe);

		/// <summary>
		/// Gets the 'MetaModel' domain role.
		/// The model element that is at the source end of an element link in an embedding relationship of type <see cref="MetaModelHasAdditionalInformation"/>. 
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("8b2a965c-6143-4602-acff-f52f7f188ff6")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropertyName="AdditionalInformation", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/MetaModel.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/MetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/MetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The store holds the role player as a ModelElement, so the cast throws
				// InvalidCastException if a player of another type is ever assigned to this role.
				return ((global::Synedor.PDE.LanguageDSL.MetaModel)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, MetaModelDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning through the store moves this link to the new MetaModel inside the
				// current transaction; changing the source end of an embedding link changes which
				// MetaModel owns the AdditionalInformation.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, MetaModelDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method that gets an element at the opposite end of the 'MetaModel' role.
		/// </summary>
		/// <param name="element">AdditionalInformation element taking part in the relationship </param>
		/// <returns>If element is in the source model and the link is instantiated, then the corresponding target model element is returned; otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.AdditionalInformation element)
		{
			// The 'as' cast yields null both when no link exists and when the linked element is
			// not a MetaModel, so null does not tell these two cases apart.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
		}

		/// <summary>
		/// Helper method that sets an element at the opposite end of the 'MetaModel' role.
		/// </summary>
		/// <param name="element">AdditionalInformation element taking part in the relationship </param>
		/// <param name="newMetaModel">Model element to link to. If null, the corresponding link is deleted.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.AdditionalInformation element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
		{
			// Passing null removes the link; because the AdditionalInformation role propagates
			// delete, removing the link that embeds an element can also delete that element.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId, newMetaModel);
		}

		/// <summary>
		/// Gets the 'AdditionalInformation' domain role.
		/// The model element that is at the target end of an element link in an embedding relationship of type <see cref="MetaModelHasAdditionalInformation"/>. 
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("62c119a6-6331-4b19-9772-53e02ef1e8be")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropertyName="MetaModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/AdditionalInformation.PropertyDisplayName", PropagatesDelete=true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/AdditionalInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation/AdditionalInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.AdditionalInformation AdditionalInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast throws if a role player of another type is stored under this role id.
				return ((global::Synedor.PDE.LanguageDSL.AdditionalInformation)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, AdditionalInformationDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the target replaces the embedded element; the old AdditionalInformation
				// is no longer embedded by this link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, AdditionalInformationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method that gets an element at the opposite end of the 'AdditionalInformation' role.
		/// </summary>
		/// <param name="element">MetaModel element taking part in the relationship </param>
		/// <returns>If element is in the source model and the link is instantiated, then the corresponding target model element is returned; otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformation GetAdditionalInformation(global::Synedor.PDE.LanguageDSL.MetaModel element)
		{
			// The lookup starts from the MetaModel role, so the element returned is the one at the
			// AdditionalInformation end; null means no link or a player of another type.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.AdditionalInformation;
		}

		/// <summary>
		/// Helper method that sets an element at the opposite end of the 'AdditionalInformation' role.
		/// </summary>
		/// <param name="element">MetaModel element taking part in the relationship </param>
		/// <param name="newAdditionalInformation">Model element to link to. If null, the corresponding link is deleted.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetAdditionalInformation(global::Synedor.PDE.LanguageDSL.MetaModel element, global::Synedor.PDE.LanguageDSL.AdditionalInformation newAdditionalInformation)
		{
			// Setting a new AdditionalInformation replaces any existing one, since the MetaModel
			// role allows at most one; null removes the link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId, newAdditionalInformation);
		}

		#endregion
		#region Helper methods for linked elements

		/// <summary>
		///  This method gets relationship instance for the MetaModelHasAdditionalInformation that relates a given <see cref="MetaModel"/> instance to the corresponding <see cref="AdditionalInformation"/> instance.
		/// </summary>
		/// <param name="metaModelInstance"><see cref="MetaModel"/> that participates in the link relationship.</param>
		/// <returns><see cref="MetaModelHasAdditionalInformation"/> instance if exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation GetLinkToAdditionalInformation(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
		{
			// Links are read from the MetaModel end, so only links where the argument plays the
			// MetaModel role are counted.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation>(metaModelInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId);
			// The MetaModel role is declared ZeroOne, so a MetaModel should have at most one such
			// link; the assert only runs in debug builds, and in release a count above one is not
			// reported and the first link is returned.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of MetaModel not obeyed.");
			if (links.Count == 0)
			{
				// No link means the MetaModel has no embedded AdditionalInformation, and callers
				// must expect null rather than an exception.
				return null;
			}
			else
			{
				// Index 0 is the only link when the multiplicity holds; if more than one exists in
				// a release build, the rest are ignored here.
				return links[0];
			}
		}

		/// <summary>
		///  This method gets relationship instance for the MetaModelHasAdditionalInformation that relates a given <see cref="AdditionalInformation"/> instance to the corresponding <see cref="MetaModel"/> instance.
		/// </summary>
		/// <param name="additionalInformationInstance"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <returns><see cref="MetaModelHasAdditionalInformation"/> instance if exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.AdditionalInformation additionalInformationInstance)
		{
			// Links are read from the AdditionalInformation end, which is the embedded side of
			// this relationship.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation>(additionalInformationInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId);
			// The AdditionalInformation role is declared One, so it should take part in exactly
			// one such link; zero links is still handled by returning null, which is the state
			// while the element is being created or deleted.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of AdditionalInformation not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}

		/// <summary>
		/// This method enumerates a collection of MetaModelHasAdditionalInformation link instances between a given  <see cref="MetaModel"/> instance and a <see cref="AdditionalInformation"/> instance.
		/// </summary>
		/// <param name="source"><see cref="MetaModel"/> that participates in the link relationship.</param>
		/// <param name="target"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <returns>An enumerable collection of MetaModelHasAdditionalInformation link instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<MetaModelHasAdditionalInformation> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.AdditionalInformation target)
		{
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation> instances = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation>();
			// Only links whose MetaModel end is source are read; the filter on target follows
			// below.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation>(source, MetaModelDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation item in links)
			{
				// target.Equals is called on target, not on the link's end, so a null target
				// throws NullReferenceException only when source has links, as the loop is
				// entered only if links exist; with no links the result is simply empty.
				if (target.Equals(item.AdditionalInformation))
				{
					instances.Add(item);
				}
			}
			// The read-only wrapper stops callers from adding to the list; it is empty, not null,
			// when nothing matches.
			return instances.AsReadOnly();
		}

		/// <summary>
		/// This method reutrns the MetaModelHasAdditionalInformation link instance between a given  <see cref="MetaModel"/> instance and a <see cref="AdditionalInformation"/> instance.
		/// </summary>
		/// <param name="source"><see cref="MetaModel"/> that participates in the link relationship.</param>
		/// <param name="target"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <returns>An MetaModelHasAdditionalInformation link instance if exists, otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.AdditionalInformation target)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation>(source, MetaModelDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation item in links)
			{
				// As in GetLinks, target is the receiver of Equals, so a null target throws once
				// any link exists; the first matching link wins and the loop returns at once.
				if (target.Equals(item.AdditionalInformation))
				{
					return item;
				}
			}
			return null;
		}

		#endregion
	}

	#endregion

}