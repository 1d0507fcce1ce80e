namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainRole

	/// <summary>
	/// SerializedDomainRole
	/// </summary>
	/// <remarks>
	/// If you are going to modify the constructors for this class or use
	/// it directly in a .NET event handler, please be sure that you are familiar
	/// with how .NET event handlers deal with references to garbage collected
	/// objects.
	/// </remarks>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("f44c1d91-023c-4c98-9b8e-d1fc680e4f89")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRole.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRole.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class SerializedDomainRole : global::Synedor.PDE.LanguageDSL.SerializationElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SerializedDomainRole domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf44c1d91, 0x023c, 0x4c98, 0x9b, 0x8e, 0xd1, 0xfc, 0x68, 0x0e, 0x4f, 0x89);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		public SerializedDomainRole(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(SerializedDomainRole.DomainClassId)), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor which specifies a partition where an instance element will be created.
		/// This constructor is used during deserialization, Partitioning and DeepCopy
		/// </summary>
		/// <param name="partition">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		/// <remarks>
		/// Do not directly call this constructor. Instead, call <see cref="global::Microsoft.VisualStudio.Modeling.Partition.CreateElement{T}"/>
		/// to create elements in partitions.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public SerializedDomainRole(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Domain Properties

		#region SerializationName domain property code

		/// <summary>
		/// SerializationName domain property Id.
		/// </summary>
		public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0xd074d7f6, 0xb45b, 0x4c27, 0xa4, 0x24, 0x73, 0x42, 0x29, 0x4b, 0xe0, 0xd4);

		/// <summary>
		/// Storage starts as an empty string, so a new element reports "" rather than null. A null
		/// can still be stored through the setter, because the handler does not check the value.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d074d7f6-b45b-4c27-a424-7342294be0d4")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::System.String SerializationName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter reads the field directly and does not go through the handler; only
				// writes are routed through it.
				return this.serializationNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the singleton handler so that every assignment raises
				// the store's change events. It does not write the field itself.
				global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor SerializationName
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.String serializationNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty ValueHandler for SerializationName.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class SerializationNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainRole, global::System.String>
		{
			/// <summary>
			/// The constructor is private so that the static Instance is the only handler; every
			/// element of this class shares it.
			/// </summary>
			private SerializationNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationNamePropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SerializedDomainRole.SerializationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.String GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element)
			{
				// The handler is shared and holds no element, so the element must always be passed
				// in; null is rejected.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationNamePropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = this.GetValue(element);
				// Setting a value equal to the current one returns without raising ValueChanging
				// or ValueChanged, so no-op assignments leave no change record. String inequality
				// here compares contents, not references.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written so that handlers still
					// see the old value on the element. ValueChanged runs after the write, once
					// the new value is in place.
					this.ValueChanging(element, oldValue, newValue);
					// This is the only write to the storage field. Assigning the field anywhere
					// else would skip the change notifications.
					element.serializationNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region SerializationAttributeName domain property code

		/// <summary>
		/// SerializationAttributeName domain property Id.
		/// </summary>
		public static readonly global::System.Guid SerializationAttributeNameDomainPropertyId = new global::System.Guid(0x5fe764d1, 0x0df6, 0x4294, 0xb6, 0x74, 0x42, 0x78, 0x81, 0xc7, 0x97, 0x5e);

		/// <summary>
		/// Like SerializationName, this starts as an empty string and accepts null through the
		/// setter.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("5fe764d1-0df6-4294-b674-427881c7975e")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationAttributeName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationAttributeName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.SerializedDomainRole/SerializationAttributeName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::System.String SerializationAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializationAttributeNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// All writes go through the handler so that the store sees the change.
				global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationAttributeNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor SerializationAttributeName
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification = "Generated code.")]
		private global::System.String serializationAttributeNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty ValueHandler for SerializationAttributeName.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Generated code.")]
		internal sealed class SerializationAttributeNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainRole, global::System.String>
		{
			private SerializationAttributeNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationAttributeNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainRole.SerializationAttributeNamePropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SerializedDomainRole.SerializationAttributeNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.String GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationAttributeNamePropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = this.GetValue(element);
				// No change events are raised when the new name equals the stored one.
				if (newValue != oldValue)
				{
					// The order is ValueChanging, then the write, then ValueChanged, exactly as
					// for SerializationName.
					this.ValueChanging(element, oldValue, newValue);
					element.serializationAttributeNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Roles

		/// <summary>
		/// Gets or sets the linked element(s) playing the DomainRole role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole DomainRole
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when the role has no SerializedDomainRoleReferencesDomainRole
				// link.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting this replaces the single SerializedDomainRoleReferencesDomainRole link
				// for this role.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.SerializedDomainRoleDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets or sets the linked element(s) playing the SerializedRelationship role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedRelationship SerializedRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no SerializedRelationshipHasSerializedDomainRoles link
				// exists, or when the linked element is not a SerializedRelationship.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning a relationship relinks this role through
				// SerializedRelationshipHasSerializedDomainRoles. The previous link for this role
				// is replaced.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets or sets the linked element(s) playing the SerializationClass role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no SerializedDomainRoleReferencesSerializationClass link
				// exists.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This replaces the existing SerializedDomainRoleReferencesSerializationClass link
				// for this role.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.SerializedDomainRoleDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion

	#region Validation

	/// <summary>
	/// Validation
	/// </summary>
	/// <remarks>
	/// If you are going to modify the constructors for this class or use
	/// it directly in a .NET event handler, please be sure that you are familiar
	/// with how .NET event handlers deal with references to garbage collected
	/// objects.
	/// </remarks>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("69e03ca4-2947-4651-9220-67707c7f0f7d")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class Validation : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Validation domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x69e03ca4, 0x2947, 0x4651, 0x92, 0x20, 0x67, 0x70, 0x7c, 0x7f, 0x0f, 0x7d);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		public Validation(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(Validation.DomainClassId)), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor which specifies a partition where an instance element will be created.
		/// This constructor is used during deserialization, Partitioning and DeepCopy
		/// </summary>
		/// <param name="partition">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		/// <remarks>
		/// Do not directly call this constructor. Instead, call <see cref="global::Microsoft.VisualStudio.Modeling.Partition.CreateElement{T}"/>
		/// to create elements in partitions.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public Validation(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Domain Properties

		#region UseLoad domain property code

		/// <summary>
		/// UseLoad domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseLoadDomainPropertyId = new global::System.Guid(0xdd1eb631, 0x9a07, 0x4341, 0xb6, 0x3e, 0xd6, 0x9d, 0xa8, 0x9a, 0xe1, 0x2b);

		/// <summary>
		/// DefaultValue(true) must match the field's initial value of true. If the two differed, a
		/// new element would report a value the property grid treats as changed from its default.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("dd1eb631-9a07-4341-b63e-d69da89ae12b")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation/UseLoad.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation/UseLoad.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.Validation/UseLoad.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean UseLoad
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useLoadPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.Validation.UseLoadPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor UseLoad
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.Boolean useLoadPropertyStorage = true;

		/// <summary>
		/// DomainProperty ValueHandler for UseLoad.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class UseLoadPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.Validation, global::System.Boolean>
		{
			/// <summary>
			/// This is a private constructor for the single shared handler; the same pattern is
			/// used for every property handler in this file.
			/// </summary>
			private UseLoadPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.Validation.UseLoadPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.Validation.UseLoadPropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Validation.UseLoadDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.Validation element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useLoadPropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.Validation element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = this.GetValue(element);
				// A bool that is set to its current value raises no events.
				if (newValue != oldValue)
				{
					// ValueChanging comes before the write and ValueChanged after it; the same
					// order holds in every handler here.
					this.ValueChanging(element, oldValue, newValue);
					element.useLoadPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region UseMenu domain property code

		/// <summary>
		/// UseMenu domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseMenuDomainPropertyId = new global::System.Guid(0xb0a7015d, 0x8f23, 0x4994, 0xb3, 0x81, 0x44, 0xe0, 0x39, 0x2f, 0xb5, 0xdd);

		/// <summary>
		/// Like UseLoad, this defaults to true in both the attribute and the field, so the two must
		/// be changed together.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("b0a7015d-8f23-4994-b381-44e0392fb5dd")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation/UseMenu.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation/UseMenu.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.Validation/UseMenu.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean UseMenu
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useMenuPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.Validation.UseMenuPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor UseMenu
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.Boolean useMenuPropertyStorage = true;

		/// <summary>
		/// DomainProperty ValueHandler for UseMenu.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class UseMenuPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.Validation, global::System.Boolean>
		{
			private UseMenuPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.Validation.UseMenuPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.Validation.UseMenuPropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Validation.UseMenuDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.Validation element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useMenuPropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.Validation element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.useMenuPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region UseOpen domain property code

		/// <summary>
		/// UseOpen domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseOpenDomainPropertyId = new global::System.Guid(0x5d3af6e4, 0x587a, 0x47af, 0xac, 0xfe, 0x73, 0xbd, 0x4c, 0x38, 0x42, 0x1e);

		/// <summary>
		/// This defaults to true; the DefaultValue attribute and the field initializer must stay
		/// equal.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("5d3af6e4-587a-47af-acfe-73bd4c38421e")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation/UseOpen.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation/UseOpen.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.Validation/UseOpen.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean UseOpen
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useOpenPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.Validation.UseOpenPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor UseOpen
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.Boolean useOpenPropertyStorage = true;

		/// <summary>
		/// DomainProperty ValueHandler for UseOpen.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class UseOpenPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.Validation, global::System.Boolean>
		{
			private UseOpenPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.Validation.UseOpenPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.Validation.UseOpenPropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Validation.UseOpenDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.Validation element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useOpenPropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.Validation element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.useOpenPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region UseSave domain property code

		/// <summary>
		/// UseSave domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseSaveDomainPropertyId = new global::System.Guid(0xc36dc085, 0x3bc1, 0x4470, 0x80, 0x7b, 0xf3, 0xda, 0xcf, 0xb9, 0xe8, 0xbf);

		/// <summary>
		/// This defaults to true; the DefaultValue attribute and the field initializer must stay
		/// equal.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c36dc085-3bc1-4470-807b-f3dacfb9e8bf")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation/UseSave.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation/UseSave.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.Validation/UseSave.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean UseSave
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useSavePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.Validation.UseSavePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor UseSave
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.Boolean useSavePropertyStorage = true;

		/// <summary>
		/// DomainProperty ValueHandler for UseSave.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class UseSavePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.Validation, global::System.Boolean>
		{
			private UseSavePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.Validation.UseSavePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.Validation.UseSavePropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Validation.UseSaveDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.Validation element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useSavePropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.Validation element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = this.GetValue(element);
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.useSavePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion

		#region UseAutoValidation domain property code

		/// <summary>
		/// UseAutoValidation domain property Id.
		/// </summary>
		public static readonly global::System.Guid UseAutoValidationDomainPropertyId = new global::System.Guid(0xb2f0d280, 0x0cbe, 0x400b, 0x9d, 0xf6, 0x73, 0x3f, 0x29, 0x26, 0x32, 0xe2);

		/// <summary>
		/// This defaults to true, as do the other four switches, so a new Validation element has
		/// every trigger turned on.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("b2f0d280-0cbe-400b-9df6-733f292632e2")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.Validation/UseAutoValidation.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.Validation/UseAutoValidation.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.Validation/UseAutoValidation.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean UseAutoValidation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.useAutoValidationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Synedor.PDE.LanguageDSL.Validation.UseAutoValidationPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// StorageFor UseAutoValidation
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="Generated code.")]
		private global::System.Boolean useAutoValidationPropertyStorage = true;

		/// <summary>
		/// DomainProperty ValueHandler for UseAutoValidation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Generated code.")]
		internal sealed class UseAutoValidationPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.Validation, global::System.Boolean>
		{
			private UseAutoValidationPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Value Handler Singleton instance.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.Validation.UseAutoValidationPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.Validation.UseAutoValidationPropertyHandler();

			/// <summary> 
			/// The Domain Property Id associated with this handler.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return Validation.UseAutoValidationDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the property value from the element.
			/// </summary>
			/// <param name="element">
			/// The element from which to fetch the property value.
			/// </param>
			/// <returns>
			/// The current value of the property.
			/// </returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.Validation element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.useAutoValidationPropertyStorage;
			}

			/// <summary>
			/// Sets the property value on the element
			/// </summary>
			/// <param name="element">
			/// The element on which to set the value
			/// </param>
			/// <param name="newValue">
			/// The value to which to set the property.
			/// </param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.Validation element, global::System.Boolean newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = this.GetValue(element);
				// Reassigning the current value is skipped, so turning a switch off when it is
				// already off produces no change record.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.useAutoValidationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Roles

		/// <summary>
		/// Gets or sets the linked element(s) playing the MetaModel role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This returns null when no MetaModelHasValidation link exists.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This replaces the existing MetaModelHasValidation link for this element.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.ValidationDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion

	#region DiagramViewBase

	/// <summary>
	/// Represents the configured state of view on a diagram, including the abstract syntax 
	/// and the visual representation
	/// </summary>
	/// <remarks>
	/// If you are going to modify the constructors for this class or use
	/// it directly in a .NET event handler, please be sure that you are familiar
	/// with how .NET event handlers deal with references to garbage collected
	/// objects.
	/// </remarks>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("fd257395-3eb9-4164-b513-00783afd0c85")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DiagramView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DiagramView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public abstract class DiagramViewBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DiagramViewBase domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xfd257395, 0x3eb9, 0x4164, 0xb5, 0x13, 0x00, 0x78, 0x3a, 0xfd, 0x0c, 0x85);

		/// <summary>
		/// Constructor which specifies a partition where an instance element will be created.
		/// This constructor is used during deserialization, Partitioning and DeepCopy
		/// </summary>
		/// <param name="partition">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		/// <remarks>
		/// Do not directly call this constructor. Instead, call <see cref="global::Microsoft.VisualStudio.Modeling.Partition.CreateElement{T}"/>
		/// to create elements in partitions.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DiagramViewBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Domain Roles

		/// <summary>
		/// Gets the linked element(s) playing the DiagramClassView role.
		/// </summary>
		/// <value>A <see cref="global::Microsoft.VisualStudio.Modeling.LinkedElementCollection{T}" /> of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClassView" />.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClassView> DiagramClassViews
		{
			// The collection reflects the current links. Adding or removing items creates or
			// deletes DiagramViewHasDiagramClassViews links; no copy is made.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClassView>, global::Synedor.PDE.LanguageDSL.DiagramClassView>(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
			}
		}

		/// <summary>
		/// Gets or sets the linked element(s) playing the ViewContext role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ViewContext ViewContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// With no ViewContextHasDiagramView link this returns null. The "as" cast also
				// yields null if the linked element is not a ViewContext.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.DiagramViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.ViewContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This replaces whatever ViewContext link exists for this role, so a diagram view
				// is tied to at most one view context.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.DiagramViewDomainRoleId, value);
			}
		}
		#endregion

		#region Merge

		/// <summary>
		/// Determines whether the specified element can be merged.
		/// </summary>
		/// <param name="rootElement">
		/// The <see cref="global::Microsoft.VisualStudio.Modeling.ProtoElementBase"/> to merge with this model element.
		/// </param>
		/// <param name="elementGroupPrototype">
		/// An <see cref="global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype"/> containing all of the elements to be merged.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the element can be merged; otherwise <see langword="false"/>
		/// </returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is checked before the root, so a null prototype throws even when the
			// root is null.
			if (elementGroupPrototype == null) throw new global::System.ArgumentNullException("elementGroupPrototype");

			// With a null root the decision is left entirely to the base class.
			if(null != rootElement)
			{
			
				// The class info is looked up in this element's own partition directory, so the
				// root's class id must be registered with this store's domain model.
				Microsoft.VisualStudio.Modeling.DomainClassInfo DiagramClassViewDomainClassInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also accepts subclasses of DiagramClassView, which matches the "as
				// DiagramClassView" cast in MergeRelate. When this returns false, other element
				// types may still be accepted by the base class.
				if (DiagramClassViewDomainClassInfo.IsDerivedFrom(DiagramClassView.DomainClassId))
				{
					return true;
				}
			}
			// When the root is not a class view, the base class decides, so any merge rules it has
			// still apply.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Tries to find if there is link between current ModelElement and the source with given Role Guid else it will create a new link between
		/// model element and target is identified for it.
		/// </summary>
		/// <param name="sourceElement">
		/// Element from the fragment that forms the root of the element tree being merged.
		/// </param>
		/// <param name="elementGroup">
		/// Keeps track of the mapping between the elements in the serialized data and the newly
		/// created in-memory elements.
		/// </param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");

			// A source of any class derived from DiagramClassView takes this branch. Anything
			// else, including extension elements, falls through to the else branch.
			DiagramClassView DiagramClassView = sourceElement as DiagramClassView;
			if (null != DiagramClassView)
			{
				// Adding to the role collection creates the DiagramViewHasDiagramClassViews link.
				// This is what attaches a merged class view to this diagram view.
				this.DiagramClassViews.Add(DiagramClassView);
			}
			else
			{
				if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement)
				{
					// The context key is read from the top-level transaction, not the current
					// nested one, so a flag set by whoever opened the outer transaction is still
					// seen inside nested merges. Only extension elements reach this check; any
					// other source that is not a DiagramClassView goes straight to the base merge.
					if (sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
					{
						//This means it is a merge related to the "Dynamic Constraints Visualization Alignment"
						//This will be handled in ExtensionElement and thus we just return here to avoid "base.MergeRelate" which will throw
						//"Multiplicity Error "
						return;
					}
				}
				// The base merge is reached for any source that is not a class view and is not the
				// flagged extension element. The comment above records that, in the flagged case,
				// this call would raise a multiplicity error.
				base.MergeRelate(sourceElement, elementGroup);
			}
		}
		/// <summary>
		/// Removes the opposite side of the relationship and the element from the source element.
		/// </summary>
		/// <param name="sourceElement">
		/// The Source Element in the Pattern Model relationship.
		/// </param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			DiagramClassView DiagramClassView = sourceElement as DiagramClassView;
			if (null != DiagramClassView)
			{
				// The cast to DiagramView assumes this element is a DiagramView. An instance of
				// any other subclass of DiagramViewBase would fail here with an
				// InvalidCastException. If several links join the same pair, each one is removed.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.GetLinks((global::Synedor.PDE.LanguageDSL.DiagramView)this, DiagramClassView))
				{
					// Passing both role ids stops the deletion from spreading to either role
					// player. Only the link goes, so the class view survives the disconnect and
					// can be related again, for example by a later MergeRelate.
					link.Delete(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId);
				}
			}
			else
			{
				// Sources that are not class views are disconnected by the base class, which
				// mirrors the split in MergeRelate.
				base.MergeDisconnect(sourceElement);
			}
		}
		#endregion
	}
	#endregion

	#region DiagramView

	/// <summary>
	/// Represents the configured state of view on a diagram, including the abstract syntax 
	/// and the visual representation
	/// </summary>
	/// <remarks>
	/// If you are going to modify the constructors for this class or use
	/// it directly in a .NET event handler, please be sure that you are familiar
	/// with how .NET event handlers deal with references to garbage collected
	/// objects.
	/// </remarks>
	[global::System.CLSCompliant(true)]
	public class DiagramView : global::Synedor.PDE.LanguageDSL.DiagramViewBase
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Store"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		public DiagramView(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(DiagramView.DomainClassId)), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor which specifies a partition where an instance element will be created.
		/// This constructor is used during deserialization, Partitioning and DeepCopy
		/// </summary>
		/// <param name="partition">
		/// <see cref="global::Microsoft.VisualStudio.Modeling.Partition"/> where the element is to be created.
		/// </param>
		/// <param name="propertyAssignments">
		/// List of domain property id/value pairs to set once the element is created.
		/// </param>
		/// <remarks>
		/// Do not directly call this constructor. Instead, call <see cref="global::Microsoft.VisualStudio.Modeling.Partition.CreateElement{T}"/>
		/// to create elements in partitions.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DiagramView(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
