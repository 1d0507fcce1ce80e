namespace Synedor.PDE.LanguageDSL
{
	#region NamedDomainElement domain class

	/// <summary>
	/// NamedDomainElement domain class.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ec2ab13c-ad0b-41f1-acda-a7833553b261")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	public abstract class NamedDomainElement : global::Synedor.PDE.LanguageDSL.DomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// NamedDomainElement domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xec2ab13c, 0xad0b, 0x41f1, 0xac, 0xda, 0xa7, 0x83, 0x35, 0x53, 0xb2, 0x61);

		/// <summary>
		/// NamedDomainElement domain class constructor.
		/// </summary>
		/// <param name="partition">Domain Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">Initial list of assigned properties.</param>
		protected NamedDomainElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The initial value is the empty string, not null, so DisplayName reads as empty text on a
		/// new element until it is set.
		/// </summary>
		private string displayNamePropertyStorage = string.Empty;

		/// <summary>
		/// DisplayName domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("40c61eba-bc04-4d16-a89b-471c5c5c03c0")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/DisplayName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/DisplayName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/DisplayName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string DisplayName
		{
			// DebuggerStepThrough makes the debugger step over these one-line accessors instead of
			// into them.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.displayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the singleton handler rather than assigning the field,
				// so every change made through the property raises the change notifications. The
				// getter reads the field directly and raises nothing.
				global::Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property DisplayName.
		/// </summary>
		public static readonly global::System.Guid DisplayNameDomainPropertyId = new global::System.Guid(0x40c61eba, 0xbc04, 0x4d16, 0xa8, 0x9b, 0x47, 0x1c, 0x5c, 0x5c, 0x03, 0xc0);

		#region DisplayNamePropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property NamedDomainElement.DisplayName.
		/// </summary>
		internal sealed class DisplayNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.NamedDomainElement, string>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private DisplayNamePropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Each handler reports the same Guid as its property's DomainObjectId attribute
				// text. The Guid built from numbers and the attribute string must stay the same
				// value, or the handler and the property will carry different ids.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the NamedDomainElement.DisplayName property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element)
			{
				// Every handler rejects a null element with ArgumentNullException before touching
				// storage, so a null element never reaches the field access.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the field directly and raises no notification; reading is free of side
				// effects.
				return element.displayNamePropertyStorage;
			}

			/// <summary>
			/// Sets the NamedDomainElement.DisplayName property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue rather than the field so that the
				// comparison and both notifications use the same value the getter reports.
				string oldValue = this.GetValue(element);
				// The equality test makes a repeated assignment a no-op, so setting the same text
				// twice raises no notifications. The test is ordinal string equality, so null and
				// the empty string count as different: assigning null over the initial empty
				// string does raise a change.
				if (newValue != oldValue)
				{
					// ValueChanging must run while the field still holds the old value, and
					// ValueChanged only after the write, so listeners see the old state before the
					// change and the new state after it. Swapping these three lines would hand
					// listeners a stored value that does not match the arguments they receive.
					this.ValueChanging(element, oldValue, newValue);
					// This handler is the only code shown that writes displayNamePropertyStorage
					// after construction. Writing the field anywhere else would bypass the change
					// notifications.
					element.displayNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayNamePropertyHandler();
		}

		#endregion

		/// <summary>
		/// No initializer, so a new element starts with the TrackingEnum member whose underlying
		/// value is zero.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isDisplayNameTrackingPropertyStorage;

		/// <summary>
		/// IsDisplayNameTracking domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1860af85-15c6-49bb-bdde-2d0d14236496")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/IsDisplayNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/IsDisplayNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/IsDisplayNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.ReadOnly(true)]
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
				// Like the other setters, this routes through the handler so that a change, even
				// one made from code despite the read-only grid attribute, raises ValueChanging
				// and ValueChanged.
				global::Synedor.PDE.LanguageDSL.NamedDomainElement.IsDisplayNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property IsDisplayNameTracking.
		/// </summary>
		public static readonly global::System.Guid IsDisplayNameTrackingDomainPropertyId = new global::System.Guid(0x1860af85, 0x15c6, 0x49bb, 0xbd, 0xde, 0x2d, 0x0d, 0x14, 0x23, 0x64, 0x96);

		#region IsDisplayNameTrackingPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property NamedDomainElement.IsDisplayNameTracking.
		/// </summary>
		internal sealed class IsDisplayNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.NamedDomainElement, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private IsDisplayNameTrackingPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the IsDisplayNameTracking id, which must equal the Guid in that
				// property's DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.NamedDomainElement.IsDisplayNameTrackingDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the NamedDomainElement.IsDisplayNameTracking property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isDisplayNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets the NamedDomainElement.IsDisplayNameTracking property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
				// Enum values are compared by their underlying number, so only an actual change of
				// member raises notifications.
				if (newValue != oldValue)
				{
					// Notification order matters here too: ValueChanging sees the old stored
					// value, ValueChanged the new one.
					this.ValueChanging(element, oldValue, newValue);
					element.isDisplayNameTrackingPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.NamedDomainElement.IsDisplayNameTrackingPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.NamedDomainElement.IsDisplayNameTrackingPropertyHandler();
		}

		#endregion

		/// <summary>
		/// Starts as the empty string rather than null, so Description reads as empty text until it
		/// is set.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Description domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("02323aec-38b2-4f36-8e7f-00199da6d2ab")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Description.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Description.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Description.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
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
				global::Synedor.PDE.LanguageDSL.NamedDomainElement.DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property Description.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x02323aec, 0x38b2, 0x4f36, 0x8e, 0x7f, 0x00, 0x19, 0x9d, 0xa6, 0xd2, 0xab);

		#region DescriptionPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property NamedDomainElement.Description.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.NamedDomainElement, string>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private DescriptionPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the Description id, which must equal the Guid in that property's
				// DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.NamedDomainElement.DescriptionDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the NamedDomainElement.Description property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets the NamedDomainElement.Description property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// Ordinal string comparison: the same text assigned again raises nothing, while
				// null over empty text does count as a change.
				if (newValue != oldValue)
				{
					// ValueChanging runs before the write and ValueChanged after it; keep this
					// order so listeners see consistent state.
					this.ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.NamedDomainElement.DescriptionPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.NamedDomainElement.DescriptionPropertyHandler();
		}

		#endregion

		/// <summary>
		/// The DebuggerDisplay attribute on the class names this field directly, so renaming it
		/// breaks the debugger display text. It starts as the empty string, so a new element shows
		/// an empty Name.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Name domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.ElementNameAttribute]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("29d0bfa5-62ea-426d-8267-d070be057422")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.NamedDomainElement/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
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
				// Routes through the handler so that a rename raises the change notifications.
				global::Synedor.PDE.LanguageDSL.NamedDomainElement.NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property Name.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x29d0bfa5, 0x62ea, 0x426d, 0x82, 0x67, 0xd0, 0x70, 0xbe, 0x05, 0x74, 0x22);

		#region NamePropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property NamedDomainElement.Name.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.NamedDomainElement, string>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private NamePropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the Name id, which must equal the Guid in that property's DomainObjectId
				// attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.NamedDomainElement.NameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the NamedDomainElement.Name property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the stored name as it is, which may be null if null was assigned.
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets the NamedDomainElement.Name property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.NamedDomainElement element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// Assigning the current name again raises no notifications; null and empty text
				// are treated as different names.
				if (newValue != oldValue)
				{
					// Keep ValueChanging before the write and ValueChanged after it, so listeners
					// receive the old name while it is still stored and the new name once it is.
					this.ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.NamedDomainElement.NamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.NamedDomainElement.NamePropertyHandler();
		}

		#endregion

		#endregion
	}

	#endregion

}