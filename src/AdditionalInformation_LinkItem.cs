namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	
	#region Credits domain class
	/// <summary>
	/// DomainClass Credits.
	/// </summary>
	[DomainObjectId("850d43f8-8f27-4f58-950e-2fce7c28ed90")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.Credits.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.Credits.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class Credits : ModelElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// Credits domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x850d43f8, 0x8f27, 0x4f58, 0x95, 0x0e, 0x2f, 0xce, 0x7c, 0x28, 0xed, 0x90);
		
		/// <summary>
		/// Initializes a new instance of Credits.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Credits(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of Credits.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public Credits(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Role properties
		/// <summary>
		/// Gets the credit items linked to this element.
		/// </summary>
		public virtual LinkedElementCollection<CreditItem> CreditItems
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The collection is live: adding or removing items creates or deletes
				// CreditsHasCreditItems links within the current transaction.
				return GetRoleCollection<LinkedElementCollection<CreditItem>, CreditItem>(CreditsHasCreditItems.CreditsDomainRoleId);
			}
		}
		/// <summary>
		/// Gets or sets the additional information this element belongs to.
		/// </summary>
		public virtual AdditionalInformation AdditionalInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no AdditionalInformationHasCredits link exists, or when the
				// linked element is not an AdditionalInformation.
				return DomainRoleInfo.GetLinkedElement(this, AdditionalInformationHasCredits.CreditsDomainRoleId) as AdditionalInformation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting null removes the link. Setting another owner moves this Credits to that
				// owner.
				DomainRoleInfo.SetLinkedElement(this, AdditionalInformationHasCredits.CreditsDomainRoleId, value);
			}
		}
		#endregion
		#region CustomMerge
		/// <summary>
		/// CanMerge override.
		/// </summary>
		/// <param name="rootElement">The element intended to be the root after the merge.</param>
		/// <param name="elementGroupPrototype">Shape of the element group being pasted.</param>
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even though only rootElement is inspected in this method,
			// because the base call also receives it.
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			// A null root is not rejected here and is left for the base class to decide.
			if (rootElement != null)
			{
				// The domain class is looked up in this element's partition directory. The root's
				// class must be registered there, or info is unusable.
				DomainClassInfo info = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Any number of CreditItems may be pasted into a Credits. Unlike the single-valued
				// roles in AdditionalInformation, this check never refuses because of items that
				// are already linked.
				if (info.IsDerivedFrom(CreditItem.DomainClassId))
				{
					// It is OK to paste these links
					return true;
				}
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// MergeRelate override
		/// </summary>
		/// <param name="sourceElement">Element being merged</param>
		/// <param name="elementGroup">Element group being used for the copy or merge</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			// CreditItem is checked before the ExtensionElement rule, so a CreditItem is always
			// linked and returns without reaching the base merge.
			CreditItem theCreditItem = sourceElement as CreditItem;
			if (theCreditItem != null)
			{
				// Adding to the role collection creates a CreditsHasCreditItems link. Whether the
				// same item can end up linked twice is left to the relationship's own multiplicity
				// rules.
				CreditItems.Add(theCreditItem);
				return;
			}
			if (sourceElement is ExtensionElement)
			{
				// Returns early, adding no link, when the top-level transaction's context carries
				// this key and the element is an ExtensionElement. Any other ExtensionElement
				// falls through to the base merge. CurrentTransaction is dereferenced without a
				// check, so this line needs an open transaction.
				if (sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
				{
					return;
				}
			}
			base.MergeRelate(sourceElement, elementGroup);
		}
		/// <summary>
		/// MergeDisconnect override
		/// </summary>
		/// <param name="sourceElement">Element being merged</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			CreditItem theCreditItem = sourceElement as CreditItem;
			if (theCreditItem != null)
			{
				// Remove any links
				foreach (CreditsHasCreditItems link in CreditsHasCreditItems.GetLinks(this, theCreditItem))
				{
					// Both role ids are passed to Delete so that neither end element is removed
					// along with the link; only the link itself is deleted.
					link.Delete(CreditsHasCreditItems.CreditsDomainRoleId, CreditsHasCreditItems.CreditItemDomainRoleId);
				}
				return;
			}
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	#endregion
	#region LinkItem abstract domain class
	/// <summary>
	/// DomainClass LinkItem.
	/// Description for Synedor.PDE.LanguageDSL.LinkItem
	/// </summary>
	[DomainObjectId("40d03eb0-f578-425e-a3c0-bdc15c8d223d")]
	[CLSCompliant(true)]
	[DebuggerDisplay("{GetType().Name,nq} (Title = {titlePropertyStorage})")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.LinkItem.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.LinkItem.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public abstract class LinkItem : ModelElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// LinkItem domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x40d03eb0, 0xf578, 0x425e, 0xa3, 0xc0, 0xbd, 0xc1, 0x5c, 0x8d, 0x22, 0x3d);
		
		/// <summary>
		/// Initializes a new instance of LinkItem.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where the element is to be created</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected LinkItem(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain properties
		
		/// <summary>
		/// Title domain property id.
		/// </summary>
		public static readonly System.Guid TitleDomainPropertyId = new System.Guid(0x8ad74ca9, 0xa901, 0x4b53, 0xb3, 0xf9, 0x0e, 0xc4, 0x4f, 0x61, 0x69, 0xe0);
		
		/// <summary>
		/// Description domain property id.
		/// </summary>
		public static readonly System.Guid DescriptionDomainPropertyId = new System.Guid(0x17d8ffbd, 0xaf05, 0x416e, 0xbd, 0xaa, 0x5c, 0x14, 0xe7, 0xfa, 0xf1, 0x89);
		
		/// <summary>
		/// Link domain property id.
		/// </summary>
		public static readonly System.Guid LinkDomainPropertyId = new System.Guid(0xdd88473a, 0x0b8f, 0x4c82, 0xae, 0x72, 0xb5, 0x94, 0x91, 0xc8, 0x4e, 0xb8);
		
		/// <summary>
		/// Category domain property id.
		/// </summary>
		public static readonly System.Guid CategoryDomainPropertyId = new System.Guid(0x35507d23, 0x2bf2, 0x47be, 0xa1, 0xbd, 0x4c, 0x33, 0x6e, 0x35, 0x13, 0xe0);
		#region Title domain property code
		
		[DisplayNameResource("Synedor.PDE.LanguageDSL.LinkItem/Title.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.LinkItem/Title.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.LinkItem/Title.Category", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("8ad74ca9-a901-4b53-b3f9-0ec44f6169e0")]
		[ElementName]
		public string Title
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.titlePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the handler, so that change notifications and undo are
				// recorded. Writing the backing field directly would bypass both.
				TitlePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Value holder for Title.
		/// Backing field for Title.
		/// </summary>
		private string titlePropertyStorage = string.Empty;
		
		/// <summary>
		/// Provides access to the property handler instance for the Title domain property.
		/// </summary>
		internal sealed class TitlePropertyHandler : DomainPropertyValueHandler<LinkItem, string>
		{
			/// <summary>
			/// The private constructor limits instances to the static Instance singleton.
			/// </summary>
			private TitlePropertyHandler() : base()
			{
			}
			/// <summary>
			/// Domain property Id for Title domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LinkItem.TitleDomainPropertyId;
				}
			}
			/// <summary>
			/// Provides access to the value of Title domain property for a particular element
			/// </summary>
			/// <param name="element">Element to retrieve value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(LinkItem element)
			{
				// Unlike the property getter, the handler validates its argument because it can be
				// invoked by the framework for any element.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.titlePropertyStorage;
			}
			/// <summary>
			/// Provides access to the value of Title domain property for a particular element
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Domain property's new value.</param>
			public sealed override void SetValue(LinkItem element, string newValue)
			{
				// ValueChanging is raised before the store is updated and ValueChanged after it.
				// Reordering these calls would let listeners observe an inconsistent value.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Store old value for an undo
				string oldValue = GetValue(element);
				
				// Setting an equal string is a no-op and raises no events. The comparison is by
				// string value, so null and empty count as different.
				if (newValue != oldValue)
				{
					// Notify that property is changing
					ValueChanging(element, oldValue, newValue);
					// Actually change the value
					element.titlePropertyStorage = newValue;
					// Notify that property changed
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton of the Title domain property handler
			/// </summary>
			public static readonly TitlePropertyHandler Instance = new TitlePropertyHandler();
		}
		#endregion
		#region Description domain property code
		
		[DisplayNameResource("Synedor.PDE.LanguageDSL.LinkItem/Description.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.LinkItem/Description.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.LinkItem/Description.Category", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("17d8ffbd-af05-416e-bdaa-5c14e7faf189")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Value holder for Description.
		/// Backing field for Description.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;
		
		/// <summary>
		/// Provides access to the property handler instance for the Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<LinkItem, string>
		{
			private DescriptionPropertyHandler() : base()
			{
			}
			/// <summary>
			/// Domain property Id for Description domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LinkItem.DescriptionDomainPropertyId;
				}
			}
			/// <summary>
			/// Provides access to the value of Description domain property for a particular element
			/// </summary>
			/// <param name="element">Element to retrieve value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(LinkItem element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}
			/// <summary>
			/// Provides access to the value of Description domain property for a particular element
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Domain property's new value.</param>
			public sealed override void SetValue(LinkItem element, string newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Store old value for an undo
				string oldValue = GetValue(element);
				
				// Equal values raise no notifications. Null and empty strings are treated as
				// distinct values.
				if (newValue != oldValue)
				{
					// Notify that property is changing
					ValueChanging(element, oldValue, newValue);
					// Actually change the value
					element.descriptionPropertyStorage = newValue;
					// Notify that property changed
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton of the Description domain property handler
			/// </summary>
			public static readonly DescriptionPropertyHandler Instance = new DescriptionPropertyHandler();
		}
		#endregion
		#region Link domain property code
		
		[DisplayNameResource("Synedor.PDE.LanguageDSL.LinkItem/Link.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.LinkItem/Link.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.LinkItem/Link.Category", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("dd88473a-0b8f-4c82-ae72-b59491c84eb8")]
		public string Link
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.linkPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				LinkPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Value holder for Link.
		/// Backing field for Link.
		/// </summary>
		private string linkPropertyStorage = string.Empty;
		
		/// <summary>
		/// Provides access to the property handler instance for the Link domain property.
		/// </summary>
		internal sealed class LinkPropertyHandler : DomainPropertyValueHandler<LinkItem, string>
		{
			private LinkPropertyHandler() : base()
			{
			}
			/// <summary>
			/// Domain property Id for Link domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LinkItem.LinkDomainPropertyId;
				}
			}
			/// <summary>
			/// Provides access to the value of Link domain property for a particular element
			/// </summary>
			/// <param name="element">Element to retrieve value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(LinkItem element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.linkPropertyStorage;
			}
			/// <summary>
			/// Provides access to the value of Link domain property for a particular element
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Domain property's new value.</param>
			public sealed override void SetValue(LinkItem element, string newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Store old value for an undo
				string oldValue = GetValue(element);
				
				// Equal values raise no notifications. Null and empty strings are treated as
				// distinct values.
				if (newValue != oldValue)
				{
					// Notify that property is changing
					ValueChanging(element, oldValue, newValue);
					// Actually change the value
					element.linkPropertyStorage = newValue;
					// Notify that property changed
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton of the Link domain property handler
			/// </summary>
			public static readonly LinkPropertyHandler Instance = new LinkPropertyHandler();
		}
		#endregion
		#region Category domain property code
		
		/// <summary>
		/// The attribute order here differs from the other properties, which has no effect on
		/// behaviour.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.LinkItem/Category.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.LinkItem/Category.Category", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.LinkItem/Category.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("35507d23-2bf2-47be-a1bd-4c336e3513e0")]
		public string Category
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.categoryPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CategoryPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Value holder for Category.
		/// Backing field for Category.
		/// </summary>
		private string categoryPropertyStorage = string.Empty;
		
		/// <summary>
		/// Provides access to the property handler instance for the Category domain property.
		/// </summary>
		internal sealed class CategoryPropertyHandler : DomainPropertyValueHandler<LinkItem, string>
		{
			private CategoryPropertyHandler() : base()
			{
			}
			/// <summary>
			/// Domain property Id for Category domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LinkItem.CategoryDomainPropertyId;
				}
			}
			/// <summary>
			/// Provides access to the value of Category domain property for a particular element
			/// </summary>
			/// <param name="element">Element to retrieve value from.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(LinkItem element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.categoryPropertyStorage;
			}
			/// <summary>
			/// Provides access to the value of Category domain property for a particular element
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Domain property's new value.</param>
			public sealed override void SetValue(LinkItem element, string newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Store old value for an undo
				string oldValue = GetValue(element);
				
				// Equal values raise no notifications. Null and empty strings are treated as
				// distinct values.
				if (newValue != oldValue)
				{
					// Notify that property is changing
					ValueChanging(element, oldValue, newValue);
					// Actually change the value
					element.categoryPropertyStorage = newValue;
					// Notify that property changed
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A singleton of the Category domain property handler
			/// </summary>
			public static readonly CategoryPropertyHandler Instance = new CategoryPropertyHandler();
		}
		#endregion
		#endregion
	}
	#endregion
	#region CreditItem domain class
	/// <summary>
	/// DomainClass CreditItem.
	/// Description for Synedor.PDE.LanguageDSL.CreditItem
	/// </summary>
	[DomainObjectId("919a50f9-8f28-47a5-9fff-40608be6b966")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.CreditItem.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.CreditItem.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class CreditItem : LinkItem
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// CreditItem domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x919a50f9, 0x8f28, 0x47a5, 0x9f, 0xff, 0x40, 0x60, 0x8b, 0xe6, 0xb9, 0x66);
		
		/// <summary>
		/// Initializes a new instance of CreditItem.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public CreditItem(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of CreditItem.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public CreditItem(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Role properties
		/// <summary>
		/// Gets or sets the credits this item belongs to.
		/// </summary>
		public virtual Credits Credits
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this item is not in any Credits.
				return DomainRoleInfo.GetLinkedElement(this, CreditsHasCreditItems.CreditItemDomainRoleId) as Credits;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a different Credits moves the item, because the item side of
				// CreditsHasCreditItems holds at most one link through this setter.
				DomainRoleInfo.SetLinkedElement(this, CreditsHasCreditItems.CreditItemDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
	#region AdditionalInformation domain class
	/// <summary>
	/// DomainClass AdditionalInformation.
	/// </summary>
	[DomainObjectId("350cc410-17a7-4819-8cfd-7a2dd57276c9")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.AdditionalInformation.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.AdditionalInformation.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class AdditionalInformation : ModelElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// AdditionalInformation domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x350cc410, 0x17a7, 0x4819, 0x8c, 0xfd, 0x7a, 0x2d, 0xd5, 0x72, 0x76, 0xc9);
		
		/// <summary>
		/// Initializes a new instance of AdditionalInformation.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AdditionalInformation(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of AdditionalInformation.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public AdditionalInformation(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Role properties
		/// <summary>
		/// Gets or sets the meta model this element belongs to.
		/// </summary>
		public virtual MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null until the element is embedded in a MetaModel.
				return DomainRoleInfo.GetLinkedElement(this, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId) as MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets the embedded credits.
		/// </summary>
		public virtual Credits Credits
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no Credits has been embedded, and CanMerge relies on that null
				// to allow a paste.
				return DomainRoleInfo.GetLinkedElement(this, AdditionalInformationHasCredits.AdditionalInformationDomainRoleId) as Credits;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, AdditionalInformationHasCredits.AdditionalInformationDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets the embedded further information.
		/// </summary>
		public virtual FurtherInformation FurtherInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no FurtherInformation has been embedded, and CanMerge relies
				// on that null to allow a paste.
				return DomainRoleInfo.GetLinkedElement(this, AdditionalInformationHasFurtherInformation.AdditionalInformationDomainRoleId) as FurtherInformation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, AdditionalInformationHasFurtherInformation.AdditionalInformationDomainRoleId, value);
			}
		}
		#endregion
		#region CustomMerge
		/// <summary>
		/// CanMerge override.
		/// </summary>
		/// <param name="rootElement">The element intended to be the root after the merge.</param>
		/// <param name="elementGroupPrototype">Shape of the element group being pasted.</param>
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			if (rootElement != null)
			{
				DomainClassInfo info = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// The check uses IsDerivedFrom, so subclasses of FurtherInformation are accepted
				// as well. The FurtherInformation branch is tested first; a class derived from
				// both would never reach the Credits branch.
				if (info.IsDerivedFrom(Synedor.PDE.LanguageDSL.FurtherInformation.DomainClassId))
				{
					// AdditionalInformation holds at most one FurtherInformation. Refusing the
					// paste while one is linked keeps MergeRelate from overwriting the existing
					// link through the setter.
					if (this.FurtherInformation != null)
					{
						// There is already a link
						return false;
					}
					// It is OK to paste these links
					return true;
				}
				else if (info.IsDerivedFrom(Synedor.PDE.LanguageDSL.Credits.DomainClassId))
				{
					// AdditionalInformation holds at most one Credits, so a second Credits is
					// refused here for the same reason as FurtherInformation above.
					if (this.Credits != null)
					{
						// There is already a link
						return false;
					}
					// It is OK to paste these links
					return true;
				}
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// MergeRelate override
		/// </summary>
		/// <param name="sourceElement">Element being merged</param>
		/// <param name="elementGroup">Element group being used for the copy or merge</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			// Each supported child type is tried in turn. The first match sets the single-valued
			// role and returns, so at most one link is made per source element.
			FurtherInformation theFurtherInformation = sourceElement as FurtherInformation;
			if (theFurtherInformation != null)
			{
				// Assigning through the role setter replaces any existing FurtherInformation link.
				// CanMerge is what prevents a paste from reaching this point while one already
				// exists.
				this.FurtherInformation = theFurtherInformation;
				return;
			}
			Credits theCredits = sourceElement as Credits;
			if (theCredits != null)
			{
				// Same as for FurtherInformation: this replaces any current Credits link, and
				// CanMerge guards against that during paste.
				this.Credits = theCredits;
				return;
			}
			if (sourceElement is ExtensionElement)
			{
				// Same rule as in Credits.MergeRelate: an ExtensionElement merged while the
				// top-level transaction context holds this key is left unrelated here. The key
				// string must match the one checked in Credits exactly for both classes to behave
				// alike.
				if (sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
				{
					return;
				}
			}
			// Element types not handled above fall back to the base merge behaviour.
			base.MergeRelate(sourceElement, elementGroup);
		}
		/// <summary>
		/// MergeDisconnect override
		/// </summary>
		/// <param name="sourceElement">Element being merged</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			FurtherInformation theFurtherInformation = sourceElement as FurtherInformation;
			if (theFurtherInformation != null)
			{
				// Remove any links
				foreach (AdditionalInformationHasFurtherInformation link in AdditionalInformationHasFurtherInformation.GetLinks(this, theFurtherInformation))
				{
					// Passing both role ids keeps the propagated delete from removing either
					// element, so only the link goes.
					link.Delete(AdditionalInformationHasFurtherInformation.AdditionalInformationDomainRoleId, AdditionalInformationHasFurtherInformation.FurtherInformationDomainRoleId);
				}
			}
			else
			{
				Credits theCredits = sourceElement as Credits;
				if (theCredits != null)
				{
					// Remove any links
					foreach (AdditionalInformationHasCredits link in AdditionalInformationHasCredits.GetLinks(this, theCredits))
					{
						// As above for Credits: the link is deleted, while the Credits element and
						// its CreditItems are not deleted through this call.
						link.Delete(AdditionalInformationHasCredits.AdditionalInformationDomainRoleId, AdditionalInformationHasCredits.CreditsDomainRoleId);
					}
				}
				else
				{
					// Only elements that are neither FurtherInformation nor Credits reach the base
					// disconnect.
					base.MergeDisconnect(sourceElement);
				}
			}
		}
		#endregion
	}
	#endregion
}
