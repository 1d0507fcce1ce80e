namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Validation;


	/// <summary>
	/// MetaClass for DomainProperty.
	/// </summary>
	[DomainObjectId("d3d48011-2bc5-4e02-89a2-3150d8f3bdb6")]
	[System.ComponentModel.TypeDescriptionProvider(typeof(DomainPropertyTypeDescriptionProvider))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[ValidationState(ValidationState.Enabled)]
	public class DomainProperty : DomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainProperty domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xd3d48011, 0x2bc5, 0x4e02, 0x89, 0xa2, 0x31, 0x50, 0xd8, 0xf3, 0xbd, 0xb6);

		/// <summary>
		/// Initializes a new instance of <see cref="DomainProperty"/>.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public DomainProperty(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}


		/// <summary>
		/// Initializes a new instance of <see cref="DomainProperty"/>.
		/// </summary>
		/// <param name="store">Context store where new element is to be created.</param>
		/// <param name="propertyAssignments">Property assignments.</param>
		public DomainProperty(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}

		#endregion

		#region Merge and validation

		/// <summary>
		/// Chooses the element that receives merged prototypes.
		/// </summary>
		/// <param name="elementGroupPrototype">Prototype to merge.</param>
		/// <returns>Merge target.</returns>
		protected override ModelElement ChooseMergeTarget(ElementGroupPrototype elementGroupPrototype)
		{
			// Nothing is added to the base choice, so a prototype dropped on a DomainProperty goes
			// to whatever target the base class picks.
			return base.ChooseMergeTarget(elementGroupPrototype);
		}

		/// <summary>
		/// Configures this element after a merge.
		/// </summary>
		/// <param name="elementGroup">Merged element group.</param>
		protected override void MergeConfigure(ElementGroup elementGroup)
		{
			// Only the base configuration runs after a merge. Anything a merge should set on a new
			// property would go after this call, so that base wiring is already in place.
			base.MergeConfigure(elementGroup);
		}

		/// <summary>
		/// Reports an error if this property does not reference a domain type.
		/// </summary>
		/// <param name="context">Validation context.</param>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		public void ValidateDomainProperty(ValidationContext context)
		{
			// This runs on open, save and the validation menu, and reports one error per property
			// whose Type role has no linked DomainType. The message is built from this property's
			// Name and the Name of the element it belongs to, and it is logged under the code
			// "MissingReferenceToDomainType".
			if (this.Type == null)
				context.LogError(this.Name + " on " + this.Element.Name + " needs to reference a DomainType", "MissingReferenceToDomainType", null);
		}

		#endregion

		#region Domain properties

		#region NameDomainProperty

		/// <summary>
		/// NameDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid NameDomainPropertyId = new System.Guid(0x011eafd4, 0xf427, 0x4bd9, 0x84, 0x34, 0xfd, 0xaa, 0x5e, 0x33, 0xa3, 0x6a);

		/// <summary>
		/// MetaClass for NameDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[ElementName]
		[DomainObjectId("011eafd4-f427-4bd9-8434-fdaa5e33a36a")]
		public new string Name
		{
			// DebuggerStepThrough stops the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter reads the backing field directly, so reading a value never raises
				// change events.
				return this.namePropertyStorage;
			}
			// DebuggerStepThrough stops the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the shared handler, so the store's ValueChanging and
				// ValueChanged notifications fire for each real change. Writing
				// namePropertyStorage directly would change the value with no notification.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for Name
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for NameDomainProperty.
		/// </summary>
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="NamePropertyHandler"/>.
			/// </summary>
			private NamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// The store uses this Id to tie the handler to the Name domain property. It must stay
			/// equal to the DomainObjectId on the Name property,
			/// "011eafd4-f427-4bd9-8434-fdaa5e33a36a".
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This is the same Guid that NameDomainPropertyId builds from its numeric
					// parts.
					return NameDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element fails here with the parameter name, before any field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// This returns the raw field, so the value starts as the empty string from the
				// initializer, not null.
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read before any write, so both notifications below receive the
				// value as it was before the change.
				global::System.String oldValue = GetValue(element);
				// Strings compare by value here, so assigning an equal string is a no-op and
				// raises no events. Changing from "" to null does count as a change, because null
				// and the empty string are not equal.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the field still holds the old value, so listeners
					// see consistent state before the change.
					ValueChanging(element, oldValue, newValue);
					// The field is written only between the two notifications. Moving the write
					// outside that pair would let listeners see a value that does not match the
					// notification.
					element.namePropertyStorage = newValue;
					// ValueChanged runs after the field is written, so listeners that read Name at
					// this point see the new value.
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.NamePropertyHandler Instance = new DomainProperty.NamePropertyHandler();
		}
		#endregion

		#region IsElementNameDomainProperty

		/// <summary>
		/// IsElementNameDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsElementNameDomainPropertyId = new System.Guid(0xa60ea574, 0x66fd, 0x4f3d, 0x81, 0x72, 0x17, 0x93, 0xef, 0xa4, 0x3a, 0xfa);

		/// <summary>
		/// MetaClass for IsElementNameDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsElementName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsElementName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsElementName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("a60ea574-66fd-4f3d-8172-1793efa43afa")]
		public bool IsElementName
		{
			// DebuggerStepThrough stops the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A bool field with no initializer starts as false, which is the value a new
				// property reports.
				return this.isElementNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				IsElementNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsElementName
		/// </summary>
		private bool isElementNamePropertyStorage;

		/// <summary>
		/// DomainPropertyValueHandler for IsElementNameDomainProperty.
		/// </summary>
		internal sealed class IsElementNamePropertyHandler : DomainPropertyValueHandler<DomainProperty, bool>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsElementNamePropertyHandler"/>.
			/// </summary>
			private IsElementNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// This Id must stay equal to the DomainObjectId on IsElementName,
			/// "a60ea574-66fd-4f3d-8172-1793efa43afa".
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsElementNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isElementNamePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.Boolean newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// Setting the same bool again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field changes, and ValueChanged runs after it.
					// The order is the same in every handler in this class.
					ValueChanging(element, oldValue, newValue);
					element.isElementNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsElementNamePropertyHandler Instance = new DomainProperty.IsElementNamePropertyHandler();
		}
		#endregion

		#region IsRequiredDomainProperty

		/// <summary>
		/// IsRequiredDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsRequiredDomainPropertyId = new System.Guid(0xedeeac86, 0x1648, 0x4eda, 0x92, 0x24, 0x2d, 0x4e, 0x06, 0x0a, 0xa1, 0x91);

		/// <summary>
		/// MetaClass for IsRequiredDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsRequired.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsRequired.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsRequired.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("edeeac86-1648-4eda-9224-2d4e060aa191")]
		[DefaultValue(true)]
		public bool IsRequired
		{
			// DebuggerStepThrough stops the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter returns the field, whose starting value is true.
				return this.isRequiredPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				IsRequiredPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsRequired
		/// </summary>
		private bool isRequiredPropertyStorage = true;

		/// <summary>
		/// DomainPropertyValueHandler for IsRequiredDomainProperty.
		/// </summary>
		internal sealed class IsRequiredPropertyHandler : DomainPropertyValueHandler<DomainProperty, bool>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsRequiredPropertyHandler"/>.
			/// </summary>
			private IsRequiredPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// This Id must stay equal to the DomainObjectId on IsRequired,
			/// "edeeac86-1648-4eda-9224-2d4e060aa191".
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsRequiredDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isRequiredPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.Boolean newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// Setting IsRequired to its current value raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field write at the next line, and ValueChanged
					// runs after it.
					ValueChanging(element, oldValue, newValue);
					element.isRequiredPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsRequiredPropertyHandler Instance = new DomainProperty.IsRequiredPropertyHandler();
		}
		#endregion

		#region DisplayNameDomainProperty

		/// <summary>
		/// DisplayNameDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid DisplayNameDomainPropertyId = new System.Guid(0xfc123db7, 0x231d, 0x4dc8, 0xaa, 0xd5, 0xe3, 0xa1, 0x87, 0xbc, 0x00, 0x36);

		/// <summary>
		/// MetaClass for DisplayNameDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/DisplayName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/DisplayName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/DisplayName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("fc123db7-231d-4dc8-aad5-e3a187bc0036")]
		public string DisplayName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter returns the field, which starts as the empty string.
				return this.displayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				DisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for DisplayName
		/// </summary>
		private string displayNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for DisplayNameDomainProperty.
		/// </summary>
		internal sealed class DisplayNamePropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="DisplayNamePropertyHandler"/>.
			/// </summary>
			private DisplayNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// This Id must stay equal to the DomainObjectId on DisplayName,
			/// "fc123db7-231d-4dc8-aad5-e3a187bc0036".
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DisplayNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.displayNamePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Strings compare by value, so an equal string raises no events. Null and "" are
				// not equal, so a change between them does raise events.
				if (newValue != oldValue)
				{
					// ValueChanging sees the old DisplayName still stored, and ValueChanged sees
					// the new one.
					ValueChanging(element, oldValue, newValue);
					element.displayNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.DisplayNamePropertyHandler Instance = new DomainProperty.DisplayNamePropertyHandler();
		}
		#endregion

		#region DescriptionDomainProperty

		/// <summary>
		/// DescriptionDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid DescriptionDomainPropertyId = new System.Guid(0x4b36beef, 0x2ff1, 0x45d2, 0x8d, 0xf8, 0x20, 0x41, 0x62, 0xaa, 0x38, 0xa6);

		/// <summary>
		/// MetaClass for DescriptionDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/Description.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/Description.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/Description.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("4b36beef-2ff1-45d2-8df8-204162aa38a6")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter returns the field, which starts as the empty string.
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for Description
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for DescriptionDomainProperty.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="DescriptionPropertyHandler"/>.
			/// </summary>
			private DescriptionPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// This Id must stay equal to the DomainObjectId on Description,
			/// "4b36beef-2ff1-45d2-8df8-204162aa38a6".
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Strings compare by value, so an equal string raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.DescriptionPropertyHandler Instance = new DomainProperty.DescriptionPropertyHandler();
		}
		#endregion

		#region DefaultValueDomainProperty

		/// <summary>
		/// DefaultValueDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid DefaultValueDomainPropertyId = new System.Guid(0xf1066200, 0x22e0, 0x44b7, 0xaa, 0xb3, 0x12, 0xa9, 0x7e, 0x2d, 0xb9, 0x84);

		/// <summary>
		/// MetaClass for DefaultValueDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/DefaultValue.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/DefaultValue.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/DefaultValue.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("f1066200-22e0-44b7-aab3-12a97e2db984")]
		public string DefaultValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// DefaultValue is held as text whatever the property's type is. The getter returns
				// that text, which starts as the empty string.
				return this.defaultValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				DefaultValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for DefaultValue
		/// </summary>
		private string defaultValuePropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for DefaultValueDomainProperty.
		/// </summary>
		internal sealed class DefaultValuePropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="DefaultValuePropertyHandler"/>.
			/// </summary>
			private DefaultValuePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on DefaultValue,
					// "f1066200-22e0-44b7-aab3-12a97e2db984".
					return DefaultValueDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.defaultValuePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Strings compare by value, so an equal string raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.defaultValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.DefaultValuePropertyHandler Instance = new DomainProperty.DefaultValuePropertyHandler();
		}
		#endregion

		#region CategoryDomainProperty

		/// <summary>
		/// CategoryDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid CategoryDomainPropertyId = new System.Guid(0x0646a058, 0x6c73, 0x4ec5, 0xb5, 0xc3, 0xc6, 0x47, 0xf9, 0xb9, 0xb4, 0xbb);

		/// <summary>
		/// MetaClass for CategoryDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/Category.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/Category.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/Category.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("0646a058-6c73-4ec5-b5c3-c647f9b9b4bb")]
		public string Category
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter returns the field, which starts as the empty string.
				return this.categoryPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				CategoryPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for Category
		/// </summary>
		private string categoryPropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for CategoryDomainProperty.
		/// </summary>
		internal sealed class CategoryPropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="CategoryPropertyHandler"/>.
			/// </summary>
			private CategoryPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on Category,
					// "0646a058-6c73-4ec5-b5c3-c647f9b9b4bb".
					return CategoryDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.categoryPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Strings compare by value, so an equal string raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.categoryPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.CategoryPropertyHandler Instance = new DomainProperty.CategoryPropertyHandler();
		}
		#endregion

		#region IsBrowsableDomainProperty

		/// <summary>
		/// IsBrowsableDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsBrowsableDomainPropertyId = new System.Guid(0xafab82e3, 0xbba3, 0x47a2, 0x8c, 0x10, 0xf1, 0xd2, 0x1b, 0x83, 0x8c, 0x8e);

		/// <summary>
		/// MetaClass for IsBrowsableDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsBrowsable.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsBrowsable.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsBrowsable.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("afab82e3-bba3-47a2-8c10-f1d21b838c8e")]
		[DefaultValue(true)]
		public bool IsBrowsable
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as true, which matches the [DefaultValue(true)] on the
				// property. If only one of the two changed, the designer would treat a new element
				// as holding a non-default value.
				return this.isBrowsablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				IsBrowsablePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsBrowsable
		/// </summary>
		private bool isBrowsablePropertyStorage = true;

		/// <summary>
		/// DomainPropertyValueHandler for IsBrowsableDomainProperty.
		/// </summary>
		internal sealed class IsBrowsablePropertyHandler : DomainPropertyValueHandler<DomainProperty, bool>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsBrowsablePropertyHandler"/>.
			/// </summary>
			private IsBrowsablePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on IsBrowsable,
					// "afab82e3-bba3-47a2-8c10-f1d21b838c8e".
					return IsBrowsableDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isBrowsablePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.Boolean newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// Setting the same bool again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.isBrowsablePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsBrowsablePropertyHandler Instance = new DomainProperty.IsBrowsablePropertyHandler();
		}
		#endregion

		#region GetterAccessModifierDomainProperty

		/// <summary>
		/// GetterAccessModifierDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid GetterAccessModifierDomainPropertyId = new System.Guid(0x6665911e, 0x04a9, 0x4b53, 0xa9, 0x87, 0x20, 0x0e, 0x0d, 0xd8, 0x70, 0xf7);

		/// <summary>
		/// MetaClass for GetterAccessModifierDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/GetterAccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/GetterAccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/GetterAccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("6665911e-04a9-4b53-a987-200e0dd870f7")]
		[DefaultValue(AccessModifier.Public)]
		public AccessModifier GetterAccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as AccessModifier.Public, which matches the [DefaultValue]
				// attribute. The two must change together.
				return this.getterAccessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				GetterAccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for GetterAccessModifier
		/// </summary>
		private AccessModifier getterAccessModifierPropertyStorage = AccessModifier.Public;

		/// <summary>
		/// DomainPropertyValueHandler for GetterAccessModifierDomainProperty.
		/// </summary>
		internal sealed class GetterAccessModifierPropertyHandler : DomainPropertyValueHandler<DomainProperty, AccessModifier>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="GetterAccessModifierPropertyHandler"/>.
			/// </summary>
			private GetterAccessModifierPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on GetterAccessModifier,
					// "6665911e-04a9-4b53-a987-200e0dd870f7".
					return GetterAccessModifierDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.getterAccessModifierPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = GetValue(element);
				// Enum values compare by value, so setting the same modifier again raises no
				// events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.getterAccessModifierPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.GetterAccessModifierPropertyHandler Instance = new DomainProperty.GetterAccessModifierPropertyHandler();
		}
		#endregion

		#region SetterAccessModifierDomainProperty

		/// <summary>
		/// SetterAccessModifierDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid SetterAccessModifierDomainPropertyId = new System.Guid(0xf9a95e42, 0xdd8e, 0x46b9, 0xb8, 0xd5, 0x7a, 0x5b, 0xc6, 0x3a, 0xe9, 0x07);

		/// <summary>
		/// MetaClass for SetterAccessModifierDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/SetterAccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/SetterAccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/SetterAccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("f9a95e42-dd8e-46b9-b8d5-7a5bc63ae907")]
		[DefaultValue(AccessModifier.Public)]
		public AccessModifier SetterAccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as AccessModifier.Public, which matches the [DefaultValue]
				// attribute. It is kept apart from the getter's modifier, so the two can differ.
				return this.setterAccessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				SetterAccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for SetterAccessModifier
		/// </summary>
		private AccessModifier setterAccessModifierPropertyStorage = AccessModifier.Public;

		/// <summary>
		/// DomainPropertyValueHandler for SetterAccessModifierDomainProperty.
		/// </summary>
		internal sealed class SetterAccessModifierPropertyHandler : DomainPropertyValueHandler<DomainProperty, AccessModifier>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="SetterAccessModifierPropertyHandler"/>.
			/// </summary>
			private SetterAccessModifierPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on SetterAccessModifier,
					// "f9a95e42-dd8e-46b9-b8d5-7a5bc63ae907".
					return SetterAccessModifierDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.setterAccessModifierPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = GetValue(element);
				// Setting the same modifier again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.setterAccessModifierPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.SetterAccessModifierPropertyHandler Instance = new DomainProperty.SetterAccessModifierPropertyHandler();
		}
		#endregion

		#region IsDisplayNameTrackingDomainProperty

		/// <summary>
		/// IsDisplayNameTrackingDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsDisplayNameTrackingDomainPropertyId = new System.Guid(0xe15b49f3, 0x2f0b, 0x4ea9, 0xbf, 0x44, 0x96, 0x30, 0x29, 0x5d, 0x95, 0x57);

		/// <summary>
		/// MetaClass for IsDisplayNameTrackingDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsDisplayNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsDisplayNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsDisplayNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e15b49f3-2f0b-4ea9-bf44-9630295d9557")]
		[DefaultValue(TrackingEnum.True)]
		[ReadOnly(true)]
		public TrackingEnum IsDisplayNameTracking
		{
			// [ReadOnly(true)] only blocks editing in the property grid. Code can still assign the
			// value through the setter below.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as TrackingEnum.True, which matches the [DefaultValue]
				// attribute.
				return this.isDisplayNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes from code still go through the handler and raise change events, even
				// though the grid treats this property as read-only.
				IsDisplayNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsDisplayNameTracking
		/// </summary>
		private TrackingEnum isDisplayNameTrackingPropertyStorage = TrackingEnum.True;

		/// <summary>
		/// DomainPropertyValueHandler for IsDisplayNameTrackingDomainProperty.
		/// </summary>
		internal sealed class IsDisplayNameTrackingPropertyHandler : DomainPropertyValueHandler<DomainProperty, TrackingEnum>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsDisplayNameTrackingPropertyHandler"/>.
			/// </summary>
			private IsDisplayNameTrackingPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on IsDisplayNameTracking,
					// "e15b49f3-2f0b-4ea9-bf44-9630295d9557".
					return IsDisplayNameTrackingDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isDisplayNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				// Setting the same tracking value again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.isDisplayNameTrackingPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsDisplayNameTrackingPropertyHandler Instance = new DomainProperty.IsDisplayNameTrackingPropertyHandler();
		}
		#endregion

		#region SerializationNameDomainProperty

		/// <summary>
		/// SerializationNameDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid SerializationNameDomainPropertyId = new System.Guid(0x15bccd7b, 0xeb87, 0x4683, 0xa7, 0x22, 0xb3, 0x15, 0xa6, 0x6a, 0xc9, 0x23);

		/// <summary>
		/// MetaClass for SerializationNameDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("15bccd7b-eb87-4683-a722-b315a66ac923")]
		public string SerializationName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter returns the field, which starts as the empty string.
				return this.serializationNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for SerializationName
		/// </summary>
		private string serializationNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainPropertyValueHandler for SerializationNameDomainProperty.
		/// </summary>
		internal sealed class SerializationNamePropertyHandler : DomainPropertyValueHandler<DomainProperty, string>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="SerializationNamePropertyHandler"/>.
			/// </summary>
			private SerializationNamePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on SerializationName,
					// "15bccd7b-eb87-4683-a722-b315a66ac923".
					return SerializationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.String GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationNamePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.String newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				// Strings compare by value, so an equal string raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.serializationNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.SerializationNamePropertyHandler Instance = new DomainProperty.SerializationNamePropertyHandler();
		}
		#endregion

		#region IsSerializationNameTrackingDomainProperty

		/// <summary>
		/// IsSerializationNameTrackingDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsSerializationNameTrackingDomainPropertyId = new System.Guid(0xacc470bf, 0x9d84, 0x4d89, 0x8b, 0xf7, 0x41, 0xe0, 0xf3, 0x32, 0xe9, 0xcc);

		/// <summary>
		/// MetaClass for IsSerializationNameTrackingDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsSerializationNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsSerializationNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsSerializationNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("acc470bf-9d84-4d89-8bf7-41e0f332e9cc")]
		[DefaultValue(TrackingEnum.True)]
		[ReadOnly(true)]
		public TrackingEnum IsSerializationNameTracking
		{
			// [ReadOnly(true)] only blocks editing in the property grid. Code can still assign the
			// value through the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as TrackingEnum.True, which matches the [DefaultValue]
				// attribute.
				return this.isSerializationNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes from code go through the handler and raise change events.
				IsSerializationNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsSerializationNameTracking
		/// </summary>
		private TrackingEnum isSerializationNameTrackingPropertyStorage = TrackingEnum.True;

		/// <summary>
		/// DomainPropertyValueHandler for IsSerializationNameTrackingDomainProperty.
		/// </summary>
		internal sealed class IsSerializationNameTrackingPropertyHandler : DomainPropertyValueHandler<DomainProperty, TrackingEnum>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsSerializationNameTrackingPropertyHandler"/>.
			/// </summary>
			private IsSerializationNameTrackingPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on
					// IsSerializationNameTracking, "acc470bf-9d84-4d89-8bf7-41e0f332e9cc".
					return IsSerializationNameTrackingDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isSerializationNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				// Setting the same tracking value again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.isSerializationNameTrackingPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsSerializationNameTrackingPropertyHandler Instance = new DomainProperty.IsSerializationNameTrackingPropertyHandler();
		}
		#endregion

		#region SerializationRepresentationTypeDomainProperty

		/// <summary>
		/// SerializationRepresentationTypeDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid SerializationRepresentationTypeDomainPropertyId = new System.Guid(0x3d056f9b, 0xd398, 0x4cdb, 0xba, 0x57, 0xd8, 0x36, 0x05, 0x73, 0x7c, 0xae);

		/// <summary>
		/// MetaClass for SerializationRepresentationTypeDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationRepresentationType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationRepresentationType.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/SerializationRepresentationType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("3d056f9b-d398-4cdb-ba57-d83605737cae")]
		[DefaultValue(SerializationRepresentationType.Attribute)]
		public SerializationRepresentationType SerializationRepresentationType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as SerializationRepresentationType.Attribute, which matches the
				// [DefaultValue] attribute.
				return this.serializationRepresentationTypePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				SerializationRepresentationTypePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for SerializationRepresentationType
		/// </summary>
		private SerializationRepresentationType serializationRepresentationTypePropertyStorage = SerializationRepresentationType.Attribute;

		/// <summary>
		/// DomainPropertyValueHandler for SerializationRepresentationTypeDomainProperty.
		/// </summary>
		internal sealed class SerializationRepresentationTypePropertyHandler : DomainPropertyValueHandler<DomainProperty, SerializationRepresentationType>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="SerializationRepresentationTypePropertyHandler"/>.
			/// </summary>
			private SerializationRepresentationTypePropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on
					// SerializationRepresentationType, "3d056f9b-d398-4cdb-ba57-d83605737cae".
					return SerializationRepresentationTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.SerializationRepresentationType GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationRepresentationTypePropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.SerializationRepresentationType newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.SerializationRepresentationType oldValue = GetValue(element);
				// Setting the same representation again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.serializationRepresentationTypePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.SerializationRepresentationTypePropertyHandler Instance = new DomainProperty.SerializationRepresentationTypePropertyHandler();
		}
		#endregion

		#region IsUIReadOnlyDomainProperty

		/// <summary>
		/// IsUIReadOnlyDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid IsUIReadOnlyDomainPropertyId = new System.Guid(0xee7a0d53, 0x6273, 0x406c, 0xb3, 0xbe, 0xa4, 0xc3, 0xab, 0xe3, 0xda, 0x4a);

		/// <summary>
		/// MetaClass for IsUIReadOnlyDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/IsUIReadOnly.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/IsUIReadOnly.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/IsUIReadOnly.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("ee7a0d53-6273-406c-b3be-a4c3abe3da4a")]
		public bool IsUIReadOnly
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field has no initializer, so a new property starts with false.
				return this.isUIReadOnlyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				IsUIReadOnlyPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for IsUIReadOnly
		/// </summary>
		private bool isUIReadOnlyPropertyStorage;

		/// <summary>
		/// DomainPropertyValueHandler for IsUIReadOnlyDomainProperty.
		/// </summary>
		internal sealed class IsUIReadOnlyPropertyHandler : DomainPropertyValueHandler<DomainProperty, bool>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="IsUIReadOnlyPropertyHandler"/>.
			/// </summary>
			private IsUIReadOnlyPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on IsUIReadOnly,
					// "ee7a0d53-6273-406c-b3be-a4c3abe3da4a".
					return IsUIReadOnlyDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isUIReadOnlyPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::System.Boolean newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// Setting the same bool again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.isUIReadOnlyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.IsUIReadOnlyPropertyHandler Instance = new DomainProperty.IsUIReadOnlyPropertyHandler();
		}
		#endregion

		#region PropertyKindDomainProperty

		/// <summary>
		/// PropertyKindDomainProperty domain property Id.
		/// </summary>
		public static readonly System.Guid PropertyKindDomainPropertyId = new System.Guid(0xbb95b928, 0xf230, 0x48c1, 0x99, 0x6d, 0xee, 0xec, 0x47, 0x0a, 0xcd, 0x52);

		/// <summary>
		/// MetaClass for PropertyKindDomainProperty.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainProperty/PropertyKind.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainProperty/PropertyKind.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainProperty/PropertyKind.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("bb95b928-f230-48c1-996d-eeec470acd52")]
		[DefaultValue(PropertyKind.Normal)]
		public PropertyKind PropertyKind
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The field starts as PropertyKind.Normal, which matches the [DefaultValue]
				// attribute.
				return this.propertyKindPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The write goes through the handler, so a real change raises the store's change
				// events.
				PropertyKindPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Storage for PropertyKind
		/// </summary>
		private PropertyKind propertyKindPropertyStorage = PropertyKind.Normal;

		/// <summary>
		/// DomainPropertyValueHandler for PropertyKindDomainProperty.
		/// </summary>
		internal sealed class PropertyKindPropertyHandler : DomainPropertyValueHandler<DomainProperty, PropertyKind>
		{
			/// <summary>
			/// Initializes a new instance of <see cref="PropertyKindPropertyHandler"/>.
			/// </summary>
			private PropertyKindPropertyHandler()
				: base()
			{
			}

			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This Id must stay equal to the DomainObjectId on PropertyKind,
					// "bb95b928-f230-48c1-996d-eeec470acd52".
					return PropertyKindDomainPropertyId;
				}
			}

			/// <summary>
			/// Returns property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.PropertyKind GetValue(DomainProperty element)
			{
				// A null element throws ArgumentNullException before the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.propertyKindPropertyStorage;
			}

			/// <summary>
			/// Sets new property value for provided element.
			/// </summary>
			/// <param name="element">DomainProperty instance.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DomainProperty element, global::Synedor.PDE.LanguageDSL.PropertyKind newValue)
			{
				// The null check comes before GetValue, so a null element reports this method's
				// own argument.
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.PropertyKind oldValue = GetValue(element);
				// Setting the same kind again raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the field is written, and ValueChanged runs after
					// it.
					ValueChanging(element, oldValue, newValue);
					element.propertyKindPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Domain Property instance corresponding to this handler class.
			/// </summary>
			public static readonly DomainProperty.PropertyKindPropertyHandler Instance = new DomainProperty.PropertyKindPropertyHandler();
		}
		#endregion

		#endregion

		#region Domain roles

		#region AttributedDomainElementHasProperties domain role 'Element'

		/// <summary>
		/// Returns AttributedDomainElement instance related to this element through the Element role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.AttributedDomainElement Element
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This follows the AttributedDomainElementHasProperties link from this property's
				// side. The "as" cast yields null when there is no link, so callers must allow for
				// a property with no owner.
				return DomainRoleInfo.GetLinkedElement(this, AttributedDomainElementHasProperties.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.AttributedDomainElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here changes the owning link through the store rather than through a
				// field.
				DomainRoleInfo.SetLinkedElement(this, AttributedDomainElementHasProperties.DomainPropertyDomainRoleId, value);
			}
		}
	#endregion

		#region DomainPropertyReferencesType domain role 'Type'

		/// <summary>
		/// Returns DomainType instance related to this element through the Type role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainType Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This follows the DomainPropertyReferencesType link, and the "as" cast yields
				// null when there is no link. That null is exactly the case that
				// ValidateDomainProperty reports.
				return DomainRoleInfo.GetLinkedElement(this, DomainPropertyReferencesType.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainType;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here changes the type link through the store, which decides whether
				// the next validation pass reports this property.
				DomainRoleInfo.SetLinkedElement(this, DomainPropertyReferencesType.DomainPropertyDomainRoleId, value);
			}
		}
		#endregion

		#region SerializedDomainPropertyReferencesDomainProperty domain role 'SerializedDomainProperty'

		/// <summary>
		/// Returns SerializedDomainProperty instance related to this element through the SerializedDomainProperty role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainProperty SerializedDomainProperty
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This follows the SerializedDomainPropertyReferencesDomainProperty link, and the
				// "as" cast yields null when there is no link.
				return DomainRoleInfo.GetLinkedElement(this, SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainProperty;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here changes the serialization link through the store rather than
				// through a field.
				DomainRoleInfo.SetLinkedElement(this, SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId, value);
			}
		}
		#endregion

		#endregion
	}
}
