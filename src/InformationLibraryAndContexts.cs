#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region FurtherInformation domain class

	/// <summary>
	/// Exemplary object, to provide additional information about a metamodel
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("00524ba8-7dde-4fff-896b-b8489fdce375")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.FurtherInformation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.FurtherInformation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class FurtherInformation : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor
	
		/// <summary>
		/// FurtherInformation domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public FurtherInformation(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(FurtherInformation.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// FurtherInformation domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public FurtherInformation(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region BaseAdditionalInformationHasFurtherInformation domain relationship links collection
	
		/// <summary>
		/// AdditionalInformation that this FurtherInformation object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.AdditionalInformation AdditionalInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no AdditionalInformationHasFurtherInformation link exists, or
				// when the linked element is not an AdditionalInformation.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation.FurtherInformationDomainRoleId) as global::Synedor.PDE.LanguageDSL.AdditionalInformation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the existing link for this role, and setting null removes
				// it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation.FurtherInformationDomainRoleId, value);
			}
		}
		#endregion
		/// <summary>
		/// FurtherInformation domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x00524ba8,0x7dde,0x4fff,0x89,0x6b,0xb8,0x48,0x9f,0xdc,0xe3,0x75);
		#region FurtherInformationHasInformationItems domain relationship opposite link collection
	
		/// <summary>
		/// InformationItems related to this FurtherInformation object
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InformationItem> InformationItems
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A live collection backed by the relationship links. Adding to it or removing
				// from it creates or deletes links.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InformationItem>, global::Synedor.PDE.LanguageDSL.InformationItem>(global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.FurtherInformationDomainRoleId);
			}
		}
		#endregion


		#region Merge Implementation
		
		protected override bool CanMerge(Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// Throws before any other check, so a null prototype is rejected even when rootElement
			// is null.
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");

			if (rootElement != null)
			{
				var domainClass = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
						
				// Any class derived from InformationItem may be dropped here, with no limit on
				// count, because InformationItems is a collection.
				if (domainClass.IsDerivedFrom(InformationItem.DomainClassId))
				{
					return true;
				}
			}

			// A null root, or a class not derived from InformationItem, is left for the base class
			// to decide.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		
		protected override void MergeRelate(Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			// A null source throws here, before any type test runs.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			
			// An InformationItem is linked directly, and every other element type goes to the
			// extension check and then to the base behaviour.
			var  pInformationItem = (sourceElement as InformationItem);
			if (pInformationItem != null)
			{
				// Adding the item links it to this FurtherInformation through
				// FurtherInformationHasInformationItems.
				this.InformationItems.Add(pInformationItem);
			}
			else
			{
				// if this is part of an AddExtension, then the source
				// cannot be a new Element
				var  extensionElement = sourceElement as Microsoft.VisualStudio.Modeling.ExtensionElement;
				// Skips relinking when the source is an ExtensionElement and the top-level
				// transaction's context carries this key. Both conditions must hold; a plain
				// element, or an extension outside that context, still reaches the base
				// MergeRelate.
				if (extensionElement != null &&
					sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
    				return;
								
				// Any element that is neither an InformationItem nor a skipped extension is
				// handled by the base class.
				base.MergeRelate(sourceElement, elementGroup);
			}
		}
		
		protected override void MergeDisconnect(Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			// A null source throws here, before any type test or link lookup runs.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			
			var  pInformationItem = (sourceElement as InformationItem);
			if (pInformationItem != null)
			{
				// Deletes every link between this pair, not just the first one. The two role ids
				// passed to Delete keep the delete from propagating to either end of the link.
				foreach (var pLink in FurtherInformationHasInformationItems.GetLinks(this, pInformationItem))
				{
					pLink.Delete(FurtherInformationHasInformationItems.FurtherInformationDomainRoleId, FurtherInformationHasInformationItems.InformationItemDomainRoleId);
				}
			}
			else
			{
				// Any element other than an InformationItem is disconnected by the base class.
				base.MergeDisconnect(sourceElement);
			}
		}
		#endregion
	}
	#endregion
	
	#region InformationItem domain class

	[Microsoft.VisualStudio.Modeling.DomainObjectId("dc872f5b-4941-40c8-b665-b5f5a22430c6")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.InformationItem.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.InformationItem.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class InformationItem : global::Synedor.PDE.LanguageDSL.LinkItem
	{
		#region Constructor
	
		/// <summary>
		/// InformationItem domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public InformationItem(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(InformationItem.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// InformationItem domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public InformationItem(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region BaseFurtherInformationHasInformationItems domain relationship links collection
	
		/// <summary>
		/// FurtherInformation that this InformationItem object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.FurtherInformation FurtherInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this item is not linked to any FurtherInformation.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.InformationItemDomainRoleId) as global::Synedor.PDE.LanguageDSL.FurtherInformation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this relinks the item, and passing null detaches it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.InformationItemDomainRoleId, value);
			}
		}
		#endregion
		/// <summary>
		/// InformationItem domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xdc872f5b,0x4941,0x40c8,0xb6,0x65,0xb5,0xf5,0xa2,0x24,0x30,0xc6);
	}
	#endregion
	
	#region MetaModelLibrary domain class
	[global::System.CLSCompliant(true)]
	public partial class MetaModelLibrary : global::Synedor.PDE.LanguageDSL.MetaModelLibraryBase
	{
		#region Constructor
	
		/// <summary>
		/// MetaModelLibrary domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MetaModelLibrary(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(MetaModelLibraryBase.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// MetaModelLibrary domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MetaModelLibrary(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
	
	#region BaseViewContext domain class

	/// <summary>
	/// A view context defines an editor context to be shown by a view
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("a62634e4-bb49-466a-a2e1-683c0adaab7a")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.BaseViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.BaseViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract partial class BaseViewContext : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor
		/// <summary>
		/// BaseViewContext domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected BaseViewContext(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ViewHasViewContexts domain relationship links collection
	
		/// <summary>
		/// View that this ViewContext object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.View View
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this context is not attached to a View.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.View;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the owning View link, and passing null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewHasViewContexts.BaseViewContextDomainRoleId, value);
			}
		}
		#endregion
		/// <summary>
		/// BaseViewContext domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xa62634e4,0xbb49,0x466a,0xa2,0xe1,0x68,0x3c,0x0a,0xda,0xab,0x7a);
	}
	#endregion
	
	#region ViewContext domain class

	[Microsoft.VisualStudio.Modeling.DomainObjectId("47bdd9c3-8ea1-490f-911c-b230eef810f6")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class ViewContext : global::Synedor.PDE.LanguageDSL.BaseViewContext
	{
		#region Constructor
	
		/// <summary>
		/// ViewContext domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public ViewContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(ViewContext.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ViewContext domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public ViewContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ViewContextHasDomainModelTreeView domain relationship links collection
	
		/// <summary>
		/// DomainModelTreeView that this ViewContext object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView DomainModelTreeView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null until a tree view is linked through MergeRelate or this setter.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.ViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainModelTreeView;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the link directly and is not subject to the single-link
				// check in CanMerge.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, value);
			}
		}
		#endregion
		#region ViewContextHasDiagramView domain relationship links collection
	
		/// <summary>
		/// DiagramView that this ViewContext object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DiagramView DiagramView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no diagram view is linked. CanMerge depends on that null to
				// accept a drop.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.ViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramView;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the link directly and is not subject to the single-link
				// check in CanMerge.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.ViewContextDomainRoleId, value);
			}
		}
		#endregion
		/// <summary>
		/// ViewContext domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x47bdd9c3,0x8ea1,0x490f,0x91,0x1c,0xb2,0x30,0xee,0xf8,0x10,0xf6);
		#region ViewContextReferencesModelContext domain relationship links collection
	
		/// <summary>
		/// LibraryModelContext that this ViewContext object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext ModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The declared type is LibraryModelContext, so a link to any other kind of element
				// comes back as null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the referenced model context link, and passing null
				// removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId, value);
			}
		}
		#endregion

		#region Merge Implementation

		protected override bool CanMerge(Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");

			if (rootElement != null)
			{
				var domainClass = Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);

				// DiagramViewBase derives DiagramViews
				if (domainClass.IsDerivedFrom(DiagramViewBase.DomainClassId))
				{
					// A ViewContext holds at most one DiagramView, so a second diagram drop is
					// refused here and the existing link is never silently replaced.
					if (this.DiagramView != null)
					{
						// only one link allowed per instance;
						// Also the user cannot include instance in containment.
						return false;
					}

					return true;
				}
				
				// DomainModelTreeViewBase derives DomainModelTreeViews
				if (domainClass.IsDerivedFrom(DomainModelTreeViewBase.DomainClassId))
				{
					// Same single-link rule for the tree view. A DiagramView link does not block a
					// tree view, and the reverse also holds, so one context can carry both at
					// once.
					if (this.DomainModelTreeView != null)
					{
						// only one link allowed per instance;
						// Also the user cannot include instance in containment.
						return false;
					}

					return true;
				}
			}

			// A null root or an unrecognised class falls through to the default merge rules. An
			// element group with no root is therefore decided entirely by the base class.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		protected override void MergeRelate(Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			// Guards the casts below. A null source is an error, not a no-op.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");

			var pDiagramView = (sourceElement as DiagramView);
			if (pDiagramView != null)
			{
				// Assigning the role property replaces any prior link for this role. CanMerge only
				// blocks a second link when it is consulted first.
				this.DiagramView = pDiagramView;
			}
			else
			{
				var pDomainModelTreeView = (sourceElement as DomainModelTreeView);
				if (pDomainModelTreeView != null)
				{
					// The same replacing assignment, applied to the tree-view role.
					this.DomainModelTreeView = pDomainModelTreeView;
				}
				else
				{
					// if this is part of an AddExtension, then the source
    				// cannot be a new Element
    				var extensionElement = sourceElement as Microsoft.VisualStudio.Modeling.ExtensionElement;
    				// Same extension guard as in FurtherInformation: an ExtensionElement merged
    				// under a top-level transaction whose context holds this key is left unlinked,
    				// and nothing further runs.
    				if (extensionElement != null &&
    					sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo
							.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
    					return;

					// Any element that is neither view type nor a skipped extension is handled by
					// the base class.
					base.MergeRelate(sourceElement, elementGroup);
				}
			}
		}

		protected override void MergeDisconnect(Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			// Null is rejected before dispatching on type.
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");

			// Disconnect mirrors MergeRelate: diagram first, then tree view, then the base class
			// for any other type.
			var  pDiagramView = (sourceElement as DiagramView);
			if (pDiagramView != null)
			{
				// Removes all ViewContextHasDiagramView links to this diagram view. The diagram
				// view itself stays alive, because only the links are deleted.
				foreach (var pLink in ViewContextHasDiagramView.GetLinks(this, pDiagramView))
				{
					pLink.Delete(ViewContextHasDiagramView.ViewContextDomainRoleId, ViewContextHasDiagramView.DiagramViewDomainRoleId);
				}
			}
			else
			{
				var  pDomainModelTreeView = (sourceElement as DomainModelTreeView);
				if (pDomainModelTreeView != null)
				{
					// Removes all tree-view links to this specific tree view, with the same pair
					// of role ids passed to Delete.
					foreach (var pLink in ViewContextHasDomainModelTreeView.GetLinks(this, pDomainModelTreeView))
					{
						pLink.Delete(ViewContextHasDomainModelTreeView.ViewContextDomainRoleId, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId);
					}
				}
				else
				{
					// Any element that is neither view type is disconnected by the base class.
					base.MergeDisconnect(sourceElement);
				}
			}
		}
		#endregion
	}
	#endregion
	
	#region BaseModelContext domain class

	[Microsoft.VisualStudio.Modeling.DomainObjectId("8c56384f-c8dc-4845-a6fb-c434a2303c60")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.BaseModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.BaseModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[System.ComponentModel.TypeDescriptionProvider(typeof(BaseModelContextTypeDescriptionProvider))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract partial class BaseModelContext : global::Synedor.PDE.LanguageDSL.NamedDomainElement
	{
		#region Constructor
		/// <summary>
		/// BaseModelContext domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected BaseModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region IsDefaultDomainPropertyHandler
		internal sealed partial class IsDefaultPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.BaseModelContext, bool>
		{
			/// <summary>
			/// The private constructor with a static Instance makes the handler a single shared
			/// object.
			/// </summary>
			private IsDefaultPropertyHandler() { }
			public static readonly IsDefaultPropertyHandler Instance = new IsDefaultPropertyHandler();
			public sealed override global::System.Guid DomainPropertyId { [global::System.Diagnostics.DebuggerStepThrough]get {  return global::Synedor.PDE.LanguageDSL.BaseModelContext.IsDefaultDomainPropertyId; } }
			
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.BaseModelContext element)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// Reads the field directly, so there is no validation and no event on a get.
				return element.isDefaultPropertyStorage;
			}
			
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.BaseModelContext element, bool newValue)
			{
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// The compare against the old value means setting an unchanged value raises no
				// ValueChanging or ValueChanged notifications.
				bool oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					// The order is notify, then store, then notify again. ValueChanging therefore
					// sees the old value still in storage, and ValueChanged runs after the new
					// value is written.
					this.ValueChanging(element, oldValue, newValue);
					element.isDefaultPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// Storage for IsDefault.
		/// </summary>
		private bool isDefaultPropertyStorage;
		/// <summary>
		/// Domain Property Id for IsDefault
		/// </summary>
		public static readonly global::System.Guid IsDefaultDomainPropertyId = new global::System.Guid(0x65c0689e,0x877f,0x486d,0xa2,0x9e,0xe4,0xbf,0x9a,0x90,0x8e,0x94);
		
		/// <summary>
		/// Describes whether this object represents the default model context for the associated domain-specific language.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("65c0689e-877f-486d-a29e-e4bf9a908e94")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.BaseModelContext/IsDefault.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.BaseModelContext/IsDefault.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.BaseModelContext/IsDefault.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsDefault
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads bypass the handler. Only writes go through it and raise change
				// notifications.
				return this.isDefaultPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes are routed through the shared handler so that change notification
				// applies. Writing the field directly would skip it.
				IsDefaultPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region MetaModelHasModelContexts domain relationship links collection
	
		/// <summary>
		/// MetaModel that this BaseModelContext object is related to
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this context is not linked to any MetaModel.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.BaseModelContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this relinks the context to another MetaModel, and passing null detaches
				// it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.BaseModelContextDomainRoleId, value);
			}
		}
		#endregion
		/// <summary>
		/// BaseModelContext domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x8c56384f,0xc8dc,0x4845,0xa6,0xfb,0xc4,0x34,0xa2,0x30,0x3c,0x60);
	}
	#endregion
}
#pragma warning restore 1591
