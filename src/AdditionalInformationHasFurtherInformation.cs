#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region AdditionalInformationHasFurtherInformation

	/// <summary>
	/// DomainRelationship AdditionalInformationHasFurtherInformation.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1ac943d7-a449-4060-9eac-362093d051b1")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class AdditionalInformationHasFurtherInformation : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
		/// AdditionalInformationHasFurtherInformation domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x1ac943d7, 0xa449, 0x4060, 0x9e, 0xac, 0x36, 0x20, 0x93, 0xd0, 0x51, 0xb1);

		/// <summary>
		/// Relationship AdditionalInformationHasFurtherInformation.AdditionalInformation role Id.
		/// </summary>
		public static readonly System.Guid AdditionalInformationDomainRoleId = new System.Guid(0xbd969ac0, 0x67f2, 0x4f5e, 0xb3, 0x0b, 0x85, 0x5b, 0x46, 0xb7, 0x84, 0xe8);

		/// <summary>
		/// Relationship AdditionalInformationHasFurtherInformation.FurtherInformation role Id.
		/// </summary>
		public static readonly System.Guid FurtherInformationDomainRoleId = new System.Guid(0x8d0151c4, 0x5f28, 0x4aa4, 0xa1, 0x74, 0xd2, 0x21, 0x48, 0x19, 0x6a, 0xb2);

		/// <summary>
		/// Initializes a new instance of <see cref="AdditionalInformationHasFurtherInformation"/> for a specified source and target. 
		/// This constructor will implicitly resolve the partition for the link to be created from the source.
		/// It will invoke the constructor using the resolved partition. </summary>
		/// <param name="source"><see cref="AdditionalInformation"/> that plays the role of the source in the new relationship.</param>
		/// <param name="target"><see cref="FurtherInformation"/> that plays the role of the target in the new relationship.</param>
		public AdditionalInformationHasFurtherInformation(global::Synedor.PDE.LanguageDSL.AdditionalInformation source, global::Synedor.PDE.LanguageDSL.FurtherInformation target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(AdditionalInformationDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(FurtherInformationDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of a <see cref="AdditionalInformationHasFurtherInformation"/> relationship. 
		/// This constructor will implicitly use the default partition for the link to create.
		///
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">New role players for the new relationship.</param>
		public AdditionalInformationHasFurtherInformation(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// AdditionalInformationHasFurtherInformation implementation of 
		/// <see cref="Microsoft.VisualStudio.Modeling.ElementLink.ElementLink(Store, RoleAssignment[], PropertyAssignment[])"/>. 
		/// This constructor will implicitly use the default partition for the link to create.
		/// </summary>
		public AdditionalInformationHasFurtherInformation(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of a <see cref="AdditionalInformationHasFurtherInformation"/> relationship. 
		/// This constructor will invoke the constructor with the same signature on <see cref="ElementLink"/>.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">New role players for the new relationship.</param>
		public AdditionalInformationHasFurtherInformation(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// AdditionalInformationHasFurtherInformation implementation of 
		/// <see cref="Microsoft.VisualStudio.Modeling.ElementLink.ElementLink(Partition, RoleAssignment[], PropertyAssignment[])"/>. 
		/// </summary>
		public AdditionalInformationHasFurtherInformation(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Role properties

		#region AdditionalInformation domain role

		#region AdditionalInformation domain role

		/// <summary>
		/// Gets or sets the  source end of a AdditionalInformationHasFurtherInformation link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/AdditionalInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "FurtherInformation", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/AdditionalInformation.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("bd969ac0-67f2-4f5e-b30b-855b46b784e8")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/AdditionalInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.AdditionalInformation AdditionalInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast assumes the player of this role is an AdditionalInformation, which the
				// role declaration guarantees. It is null once the link has no player for this
				// role.
				return (global::Synedor.PDE.LanguageDSL.AdditionalInformation)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, AdditionalInformationDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the source moves the embedded FurtherInformation to a new owner. The
				// new owner must not already have one, since its role is ZeroOne.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, AdditionalInformationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the <see cref="AdditionalInformation"/> source linked to the specified <see cref="FurtherInformation"/>. 
		/// </summary>
		/// <param name="element"><see cref="FurtherInformation"/> instance to navigate from.</param>
		/// <returns>Instance of <see cref="AdditionalInformation"/> that is source for the an AdditionalInformationHasFurtherInformation link.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformation GetAdditionalInformation(global::Synedor.PDE.LanguageDSL.FurtherInformation element)
		{
			// The role id passed here is the role that element itself plays (FurtherInformation),
			// not the one returned. The library returns the opposite role player. The "as" cast
			// yields null when no link exists.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, FurtherInformationDomainRoleId) as global::Synedor.PDE.LanguageDSL.AdditionalInformation;
		}

		/// <summary>
		/// Sets the <see cref="AdditionalInformation"/> source linked to the specified <see cref="FurtherInformation"/>
		/// through an <see cref="AdditionalInformationHasFurtherInformation"/> link.
		/// </summary>
		/// <param name="element"><see cref="FurtherInformation"/> instance to navigate from.</param>
		/// <param name="newAdditionalInformation"><see cref="AdditionalInformation"/> link source to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetAdditionalInformation(global::Synedor.PDE.LanguageDSL.FurtherInformation element, global::Synedor.PDE.LanguageDSL.AdditionalInformation newAdditionalInformation)
		{
			// The role id is the one that element plays. The library creates, replaces or removes
			// the single link so that newAdditionalInformation becomes the owner of element.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, FurtherInformationDomainRoleId, newAdditionalInformation);
		}


		#endregion //AdditionalInformation domain role

		#endregion //AdditionalInformation domain role

		#region FurtherInformation domain role

		#region FurtherInformation domain role

		/// <summary>
		/// Gets or sets the  target end of a AdditionalInformationHasFurtherInformation link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/FurtherInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "AdditionalInformation", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/FurtherInformation.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8d0151c4-5f28-4aa4-a174-d22148196ab2")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation/FurtherInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.FurtherInformation FurtherInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Deleting the owner propagates a delete to this player, because PropagatesDelete
				// is set on the FurtherInformation role.
				return (global::Synedor.PDE.LanguageDSL.FurtherInformation)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, FurtherInformationDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Copying the owner copies this link and this player, as set by
				// PropagatesCopyToLinkAndOppositeRolePlayer on the source role. Copying only this
				// target does not copy its owner.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, FurtherInformationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the <see cref="FurtherInformation"/> target linked to the specified <see cref="AdditionalInformation"/>. 
		/// </summary>
		/// <param name="element"><see cref="AdditionalInformation"/> instance to navigate from.</param>
		/// <returns>Instance of <see cref="FurtherInformation"/> that is target for the an AdditionalInformationHasFurtherInformation link.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.FurtherInformation GetFurtherInformation(global::Synedor.PDE.LanguageDSL.AdditionalInformation element)
		{
			// element plays the AdditionalInformation role, so that role id is passed, and the
			// library hands back the FurtherInformation at the other end. The result is null when
			// the owner has none, which the ZeroOne multiplicity allows.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, AdditionalInformationDomainRoleId) as global::Synedor.PDE.LanguageDSL.FurtherInformation;
		}

		/// <summary>
		/// Sets the <see cref="FurtherInformation"/> target linked to the specified <see cref="AdditionalInformation"/>
		/// through an <see cref="AdditionalInformationHasFurtherInformation"/> link.
		/// </summary>
		/// <param name="element"><see cref="AdditionalInformation"/> instance to navigate from.</param>
		/// <param name="newFurtherInformation"><see cref="FurtherInformation"/> link target to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetFurtherInformation(global::Synedor.PDE.LanguageDSL.AdditionalInformation element, global::Synedor.PDE.LanguageDSL.FurtherInformation newFurtherInformation)
		{
			// element plays the AdditionalInformation role. Because that role is ZeroOne, setting
			// a new FurtherInformation replaces any existing link rather than adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, AdditionalInformationDomainRoleId, newFurtherInformation);
		}


		#endregion //FurtherInformation domain role

		#endregion //FurtherInformation domain role

		#region Find Link

		/// <summary>
		/// Gets the <see cref="AdditionalInformationHasFurtherInformation"/> instance that has the 
		/// <paramref name="additionalInformationInstance"/>.
		/// </summary>
		/// <param name="additionalInformationInstance"><see cref="AdditionalInformation"/> instance to find link to.</param>
		/// <returns>The <see cref="AdditionalInformationHasFurtherInformation"/> link instance or null if not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation GetLinkToFurtherInformation(global::Synedor.PDE.LanguageDSL.AdditionalInformation additionalInformationInstance)
		{
			// Links are looked up by the role the instance plays. Passing the other role id would
			// search the wrong end and find nothing.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation>(additionalInformationInstance, AdditionalInformationDomainRoleId);
			// The assert checks the ZeroOne multiplicity declared on the AdditionalInformation
			// role: a source may own at most one FurtherInformation. It only runs in debug builds,
			// so a release build with two links would quietly return the first.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, @"Multiplicity of AdditionalInformation not obeyed.");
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
		/// Gets the <see cref="AdditionalInformationHasFurtherInformation"/> instance that has the 
		/// <paramref name="furtherInformationInstance"/>.
		/// </summary>
		/// <param name="furtherInformationInstance"><see cref="FurtherInformation"/> instance to find link to.</param>
		/// <returns>The <see cref="AdditionalInformationHasFurtherInformation"/> link instance or null if not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation GetLinkToAdditionalInformation(global::Synedor.PDE.LanguageDSL.FurtherInformation furtherInformationInstance)
		{
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation>(furtherInformationInstance, FurtherInformationDomainRoleId);
			// The assert checks the One multiplicity on the FurtherInformation role: each
			// FurtherInformation is embedded by exactly one AdditionalInformation. A count of zero
			// still reaches the null branch, for example while the link is being built or torn
			// down.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, @"Multiplicity of FurtherInformation not obeyed.");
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
		/// Gets the instance of an <see cref="AdditionalInformationHasFurtherInformation"/> link between instances of 
		/// <see cref="AdditionalInformation"/> and <see cref="FurtherInformation"/> types, if that link exists.
		/// </summary>
		/// <param name="source">Source of the link.</param>
		/// <param name="target">Target of the link.</param>
		/// <returns>An <see cref="System.Collections.ObjectModel.ReadOnlyCollection{T}"/> of <see cref="AdditionalInformationHasFurtherInformation"/> links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation> GetLinks(global::Synedor.PDE.LanguageDSL.AdditionalInformation source, global::Synedor.PDE.LanguageDSL.FurtherInformation target)
		{
			System.Collections.Generic.List<AdditionalInformationHasFurtherInformation> links = new System.Collections.Generic.List<AdditionalInformationHasFurtherInformation>();
			System.Collections.Generic.IList<AdditionalInformationHasFurtherInformation> foundLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<AdditionalInformationHasFurtherInformation>(source, AdditionalInformationDomainRoleId);
			foreach (AdditionalInformationHasFurtherInformation link in foundLinks)
			{
				// Calling target.Equals means target must not be null; a null target throws before
				// any comparison. Because the source role is ZeroOne, the list holds at most one
				// link.
				if (target.Equals(link.FurtherInformation))
				{
					links.Add(link);
				}
			}
			// The list is a fresh copy wrapped read-only. Later changes to the store do not show
			// up in it.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the instance of an <see cref="AdditionalInformationHasFurtherInformation"/> link between instances of 
		/// <see cref="AdditionalInformation"/> and <see cref="FurtherInformation"/> types, if that link exists.
		/// </summary>
		/// <param name="source">Source of the link.</param>
		/// <param name="target">Target of the link.</param>
		/// <returns><see cref="AdditionalInformationHasFurtherInformation"/> link instance if an instance of link exists between the given elements, otherwise <c>null</c>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation GetLink(global::Synedor.PDE.LanguageDSL.AdditionalInformation source, global::Synedor.PDE.LanguageDSL.FurtherInformation target)
		{
			System.Collections.Generic.IList<AdditionalInformationHasFurtherInformation> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<AdditionalInformationHasFurtherInformation>(source, AdditionalInformationDomainRoleId);
			foreach (AdditionalInformationHasFurtherInformation link in links)
			{
				// target must not be null, because Equals is called on it. The scan covers at most
				// one link, since the source role is ZeroOne.
				if (target.Equals(link.FurtherInformation))
				{
					return link;
				}
			}
			// Null is returned both when source owns nothing and when it owns a different
			// FurtherInformation.
			return null;
		}
		#endregion //Find Link
		#endregion //Role properties
	}

	#endregion //AdditionalInformationHasFurtherInformation

}
#pragma warning restore 1591