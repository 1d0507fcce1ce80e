#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region FurtherInformationHasInformationItems

	/// <summary>
	/// DomainRelationship FurtherInformationHasInformationItems.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3016196e-1148-49a2-ae3b-7fa914efee32")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class FurtherInformationHasInformationItems : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties
		/// <summary>
		/// FurtherInformationHasInformationItems domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x3016196e, 0x1148, 0x49a2, 0xae, 0x3b, 0x7f, 0xa9, 0x14, 0xef, 0xee, 0x32);

		/// <summary>
		/// Relationship FurtherInformationHasInformationItems.FurtherInformation role Id.
		/// </summary>
		public static readonly System.Guid FurtherInformationDomainRoleId = new System.Guid(0x582303b9, 0x41ec, 0x4142, 0xab, 0xf5, 0x97, 0x96, 0x89, 0xa2, 0x85, 0x14);

		/// <summary>
		/// Relationship FurtherInformationHasInformationItems.InformationItem role Id.
		/// </summary>
		public static readonly System.Guid InformationItemDomainRoleId = new System.Guid(0x5d437ace, 0x5bb1, 0x4cdf, 0xb6, 0x93, 0x4d, 0xb1, 0x89, 0xc4, 0xe4, 0x33);

		/// <summary>
		/// Initializes a new instance of <see cref="FurtherInformationHasInformationItems"/> for a specified source and target. 
		/// This constructor will implicitly resolve the partition for the link to be created from the source.
		/// It will invoke the constructor using the resolved partition. </summary>
		/// <param name="source"><see cref="FurtherInformation"/> that plays the role of the source in the new relationship.</param>
		/// <param name="target"><see cref="InformationItem"/> that plays the role of the target in the new relationship.</param>
		public FurtherInformationHasInformationItems(global::Synedor.PDE.LanguageDSL.FurtherInformation source, global::Synedor.PDE.LanguageDSL.InformationItem target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(FurtherInformationDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(InformationItemDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of a <see cref="FurtherInformationHasInformationItems"/> relationship. 
		/// This constructor will implicitly use the default partition for the link to create.
		///
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">New role players for the new relationship.</param>
		public FurtherInformationHasInformationItems(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// FurtherInformationHasInformationItems implementation of 
		/// <see cref="Microsoft.VisualStudio.Modeling.ElementLink.ElementLink(Store, RoleAssignment[], PropertyAssignment[])"/>. 
		/// This constructor will implicitly use the default partition for the link to create.
		/// </summary>
		public FurtherInformationHasInformationItems(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of a <see cref="FurtherInformationHasInformationItems"/> relationship. 
		/// This constructor will invoke the constructor with the same signature on <see cref="ElementLink"/>.
		/// </summary>
		/// <param name="partition">Partition where the link is to be created.</param>
		/// <param name="roleAssignments">New role players for the new relationship.</param>
		public FurtherInformationHasInformationItems(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// FurtherInformationHasInformationItems implementation of 
		/// <see cref="Microsoft.VisualStudio.Modeling.ElementLink.ElementLink(Partition, RoleAssignment[], PropertyAssignment[])"/>. 
		/// </summary>
		public FurtherInformationHasInformationItems(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Role properties

		#region FurtherInformation domain role

		#region FurtherInformation domain role

		/// <summary>
		/// Gets or sets the  source end of a FurtherInformationHasInformationItems link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/FurtherInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "InformationItems", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/FurtherInformation.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("582303b9-41ec-4142-abf5-979689a28514")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/FurtherInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.FurtherInformation FurtherInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The player of the source role owns all links of this relationship that point to
				// its items.
				return (global::Synedor.PDE.LanguageDSL.FurtherInformation)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, FurtherInformationDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source moves the item under another FurtherInformation. The item
				// keeps its single-owner rule because its role is One.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, FurtherInformationDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the <see cref="FurtherInformation"/> source linked to the specified <see cref="InformationItem"/>. 
		/// </summary>
		/// <param name="element"><see cref="InformationItem"/> instance to navigate from.</param>
		/// <returns>Instance of <see cref="FurtherInformation"/> that is source for the an FurtherInformationHasInformationItems link.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.FurtherInformation GetFurtherInformation(global::Synedor.PDE.LanguageDSL.InformationItem element)
		{
			// element plays the InformationItem role, so its own role id is used to reach the
			// owning FurtherInformation on the other end. The result is null if the item is not
			// yet embedded.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, InformationItemDomainRoleId) as global::Synedor.PDE.LanguageDSL.FurtherInformation;
		}

		/// <summary>
		/// Sets the <see cref="FurtherInformation"/> source linked to the specified <see cref="InformationItem"/>
		/// through a <see cref="FurtherInformationHasInformationItems"/> link.
		/// </summary>
		/// <param name="element"><see cref="InformationItem"/> instance to navigate from.</param>
		/// <param name="newFurtherInformation"><see cref="FurtherInformation"/> link source to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetFurtherInformation(global::Synedor.PDE.LanguageDSL.InformationItem element, global::Synedor.PDE.LanguageDSL.FurtherInformation newFurtherInformation)
		{
			// The InformationItem role is One, so setting a new owner moves the item: the link to
			// its old FurtherInformation is replaced instead of a second link being added.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, InformationItemDomainRoleId, newFurtherInformation);
		}

		#endregion //FurtherInformation domain role

		#endregion //FurtherInformation domain role

		#region InformationItem domain role

		#region InformationItem domain role

		/// <summary>
		/// Gets or sets the  target end of a FurtherInformationHasInformationItems link.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/InformationItem.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "FurtherInformation", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/InformationItem.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5d437ace-5bb1-4cdf-b693-4db189c4e433")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems/InformationItem.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.InformationItem InformationItem
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Deleting the owning FurtherInformation deletes this item, because
				// PropagatesDelete is set on the InformationItem role.
				return (global::Synedor.PDE.LanguageDSL.InformationItem)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, InformationItemDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Copying a FurtherInformation copies each link and item it owns, but copying an
				// item alone does not copy its owner.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, InformationItemDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the collection of <see cref="InformationItem"/> target instances that belong to 
		/// the source instance of an <see cref="FurtherInformation"/> through FurtherInformationHasInformationItems link. 
		/// </summary>
		/// <param name="element">Source <see cref="FurtherInformation"/> instance.</param>
		/// <returns>An instance of <see cref="Microsoft.VisualStudio.Modeling.LinkedElementCollection{InformationItem}"/> that contains <see cref="InformationItem"/> target instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InformationItem> GetInformationItems(global::Synedor.PDE.LanguageDSL.FurtherInformation element)
		{
			// The role id is the owner's role, FurtherInformationDomainRoleId, so the collection
			// holds the opposite players, the InformationItems. The collection is live: adding to
			// it or removing from it creates or deletes links in the store.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InformationItem>, global::Synedor.PDE.LanguageDSL.InformationItem>(element, FurtherInformationDomainRoleId);
		}

		#endregion //InformationItem domain role

		#endregion //InformationItem domain role

		#region Find Link

		/// <summary>
		/// Gets the collection of <see cref="FurtherInformationHasInformationItems"/> instances that have the 
		/// <paramref name="furtherInformationInstance"/> instance of the <see cref="global::Synedor.PDE.LanguageDSL.FurtherInformation"/>.
		/// </summary>
		/// <param name="furtherInformationInstance"><see cref="global::Synedor.PDE.LanguageDSL.FurtherInformation"/> instance to find links to.</param>
		/// <returns>An instance of <see cref="System.Collections.ObjectModel.ReadOnlyCollection{FurtherInformationHasInformationItems}"/> links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems> GetLinksToInformationItems(global::Synedor.PDE.LanguageDSL.FurtherInformation furtherInformationInstance)
		{
			// This role is ZeroMany, so the collection may hold any number of links. It is empty
			// when the FurtherInformation owns no items.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems>(furtherInformationInstance, FurtherInformationDomainRoleId);
		}
		/// <summary>
		/// Gets the <see cref="FurtherInformationHasInformationItems"/> instance that has the 
		/// <paramref name="informationItemInstance"/>.
		/// </summary>
		/// <param name="informationItemInstance"><see cref="InformationItem"/> instance to find link to.</param>
		/// <returns>The <see cref="FurtherInformationHasInformationItems"/> link instance or null if not found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems GetLinkToFurtherInformation(global::Synedor.PDE.LanguageDSL.InformationItem informationItemInstance)
		{
			// InformationItemDomainRoleId is used because the item plays the target role. The
			// search returns the link that embeds it.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems>(informationItemInstance, InformationItemDomainRoleId);
			// Each InformationItem has multiplicity One on its role, so at most one link should
			// embed it. The assert only fires in debug builds; in release the first link found is
			// returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, @"Multiplicity of InformationItem not obeyed.");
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
		/// Gets the instance of an <see cref="FurtherInformationHasInformationItems"/> link between instances of 
		/// <see cref="FurtherInformation"/> and <see cref="InformationItem"/> types, if that link exists.
		/// </summary>
		/// <param name="source">Source of the link.</param>
		/// <param name="target">Target of the link.</param>
		/// <returns>An <see cref="System.Collections.ObjectModel.ReadOnlyCollection{T}"/> of <see cref="FurtherInformationHasInformationItems"/> links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems> GetLinks(global::Synedor.PDE.LanguageDSL.FurtherInformation source, global::Synedor.PDE.LanguageDSL.InformationItem target)
		{
			System.Collections.Generic.List<FurtherInformationHasInformationItems> links = new System.Collections.Generic.List<FurtherInformationHasInformationItems>();
			System.Collections.Generic.IList<FurtherInformationHasInformationItems> foundLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<FurtherInformationHasInformationItems>(source, FurtherInformationDomainRoleId);
			foreach (FurtherInformationHasInformationItems link in foundLinks)
			{
				// Calling target.Equals means target must not be null. Only links from source are
				// scanned, and the InformationItem role is One, so at most one link can match even
				// though source may own many items.
				if (target.Equals(link.InformationItem))
				{
					links.Add(link);
				}
			}
			// This is a snapshot: links added or deleted after the call are not reflected in the
			// returned collection.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the instance of an <see cref="FurtherInformationHasInformationItems"/> link between instances of 
		/// <see cref="FurtherInformation"/> and <see cref="InformationItem"/> types, if that link exists.
		/// </summary>
		/// <param name="source">Source of the link.</param>
		/// <param name="target">Target of the link.</param>
		/// <returns><see cref="FurtherInformationHasInformationItems"/> link instance if an instance of link exists between the given elements, otherwise <c>null</c>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems GetLink(global::Synedor.PDE.LanguageDSL.FurtherInformation source, global::Synedor.PDE.LanguageDSL.InformationItem target)
		{
			System.Collections.Generic.IList<FurtherInformationHasInformationItems> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<FurtherInformationHasInformationItems>(source, FurtherInformationDomainRoleId);
			foreach (FurtherInformationHasInformationItems link in links)
			{
				// target must not be null, because Equals is called on it. The cost grows with the
				// number of items source owns, since every link from source may be checked before
				// a match is found.
				if (target.Equals(link.InformationItem))
				{
					return link;
				}
			}
			// Null is returned when target is not embedded in source. It is also returned when
			// target belongs to another FurtherInformation.
			return null;
		}
		#endregion //Find Link
		#endregion //Role properties
	}

	#endregion //FurtherInformationHasInformationItems
}
#pragma warning restore 1591
