namespace Synedor.PDE.LanguageDSL
{
	#region ModelTree domain class

	/// <summary>
	/// ModelTree domain class: the settings of the model tree of a view.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("900b5482-c92e-4ad4-8b95-285c6186011a")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ModelTree.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ModelTree.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public partial class ModelTree : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ModelTree domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public ModelTree(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(ModelTree.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ModelTree domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public ModelTree(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// ModelTree domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x900b5482,0xc92e,0x4ad4,0x8b,0x95,0x28,0x5c,0x61,0x86,0x01,0x1a);
		#endregion
		#region Domain Properties
		#region SortingBehavior

		/// <summary>
		/// DomainProperty Id for <see cref = "SortingBehavior"/>.
		/// </summary>
		public static readonly global::System.Guid SortingBehaviorDomainPropertyId = new global::System.Guid(0x2bbe8416,0x8249,0x46cb,0x9c,0x36,0xb8,0xcf,0x07,0x57,0xd4,0x17);

		/// <summary>
		/// Storage for <see cref = "SortingBehavior" />.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.SortingBehavior sortingBehaviorPropertyStorage = global::Synedor.PDE.LanguageDSL.SortingBehavior.Alphabetical;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "SortingBehavior" />. 
		/// </summary>
		/// <value>SortingBehavior, Alphabetical unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ModelTree/SortingBehavior.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.SortingBehavior.Alphabetical)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ModelTree/SortingBehavior.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ModelTree/SortingBehavior.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2bbe8416-8249-46cb-9c36-b8cf0757d417")]
		public global::Synedor.PDE.LanguageDSL.SortingBehavior SortingBehavior
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.sortingBehaviorPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SortingBehaviorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the ModelTree.SortingBehavior domain property.
		/// </summary>
		internal sealed class SortingBehaviorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ModelTree, global::Synedor.PDE.LanguageDSL.SortingBehavior>
		{
			private SortingBehaviorPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the ModelTree.SortingBehavior domain property value handler.
			/// </summary>
			public static readonly ModelTree.SortingBehaviorPropertyHandler Instance = new ModelTree.SortingBehaviorPropertyHandler();

			/// <summary>
			/// Gets the Id of the ModelTree.SortingBehavior domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SortingBehaviorDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override global::Synedor.PDE.LanguageDSL.SortingBehavior GetValue(ModelTree element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.sortingBehaviorPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(ModelTree element, global::Synedor.PDE.LanguageDSL.SortingBehavior newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::Synedor.PDE.LanguageDSL.SortingBehavior oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.sortingBehaviorPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CanMoveElements

		/// <summary>
		/// DomainProperty Id for <see cref = "CanMoveElements"/>.
		/// </summary>
		public static readonly global::System.Guid CanMoveElementsDomainPropertyId = new global::System.Guid(0x803936b3,0xa61a,0x4429,0x81,0xb9,0x62,0x7e,0x62,0x84,0x3e,0x2e);

		/// <summary>
		/// Storage for <see cref = "CanMoveElements" />.
		/// </summary>
		private bool canMoveElementsPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "CanMoveElements" />. 
		/// </summary>
		/// <value>Boolean, false unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ModelTree/CanMoveElements.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ModelTree/CanMoveElements.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ModelTree/CanMoveElements.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("803936b3-a61a-4429-81b9-627e62843e2e")]
		public bool CanMoveElements
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.canMoveElementsPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CanMoveElementsPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the ModelTree.CanMoveElements domain property.
		/// </summary>
		internal sealed class CanMoveElementsPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ModelTree, bool>
		{
			private CanMoveElementsPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the ModelTree.CanMoveElements domain property value handler.
			/// </summary>
			public static readonly ModelTree.CanMoveElementsPropertyHandler Instance = new ModelTree.CanMoveElementsPropertyHandler();

			/// <summary>
			/// Gets the Id of the ModelTree.CanMoveElements domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return CanMoveElementsDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(ModelTree element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.canMoveElementsPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(ModelTree element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.canMoveElementsPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
