using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region CreditsHasCreditItems domain relationship

	/// <summary>
	/// The CreditsHasCreditItems domain relationship.
	/// </summary>
	[DomainObjectId("677d26fc-7c41-41ea-be43-b14598182255")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	public class CreditsHasCreditItems : ElementLink
	{
		#region Constructor
		/// <summary>
		/// ElementLink factory constructor, for creating new ElementLink instances.
		/// </summary>
		/// <param name="source">Source domain element.</param>
		/// <param name="target">Target domain element.</param>
		public CreditsHasCreditItems(global::Synedor.PDE.LanguageDSL.Credits source, global::Synedor.PDE.LanguageDSL.CreditItem target)
			:
				base(source == null ? null : source.Partition, new RoleAssignment[] { new RoleAssignment(CreditsDomainRoleId, source), new RoleAssignment(CreditItemDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with standard initial properties.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		public CreditsHasCreditItems(Store store, params RoleAssignment[] roleAssignments)
			: 
				base(store == null ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with custom properties.
		/// This constructor also allows setting properties at creation time.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		/// <param name="propertyAssignments">Property values to be set.</param>
		public CreditsHasCreditItems(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base(store == null ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with standard initial properties.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		public CreditsHasCreditItems(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with custom properties.
		/// This constructor also allows setting properties at creation time.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		/// <param name="propertyAssignments">Property values to be set.</param>
		public CreditsHasCreditItems(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Properties

		#region Credits

		/// <summary>
        /// DomainRole Credits.
        /// </summary>
		[DomainObjectId("734a93e0-0d7b-403f-8732-0353698fd8ed")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "CreditItems", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.CreditsHasCreditItems/Credits.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems/Credits.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems/Credits.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual Synedor.PDE.LanguageDSL.Credits Credits
		{
			// This accessor is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a direct cast, so a mismatched role player throws instead of returning
				// null.
				return (Synedor.PDE.LanguageDSL.Credits)DomainRoleInfo.GetRolePlayer(this, CreditsDomainRoleId);
			}
			// The setter is skipped when stepping, like the getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a different Credits moves the item to that parent.
				DomainRoleInfo.SetRolePlayer(this, CreditsDomainRoleId, value);
			}
		}

		/// <summary>
        /// Gets the linked element(s) acting in the Credits role, given a linked element acting in the CreditItem role.
        /// </summary>
		/// <param name="element">Linked element acting in the CreditItem role.</param>
		/// <returns>Linked element acting in the Credits role.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.Credits GetCredits(global::Synedor.PDE.LanguageDSL.CreditItem element)
		{
			// This navigates from the item to its owning Credits. It yields null when the item is
			// unowned.
			return DomainRoleInfo.GetLinkedElement(element, CreditItemDomainRoleId) as global::Synedor.PDE.LanguageDSL.Credits;
		}

		/// <summary>
		/// Sets a new linked element(s) acting in the Credits role.
		/// </summary>
		/// <param name="element">Linked element acting in the CreditItem role.</param>
		/// <param name="newCredits">new linked element(s) acting in the Credits role to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetCredits(global::Synedor.PDE.LanguageDSL.CreditItem element, global::Synedor.PDE.LanguageDSL.Credits newCredits)
		{
			// This replaces the item's single parent link rather than adding another, since the
			// CreditItem role is single-valued.
			DomainRoleInfo.SetLinkedElement(element, CreditItemDomainRoleId, newCredits);		}

		#endregion

		#region CreditItem

		/// <summary>
        /// DomainRole CreditItem.
        /// </summary>
		[DomainObjectId("b6c01631-b5a1-4e48-9992-2ab595cf3cb9")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Credits", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.CreditsHasCreditItems/CreditItem.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems/CreditItem.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.CreditsHasCreditItems/CreditItem.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual Synedor.PDE.LanguageDSL.CreditItem CreditItem
		{
			// This accessor is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a direct cast. The target role propagates delete, so removing the link
				// or its Credits also deletes this item.
				return (Synedor.PDE.LanguageDSL.CreditItem)DomainRoleInfo.GetRolePlayer(this, CreditItemDomainRoleId);
			}
			// The setter is skipped when stepping, like the getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Rebinding the target must not leave an item with two parents, because the
				// CreditItem role allows only one.
				DomainRoleInfo.SetRolePlayer(this, CreditItemDomainRoleId, value);
			}
		}

		/// <summary>
        /// Gets the linked element(s) acting in the CreditItem role, given a linked element acting in the Credits role.
        /// </summary>
		/// <param name="element">Linked element acting in the Credits role.</param>
		/// <returns>Linked element acting in the CreditItem role.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.CreditItem> GetCreditItems(global::Synedor.PDE.LanguageDSL.Credits element)
		{
			// This collection is live: adding or removing items creates or deletes
			// CreditsHasCreditItems links.
			return ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<CreditItem>, global::Synedor.PDE.LanguageDSL.CreditItem>(element, CreditsDomainRoleId);
		}

		#endregion

		#endregion

		#region Collection getters

		/// <summary>
		/// Gets the collection of CreditsHasCreditItems instances where CreditsHasCreditItems.Credits refers to the given Synedor.PDE.LanguageDSL.Credits instance.
		/// </summary>
		/// <param name="creditsInstance">The Credits instance.</param>
		/// <returns>The list of links where Credits refers to the given instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems> GetLinksToCreditItems(global::Synedor.PDE.LanguageDSL.Credits creditsInstance)
		{
			// This returns links seen from the Credits side. The source multiplicity is ZeroMany,
			// so it may be empty.
			return DomainRoleInfo.GetElementLinks<CreditsHasCreditItems>(creditsInstance, CreditsDomainRoleId);
		}

		/// <summary>
		/// Gets the instance of CreditsHasCreditItems where CreditsHasCreditItems.CreditItem refers to the given Synedor.PDE.LanguageDSL.CreditItem instance.
		/// </summary>
		/// <param name="creditItemInstance">The CreditItem instance.</param>
		/// <returns>The link where CreditItem refers to the given instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems GetLinkToCredits(global::Synedor.PDE.LanguageDSL.CreditItem creditItemInstance)
		{
			// The lookup goes through the child role id, so it finds only the links that own this
			// item.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems> linksToCredits = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems>(creditItemInstance, CreditItemDomainRoleId);
			// Debug.Assert is compiled only into debug builds. A release build would return the
			// first link even if a second one existed.
			global::System.Diagnostics.Debug.Assert(linksToCredits.Count <= 1, "Multiplicity of CreditItem not obeyed.");
			// The CreditItem role has multiplicity One, so an item sits in at most one link. An
			// empty list means the item is not currently held by any Credits, and callers get
			// null.
			if (linksToCredits.Count == 0)
			{
				// An item that is not owned by any Credits has no link to return.
				return null;
			}
			// Only one link can exist, so index 0 is the parent link.
			return linksToCredits[0];
		}

		/// <summary>
		/// Gets the collection of CreditsHasCreditItems instances that for the given Credits and CreditItem instances that are related through CreditsHasCreditItems.
		/// </summary>
		/// <param name="source">Credits instance.</param>
		/// <param name="target">CreditItem instance.</param>
		/// <returns>The list of links that match the given instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems> GetLinks(global::Synedor.PDE.LanguageDSL.Credits source, global::Synedor.PDE.LanguageDSL.CreditItem target)
		{
			// A fresh list is built on every call. The result is empty, not null, when the pair is
			// unrelated, and at most one link can match because the target multiplicity is One.
			global::System.Collections.Generic.List<CreditsHasCreditItems> linksList = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems>();
			// Only links owned by the source are scanned.
			global::System.Collections.Generic.IList<CreditsHasCreditItems> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems>(source, CreditsDomainRoleId);
			// The loop walks the source's links, keeping those that point at the given item.
			foreach (CreditsHasCreditItems link in links)
			{
				// Calling target.Equals throws NullReferenceException on a null target, but only
				// when the source has links.
				if (target.Equals(link.CreditItem))
				{
					// Every link whose target equals the given item is collected.
					linksList.Add(link);
				}
			}
			// This read-only wrapper does not change after the call, even if links are added or
			// removed later.
			return linksList.AsReadOnly();
		}

		/// <summary>
		/// Gets the instance of CreditsHasCreditItems for the given Credits and CreditItem instances that are related through CreditsHasCreditItems.
		/// </summary>
		/// <param name="source">Credits instance.</param>
		/// <param name="target">CreditItem instance.</param>
		/// <returns>The link that matches the given instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems GetLink(global::Synedor.PDE.LanguageDSL.Credits source, global::Synedor.PDE.LanguageDSL.CreditItem target)
		{
			// This scans the links owned by the source in store order.
			global::System.Collections.Generic.IList<CreditsHasCreditItems> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems>(source, CreditsDomainRoleId);
			// The loop walks the source's links until one points at the given item.
			foreach (CreditsHasCreditItems link in links)
			{
				// The scan returns the first match. A null target throws on this line.
				if (target.Equals(link.CreditItem))
				{
					// The first matching link is returned, and the scan stops here.
					return link;
				}
			}
			// Null means this Credits does not hold this CreditItem.
			return null;
		}

		#endregion

		#region Role Id Helper Methods

		/// <summary>
        /// DomainRole Credits.
        /// </summary>
		public static readonly global::System.Guid CreditsDomainRoleId = new System.Guid(0x734a93e0, 0x0d7b, 0x403f, 0x87, 0x32, 0x03, 0x53, 0x69, 0x8f, 0xd8, 0xed);

		/// <summary>
        /// DomainRole CreditItem.
        /// </summary>
		public static readonly global::System.Guid CreditItemDomainRoleId = new System.Guid(0xb6c01631, 0xb5a1, 0x4e48, 0x99, 0x92, 0x2a, 0xb5, 0x95, 0xcf, 0x3c, 0xb9);

		#endregion

		#region DomainRelationship Id
		/// <summary>
		/// Domain Relationship CreditsHasCreditItems. 
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x677d26fc, 0x7c41, 0x41ea, 0xbe, 0x43, 0xb1, 0x45, 0x98, 0x18, 0x22, 0x55);
		#endregion
	}

	#endregion
}
