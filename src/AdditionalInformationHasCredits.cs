namespace Synedor.PDE.LanguageDSL
{
	#region AdditionalInformationHasCredits domain relationship

	/// <summary>
	/// The AdditionalInformationHasCredits relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("91a91561-bd6d-4e90-a53e-4a09711db83f")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	public class AdditionalInformationHasCredits : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties and domain role properties

		/// <summary>
		/// AdditionalInformationHasCredits domain relationship id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x91a91561, 0xbd6d, 0x4e90, 0xa5, 0x3e, 0x4a, 0x09, 0x71, 0x1d, 0xb8, 0x3f);

		/// <summary>
		/// Initializes a new instance of the <see cref="AdditionalInformationHasCredits"/> relationship.
		/// </summary>
		/// <param name="source">Source of the link. <see cref="AdditionalInformation"/> plays the role of the source.</param>
		/// <param name="target">Target of the link. <see cref="Credits"/> plays the role of the target.  Must not be null.</param>
		public AdditionalInformationHasCredits(AdditionalInformation source, Credits target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(AdditionalInformationHasCredits.AdditionalInformationDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(AdditionalInformationHasCredits.CreditsDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdditionalInformationHasCredits"/> relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		public AdditionalInformationHasCredits(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(AdditionalInformationHasCredits.DomainClassId)), roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdditionalInformationHasCredits"/> relationship.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		/// <param name="propertyAssignments">Finite list of initial property assignments for the created relationship.</param>
		public AdditionalInformationHasCredits(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(AdditionalInformationHasCredits.DomainClassId)), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdditionalInformationHasCredits"/> relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		public AdditionalInformationHasCredits(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AdditionalInformationHasCredits"/> relationship.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Finite list of casting of ModelElements to roles in the relationship.</param> 
		/// <param name="propertyAssignments">Finite list of initial property assignments for the created relationship.</param>
		public AdditionalInformationHasCredits(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain role properties

		/// <summary>
		/// Source Domain Role 'AdditionalInformation'
		/// </summary>
		public static readonly global::System.Guid AdditionalInformationDomainRoleId = new global::System.Guid(0x8dc7dffd, 0x4477, 0x45ed, 0xad, 0xb7, 0x78, 0x13, 0x14, 0x25, 0xdd, 0xe6);
		/// <summary>
		/// Target Domain Role 'Credits'
		/// </summary>
		public static readonly global::System.Guid CreditsDomainRoleId = new global::System.Guid(0xad89471f, 0x22fc, 0x4b96, 0xa1, 0xee, 0x0d, 0xa5, 0x1e, 0x01, 0x86, 0xf2);

		/// <summary>
		/// Gets the 'AdditionalInformation' domain role.
		/// The model element that is at the source end of an element link in an embedding relationship of type <see cref="AdditionalInformationHasCredits"/>. 
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("8dc7dffd-4477-45ed-adb7-78131425dde6")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropertyName="Credits", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/AdditionalInformation.PropertyDisplayName")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/AdditionalInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/AdditionalInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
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
				// Moving the source end changes which AdditionalInformation owns the Credits,
				// inside the current transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, AdditionalInformationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method that gets an element at the opposite end of the 'AdditionalInformation' role.
		/// </summary>
		/// <param name="element">Credits element taking part in the relationship </param>
		/// <returns>If element is in the source model and the link is instantiated, then the corresponding target model element is returned; otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformation GetAdditionalInformation(global::Synedor.PDE.LanguageDSL.Credits element)
		{
			// Null comes back when no link exists or when the linked element is not an
			// AdditionalInformation.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.CreditsDomainRoleId) as global::Synedor.PDE.LanguageDSL.AdditionalInformation;
		}

		/// <summary>
		/// Helper method that sets an element at the opposite end of the 'AdditionalInformation' role.
		/// </summary>
		/// <param name="element">Credits element taking part in the relationship </param>
		/// <param name="newAdditionalInformation">Model element to link to. If null, the corresponding link is deleted.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetAdditionalInformation(global::Synedor.PDE.LanguageDSL.Credits element, global::Synedor.PDE.LanguageDSL.AdditionalInformation newAdditionalInformation)
		{
			// Passing null removes the link; since the Credits role propagates delete, the Credits
			// element can be deleted with it.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.CreditsDomainRoleId, newAdditionalInformation);
		}

		/// <summary>
		/// Gets the 'Credits' domain role.
		/// The model element that is at the target end of an element link in an embedding relationship of type <see cref="AdditionalInformationHasCredits"/>. 
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("ad89471f-22fc-4b96-a1ee-0da51e0186f2")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropertyName="AdditionalInformation", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/Credits.PropertyDisplayName", PropagatesDelete=true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/Credits.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits/Credits.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.Credits Credits
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast throws if a player of another type is assigned to the Credits role.
				return ((global::Synedor.PDE.LanguageDSL.Credits)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, CreditsDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a new Credits replaces the embedded one on this link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, CreditsDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method that gets an element at the opposite end of the 'Credits' role.
		/// </summary>
		/// <param name="element">AdditionalInformation element taking part in the relationship </param>
		/// <returns>If element is in the source model and the link is instantiated, then the corresponding target model element is returned; otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.Credits GetCredits(global::Synedor.PDE.LanguageDSL.AdditionalInformation element)
		{
			// The lookup starts from the AdditionalInformation role and returns the Credits end,
			// or null if there is no link.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.AdditionalInformationDomainRoleId) as global::Synedor.PDE.LanguageDSL.Credits;
		}

		/// <summary>
		/// Helper method that sets an element at the opposite end of the 'Credits' role.
		/// </summary>
		/// <param name="element">AdditionalInformation element taking part in the relationship </param>
		/// <param name="newCredits">Model element to link to. If null, the corresponding link is deleted.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetCredits(global::Synedor.PDE.LanguageDSL.AdditionalInformation element, global::Synedor.PDE.LanguageDSL.Credits newCredits)
		{
			// Because the AdditionalInformation role allows at most one link, setting a new
			// Credits replaces the current one; null removes it.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.AdditionalInformationDomainRoleId, newCredits);
		}

		#endregion
		#region Helper methods for linked elements

		/// <summary>
		///  This method gets relationship instance for the AdditionalInformationHasCredits that relates a given <see cref="AdditionalInformation"/> instance to the corresponding <see cref="Credits"/> instance.
		/// </summary>
		/// <param name="additionalInformationInstance"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <returns><see cref="AdditionalInformationHasCredits"/> instance if exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits GetLinkToCredits(global::Synedor.PDE.LanguageDSL.AdditionalInformation additionalInformationInstance)
		{
			// Links are read from the AdditionalInformation end, the owning side of this
			// relationship.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits>(additionalInformationInstance, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.AdditionalInformationDomainRoleId);
			// The AdditionalInformation role in this relationship is ZeroOne, so at most one
			// Credits link is expected; the check runs only in debug builds.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of AdditionalInformation not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// With the multiplicity kept this is the only link; extra links in a release build
				// are ignored.
				return links[0];
			}
		}

		/// <summary>
		///  This method gets relationship instance for the AdditionalInformationHasCredits that relates a given <see cref="Credits"/> instance to the corresponding <see cref="AdditionalInformation"/> instance.
		/// </summary>
		/// <param name="creditsInstance"><see cref="Credits"/> that participates in the link relationship.</param>
		/// <returns><see cref="AdditionalInformationHasCredits"/> instance if exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits GetLinkToAdditionalInformation(global::Synedor.PDE.LanguageDSL.Credits creditsInstance)
		{
			// Links are read from the Credits end, which is the embedded side.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits>(creditsInstance, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.CreditsDomainRoleId);
			// The Credits role is declared One, so each Credits should be embedded by exactly one
			// link; zero is still handled by returning null.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of Credits not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// The one embedding link of the Credits element is returned; extra links would be
				// ignored without an error.
				return links[0];
			}
		}

		/// <summary>
		/// This method enumerates a collection of AdditionalInformationHasCredits link instances between a given  <see cref="AdditionalInformation"/> instance and a <see cref="Credits"/> instance.
		/// </summary>
		/// <param name="source"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <param name="target"><see cref="Credits"/> that participates in the link relationship.</param>
		/// <returns>An enumerable collection of AdditionalInformationHasCredits link instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<AdditionalInformationHasCredits> GetLinks(global::Synedor.PDE.LanguageDSL.AdditionalInformation source, global::Synedor.PDE.LanguageDSL.Credits target)
		{
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits> instances = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits>();
			// Only links owned by source are read, then filtered by their Credits end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits>(source, AdditionalInformationDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits item in links)
			{
				// target.Equals is called on target, so a null target throws
				// NullReferenceException when source has any link; with no links the result is
				// empty.
				if (target.Equals(item.Credits))
				{
					instances.Add(item);
				}
			}
			// The list is empty, not null, when nothing matches, and callers cannot add to it.
			return instances.AsReadOnly();
		}

		/// <summary>
		/// This method reutrns the AdditionalInformationHasCredits link instance between a given  <see cref="AdditionalInformation"/> instance and a <see cref="Credits"/> instance.
		/// </summary>
		/// <param name="source"><see cref="AdditionalInformation"/> that participates in the link relationship.</param>
		/// <param name="target"><see cref="Credits"/> that participates in the link relationship.</param>
		/// <returns>An AdditionalInformationHasCredits link instance if exists, otherwise null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits GetLink(global::Synedor.PDE.LanguageDSL.AdditionalInformation source, global::Synedor.PDE.LanguageDSL.Credits target)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits>(source, AdditionalInformationDomainRoleId);
			foreach(global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits item in links)
			{
				// A null target throws here once any link exists; the first link whose Credits end
				// equals target is returned.
				if (target.Equals(item.Credits))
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
