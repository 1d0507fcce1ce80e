namespace Synedor.PDE.LanguageDSL
{
	#region GeneratedDomainElement domain class

	/// <summary>
	/// GeneratedDomainElement domain class.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("150e1bd7-0f5d-4852-899a-021ed03fefe9")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract class GeneratedDomainElement : global::Synedor.PDE.LanguageDSL.NamedDomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// GeneratedDomainElement domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x150e1bd7, 0x0f5d, 0x4852, 0x89, 0x9a, 0x02, 0x1e, 0xd0, 0x3f, 0xef, 0xe9);

		/// <summary>
		/// GeneratedDomainElement domain class constructor.
		/// </summary>
		/// <param name="partition">Domain Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">Initial list of assigned properties.</param>
		protected GeneratedDomainElement(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// No initializer, so GeneratesDoubleDerived starts as false.
		/// </summary>
		private bool generatesDoubleDerivedPropertyStorage;

		/// <summary>
		/// GeneratesDoubleDerived domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("428af4d6-ac29-4f26-8862-9e06dcaf937c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/GeneratesDoubleDerived.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/GeneratesDoubleDerived.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/GeneratesDoubleDerived.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool GeneratesDoubleDerived
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.generatesDoubleDerivedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.GeneratesDoubleDerivedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property GeneratesDoubleDerived.
		/// </summary>
		public static readonly global::System.Guid GeneratesDoubleDerivedDomainPropertyId = new global::System.Guid(0x428af4d6, 0xac29, 0x4f26, 0x88, 0x62, 0x9e, 0x06, 0xdc, 0xaf, 0x93, 0x7c);

		#region GeneratesDoubleDerivedPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property GeneratedDomainElement.GeneratesDoubleDerived.
		/// </summary>
		internal sealed class GeneratesDoubleDerivedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.GeneratedDomainElement, bool>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private GeneratesDoubleDerivedPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the GeneratesDoubleDerived id, which must equal the Guid in that
				// property's DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.GeneratesDoubleDerivedDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the GeneratedDomainElement.GeneratesDoubleDerived property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.generatesDoubleDerivedPropertyStorage;
			}

			/// <summary>
			/// Sets the GeneratedDomainElement.GeneratesDoubleDerived property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// A bool can only flip between false and true, so notifications fire only when the
				// value actually flips.
				if (newValue != oldValue)
				{
					// ValueChanging before the write and ValueChanged after it; reordering would
					// give listeners stored state that does not match the arguments.
					this.ValueChanging(element, oldValue, newValue);
					element.generatesDoubleDerivedPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.GeneratesDoubleDerivedPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.GeneratesDoubleDerivedPropertyHandler();
		}

		#endregion

		/// <summary>
		/// No initializer, so HasCustomConstructor starts as false.
		/// </summary>
		private bool hasCustomConstructorPropertyStorage;

		/// <summary>
		/// HasCustomConstructor domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f3504032-1129-46a2-a263-26053ae31e62")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/HasCustomConstructor.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/HasCustomConstructor.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/HasCustomConstructor.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool HasCustomConstructor
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.hasCustomConstructorPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.HasCustomConstructorPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property HasCustomConstructor.
		/// </summary>
		public static readonly global::System.Guid HasCustomConstructorDomainPropertyId = new global::System.Guid(0xf3504032, 0x1129, 0x46a2, 0xa2, 0x63, 0x26, 0x05, 0x3a, 0xe3, 0x1e, 0x62);

		#region HasCustomConstructorPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property GeneratedDomainElement.HasCustomConstructor.
		/// </summary>
		internal sealed class HasCustomConstructorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.GeneratedDomainElement, bool>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private HasCustomConstructorPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the HasCustomConstructor id, which must equal the Guid in that
				// property's DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.HasCustomConstructorDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the GeneratedDomainElement.HasCustomConstructor property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.hasCustomConstructorPropertyStorage;
			}

			/// <summary>
			/// Sets the GeneratedDomainElement.HasCustomConstructor property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Assigning the value it already holds raises no notifications.
				if (newValue != oldValue)
				{
					// The same Changing, write, Changed order as the other handlers; keep it.
					this.ValueChanging(element, oldValue, newValue);
					element.hasCustomConstructorPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.HasCustomConstructorPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.HasCustomConstructorPropertyHandler();
		}

		#endregion

		/// <summary>
		/// This initializer must match the DefaultValue attribute on the property below, Public. If
		/// they differ, the property grid treats the starting value as non-default.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.AccessModifier accessModifierPropertyStorage = global::Synedor.PDE.LanguageDSL.AccessModifier.Public;

		/// <summary>
		/// AccessModifier domain property.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.AccessModifier.Public)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9554f9b3-8587-4aeb-9a67-6780b30905bd")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/AccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/AccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/AccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.AccessModifier AccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.accessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.AccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property AccessModifier.
		/// </summary>
		public static readonly global::System.Guid AccessModifierDomainPropertyId = new global::System.Guid(0x9554f9b3, 0x8587, 0x4aeb, 0x9a, 0x67, 0x67, 0x80, 0xb3, 0x09, 0x05, 0xbd);

		#region AccessModifierPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property GeneratedDomainElement.AccessModifier.
		/// </summary>
		internal sealed class AccessModifierPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.GeneratedDomainElement, global::Synedor.PDE.LanguageDSL.AccessModifier>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private AccessModifierPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the AccessModifier id, which must equal the Guid in that property's
				// DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.AccessModifierDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the GeneratedDomainElement.AccessModifier property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.accessModifierPropertyStorage;
			}

			/// <summary>
			/// Sets the GeneratedDomainElement.AccessModifier property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = this.GetValue(element);
				// Only a change to a different AccessModifier member raises notifications.
				if (newValue != oldValue)
				{
					// ValueChanging sees the old modifier still stored, ValueChanged sees the new
					// one.
					this.ValueChanging(element, oldValue, newValue);
					element.accessModifierPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.AccessModifierPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.AccessModifierPropertyHandler();
		}

		#endregion

		/// <summary>
		/// This initializer must match the DefaultValue attribute on the property below, None, so
		/// the starting value counts as the default.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.InheritanceModifier inheritanceModifierPropertyStorage = global::Synedor.PDE.LanguageDSL.InheritanceModifier.None;

		/// <summary>
		/// InheritanceModifier domain property.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.InheritanceModifier.None)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c55506b1-10fc-45ca-b949-19b084f4bb85")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/InheritanceModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/InheritanceModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/InheritanceModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.InheritanceModifier InheritanceModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.inheritanceModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.InheritanceModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property InheritanceModifier.
		/// </summary>
		public static readonly global::System.Guid InheritanceModifierDomainPropertyId = new global::System.Guid(0xc55506b1, 0x10fc, 0x45ca, 0xb9, 0x49, 0x19, 0xb0, 0x84, 0xf4, 0xbb, 0x85);

		#region InheritanceModifierPropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property GeneratedDomainElement.InheritanceModifier.
		/// </summary>
		internal sealed class InheritanceModifierPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.GeneratedDomainElement, global::Synedor.PDE.LanguageDSL.InheritanceModifier>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private InheritanceModifierPropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the InheritanceModifier id, which must equal the Guid in that property's
				// DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.InheritanceModifierDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the GeneratedDomainElement.InheritanceModifier property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.InheritanceModifier GetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.inheritanceModifierPropertyStorage;
			}

			/// <summary>
			/// Sets the GeneratedDomainElement.InheritanceModifier property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element, global::Synedor.PDE.LanguageDSL.InheritanceModifier newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.InheritanceModifier oldValue = this.GetValue(element);
				// Only a change to a different InheritanceModifier member raises notifications.
				if (newValue != oldValue)
				{
					// Keep ValueChanging before the write and ValueChanged after it.
					this.ValueChanging(element, oldValue, newValue);
					element.inheritanceModifierPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.InheritanceModifierPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.InheritanceModifierPropertyHandler();
		}

		#endregion

		/// <summary>
		/// This literal must stay identical to the DefaultValue attribute text on the Namespace
		/// property; if the two drift apart, a new element's namespace no longer counts as the
		/// default.
		/// </summary>
		private string namespacePropertyStorage = "DslEditor.Model";

		/// <summary>
		/// Namespace domain property.
		/// </summary>
		[global::System.ComponentModel.DefaultValue("DslEditor.Model")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3afd39f2-7ca6-44bb-a865-264143285683")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/Namespace.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/Namespace.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.GeneratedDomainElement/Namespace.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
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
				// Routes through the handler so that a namespace change raises the change
				// notifications.
				global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.NamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// DomainProperty Id for domain property Namespace.
		/// </summary>
		public static readonly global::System.Guid NamespaceDomainPropertyId = new global::System.Guid(0x3afd39f2, 0x7ca6, 0x44bb, 0xa8, 0x65, 0x26, 0x41, 0x43, 0x28, 0x56, 0x83);

		#region NamespacePropertyHandler

		/// <summary>
		/// DomainPropertyValueHandler for property GeneratedDomainElement.Namespace.
		/// </summary>
		internal sealed class NamespacePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.GeneratedDomainElement, string>
		{
			/// <summary>
			/// Private constructor prevents other instances from being created. Use <see cref="Instance"/> instead.
			/// </summary>
			private NamespacePropertyHandler()
			{
			}

			/// <summary>
			/// DomainPropertyValueHandler DomainPropertyId.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Returns the Namespace id, which must equal the Guid in that property's
				// DomainObjectId attribute.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.NamespaceDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of the GeneratedDomainElement.Namespace property for the given element.
			/// </summary>
			/// <param name="element">Element to get value for.</param>
			/// <returns>Property value.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the stored namespace as it is, which may be null or empty if either was
				// assigned.
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets the GeneratedDomainElement.Namespace property of the given element, raising change notifications when the value differs.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">Value assigned to the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// Ordinal string comparison: reassigning the same namespace raises nothing, but
				// null versus the starting text is a change.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the old namespace is still stored, ValueChanged
					// after the new one is written.
					this.ValueChanging(element, oldValue, newValue);
					element.namespacePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton instance of this DomainPropertyValueHandler.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.NamespacePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.GeneratedDomainElement.NamespacePropertyHandler();
		}

		#endregion

		#endregion
	}

	#endregion
}
