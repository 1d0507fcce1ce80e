namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainProperty domain class

	/// <summary>
	/// DomainClass SerializedDomainProperty.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("a0f7f048-2974-469d-9016-5537b30ffa82")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::System.CLSCompliant(true)]
	public class SerializedDomainProperty : global::Synedor.PDE.LanguageDSL.SerializationAttributeElement
	{
		#region Constants

		/// <summary>
		/// SerializedDomainProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xa0f7f048, 0x2974, 0x469d, 0x90, 0x16, 0x55, 0x37, 0xb3, 0x0f, 0xfa, 0x82);

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs a new SerializedDomainProperty.
		/// </summary>
		public SerializedDomainProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				this((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructs a new SerializedDomainProperty.
		/// </summary>
		public SerializedDomainProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			
				: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Domain properties
		
		#region SerializationName domain property

		/// <summary>
		/// DomainObjectId for domain property SerializationName.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'SerializationNamePropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0xe940daf7, 0x9728, 0x497f, 0xa5, 0x61, 0x1c, 0x4d, 0xa0, 0x12, 0xca, 0x30);

		/// <summary>
		/// Storage for SerializationName.
		/// </summary>
		private string serializationNamePropertyStorage = global::System.String.Empty;

		/// <summary>
		/// Gets or sets the value of the SerializationName domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e940daf7-9728-497f-a561-1c4da012ca30")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string SerializationName
		{
			// The getter reads the field directly, so reads skip the handler and raise no events.
			// Only writes go through the handler.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Starts as String.Empty, not null. A value read before any write is therefore an
				// empty string.
				return serializationNamePropertyStorage;
			}
			// Writes go through the shared handler rather than the field, so the store is told
			// about the change and can track it. Assigning the field directly would skip those
			// notifications.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property SerializationName.
		/// </summary>
		internal sealed class SerializationNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty, string>
		{
			/// <summary>
			/// The constructor is private, so the static Instance is the only handler object. It
			/// holds no per-element state and is shared by every SerializedDomainProperty.
			/// </summary>
			private SerializationNamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for SerializationName for the GetValue and SetValue methods in the SerializedDomainProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// This must return the same GUID as the DomainObjectId on the SerializationName
				// property. The store uses it to match this handler to that property.
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the SerializationName domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <returns>Access controlled value of the SerializationName domain property.</returns>
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
			{
				// A null element is rejected before any field is touched, for reads as well as
				// writes.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationNamePropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the SerializationName domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, string newValue)
			{
				// Null elements are rejected before the old value is read, so no notification
				// fires for a bad call.
				if(element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue, not the field, so the same null check
				// and read path apply as for any other read.
				string oldValue = GetValue(element);
				// String != compares by value, so assigning an equal string raises no
				// notifications. Null and String.Empty count as different: writing null over the
				// empty default is a real change.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written, while the element still
					// holds the old value. ValueChanged runs after the write, so it sees the new
					// one. Swapping these steps would show listeners the wrong state.
					base.ValueChanging(element, oldValue, newValue);
					// This is the only write to the storage field in this class apart from its
					// initializer.
					element.serializationNamePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the SerializationName domain property in the SerializedDomainProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationNamePropertyHandler();
			
		}
		#endregion
		#region SerializationRepresentationType domain property

		/// <summary>
		/// DomainObjectId for domain property SerializationRepresentationType.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'SerializationRepresentationTypePropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid SerializationRepresentationTypeDomainPropertyId = new global::System.Guid(0x9620e25d, 0xcb33, 0x4b42, 0xb1, 0x53, 0xc3, 0x42, 0x29, 0x98, 0xc4, 0x66);

		/// <summary>
		/// Storage for SerializationRepresentationType.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.SerializationRepresentationType serializationRepresentationTypePropertyStorage;

		/// <summary>
		/// Gets or sets the value of the SerializationRepresentationType domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("9620e25d-cb33-4b42-b153-c3422998c466")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationRepresentationType.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationRepresentationType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/SerializationRepresentationType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.SerializationRepresentationType SerializationRepresentationType
		{
			// Read directly from the field. Until a value is set, it holds the enum's default
			// (zero) member, since the field has no initializer.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return serializationRepresentationTypePropertyStorage;
			}
			// Routed through the handler so the store records the change, the same as the other
			// properties.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SerializationRepresentationTypePropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property SerializationRepresentationType.
		/// </summary>
		internal sealed class SerializationRepresentationTypePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty, global::Synedor.PDE.LanguageDSL.SerializationRepresentationType>
		{
			/// <summary>
			/// Private, so Instance is the only instance, shared by all elements.
			/// </summary>
			private SerializationRepresentationTypePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for SerializationRepresentationType for the GetValue and SetValue methods in the SerializedDomainProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on the SerializationRepresentationType
					// property.
					return global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationRepresentationTypeDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the SerializationRepresentationType domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <returns>Access controlled value of the SerializationRepresentationType domain property.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.SerializationRepresentationType GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
			{
				// Rejects a null element before any read.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationRepresentationTypePropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the SerializationRepresentationType domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, global::Synedor.PDE.LanguageDSL.SerializationRepresentationType newValue)
			{
				// Rejects a null element before the old value is read.
				if(element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.SerializationRepresentationType oldValue = GetValue(element);
				// Enum values compare by their underlying number. Assigning the current value
				// fires no notifications.
				if (newValue != oldValue)
				{
					// Notify before the write and again after it. This order lets listeners see
					// the old state first, then the new one.
					base.ValueChanging(element, oldValue, newValue);
					element.serializationRepresentationTypePropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the SerializationRepresentationType domain property in the SerializedDomainProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationRepresentationTypePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.SerializationRepresentationTypePropertyHandler();
			
		}
		#endregion
		#region IsSerializationNameTracking domain property

		/// <summary>
		/// DomainObjectId for domain property IsSerializationNameTracking.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'IsSerializationNameTrackingPropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid IsSerializationNameTrackingDomainPropertyId = new global::System.Guid(0x924f2d34, 0x32b9, 0x4bc0, 0x87, 0xd9, 0x3b, 0x20, 0x8f, 0x41, 0x76, 0x1e);

		/// <summary>
		/// Storage for IsSerializationNameTracking.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isSerializationNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// Gets or sets the value of the IsSerializationNameTracking domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("924f2d34-32b9-4bc0-87d9-3b208f41761e")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/IsSerializationNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue(TrackingEnum.True)]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/IsSerializationNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/IsSerializationNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.ReadOnly(true)]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsSerializationNameTracking
		{
			// The field starts as TrackingEnum.True, matching the DefaultValue attribute. If one
			// changes without the other, the designer will show the wrong value as the default.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return isSerializationNameTrackingPropertyStorage;
			}
			// ReadOnly(true) only locks the property grid. This setter stays public, and code can
			// still change the value through the handler.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsSerializationNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property IsSerializationNameTracking.
		/// </summary>
		internal sealed class IsSerializationNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// Private, so Instance is the only instance.
			/// </summary>
			private IsSerializationNameTrackingPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for IsSerializationNameTracking for the GetValue and SetValue methods in the SerializedDomainProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on IsSerializationNameTracking.
					return global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.IsSerializationNameTrackingDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the IsSerializationNameTracking domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <returns>Access controlled value of the IsSerializationNameTracking domain property.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
			{
				// Rejects a null element.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.isSerializationNameTrackingPropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the IsSerializationNameTracking domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				// Rejects a null element before the comparison.
				if(element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				// Setting the current value does nothing and fires no events.
				if (newValue != oldValue)
				{
					// The changing notice goes before the write and the changed notice after it.
					base.ValueChanging(element, oldValue, newValue);
					element.isSerializationNameTrackingPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the IsSerializationNameTracking domain property in the SerializedDomainProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.IsSerializationNameTrackingPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.IsSerializationNameTrackingPropertyHandler();
			
		}
		#endregion
		#region OmitProperty domain property

		/// <summary>
		/// DomainObjectId for domain property OmitProperty.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Microsoft.Security: 'OmitPropertyPropertyHandler' is a static instance of a stateless class.")]
		public static readonly global::System.Guid OmitPropertyDomainPropertyId = new global::System.Guid(0x6b25dcc0, 0xb592, 0x4807, 0xae, 0xcf, 0x3d, 0x5f, 0x71, 0x32, 0x9f, 0x3c);

		/// <summary>
		/// Storage for OmitProperty.
		/// </summary>
		private bool omitPropertyPropertyStorage;

		/// <summary>
		/// Gets or sets the value of the OmitProperty domain property.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("6b25dcc0-b592-4807-aecf-3d5f71329f3c")]
        [global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/OmitProperty.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/OmitProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainProperty/OmitProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool OmitProperty
		{
			// Defaults to false, since the bool field has no initializer.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return omitPropertyPropertyStorage;
			}
			// Routed through the handler so the store is notified of the change.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OmitPropertyPropertyHandler.Instance.SetValue(this, value);
			}
		}
        

        /// <summary>
		/// GetValue implementation for property OmitProperty.
		/// </summary>
		internal sealed class OmitPropertyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty, bool>
		{
			/// <summary>
			/// Private, so Instance is the only instance.
			/// </summary>
			private OmitPropertyPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// DomainPropertyId for OmitProperty for the GetValue and SetValue methods in the SerializedDomainProperty class.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// Must match the DomainObjectId GUID on OmitProperty.
					return global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.OmitPropertyDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the access controlled value of the OmitProperty domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <returns>Access controlled value of the OmitProperty domain property.</returns>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
			{
				// Rejects a null element.
				if(element == null) throw new global::System.ArgumentNullException("element");
				return element.omitPropertyPropertyStorage;
          		}

			/// <summary>
			/// Sets the access controlled value of the OmitProperty domain property.
			/// </summary>
			/// <param name="element">Instance of SerializedDomainProperty holding the property value.</param>
			/// <param name="newValue">New value of the property.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, bool newValue)
			{
				// Rejects a null element before the comparison.
				if(element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Only a real flip between true and false raises notifications.
				if (newValue != oldValue)
				{
					// Notify before and after the write, in that order.
					base.ValueChanging(element, oldValue, newValue);
					element.omitPropertyPropertyStorage = newValue;
					base.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Provides DomainPropertyValueHandler implementation for the OmitProperty domain property in the SerializedDomainProperty class.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.OmitPropertyPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.OmitPropertyPropertyHandler();
			
		}
		#endregion
		#endregion

		#region Domain role Navigator properties

		#region DomainProperty domain role
	

		/// <summary>
		/// Gets or sets the linked element linked to the current element by the SerializedDomainPropertyReferencesDomainProperty relationship.
		/// Source domain role: SerializedDomainProperty
		/// Target domain role: DomainProperty
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainProperty DomainProperty
		{
			// Follows the SerializedDomainPropertyReferencesDomainProperty link from this
			// element's role. The result is null when no link exists, and the "as" cast also gives
			// null if the linked element is not a DomainProperty.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainProperty;
			}
			// Changes the link through the store by role id rather than through a field. The link
			// itself is the stored state.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, value);
			}
		}
		#endregion
		#endregion
		#region Domain relationship opposite domain role properties

		#endregion

		#region Domain role get linked element methods


		#region SerializationClass domain role

		/// <summary>
		/// Gets or sets the linked element linked to the current element by the SerializationClassHasProperties relationship.
		/// Target domain role: SerializationClass
		/// Source domain role: SerializedDomainProperty
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			// Follows the SerializationClassHasProperties link to the owning SerializationClass.
			// The result is null while this element has no owner.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
			}
			// Sets the owner by changing the SerializationClassHasProperties link, identified by
			// this element's role id.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
