namespace Synedor.PDE.LanguageDSL
{
	#region PropertyGridEditorBase domain class

	/// <summary>
	/// PropertyGridEditor domain class: an editor used in the property grid for domain types and
	/// roles, owned by a meta model.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4e4ad2f9-a0c7-4994-bf8c-01cefc666a05")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract partial class PropertyGridEditorBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// PropertyGridEditor domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected PropertyGridEditorBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// PropertyGridEditor domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x4e4ad2f9,0xa0c7,0x4994,0xbf,0x8c,0x01,0xce,0xfc,0x66,0x6a,0x05);
		#endregion
		#region Domain Properties
		#region Name

		/// <summary>
		/// DomainProperty Id for <see cref = "Name"/>.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xad8908e8,0xa889,0x4788,0xae,0xfe,0xfd,0x41,0x1d,0xaf,0xd0,0x5c);

		/// <summary>
		/// Storage for <see cref = "Name" />.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Name" />. 
		/// </summary>
		/// <value>Name of the editor</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.ElementName]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ad8908e8-a889-4788-aefe-fd411dafd05c")]
		public string Name
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the PropertyGridEditor.Name domain property.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PropertyGridEditorBase, string>
		{
			private NamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the PropertyGridEditor.Name domain property value handler.
			/// </summary>
			public static readonly PropertyGridEditorBase.NamePropertyHandler Instance = new PropertyGridEditorBase.NamePropertyHandler();

			/// <summary>
			/// Gets the Id of the PropertyGridEditor.Name domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return NameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(PropertyGridEditorBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(PropertyGridEditorBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Namespace

		/// <summary>
		/// DomainProperty Id for <see cref = "Namespace"/>.
		/// </summary>
		public static readonly global::System.Guid NamespaceDomainPropertyId = new global::System.Guid(0x0f8ec645,0xf08e,0x4f5f,0xb5,0x1b,0xb6,0x04,0xd2,0x02,0x84,0xd6);

		/// <summary>
		/// Storage for <see cref = "Namespace" />.
		/// </summary>
		private string namespacePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Namespace" />. 
		/// </summary>
		/// <value>Namespace of the editor</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Namespace.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Namespace.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/Namespace.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0f8ec645-f08e-4f5f-b51b-b604d20284d6")]
		public string Namespace
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.namespacePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the PropertyGridEditor.Namespace domain property.
		/// </summary>
		internal sealed class NamespacePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PropertyGridEditorBase, string>
		{
			private NamespacePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the PropertyGridEditor.Namespace domain property value handler.
			/// </summary>
			public static readonly PropertyGridEditorBase.NamespacePropertyHandler Instance = new PropertyGridEditorBase.NamespacePropertyHandler();

			/// <summary>
			/// Gets the Id of the PropertyGridEditor.Namespace domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return NamespaceDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(PropertyGridEditorBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(PropertyGridEditorBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ShouldBeGenerated

		/// <summary>
		/// DomainProperty Id for <see cref = "ShouldBeGenerated"/>.
		/// </summary>
		public static readonly global::System.Guid ShouldBeGeneratedDomainPropertyId = new global::System.Guid(0xc35b66c1,0x4dc6,0x4f5a,0xac,0xf3,0x61,0x28,0xb6,0x96,0x31,0xcc);

		/// <summary>
		/// Storage for <see cref = "ShouldBeGenerated" />.
		/// </summary>
		private bool shouldBeGeneratedPropertyStorage = true;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "ShouldBeGenerated" />. 
		/// </summary>
		/// <value>Boolean, true unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/ShouldBeGenerated.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/ShouldBeGenerated.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/ShouldBeGenerated.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c35b66c1-4dc6-4f5a-acf3-6128b69631cc")]
		public bool ShouldBeGenerated
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.shouldBeGeneratedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ShouldBeGeneratedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the PropertyGridEditor.ShouldBeGenerated domain property.
		/// </summary>
		internal sealed class ShouldBeGeneratedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PropertyGridEditorBase, bool>
		{
			private ShouldBeGeneratedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the PropertyGridEditor.ShouldBeGenerated domain property value handler.
			/// </summary>
			public static readonly PropertyGridEditorBase.ShouldBeGeneratedPropertyHandler Instance = new PropertyGridEditorBase.ShouldBeGeneratedPropertyHandler();

			/// <summary>
			/// Gets the Id of the PropertyGridEditor.ShouldBeGenerated domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ShouldBeGeneratedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(PropertyGridEditorBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.shouldBeGeneratedPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(PropertyGridEditorBase element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.shouldBeGeneratedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region EditorBaseType

		/// <summary>
		/// DomainProperty Id for <see cref = "EditorBaseType"/>.
		/// </summary>
		public static readonly global::System.Guid EditorBaseTypeDomainPropertyId = new global::System.Guid(0x531c5c14,0xde67,0x4f41,0xb4,0xbd,0x31,0x12,0xfb,0x1c,0xf1,0x56);

		/// <summary>
		/// Storage for <see cref = "EditorBaseType" />.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.EditorBaseType editorBaseTypePropertyStorage = global::Synedor.PDE.LanguageDSL.EditorBaseType.PropertyEditorViewModel;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "EditorBaseType" />. 
		/// </summary>
		/// <value>EditorBaseType, PropertyEditorViewModel unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/EditorBaseType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.EditorBaseType.PropertyEditorViewModel)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/EditorBaseType.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/EditorBaseType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("531c5c14-de67-4f41-b4bd-3112fb1cf156")]
		public global::Synedor.PDE.LanguageDSL.EditorBaseType EditorBaseType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.editorBaseTypePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				EditorBaseTypePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the PropertyGridEditor.EditorBaseType domain property.
		/// </summary>
		internal sealed class EditorBaseTypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PropertyGridEditorBase, global::Synedor.PDE.LanguageDSL.EditorBaseType>
		{
			private EditorBaseTypePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the PropertyGridEditor.EditorBaseType domain property value handler.
			/// </summary>
			public static readonly PropertyGridEditorBase.EditorBaseTypePropertyHandler Instance = new PropertyGridEditorBase.EditorBaseTypePropertyHandler();

			/// <summary>
			/// Gets the Id of the PropertyGridEditor.EditorBaseType domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return EditorBaseTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override global::Synedor.PDE.LanguageDSL.EditorBaseType GetValue(PropertyGridEditorBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.editorBaseTypePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(PropertyGridEditorBase element, global::Synedor.PDE.LanguageDSL.EditorBaseType newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::Synedor.PDE.LanguageDSL.EditorBaseType oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.editorBaseTypePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region RequiresContextMenuBar

		/// <summary>
		/// DomainProperty Id for <see cref = "RequiresContextMenuBar"/>.
		/// </summary>
		public static readonly global::System.Guid RequiresContextMenuBarDomainPropertyId = new global::System.Guid(0x1ef513b7,0x1689,0x477d,0xb1,0xd1,0xd5,0x2d,0xf0,0x17,0x75,0x0e);

		/// <summary>
		/// Storage for <see cref = "RequiresContextMenuBar" />.
		/// </summary>
		private bool requiresContextMenuBarPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "RequiresContextMenuBar" />. 
		/// </summary>
		/// <value>Boolean, false unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/RequiresContextMenuBar.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/RequiresContextMenuBar.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGridEditor/RequiresContextMenuBar.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("1ef513b7-1689-477d-b1d1-d52df017750e")]
		public bool RequiresContextMenuBar
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.requiresContextMenuBarPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				RequiresContextMenuBarPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the PropertyGridEditor.RequiresContextMenuBar domain property.
		/// </summary>
		internal sealed class RequiresContextMenuBarPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<PropertyGridEditorBase, bool>
		{
			private RequiresContextMenuBarPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the PropertyGridEditor.RequiresContextMenuBar domain property value handler.
			/// </summary>
			public static readonly PropertyGridEditorBase.RequiresContextMenuBarPropertyHandler Instance = new PropertyGridEditorBase.RequiresContextMenuBarPropertyHandler();

			/// <summary>
			/// Gets the Id of the PropertyGridEditor.RequiresContextMenuBar domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return RequiresContextMenuBarDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(PropertyGridEditorBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.requiresContextMenuBarPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(PropertyGridEditorBase element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.requiresContextMenuBarPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Relationships

		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.MetaModel"/> that embeds this editor through <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion

	#region PropertyGridEditor domain class

	/// <summary>
	/// PropertyGridEditor domain class.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public partial class PropertyGridEditor : global::Synedor.PDE.LanguageDSL.PropertyGridEditorBase
	{
		#region Constructor

		/// <summary>
		/// PropertyGridEditor domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public PropertyGridEditor(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(PropertyGridEditorBase.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// PropertyGridEditor domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public PropertyGridEditor(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
