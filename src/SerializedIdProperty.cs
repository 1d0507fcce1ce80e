namespace Synedor.PDE.LanguageDSL
{
	#region SerializedIdProperty domain class

	/// <summary>
	/// DomainClass SerializedIdProperty.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("f47aabf7-6d3d-4b0e-95f3-c714ad611cf4")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::System.CLSCompliant(true)]
	public class SerializedIdProperty : global::Synedor.PDE.LanguageDSL.SerializationAttributeElement
	{
		#region Constants

		/// <summary>
		/// SerializedIdProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf47aabf7, 0x6d3d, 0x4b0e, 0x95, 0xf3, 0xc7, 0x14, 0xad, 0x61, 0x1c, 0xf4);

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs a new SerializedIdProperty.
		/// </summary>
		public SerializedIdProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedIdProperty.DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructs a new SerializedIdProperty.
		/// </summary>
		public SerializedIdProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			
				: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Domain properties
		
		#region Name domain property

		/// <summary>
		/// DomainObjectId for domain property Name.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'NamePropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xf8c74823, 0x186d, 0x48a9, 0xa3, 0xf0, 0x8b, 0x94, 0x84, 0x33, 0x59, 0xf3);

		/// <summary>
		/// Storage for Name.
		/// </summary>
		private string namePropertyStorage = "Id";

		/// <summary>
		/// Gets or sets the value of the Name domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("f8c74823-186d-48a9-a3f0-8b94843359f3")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue("Id")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.ReadOnly(true)]
		public string Name
		{
			// Read directly from the field. The default is "Id", matching the DefaultValue
			// attribute.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return namePropertyStorage;
			}
			// ReadOnly(true) only locks the property grid. Code can still assign through this
			// setter, and the handler will notify the store.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property Name.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedIdProperty, string>
		{
			/// <summary>
			/// Private, so Instance is the only NamePropertyHandler, shared by all
			/// SerializedIdProperty elements.
			/// </summary>
			private NamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for Name for the GetValue and SetValue methods in the SerializedIdProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on the Name property.
					return global::Synedor.PDE.LanguageDSL.SerializedIdProperty.NameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the Name domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <returns>Access controlled value of the Name domain property.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element)
			{
				// Rejects a null element.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the Name domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element, string newValue)
			{
				// Rejects a null element before the old value is read.
				if(element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// Comparison is by string value. Writing "Id" over the default "Id" fires nothing,
				// but writing null or an empty string is a change.
				if (newValue != oldValue)
				{
					// Notify before the write so listeners see the old name, then after the write
					// so they see the new one.
					base.ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the Name domain property in the SerializedIdProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedIdProperty.NamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedIdProperty.NamePropertyHandler();
			
		}
		#endregion
		#region SerializationName domain property

		/// <summary>
		/// DomainObjectId for domain property SerializationName.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'SerializationNamePropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0x7ac6784f, 0x2b81, 0x4c89, 0x95, 0xb6, 0x5f, 0x7c, 0x60, 0x5a, 0x5b, 0xc1);

		/// <summary>
		/// Storage for SerializationName.
		/// </summary>
		private string serializationNamePropertyStorage = "Id";

		/// <summary>
		/// Gets or sets the value of the SerializationName domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7ac6784f-2b81-4c89-95b6-5f7c605a5bc1")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue("Id")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.ReadOnly(true)]
		public string SerializationName
		{
			// Starts as "Id", the same as Name, and matches its DefaultValue attribute. The two
			// fields are stored separately, so changing one does not change the other.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return serializationNamePropertyStorage;
			}
			// Also marked ReadOnly for the grid only. Code can still write it through the handler.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property SerializationName.
		/// </summary>
		internal sealed class SerializationNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedIdProperty, string>
		{
			/// <summary>
			/// Private, so Instance is the only instance.
			/// </summary>
			private SerializationNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for SerializationName for the GetValue and SetValue methods in the SerializedIdProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on
					// SerializedIdProperty.SerializationName. This is a different GUID from
					// SerializedDomainProperty.SerializationName even though the two names are the
					// same.
					return global::Synedor.PDE.LanguageDSL.SerializedIdProperty.SerializationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the SerializationName domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <returns>Access controlled value of the SerializationName domain property.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element)
			{
				// Rejects a null element.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationNamePropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the SerializationName domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element, string newValue)
			{
				// Rejects a null element before the comparison.
				if(element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// An equal string is a no-op. Null and an empty string count as different values.
				if (newValue != oldValue)
				{
					// The changing notice goes before the write and the changed notice after it.
					base.ValueChanging(element, oldValue, newValue);
					element.serializationNamePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the SerializationName domain property in the SerializedIdProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedIdProperty.SerializationNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedIdProperty.SerializationNamePropertyHandler();
			
		}
		#endregion
		#region OmitIdProperty domain property

		/// <summary>
		/// DomainObjectId for domain property OmitIdProperty.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'OmitIdPropertyPropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid OmitIdPropertyDomainPropertyId = new global::System.Guid(0xbe9b0871, 0x6566, 0x44ed, 0xaf, 0x05, 0x02, 0xec, 0x16, 0x00, 0xd0, 0xcf);

		/// <summary>
		/// Storage for OmitIdProperty.
		/// </summary>
		private bool omitIdPropertyPropertyStorage;

		/// <summary>
		/// Gets or sets the value of the OmitIdProperty domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("be9b0871-6566-44ed-af05-02ec1600d0cf")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/OmitIdProperty.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/OmitIdProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedIdProperty/OmitIdProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool OmitIdProperty
		{
			// Defaults to false, since the bool field has no initializer.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return omitIdPropertyPropertyStorage;
			}
			// Routed through the handler so the store is notified of the change.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OmitIdPropertyPropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property OmitIdProperty.
		/// </summary>
		internal sealed class OmitIdPropertyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedIdProperty, bool>
		{
			/// <summary>
			/// Private, so Instance is the only instance.
			/// </summary>
			private OmitIdPropertyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for OmitIdProperty for the GetValue and SetValue methods in the SerializedIdProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on OmitIdProperty.
					return global::Synedor.PDE.LanguageDSL.SerializedIdProperty.OmitIdPropertyDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the OmitIdProperty domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <returns>Access controlled value of the OmitIdProperty domain property.</returns>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element)
			{
				// Rejects a null element.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.omitIdPropertyPropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the OmitIdProperty domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedIdProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element, bool newValue)
			{
				// Rejects a null element before the comparison.
				if(element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Only a real flip between true and false raises notifications.
				if (newValue != oldValue)
				{
					// Notify before and after the write, in that order.
					base.ValueChanging(element, oldValue, newValue);
					element.omitIdPropertyPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the OmitIdProperty domain property in the SerializedIdProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedIdProperty.OmitIdPropertyPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedIdProperty.OmitIdPropertyPropertyHandler();
			
		}
		#endregion
		#endregion

		#region Domain role Navigator properties

		#endregion
		#region Domain relationship opposite domain role properties

		#endregion

		#region Domain role get linked element methods


		#region SerializationClass domain role

		/// <summary>
		/// Gets or sets the linked element linked to the current element by the SerializationClassHasIdProperty relationship.
		/// Target domain role: SerializationClass
		/// Source domain role: SerializedIdProperty
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			// Follows the SerializationClassHasIdProperty link. This is a different relationship
			// from the one SerializedDomainProperty uses to reach its SerializationClass. The
			// result is null when there is no owner.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
			}
			// Sets the owner by changing the SerializationClassHasIdProperty link, identified by
			// the SerializedIdProperty role id.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
