namespace Synedor.PDE.LanguageDSL
{
	#region DomainClass domain class

	/// <summary>
	/// DomainClass domain class: a class of the defined domain model, embedded in a library model
	/// context.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4b4ee550-4890-42a5-abee-f6458ef031b8")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(global::Synedor.PDE.LanguageDSL.DomainClassTypeDescriptionProvider))]
	public partial class DomainClass : global::Synedor.PDE.LanguageDSL.AttributedDomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainClass domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public DomainClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClass.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// DomainClass domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public DomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainClass domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4b4ee550,0x4890,0x42a5,0xab,0xee,0xf6,0x45,0x8e,0xf0,0x31,0xb8);
		#endregion
		#region Domain Properties
		#region IsDomainModel

		/// <summary>
		/// DomainProperty Id for <see cref = "IsDomainModel"/>.
		/// </summary>
		public static readonly global::System.Guid IsDomainModelDomainPropertyId = new global::System.Guid(0xbef78d7f,0xbba6,0x474a,0xa0,0xed,0x81,0x8d,0x61,0x71,0xc7,0x58);

		/// <summary>
		/// Storage for <see cref = "IsDomainModel" />.
		/// </summary>
		private bool isDomainModelPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "IsDomainModel" />. 
		/// </summary>
		/// <value>Boolean, false unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass/IsDomainModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClass/IsDomainModel.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass/IsDomainModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("bef78d7f-bba6-474a-a0ed-818d6171c758")]
		public bool IsDomainModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isDomainModelPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsDomainModelPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainClass.IsDomainModel domain property.
		/// </summary>
		internal sealed class IsDomainModelPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainClass, bool>
		{
			private IsDomainModelPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainClass.IsDomainModel domain property value handler.
			/// </summary>
			public static readonly DomainClass.IsDomainModelPropertyHandler Instance = new DomainClass.IsDomainModelPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainClass.IsDomainModel domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsDomainModelDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isDomainModelPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isDomainModelPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CanCopy

		/// <summary>
		/// DomainProperty Id for <see cref = "CanCopy"/>.
		/// </summary>
		public static readonly global::System.Guid CanCopyDomainPropertyId = new global::System.Guid(0x646bb94e,0x9a6b,0x4244,0x98,0x29,0xc7,0xb5,0x34,0xa9,0xef,0xa0);

		/// <summary>
		/// Storage for <see cref = "CanCopy" />.
		/// </summary>
		private bool canCopyPropertyStorage = true;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "CanCopy" />. 
		/// </summary>
		/// <value>Boolean, true unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass/CanCopy.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClass/CanCopy.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass/CanCopy.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("646bb94e-9a6b-4244-9829-c7b534a9efa0")]
		public bool CanCopy
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.canCopyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CanCopyPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainClass.CanCopy domain property.
		/// </summary>
		internal sealed class CanCopyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainClass, bool>
		{
			private CanCopyPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainClass.CanCopy domain property value handler.
			/// </summary>
			public static readonly DomainClass.CanCopyPropertyHandler Instance = new DomainClass.CanCopyPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainClass.CanCopy domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return CanCopyDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.canCopyPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.canCopyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CanMove

		/// <summary>
		/// DomainProperty Id for <see cref = "CanMove"/>.
		/// </summary>
		public static readonly global::System.Guid CanMoveDomainPropertyId = new global::System.Guid(0xd02a3b43,0x92e7,0x4e3d,0x98,0xdd,0xa0,0xb3,0x11,0x8e,0x16,0xc3);

		/// <summary>
		/// Storage for <see cref = "CanMove" />.
		/// </summary>
		private bool canMovePropertyStorage = true;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "CanMove" />. 
		/// </summary>
		/// <value>Boolean, true unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass/CanMove.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClass/CanMove.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass/CanMove.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d02a3b43-92e7-4e3d-98dd-a0b3118e16c3")]
		public bool CanMove
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.canMovePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CanMovePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainClass.CanMove domain property.
		/// </summary>
		internal sealed class CanMovePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainClass, bool>
		{
			private CanMovePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainClass.CanMove domain property value handler.
			/// </summary>
			public static readonly DomainClass.CanMovePropertyHandler Instance = new DomainClass.CanMovePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainClass.CanMove domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return CanMoveDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.canMovePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.canMovePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CanPaste

		/// <summary>
		/// DomainProperty Id for <see cref = "CanPaste"/>.
		/// </summary>
		public static readonly global::System.Guid CanPasteDomainPropertyId = new global::System.Guid(0xa4a5022b,0xaaa9,0x4eff,0x83,0x21,0xa5,0x65,0x8c,0x83,0x52,0x96);

		/// <summary>
		/// Storage for <see cref = "CanPaste" />.
		/// </summary>
		private bool canPastePropertyStorage = true;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "CanPaste" />. 
		/// </summary>
		/// <value>Boolean, true unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass/CanPaste.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClass/CanPaste.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass/CanPaste.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a4a5022b-aaa9-4eff-8321-a5658c835296")]
		public bool CanPaste
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.canPastePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CanPastePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainClass.CanPaste domain property.
		/// </summary>
		internal sealed class CanPastePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainClass, bool>
		{
			private CanPastePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainClass.CanPaste domain property value handler.
			/// </summary>
			public static readonly DomainClass.CanPastePropertyHandler Instance = new DomainClass.CanPastePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainClass.CanPaste domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return CanPasteDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.canPastePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.canPastePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region GenerateSpecificViewModel

		/// <summary>
		/// DomainProperty Id for <see cref = "GenerateSpecificViewModel"/>.
		/// </summary>
		public static readonly global::System.Guid GenerateSpecificViewModelDomainPropertyId = new global::System.Guid(0x74a91f25,0x8d99,0x459c,0xbb,0x40,0x6c,0x7f,0x94,0xe6,0xba,0x8b);

		/// <summary>
		/// Storage for <see cref = "GenerateSpecificViewModel" />.
		/// </summary>
		private bool generateSpecificViewModelPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "GenerateSpecificViewModel" />. 
		/// </summary>
		/// <value>Boolean, false unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClass/GenerateSpecificViewModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClass/GenerateSpecificViewModel.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClass/GenerateSpecificViewModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("74a91f25-8d99-459c-bb40-6c7f94e6ba8b")]
		public bool GenerateSpecificViewModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.generateSpecificViewModelPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				GenerateSpecificViewModelPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainClass.GenerateSpecificViewModel domain property.
		/// </summary>
		internal sealed class GenerateSpecificViewModelPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainClass, bool>
		{
			private GenerateSpecificViewModelPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainClass.GenerateSpecificViewModel domain property value handler.
			/// </summary>
			public static readonly DomainClass.GenerateSpecificViewModelPropertyHandler Instance = new DomainClass.GenerateSpecificViewModelPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainClass.GenerateSpecificViewModel domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return GenerateSpecificViewModelDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.generateSpecificViewModelPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.generateSpecificViewModelPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Relationships

		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> that embeds this class through <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext ModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses.DomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses.DomainClassDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.SerializedDomainClass"/> that describes the serialization of this class, through <see cref="global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainClass SerializedDomainClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.DomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.DomainClassDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets the base <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> of this class, through <see cref="global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass BaseClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.DerivedClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.DerivedClassDomainRoleId, value);
			}
		}
		#endregion

		#region Custom Code
		/// <summary>
		/// Determines whether the class equals or derives from the given class.
		/// </summary>
		/// <param name="candidateBase">The candidate base</param>
		/// <returns>Returns a boolean.</returns>
		public bool IsDerivedFrom(global::Synedor.PDE.LanguageDSL.DomainClass candidateBase)
		{
			// The walk starts at this class itself, so a class always counts as derived from
			// itself. BaseClass is null at the root, which ends the loop.
			global::Synedor.PDE.LanguageDSL.DomainClass test = this;
			while (test != null)
			{
				if (test.Equals(candidateBase))
				{
					return true;
				}
				test = test.BaseClass;
			}
			return false;
		}
		#endregion
	}
	#endregion
}
