using System;
using System.CodeDom.Compiler;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	#region LibraryModelContext

	/// <summary>
	/// The LibraryModelContext type.
	/// Represents a LibraryModelContext in the DomainModel.
	/// MetaClass Name: LibraryModelContext
	/// DSL Path: MetaDSL.dsl(131,4)
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("1d8ee4be-55f8-43cd-9bce-9c38d098ed97")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	public partial class LibraryModelContext : BaseModelContext
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContext"/>.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public LibraryModelContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(LibraryModelContext.DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContext"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public LibraryModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass Id for LibraryModelContext.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x1d8ee4be, 0x55f8, 0x43cd, 0x9b, 0xce, 0x9c, 0x38, 0xd0, 0x98, 0xed, 0x97);
		#endregion
		#region Role properties


		/// <summary>
		/// DomainRole 'Classes'
		/// Represents the collection of DomainClass instances within this ModelElement
		/// with a link to this ModelElement through the LibraryModelContextHasClasses DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(152,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DomainClass> Classes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DomainClass>, DomainClass>(LibraryModelContextHasClasses.LibraryModelContextDomainRoleId);
			}
		}

		/// <summary>
		/// DomainRole 'DiagramClasses'
		/// Represents the collection of DiagramClass instances within this ModelElement
		/// with a link to this ModelElement through the LibraryModelContextHasDiagramClasses DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(163,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DiagramClass> DiagramClasses
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DiagramClass>, DiagramClass>(LibraryModelContextHasDiagramClasses.LibraryModelContextDomainRoleId);
			}
		}

		/// <summary>
		/// DomainRole 'Relationships'
		/// Represents the collection of DomainRelationship instances within this ModelElement
		/// with a link to this ModelElement through the LibraryModelContextHasRelationships DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(156,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DomainRelationship> Relationships
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<DomainRelationship>, DomainRelationship>(LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId);
			}
		}

		/// <summary>
		/// DomainRole 'ViewContext'
		/// Represents the ViewContext instance linked to this ModelElement
		/// with a link to this ModelElement through the ViewContextReferencesModelContext DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(281,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ViewContext ViewContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DomainRoleInfo.GetLinkedElement(this, ViewContextReferencesModelContext.LibraryModelContextDomainRoleId) as ViewContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, ViewContextReferencesModelContext.LibraryModelContextDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainRole 'SerializationModel'
		/// Represents the SerializationModel instance linked to this ModelElement
		/// with a link to this ModelElement through the LibraryModelContextHasSerializationModel DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(160,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual SerializationModel SerializationModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DomainRoleInfo.GetLinkedElement(this, LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId) as SerializationModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId, value);
			}
		}

		#endregion
		#region Merging logic

		/// <summary>
		/// Checks whether this ModelElement can merge with another.
		/// </summary>
		/// <param name="rootElement">Root of the matching tree.</param>
		/// <param name="elementGroupPrototype">Collection of information on the elements being merged.</param>
		/// <returns>True if the elements can be merged.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype throws even when rootElement is null, before the base class is
			// asked.
			if(elementGroupPrototype == null)
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// The checks use IsDerivedFrom, so subclasses of each accepted type are accepted
				// as well.
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.DomainRelationship.DomainClassId))
				{
					return true;
				}
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.DomainClass.DomainClassId))
				{
					return true;
				}
				// SerializationModel is a single-valued role: a second one is refused while one is
				// linked, so a merge never replaces the existing one in silence.
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.SerializationModelBase.DomainClassId))
				{
					if (this.SerializationModel != null)
					{
						return false;
					}
					return true;
				}
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.DiagramClass.DomainClassId))
				{
					return true;
				}
			}
			// Root types not listed above, and a null root, are left to the base class.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Makes the source element related to this ModelElement.
		/// </summary>
		/// <param name="sourceElement">The source element to relate to the current element.</param>
		/// <param name="elementGroup">A collection of mappings between source elements and target elements.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if(sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			// The order of the casts matters only if a source could match more than one type; the
			// first match decides which role it joins.
			DomainRelationship relationship = sourceElement as DomainRelationship;
			if (relationship != null)
			{
				this.Relationships.Add(relationship);
				return;
			}
			DomainClass domainClass = sourceElement as DomainClass;
			if (domainClass != null)
			{
				this.Classes.Add(domainClass);
				return;
			}
			SerializationModel serializationModel = sourceElement as SerializationModel;
			if (serializationModel != null)
			{
				// Setting the single role replaces any linked model; CanMerge is what keeps a
				// second one from arriving by merge.
				this.SerializationModel = serializationModel;
				return;
			}
			DiagramClass diagramClass = sourceElement as DiagramClass;
			if (diagramClass != null)
			{
				this.DiagramClasses.Add(diagramClass);
				return;
			}
			// ExtensionElements are skipped only when the top-level transaction's context holds
			// this key; without that key they go to the base class like any unknown source.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				return;
			}
			else
			{
				base.MergeRelate(sourceElement, elementGroup);
				return;
			}
		}

		/// <summary>
		/// Disconnects the source element from this ModelElement.
		/// </summary>
		/// <param name="sourceElement">The source element to disconnect from the current element.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if(sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			DomainRelationship relationship = sourceElement as DomainRelationship;
			if (relationship != null)
			{
				// Every link between this context and the relationship is deleted, not only the
				// first; both role ids are passed so that deletion goes through both ends of the
				// link.
				foreach (LibraryModelContextHasRelationships link in LibraryModelContextHasRelationships.GetLinks(this, relationship))
				{
					link.Delete(LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId);
				}
				return;
			}
			DomainClass domainClass = sourceElement as DomainClass;
			if (domainClass != null)
			{
				foreach (LibraryModelContextHasClasses link in LibraryModelContextHasClasses.GetLinks(this, domainClass))
				{
					link.Delete(LibraryModelContextHasClasses.LibraryModelContextDomainRoleId, LibraryModelContextHasClasses.DomainClassDomainRoleId);
				}
				return;
			}
			SerializationModel serializationModel = sourceElement as SerializationModel;
			if (serializationModel != null)
			{
				// Deleting the links only disconnects the serialization model; whether the model
				// itself is removed depends on the relationship's delete settings.
				foreach (LibraryModelContextHasSerializationModel link in LibraryModelContextHasSerializationModel.GetLinks(this, serializationModel))
				{
					link.Delete(LibraryModelContextHasSerializationModel.LibraryModelContextDomainRoleId, LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId);
				}
				return;
			}
			DiagramClass diagramClass = sourceElement as DiagramClass;
			if (diagramClass != null)
			{
				foreach (LibraryModelContextHasDiagramClasses link in LibraryModelContextHasDiagramClasses.GetLinks(this, diagramClass))
				{
					link.Delete(LibraryModelContextHasDiagramClasses.LibraryModelContextDomainRoleId, LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId);
				}
				return;
			}
			else
			{
				// Only sources not matched above reach the base class; the else after the last
				// return changes nothing.
				base.MergeDisconnect(sourceElement);
				return;
			}
		}

		#endregion
	}

	#endregion // LibraryModelContext

	#region View

	/// <summary>
	/// The View type.
	/// Represents a View in the DomainModel.
	/// MetaClass Name: View
	/// DSL Path: MetaDSL.dsl(173,4)
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.View.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.View.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("6bd20701-c129-4c93-a2b5-2fb8a6ac563c")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	public partial class View : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="View"/>.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public View(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(View.DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="View"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public View(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass Id for View.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x6bd20701, 0xc129, 0x4c93, 0xa2, 0xb5, 0x2f, 0xb8, 0xa6, 0xac, 0x56, 0x3c);
		#endregion
		#region Role properties

		/// <summary>
		/// DomainRole 'MetaModel'
		/// Represents the MetaModel instance linked to this ModelElement
		/// with a link to this ModelElement through the MetaModelHasView DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(199,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DomainRoleInfo.GetLinkedElement(this, MetaModelHasView.ViewDomainRoleId) as MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, MetaModelHasView.ViewDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainRole 'ViewContexts'
		/// Represents the collection of BaseViewContext instances within this ModelElement
		/// with a link to this ModelElement through the ViewHasViewContexts DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(201,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<BaseViewContext> ViewContexts
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<BaseViewContext>, BaseViewContext>(ViewHasViewContexts.ViewDomainRoleId);
			}
		}

		/// <summary>
		/// DomainRole 'ModelTree'
		/// Represents the ModelTree instance linked to this ModelElement
		/// with a link to this ModelElement through the ViewHasModelTree DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(204,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ModelTree ModelTree
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DomainRoleInfo.GetLinkedElement(this, ViewHasModelTree.ViewDomainRoleId) as ModelTree;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, ViewHasModelTree.ViewDomainRoleId, value);
			}
		}

		#endregion
		#region Merging logic

		/// <summary>
		/// Checks whether this ModelElement can merge with another.
		/// </summary>
		/// <param name="rootElement">Root of the matching tree.</param>
		/// <param name="elementGroupPrototype">Collection of information on the elements being merged.</param>
		/// <returns>True if the elements can be merged.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			if(elementGroupPrototype == null)
			{
				throw new global::System.ArgumentNullException("elementGroupPrototype");
			}
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// ModelTree is single-valued: the merge is refused while a tree is linked, so a
				// merge never overwrites the current tree.
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.ModelTree.DomainClassId))
				{
					if (this.ModelTree != null)
					{
						return false;
					}
					return true;
				}
				// Any BaseViewContext subtype, ExternViewContext among them, may be added; this
				// role holds many.
				if (rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.BaseViewContext.DomainClassId))
				{
					return true;
				}
			}
			// Root types not listed above, and a null root, are left to the base class.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Makes the source element related to this ModelElement.
		/// </summary>
		/// <param name="sourceElement">The source element to relate to the current element.</param>
		/// <param name="elementGroup">A collection of mappings between source elements and target elements.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if(sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			ModelTree modelTree = sourceElement as ModelTree;
			if (modelTree != null)
			{
				// Assigning the single role replaces a linked tree; CanMerge refuses the merge
				// beforehand when one exists.
				this.ModelTree = modelTree;
				return;
			}
			BaseViewContext baseViewContext = sourceElement as BaseViewContext;
			if (baseViewContext != null)
			{
				this.ViewContexts.Add(baseViewContext);
				return;
			}
			// ExtensionElements are dropped here only when the top-level transaction context holds
			// this key; otherwise the base class decides.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				return;
			}
			else
			{
				base.MergeRelate(sourceElement, elementGroup);
				return;
			}
		}

		/// <summary>
		/// Disconnects the source element from this ModelElement.
		/// </summary>
		/// <param name="sourceElement">The source element to disconnect from the current element.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if(sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			ModelTree modelTree = sourceElement as ModelTree;
			if (modelTree != null)
			{
				// All links to this tree are removed, each deleted through both its role ids.
				foreach (ViewHasModelTree link in ViewHasModelTree.GetLinks(this, modelTree))
				{
					link.Delete(ViewHasModelTree.ViewDomainRoleId, ViewHasModelTree.ModelTreeDomainRoleId);
				}
				return;
			}
			BaseViewContext baseViewContext = sourceElement as BaseViewContext;
			if (baseViewContext != null)
			{
				// Each link to this view context is deleted; if none exist the loop does nothing
				// and the method still returns.
				foreach (ViewHasViewContexts link in ViewHasViewContexts.GetLinks(this, baseViewContext))
				{
					link.Delete(ViewHasViewContexts.ViewDomainRoleId, ViewHasViewContexts.BaseViewContextDomainRoleId);
				}
				return;
			}
			else
			{
				base.MergeDisconnect(sourceElement);
				return;
			}
		}

		#endregion
	}

	#endregion // View

	#region ExternModelContext

	/// <summary>
	/// The ExternModelContext type.
	/// Represents a ExternModelContext in the DomainModel.
	/// MetaClass Name: ExternModelContext
	/// DSL Path: MetaDSL.dsl(209,4)
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ExternModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ExternModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("0b6e862a-e43e-4274-95dc-9c0d808df0fa")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	public partial class ExternModelContext : BaseModelContext
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="ExternModelContext"/>.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ExternModelContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(ExternModelContext.DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ExternModelContext"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ExternModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass Id for ExternModelContext.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb6e862a, 0xe43e, 0x4274, 0x95, 0xdc, 0x9c, 0xd, 0x80, 0x8d, 0xf0, 0xfa);
		#endregion
		#region Role properties

		/// <summary>
		/// DomainRole 'ExternViewContext'
		/// Represents the ExternViewContext instance linked to this ModelElement
		/// with a link to this ModelElement through the ExternViewContextReferencesExternModelContext DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(308,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ExternViewContext ExternViewContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This single-valued role reads the link from the ExternModelContext end; the
				// ExternViewContext end uses its own role id on the same relationship.
				return DomainRoleInfo.GetLinkedElement(this, ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId) as ExternViewContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DomainRoleInfo.SetLinkedElement(this, ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainRole 'ModelContext'
		/// Represents the ModelContext instance linked to this ModelElement
		/// with a link to this ModelElement through the ExternModelContextReferencesModelContext DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(310,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ModelContext ModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when no link exists or the linked element is not a ModelContext.
				return DomainRoleInfo.GetLinkedElement(this, ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId) as ModelContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this role links to the given ModelContext; passing null clears it.
				DomainRoleInfo.SetLinkedElement(this, ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, value);
			}
		}

		#endregion
	}

	#endregion // ExternModelContext

	#region ExternViewContext

	/// <summary>
	/// The ExternViewContext type.
	/// Represents a ExternViewContext in the DomainModel.
	/// MetaClass Name: ExternViewContext
	/// DSL Path: MetaDSL.dsl(213,4)
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ExternViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ExternViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("4347ae81-063c-40af-8ebe-161005a6c535")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	public partial class ExternViewContext : BaseViewContext
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="ExternViewContext"/>.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ExternViewContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(ExternViewContext.DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ExternViewContext"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ExternViewContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass Id for ExternViewContext.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x4347ae81, 0x63c, 0x40af, 0x8e, 0xbe, 0x16, 0x10, 0x05, 0xa6, 0xc5, 0x35);
		#endregion
		#region Role properties

		/// <summary>
		/// DomainRole 'ExternModelContext'
		/// Represents the ExternModelContext instance linked to this ModelElement
		/// with a link to this ModelElement through the ExternViewContextReferencesExternModelContext DomainRelationship.
		/// MetaRelationship DSL path: MetaDSL.dsl(307,4)
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ExternModelContext ExternModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the same relationship as ExternModelContext.ExternViewContext from the
				// other end, so setting either side changes the single link both see.
				return DomainRoleInfo.GetLinkedElement(this, ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId) as ExternModelContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this role links to the given ExternModelContext; passing null clears it.
				DomainRoleInfo.SetLinkedElement(this, ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, value);
			}
		}

		#endregion
	}

	#endregion // ExternViewContext

	#region ModelContext

	/// <summary>
	/// The ModelContext type.
	/// Represents a ModelContext in the DomainModel.
	/// MetaClass Name: ModelContext
	/// DSL Path: MetaDSL.dsl(157,4)
	/// </summary>
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("538c7984-6aa4-461e-bdaf-4078eba01fcd")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	public partial class ModelContext : LibraryModelContext
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Initializes a new instance of <see cref="ModelContext"/>.
		/// </summary>
		/// <param name="store">The <see cref="Store"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ModelContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(ModelContext.DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ModelContext"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> in which to create the instance.</param>
		/// <param name="propertyAssignments">An optional list of property assignments for the new instance.</param>
		public ModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass Id for ModelContext.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x538c7984, 0x6aa4, 0x461e, 0xbd, 0xaf, 0x40, 0x78, 0xeb, 0xa0, 0x1f, 0xcd);
		#endregion
	}

	#endregion // ModelContext
}
#pragma warning restore 1591
