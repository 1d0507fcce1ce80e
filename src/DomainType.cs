namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypeBase domain class

	/// <summary>
	/// DomainType domain class: a type that domain properties refer to, owned by a meta model.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("5da46281-dc58-4955-af1d-a81d5aeabd6c")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(global::Synedor.PDE.LanguageDSL.DomainTypeBaseTypeDescriptionProvider))]
	public abstract partial class DomainTypeBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainType domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected DomainTypeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainType domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x5da46281,0xdc58,0x4955,0xaf,0x1d,0xa8,0x1d,0x5a,0xea,0xbd,0x6c);
		#endregion
		#region Domain Properties
		#region Name

		/// <summary>
		/// DomainProperty Id for <see cref = "Name"/>.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xef9c87a7,0x1dc1,0x4ef9,0xa7,0xcc,0x29,0xfb,0xa4,0xd4,0x4f,0x19);

		/// <summary>
		/// Storage for <see cref = "Name" />.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Name" />. 
		/// </summary>
		/// <value>Name of the type</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.ElementName]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("ef9c87a7-1dc1-4ef9-a7cc-29fba4d44f19")]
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
		/// Value handler for the DomainType.Name domain property.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, string>
		{
			private NamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.Name domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.NamePropertyHandler Instance = new DomainTypeBase.NamePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.Name domain property.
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
			public sealed override string GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, string newValue)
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
		public static readonly global::System.Guid NamespaceDomainPropertyId = new global::System.Guid(0x0e000e1b,0xf930,0x478f,0xb2,0x58,0x36,0x52,0xf1,0x6c,0x2f,0xe4);

		/// <summary>
		/// Storage for <see cref = "Namespace" />.
		/// </summary>
		private string namespacePropertyStorage = "DslEditor.Model";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Namespace" />. 
		/// </summary>
		/// <value>Namespace of the type</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/Namespace.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("DslEditor.Model")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/Namespace.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/Namespace.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("0e000e1b-f930-478f-b258-3652f16c2fe4")]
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
		/// Value handler for the DomainType.Namespace domain property.
		/// </summary>
		internal sealed class NamespacePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, string>
		{
			private NamespacePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.Namespace domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.NamespacePropertyHandler Instance = new DomainTypeBase.NamespacePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.Namespace domain property.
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
			public sealed override string GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, string newValue)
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
		#region Description

		/// <summary>
		/// DomainProperty Id for <see cref = "Description"/>.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x74dad2be,0x6110,0x45b3,0x86,0xf7,0xd3,0xd6,0xce,0xc6,0xeb,0x78);

		/// <summary>
		/// Storage for <see cref = "Description" />.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Description" />. 
		/// </summary>
		/// <value>Description of the type</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/Description.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/Description.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/Description.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("74dad2be-6110-45b3-86f7-d3d6cec6eb78")]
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
		/// Value handler for the DomainType.Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, string>
		{
			private DescriptionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.Description domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.DescriptionPropertyHandler Instance = new DomainTypeBase.DescriptionPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.Description domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region DisplayName

		/// <summary>
		/// DomainProperty Id for <see cref = "DisplayName"/>.
		/// </summary>
		public static readonly global::System.Guid DisplayNameDomainPropertyId = new global::System.Guid(0xc8e8d811,0xe107,0x4701,0xa0,0x24,0x8c,0x0a,0x27,0x7e,0xc8,0x8c);

		/// <summary>
		/// Storage for <see cref = "DisplayName" />.
		/// </summary>
		private string displayNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "DisplayName" />. 
		/// </summary>
		/// <value>Name shown to the user</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/DisplayName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/DisplayName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/DisplayName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c8e8d811-e107-4701-a024-8c0a277ec88c")]
		public string DisplayName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.displayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainType.DisplayName domain property.
		/// </summary>
		internal sealed class DisplayNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, string>
		{
			private DisplayNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.DisplayName domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.DisplayNamePropertyHandler Instance = new DomainTypeBase.DisplayNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.DisplayName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DisplayNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.displayNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.displayNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsDisplayNameTracking

		/// <summary>
		/// DomainProperty Id for <see cref = "IsDisplayNameTracking"/>.
		/// </summary>
		public static readonly global::System.Guid IsDisplayNameTrackingDomainPropertyId = new global::System.Guid(0xeb11952b,0xc43a,0x4c81,0x96,0x68,0xfb,0xaf,0x2f,0x95,0x63,0xd5);

		/// <summary>
		/// Storage for <see cref = "IsDisplayNameTracking" />.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isDisplayNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "IsDisplayNameTracking" />. 
		/// </summary>
		/// <value>TrackingEnum, True unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/IsDisplayNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.TrackingEnum.True)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/IsDisplayNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/IsDisplayNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("eb11952b-c43a-4c81-9668-fbaf2f9563d5")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsDisplayNameTracking
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isDisplayNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsDisplayNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainType.IsDisplayNameTracking domain property.
		/// </summary>
		internal sealed class IsDisplayNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			private IsDisplayNameTrackingPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.IsDisplayNameTracking domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.IsDisplayNameTrackingPropertyHandler Instance = new DomainTypeBase.IsDisplayNameTrackingPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.IsDisplayNameTracking domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsDisplayNameTrackingDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isDisplayNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isDisplayNameTrackingPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region SerializationStyle

		/// <summary>
		/// DomainProperty Id for <see cref = "SerializationStyle"/>.
		/// </summary>
		public static readonly global::System.Guid SerializationStyleDomainPropertyId = new global::System.Guid(0xfb9dc37d,0x1f14,0x48a9,0xa8,0xc6,0x1d,0x1e,0x14,0x1d,0x10,0x54);

		/// <summary>
		/// Storage for <see cref = "SerializationStyle" />.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.SerializationStyle serializationStylePropertyStorage = global::Synedor.PDE.LanguageDSL.SerializationStyle.Normal;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "SerializationStyle" />. 
		/// </summary>
		/// <value>SerializationStyle, Normal unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/SerializationStyle.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.SerializationStyle.Normal)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/SerializationStyle.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/SerializationStyle.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("fb9dc37d-1f14-48a9-a8c6-1d1e141d1054")]
		public global::Synedor.PDE.LanguageDSL.SerializationStyle SerializationStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializationStylePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SerializationStylePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainType.SerializationStyle domain property.
		/// </summary>
		internal sealed class SerializationStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, global::Synedor.PDE.LanguageDSL.SerializationStyle>
		{
			private SerializationStylePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.SerializationStyle domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.SerializationStylePropertyHandler Instance = new DomainTypeBase.SerializationStylePropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.SerializationStyle domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SerializationStyleDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override global::Synedor.PDE.LanguageDSL.SerializationStyle GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationStylePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, global::Synedor.PDE.LanguageDSL.SerializationStyle newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::Synedor.PDE.LanguageDSL.SerializationStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.serializationStylePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region RequiresSerializationConversion

		/// <summary>
		/// DomainProperty Id for <see cref = "RequiresSerializationConversion"/>.
		/// </summary>
		public static readonly global::System.Guid RequiresSerializationConversionDomainPropertyId = new global::System.Guid(0x56845be8,0xb9c1,0x43fc,0xa6,0xdc,0xfe,0x84,0x7c,0x56,0x7b,0x46);

		/// <summary>
		/// Storage for <see cref = "RequiresSerializationConversion" />.
		/// </summary>
		private bool requiresSerializationConversionPropertyStorage = false;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "RequiresSerializationConversion" />. 
		/// </summary>
		/// <value>Boolean, false unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainType/RequiresSerializationConversion.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(false)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainType/RequiresSerializationConversion.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainType/RequiresSerializationConversion.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("56845be8-b9c1-43fc-a6dc-fe847c567b46")]
		public bool RequiresSerializationConversion
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.requiresSerializationConversionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				RequiresSerializationConversionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the DomainType.RequiresSerializationConversion domain property.
		/// </summary>
		internal sealed class RequiresSerializationConversionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DomainTypeBase, bool>
		{
			private RequiresSerializationConversionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the DomainType.RequiresSerializationConversion domain property value handler.
			/// </summary>
			public static readonly DomainTypeBase.RequiresSerializationConversionPropertyHandler Instance = new DomainTypeBase.RequiresSerializationConversionPropertyHandler();

			/// <summary>
			/// Gets the Id of the DomainType.RequiresSerializationConversion domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return RequiresSerializationConversionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override bool GetValue(DomainTypeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.requiresSerializationConversionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(DomainTypeBase element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.requiresSerializationConversionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Relationships

		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.MetaModel"/> that embeds this type through <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.DomainTypeDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.DomainTypeDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion

	#region DomainType domain class

	/// <summary>
	/// DomainType domain class.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public abstract partial class DomainType : global::Synedor.PDE.LanguageDSL.DomainTypeBase
	{
		#region Constructor

		/// <summary>
		/// DomainType domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected DomainType(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
