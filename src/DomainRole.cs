/*
 * Defines the DomainRole element of the Microsoft.VisualStudio.Modeling store: a named model
 * element with thirteen domain properties and five role properties that reach other elements
 * through store links. Each domain property keeps its value in a private field. Its getter reads
 * that field directly, while its setter hands the value to a nested singleton handler. The handler
 * compares the new value with the stored one and, only when they differ, wraps the field write in
 * the base handler's ValueChanging and ValueChanged calls. The role properties keep no fields and
 * read or write links by role Guid. An element is built in a given store partition, or in the
 * default partition the store picks for this class's Guid.
 */
namespace Synedor.PDE.LanguageDSL
{
	
	/// <summary>
	/// There are no comments for Synedor.PDE.LanguageDSL.DomainRole in the schema.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("49e74ec6-6331-4e1e-8c50-6dfa774e17ea")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class DomainRole : global::Synedor.PDE.LanguageDSL.NamedDomainElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// DomainRole domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x49e74ec6, 0x6331, 0x4e1e, 0x8c, 0x50, 0x6d, 0xfa, 0x77, 0x4e, 0x17, 0xea);
		
		/// <summary>
		/// DomainRole factory, constructor width property initializers.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DomainRole(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(Synedor.PDE.LanguageDSL.DomainRole.DomainClassId)), propertyAssignments)
		{
		}
		
		/// <summary>
		/// DomainRole factory, constructor width property initializers.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DomainRole(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		
		#region Properties

		#region Multiplicity domain property code

		/// <summary>
		/// There are no comments for Multiplicity in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("13d00637-432f-44a7-8da0-29bcca0b90d8")]
		[global::System.ComponentModel.DefaultValue(Synedor.PDE.LanguageDSL.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Multiplicity.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Multiplicity.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Multiplicity.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.Multiplicity Multiplicity
		{
			// The debugger steps over accessors marked this way, so stepping into a Multiplicity
			// access goes straight on in the caller instead of stopping in the one-line body.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the field without going through the handler, so a get raises no
				// notifications. A newly built element returns ZeroMany here until some assignment
				// stores another member.
				return this.multiplicityPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// The field is not written here. The value goes to the shared handler together
				// with this element, and the handler decides whether anything changes. For
				// example, assigning ZeroMany to a fresh element finds ZeroMany already stored and
				// returns without notifying.
				MultiplicityPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for Multiplicity
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.Multiplicity multiplicityPropertyStorage = global::Synedor.PDE.LanguageDSL.Multiplicity.ZeroMany;

		/// <summary>
		/// DomainProperty Id for Multiplicity
		/// </summary>
		public static readonly global::System.Guid MultiplicityDomainPropertyId = new global::System.Guid(0x13d00637, 0x432f, 0x44a7, 0x8d, 0xa0, 0x29, 0xbc, 0xca, 0x0b, 0x90, 0xd8);
		
		/// <summary>
		/// Handler class for Multiplicity
		/// </summary>
		internal sealed class MultiplicityPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.Multiplicity>
		{
			/// <summary>
			/// The constructor is private so Instance is the only handler for this property. The
			/// Multiplicity setter of DomainRole reaches it through that instance.
			/// </summary>
			private MultiplicityPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly MultiplicityPropertyHandler Instance = new MultiplicityPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for Multiplicity
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Identifies which domain property this handler serves. The Guid matches the
					// DomainObjectIdAttribute on Multiplicity, and the two must be changed
					// together or the handler and the property no longer name the same id.
					return Synedor.PDE.LanguageDSL.DomainRole.MultiplicityDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for Multiplicity
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.Multiplicity GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				// A null element is rejected with ArgumentNullException before the field is
				// touched, so the failure names the parameter instead of surfacing as a
				// NullReferenceException.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The value lives on the element, not on the handler. Because the handler holds no
				// per-element state, the single Instance can serve any number of DomainRole
				// elements.
				return element.multiplicityPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of Multiplicity
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.Multiplicity newValue)
			{
				// Checked before GetValue runs, so a null element reported from SetValue names
				// "element" here instead of from the nested call.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The current value is kept so it can be compared and also passed to both
				// notifications; on a fresh element it is ZeroMany.
				global::Synedor.PDE.LanguageDSL.Multiplicity oldValue = this.GetValue(element);
				// Enum members compare by their underlying numbers. Repeating the stored value
				// skips the whole block, so no change is reported and the field is left alone.
				if(newValue != oldValue)
				{
					// Runs while the field still holds oldValue. If this call throws, the write
					// below never happens and the element keeps its previous Multiplicity.
					this.ValueChanging(element, oldValue, newValue);
					// The write sits between the two notifications. Listeners to the changing step
					// therefore see the field before the update, and listeners to the changed step
					// see it after.
					element.multiplicityPropertyStorage = newValue;
					// Reports the finished change with both values, so a listener can tell what
					// Multiplicity moved from and to without reading the element again.
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region PropertyName domain property code

		/// <summary>
		/// There are no comments for PropertyName in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("2f1b915b-5af0-4e60-ac00-d2ba9186883f")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string PropertyName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Returns the stored text as it is. A fresh element yields string.Empty, but if
				// null has been assigned since, null is stored and returned.
				return this.propertyNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Routes through PropertyNamePropertyHandler. Assigning text equal to what is
				// already stored does nothing and notifies no one.
				PropertyNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for PropertyName
		/// </summary>
		private string propertyNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Id for PropertyName
		/// </summary>
		public static readonly global::System.Guid PropertyNameDomainPropertyId = new global::System.Guid(0x2f1b915b, 0x5af0, 0x4e60, 0xac, 0x00, 0xd2, 0xba, 0x91, 0x86, 0x88, 0x3f);
		
		/// <summary>
		/// Handler class for PropertyName
		/// </summary>
		internal sealed class PropertyNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, string>
		{
			/// <summary>
			/// Private, so the static Instance created inside this class is the one handler for
			/// PropertyName. Not even the enclosing DomainRole can construct another.
			/// </summary>
			private PropertyNamePropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly PropertyNamePropertyHandler Instance = new PropertyNamePropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for PropertyName
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Ties this handler to PropertyName by Guid. It must stay equal to the
					// DomainObjectIdAttribute on the PropertyName property.
					return Synedor.PDE.LanguageDSL.DomainRole.PropertyNameDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for PropertyName
			/// </summary>			
			public sealed override string GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the element's own field. The handler carries nothing between calls.
				return element.propertyNamePropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of PropertyName
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// The string != operator compares characters ordinally and case-sensitively.
				// Changing "Name" to "name" counts as a change, while a different string object
				// with the same characters does not. Null and string.Empty also differ, so
				// assigning null over the initial empty value does notify and stores null.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Stored only after ValueChanging has returned normally, so an exception from
					// that call leaves the old text in place.
					element.propertyNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region PropertyDisplayName domain property code

		/// <summary>
		/// There are no comments for PropertyDisplayName in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9c51a91e-8301-4085-b360-4aec576f6932")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyDisplayName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyDisplayName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyDisplayName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string PropertyDisplayName
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// A new element gives string.Empty here. This field is separate from PropertyName,
				// and nothing in this class copies one into the other.
				return this.propertyDisplayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Assignment goes through PropertyDisplayNamePropertyHandler, which compares the
				// texts before any notification is raised.
				PropertyDisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for PropertyDisplayName
		/// </summary>
		private string propertyDisplayNamePropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Id for PropertyDisplayName
		/// </summary>
		public static readonly global::System.Guid PropertyDisplayNameDomainPropertyId = new global::System.Guid(0x9c51a91e, 0x8301, 0x4085, 0xb3, 0x60, 0x4a, 0xec, 0x57, 0x6f, 0x69, 0x32);
		
		/// <summary>
		/// Handler class for PropertyDisplayName
		/// </summary>
		internal sealed class PropertyDisplayNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, string>
		{
			/// <summary>
			/// Private constructor: the one instance is the static Instance field below, and that
			/// instance is shared by every DomainRole.
			/// </summary>
			private PropertyDisplayNamePropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly PropertyDisplayNamePropertyHandler Instance = new PropertyDisplayNamePropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for PropertyDisplayName
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Returns the Guid that names PropertyDisplayName. It has to agree with the
					// DomainObjectIdAttribute on that property.
					return Synedor.PDE.LanguageDSL.DomainRole.PropertyDisplayNameDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for PropertyDisplayName
			/// </summary>			
			public sealed override string GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				// Guards against a null element before the storage field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.propertyDisplayNamePropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of PropertyDisplayName
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// The comparison is ordinal and case-sensitive. Setting "Total" where "total" is
				// stored counts as a change, while setting "" on a fresh element does not.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Written between the two notifications, so the changing step still sees the
					// old display name and the changed step sees the new one.
					element.propertyDisplayNamePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsPropertyNameTracking domain property code

		/// <summary>
		/// There are no comments for IsPropertyNameTracking in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("375a598b-7909-40f6-bdc6-7e90d8d2a790")]
		[global::System.ComponentModel.DefaultValue(TrackingEnum.True)]
		[global::System.ComponentModel.ReadOnly(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsPropertyNameTracking
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// ReadOnly(true) on this property only keeps the property grid from editing it.
				// The setter below still accepts values assigned from code. A new element reads
				// TrackingEnum.True here.
				return this.isPropertyNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Code can still change this value; the handler raises the usual notifications
				// when the stored member differs from the new one.
				IsPropertyNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsPropertyNameTracking
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isPropertyNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// DomainProperty Id for IsPropertyNameTracking
		/// </summary>
		public static readonly global::System.Guid IsPropertyNameTrackingDomainPropertyId = new global::System.Guid(0x375a598b, 0x7909, 0x40f6, 0xbd, 0xc6, 0x7e, 0x90, 0xd8, 0xd2, 0xa7, 0x90);
		
		/// <summary>
		/// Handler class for IsPropertyNameTracking
		/// </summary>
		internal sealed class IsPropertyNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// Private so that Instance is the sole IsPropertyNameTracking handler.
			/// </summary>
			private IsPropertyNameTrackingPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsPropertyNameTrackingPropertyHandler Instance = new IsPropertyNameTrackingPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsPropertyNameTracking
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Names IsPropertyNameTracking by Guid. It must match the
					// DomainObjectIdAttribute on that property.
					return Synedor.PDE.LanguageDSL.DomainRole.IsPropertyNameTrackingDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsPropertyNameTracking
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the element's storage; the handler itself holds no tracking state.
				return element.isPropertyNameTrackingPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsPropertyNameTracking
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
				// TrackingEnum members compare by value, so assigning TrackingEnum.True to a fresh
				// element is a no-op with no notification.
				if(newValue != oldValue)
				{
					// Called before the field changes. If it throws, the stored member stays as it
					// was.
					this.ValueChanging(element, oldValue, newValue);
					element.isPropertyNameTrackingPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsPropertyDisplayNameTracking domain property code

		/// <summary>
		/// There are no comments for IsPropertyDisplayNameTracking in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("e819177a-b7f4-448b-9c74-a8c1232d1252")]
		[global::System.ComponentModel.DefaultValue(TrackingEnum.True)]
		[global::System.ComponentModel.ReadOnly(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyDisplayNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyDisplayNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyDisplayNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsPropertyDisplayNameTracking
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Separate from IsPropertyNameTracking: each has its own field, and both start at
				// TrackingEnum.True.
				return this.isPropertyDisplayNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Like the other tracking values, this one can be set from code even though the
				// grid shows it read-only.
				IsPropertyDisplayNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsPropertyDisplayNameTracking
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isPropertyDisplayNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// DomainProperty Id for IsPropertyDisplayNameTracking
		/// </summary>
		public static readonly global::System.Guid IsPropertyDisplayNameTrackingDomainPropertyId = new global::System.Guid(0xe819177a, 0xb7f4, 0x448b, 0x9c, 0x74, 0xa8, 0xc1, 0x23, 0x2d, 0x12, 0x52);
		
		/// <summary>
		/// Handler class for IsPropertyDisplayNameTracking
		/// </summary>
		internal sealed class IsPropertyDisplayNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// The only construction site is the static Instance initializer on the next member.
			/// </summary>
			private IsPropertyDisplayNameTrackingPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsPropertyDisplayNameTrackingPropertyHandler Instance = new IsPropertyDisplayNameTrackingPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsPropertyDisplayNameTracking
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Must keep the same Guid as the DomainObjectIdAttribute on
					// IsPropertyDisplayNameTracking.
					return Synedor.PDE.LanguageDSL.DomainRole.IsPropertyDisplayNameTrackingDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsPropertyDisplayNameTracking
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				// Null elements are refused with ArgumentNullException.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isPropertyDisplayNameTrackingPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsPropertyDisplayNameTracking
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
				// Only a member different from the stored one gets past this test. Equal members
				// leave the field and the listeners untouched.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.isPropertyDisplayNameTrackingPropertyStorage = newValue;
					// Sent after the write, with the old and new members, so a listener sees the
					// completed change.
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region Category domain property code

		/// <summary>
		/// There are no comments for Category in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4331c932-2aba-4e47-9e17-95ff8ccf8350")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Category.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Category.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/Category.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string Category
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// A new element yields string.Empty, and no DefaultValue attribute is declared for
				// Category, unlike the enum and bool properties that carry one.
				return this.categoryPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Hands the value to CategoryPropertyHandler rather than writing the field, so the
				// comparison and notifications happen there.
				CategoryPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for Category
		/// </summary>
		private string categoryPropertyStorage = string.Empty;

		/// <summary>
		/// DomainProperty Id for Category
		/// </summary>
		public static readonly global::System.Guid CategoryDomainPropertyId = new global::System.Guid(0x4331c932, 0x2aba, 0x4e47, 0x9e, 0x17, 0x95, 0xff, 0x8c, 0xcf, 0x83, 0x50);
		
		/// <summary>
		/// Handler class for Category
		/// </summary>
		internal sealed class CategoryPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, string>
		{
			/// <summary>
			/// Private, so the one handler is the static Instance; no other code can create a
			/// second Category handler.
			/// </summary>
			private CategoryPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly CategoryPropertyHandler Instance = new CategoryPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for Category
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Links this handler to Category by Guid. It must equal the
					// DomainObjectIdAttribute on Category.
					return Synedor.PDE.LanguageDSL.DomainRole.CategoryDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for Category
			/// </summary>			
			public sealed override string GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the text stored on the given element, which may be null if null was
				// assigned.
				return element.categoryPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of Category
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = this.GetValue(element);
				// Ordinal, case-sensitive comparison. Assigning "Misc" over "misc" notifies,
				// assigning null over string.Empty notifies, and assigning an equal string does
				// not.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The field changes only after ValueChanging has returned, so a failure there
					// leaves the old category in place.
					element.categoryPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region PropertyGetterAccessModifier domain property code

		/// <summary>
		/// There are no comments for PropertyGetterAccessModifier in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9d7bae03-7e29-4413-880e-591cdf5755b4")]
		[global::System.ComponentModel.DefaultValue(AccessModifier.Public)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyGetterAccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyGetterAccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertyGetterAccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.AccessModifier PropertyGetterAccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Starts as AccessModifier.Public, which matches the DefaultValue attribute. If
				// the two ever differ, the property grid treats a fresh element's value as
				// non-default.
				return this.propertyGetterAccessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Independent of PropertySetterAccessModifier: each has its own field and handler,
				// and nothing here keeps the two in step.
				PropertyGetterAccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for PropertyGetterAccessModifier
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.AccessModifier propertyGetterAccessModifierPropertyStorage = global::Synedor.PDE.LanguageDSL.AccessModifier.Public;

		/// <summary>
		/// DomainProperty Id for PropertyGetterAccessModifier
		/// </summary>
		public static readonly global::System.Guid PropertyGetterAccessModifierDomainPropertyId = new global::System.Guid(0x9d7bae03, 0x7e29, 0x4413, 0x88, 0x0e, 0x59, 0x1c, 0xdf, 0x57, 0x55, 0xb4);
		
		/// <summary>
		/// Handler class for PropertyGetterAccessModifier
		/// </summary>
		internal sealed class PropertyGetterAccessModifierPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.AccessModifier>
		{
			/// <summary>
			/// Private, leaving the static Instance as the only handler object for this property.
			/// </summary>
			private PropertyGetterAccessModifierPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly PropertyGetterAccessModifierPropertyHandler Instance = new PropertyGetterAccessModifierPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for PropertyGetterAccessModifier
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Names PropertyGetterAccessModifier by Guid. It has to match the
					// DomainObjectIdAttribute on that property.
					return Synedor.PDE.LanguageDSL.DomainRole.PropertyGetterAccessModifierDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for PropertyGetterAccessModifier
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Plain field read; no notification is raised by reading.
				return element.propertyGetterAccessModifierPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of PropertyGetterAccessModifier
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = this.GetValue(element);
				// Assigning AccessModifier.Public to a fresh element compares equal and returns at
				// once. Any other member differs and goes on to the notifications.
				if(newValue != oldValue)
				{
					// Raised while the field still holds the old modifier, so listeners on the
					// changing step see the value being replaced.
					this.ValueChanging(element, oldValue, newValue);
					element.propertyGetterAccessModifierPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region PropertySetterAccessModifier domain property code

		/// <summary>
		/// There are no comments for PropertySetterAccessModifier in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("78f53368-eb27-4a5f-913a-97d4dafd78d9")]
		[global::System.ComponentModel.DefaultValue(AccessModifier.Public)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertySetterAccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertySetterAccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropertySetterAccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.AccessModifier PropertySetterAccessModifier
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Starts as AccessModifier.Public, in line with its DefaultValue attribute, and is
				// stored apart from the getter's modifier.
				return this.propertySetterAccessModifierPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Changing this value does not touch PropertyGetterAccessModifier; each value has
				// its own handler.
				PropertySetterAccessModifierPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for PropertySetterAccessModifier
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.AccessModifier propertySetterAccessModifierPropertyStorage = global::Synedor.PDE.LanguageDSL.AccessModifier.Public;

		/// <summary>
		/// DomainProperty Id for PropertySetterAccessModifier
		/// </summary>
		public static readonly global::System.Guid PropertySetterAccessModifierDomainPropertyId = new global::System.Guid(0x78f53368, 0xeb27, 0x4a5f, 0x91, 0x3a, 0x97, 0xd4, 0xda, 0xfd, 0x78, 0xd9);
		
		/// <summary>
		/// Handler class for PropertySetterAccessModifier
		/// </summary>
		internal sealed class PropertySetterAccessModifierPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.AccessModifier>
		{
			/// <summary>
			/// The private constructor restricts creation to the Instance field below.
			/// </summary>
			private PropertySetterAccessModifierPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly PropertySetterAccessModifierPropertyHandler Instance = new PropertySetterAccessModifierPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for PropertySetterAccessModifier
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Must stay equal to the DomainObjectIdAttribute on
					// PropertySetterAccessModifier, since both name the same property.
					return Synedor.PDE.LanguageDSL.DomainRole.PropertySetterAccessModifierDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for PropertySetterAccessModifier
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the element's storage after the null check above.
				return element.propertySetterAccessModifierPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of PropertySetterAccessModifier
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = this.GetValue(element);
				// Equal members skip the update entirely, so repeating the current modifier
				// produces no change notification.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.propertySetterAccessModifierPropertyStorage = newValue;
					// Reports both the previous and the new modifier once the field holds the new
					// one.
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsPropertyBrowsable domain property code

		/// <summary>
		/// There are no comments for IsPropertyBrowsable in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("33a8d594-1aab-4965-8ad0-b8d2b5914c78")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyBrowsable.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyBrowsable.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyBrowsable.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsPropertyBrowsable
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// True on a new element, matching DefaultValue(true). Keep the initializer and the
				// attribute alike so the grid does not treat a fresh element's value as changed.
				return this.isPropertyBrowsablePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Goes through IsPropertyBrowsablePropertyHandler so that a real change is
				// announced to the store's listeners.
				IsPropertyBrowsablePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsPropertyBrowsable
		/// </summary>
		private bool isPropertyBrowsablePropertyStorage = true;

		/// <summary>
		/// DomainProperty Id for IsPropertyBrowsable
		/// </summary>
		public static readonly global::System.Guid IsPropertyBrowsableDomainPropertyId = new global::System.Guid(0x33a8d594, 0x1aab, 0x4965, 0x8a, 0xd0, 0xb8, 0xd2, 0xb5, 0x91, 0x4c, 0x78);
		
		/// <summary>
		/// Handler class for IsPropertyBrowsable
		/// </summary>
		internal sealed class IsPropertyBrowsablePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, bool>
		{
			/// <summary>
			/// Private, so only the static Instance exists for this property.
			/// </summary>
			private IsPropertyBrowsablePropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsPropertyBrowsablePropertyHandler Instance = new IsPropertyBrowsablePropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsPropertyBrowsable
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Identifies IsPropertyBrowsable by the same Guid as its
					// DomainObjectIdAttribute.
					return Synedor.PDE.LanguageDSL.DomainRole.IsPropertyBrowsableDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsPropertyBrowsable
			/// </summary>			
			public sealed override bool GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the flag from the element; the handler keeps nothing of its own.
				return element.isPropertyBrowsablePropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsPropertyBrowsable
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Example: the stored value is true and false is assigned; true != false, so both
				// notifications run and the field becomes false. Assigning false again then stops
				// here.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Written between ValueChanging and ValueChanged, so those calls see the flag
					// before and after the change.
					element.isPropertyBrowsablePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsPropertyGenerator domain property code

		/// <summary>
		/// There are no comments for IsPropertyGenerator in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("e740b39a-0aa3-4348-a681-27193d5cfa9a")]
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyGenerator.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyGenerator.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyGenerator.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsPropertyGenerator
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// True on a new element, which agrees with its DefaultValue(true) attribute.
				return this.isPropertyGeneratorPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// The setter does not write the field itself; the handler compares first and only
				// then notifies and stores.
				IsPropertyGeneratorPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsPropertyGenerator
		/// </summary>
		private bool isPropertyGeneratorPropertyStorage = true;

		/// <summary>
		/// DomainProperty Id for IsPropertyGenerator
		/// </summary>
		public static readonly global::System.Guid IsPropertyGeneratorDomainPropertyId = new global::System.Guid(0xe740b39a, 0x0aa3, 0x4348, 0xa6, 0x81, 0x27, 0x19, 0x3d, 0x5c, 0xfa, 0x9a);
		
		/// <summary>
		/// Handler class for IsPropertyGenerator
		/// </summary>
		internal sealed class IsPropertyGeneratorPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, bool>
		{
			/// <summary>
			/// The one instance is built by the static initializer below, and no other code can
			/// call this constructor.
			/// </summary>
			private IsPropertyGeneratorPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsPropertyGeneratorPropertyHandler Instance = new IsPropertyGeneratorPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsPropertyGenerator
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Must match the DomainObjectIdAttribute on IsPropertyGenerator; both carry
					// the property's id.
					return Synedor.PDE.LanguageDSL.DomainRole.IsPropertyGeneratorDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsPropertyGenerator
			/// </summary>			
			public sealed override bool GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the stored flag of the element passed in.
				return element.isPropertyGeneratorPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsPropertyGenerator
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Assigning true to a fresh element finds true already stored, so nothing is
				// raised or written.
				if(newValue != oldValue)
				{
					// Runs before the write. If it throws, the flag keeps its previous value.
					this.ValueChanging(element, oldValue, newValue);
					element.isPropertyGeneratorPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region PropagatesDelete domain property code

		/// <summary>
		/// There are no comments for PropagatesDelete in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6b4ae336-924c-4fca-a227-7bd8f2d7a607")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropagatesDelete.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropagatesDelete.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/PropagatesDelete.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool PropagatesDelete
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The field has no initializer, so a new element reads false. No DefaultValue
				// attribute is declared here, unlike IsPropertyBrowsable and IsPropertyGenerator.
				return this.propagatesDeletePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Turning this flag on or off is reported through PropagatesDeletePropertyHandler.
				// Only the value changes here; the setter itself deletes nothing.
				PropagatesDeletePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for PropagatesDelete
		/// </summary>
		private bool propagatesDeletePropertyStorage;

		/// <summary>
		/// DomainProperty Id for PropagatesDelete
		/// </summary>
		public static readonly global::System.Guid PropagatesDeleteDomainPropertyId = new global::System.Guid(0x6b4ae336, 0x924c, 0x4fca, 0xa2, 0x27, 0x7b, 0xd8, 0xf2, 0xd7, 0xa6, 0x07);
		
		/// <summary>
		/// Handler class for PropagatesDelete
		/// </summary>
		internal sealed class PropagatesDeletePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, bool>
		{
			/// <summary>
			/// Private, keeping the static Instance as the only handler for PropagatesDelete.
			/// </summary>
			private PropagatesDeletePropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly PropagatesDeletePropertyHandler Instance = new PropagatesDeletePropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for PropagatesDelete
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Names PropagatesDelete by Guid. It has to agree with the
					// DomainObjectIdAttribute on that property.
					return Synedor.PDE.LanguageDSL.DomainRole.PropagatesDeleteDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for PropagatesDelete
			/// </summary>			
			public sealed override bool GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the element's field; for a fresh element this is false.
				return element.propagatesDeletePropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of PropagatesDelete
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Assigning false to a fresh element is a no-op. Assigning true differs and goes
				// on to the notifications.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// Stored between the two notifications so listeners see old and new values in
					// order.
					element.propagatesDeletePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsNameTracking domain property code

		/// <summary>
		/// There are no comments for IsNameTracking in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("43dd086f-2a69-4970-8bb2-3076f73d0195")]
		[global::System.ComponentModel.DefaultValue(TrackingEnum.True)]
		[global::System.ComponentModel.ReadOnly(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsNameTracking
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// TrackingEnum.True on a new element. The ReadOnly(true) attribute blocks grid
				// edits only, and code can still assign through the setter.
				return this.isNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Handled by its own handler, apart from the two other tracking values, so
				// changing one leaves the others alone.
				IsNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsNameTracking
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// DomainProperty Id for IsNameTracking
		/// </summary>
		public static readonly global::System.Guid IsNameTrackingDomainPropertyId = new global::System.Guid(0x43dd086f, 0x2a69, 0x4970, 0x8b, 0xb2, 0x30, 0x76, 0xf7, 0x3d, 0x01, 0x95);
		
		/// <summary>
		/// Handler class for IsNameTracking
		/// </summary>
		internal sealed class IsNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// Private, so Instance is the only IsNameTracking handler.
			/// </summary>
			private IsNameTrackingPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsNameTrackingPropertyHandler Instance = new IsNameTrackingPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsNameTracking
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Identifies IsNameTracking by Guid. It must match the DomainObjectIdAttribute
					// on that property.
					return Synedor.PDE.LanguageDSL.DomainRole.IsNameTrackingDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsNameTracking
			/// </summary>			
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Plain read of the element's tracking field after the null guard.
				return element.isNameTrackingPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsNameTracking
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
				// An equal member leaves the element unchanged and raises nothing.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					// The new member is stored only after ValueChanging returns, so an exception
					// there keeps the old member.
					element.isNameTrackingPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion

		#region IsPropertyUIReadOnly domain property code

		/// <summary>
		/// There are no comments for IsPropertyUIReadOnly in the schema.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c8d25682-99e8-4d3d-9ba3-534c54e9a018")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyUIReadOnly.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyUIReadOnly.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainRole/IsPropertyUIReadOnly.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsPropertyUIReadOnly
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// No initializer, so a new element reads false, and no DefaultValue attribute is
				// declared for it.
				return this.isPropertyUIReadOnlyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Routed through IsPropertyUIReadOnlyPropertyHandler like the other domain
				// properties in this class.
				IsPropertyUIReadOnlyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Storage for IsPropertyUIReadOnly
		/// </summary>
		private bool isPropertyUIReadOnlyPropertyStorage;

		/// <summary>
		/// DomainProperty Id for IsPropertyUIReadOnly
		/// </summary>
		public static readonly global::System.Guid IsPropertyUIReadOnlyDomainPropertyId = new global::System.Guid(0xc8d25682, 0x99e8, 0x4d3d, 0x9b, 0xa3, 0x53, 0x4c, 0x54, 0xe9, 0xa0, 0x18);
		
		/// <summary>
		/// Handler class for IsPropertyUIReadOnly
		/// </summary>
		internal sealed class IsPropertyUIReadOnlyPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<Synedor.PDE.LanguageDSL.DomainRole, bool>
		{
			/// <summary>
			/// Private constructor; the static Instance below is the one object that exists.
			/// </summary>
			private IsPropertyUIReadOnlyPropertyHandler()
			{
			}
			/// <summary>
			/// Singleton instance of the handler
			/// </summary>
			public static readonly IsPropertyUIReadOnlyPropertyHandler Instance = new IsPropertyUIReadOnlyPropertyHandler();
			
			/// <summary>
			/// DomainProperty Id for IsPropertyUIReadOnly
			/// </summary>			
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough()]
				get
				{
					// Must stay equal to the DomainObjectIdAttribute on IsPropertyUIReadOnly.
					return Synedor.PDE.LanguageDSL.DomainRole.IsPropertyUIReadOnlyDomainPropertyId;
				}
			}
			
			/// <summary>
			/// Gets value for IsPropertyUIReadOnly
			/// </summary>			
			public sealed override bool GetValue(Synedor.PDE.LanguageDSL.DomainRole element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Returns the element's flag; the handler stores nothing itself.
				return element.isPropertyUIReadOnlyPropertyStorage;
			}
			
			/// <summary>
			/// Sets and Notifies about the new value of IsPropertyUIReadOnly
			/// </summary>			
			public sealed override void SetValue(Synedor.PDE.LanguageDSL.DomainRole element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Example: setting true on a fresh element compares true with false, raises both
				// notifications and stores true. Setting true again then returns here.
				if(newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.isPropertyUIReadOnlyPropertyStorage = newValue;
					// Raised after the field holds the new flag, so listeners read the updated
					// value.
					this.ValueChanged(element, oldValue, newValue); 
				}
			}
		}
		#endregion
		#endregion
		
		#region Role properties

		#region RolePlayer domain role code

		/// <summary>
		/// This is the target role in relationships of type DomainRoleReferencesRolePlayer.
		/// </summary>
		/// <see cref="Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer" />
		public virtual Synedor.PDE.LanguageDSL.AttributedDomainElement RolePlayer
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// No field backs this property. The linked element is looked up in the store
				// through the DomainRoleReferencesRolePlayer link in which this element plays the
				// DomainRole role. The `as` cast yields null if the linked element is not an
				// AttributedDomainElement.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId) as Synedor.PDE.LanguageDSL.AttributedDomainElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Changes the store's link for this role instead of a field, so the relationship's
				// own rules and notifications apply to the change.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId, value);
			}
		}
		#endregion

		#region DomainRole domain role code

		/// <summary>
		/// This is a source role in relationships of type SerializedDomainRoleReferencesDomainRole.
		/// </summary>
		/// <see cref="Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole" />
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<Synedor.PDE.LanguageDSL.SerializedDomainRole> SerializedDomainRoles
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Returns the collection of SerializedDomainRole elements linked to this element,
				// where this element plays the DomainRole role. With no setter, membership changes
				// go through that collection, which reflects the store's links.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<Synedor.PDE.LanguageDSL.SerializedDomainRole>, Synedor.PDE.LanguageDSL.SerializedDomainRole>(Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.DomainRoleDomainRoleId);
			}
		}
		#endregion

		#region Opposite domain role code

		/// <summary>
		/// This is a target role in relationships of type DomainRoleReferencesOpposite.
		/// </summary>
		/// <see cref="Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite" />
		public virtual Synedor.PDE.LanguageDSL.DomainRole Opposite
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Looks up the DomainRole at the other end of a DomainRoleReferencesOpposite link
				// in which this element plays the SourceDomainRole role. The result is null when
				// that element is not a DomainRole.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId) as Synedor.PDE.LanguageDSL.DomainRole;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Writes the Opposite link in the store by the SourceDomainRole role id, so the
				// other element is reached through the relationship and not through a stored
				// field.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, value);
			}
		}
		#endregion

		#region Relationship domain role code

		/// <summary>
		/// This is a target role in relationships of type DomainRelationshipHasRoles.
		/// </summary>
		/// <see cref="Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles" />
		public virtual Synedor.PDE.LanguageDSL.DomainRelationship Relationship
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Finds the DomainRelationship linked by DomainRelationshipHasRoles, where this
				// element plays the Role role. The `as` cast gives null for any other element
				// type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles.RoleDomainRoleId) as Synedor.PDE.LanguageDSL.DomainRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Assigning links this element to the given relationship through the store, using
				// the same role id as the getter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles.RoleDomainRoleId, value);
			}
		}
		#endregion

		#region CustomPropertyGridEditor domain role code

		/// <summary>
		/// Identifer of the custom property grid editor for this role
		/// </summary>
		/// <see cref="Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor" />
		public virtual Synedor.PDE.LanguageDSL.PropertyGridEditor CustomPropertyGridEditor
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the PropertyGridEditor linked through
				// DomainRoleReferencesCustomPropertyGridEditor, where this element plays the
				// DomainRole role. The result is null if the linked element is of another type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor.DomainRoleDomainRoleId) as Synedor.PDE.LanguageDSL.PropertyGridEditor;
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Sets the editor by changing the store link for this role. The getter above reads
				// the same link, so the two stay consistent.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor.DomainRoleDomainRoleId, value);
			}
		}
		#endregion
		#endregion
	}
}
