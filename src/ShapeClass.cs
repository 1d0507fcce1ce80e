namespace Synedor.PDE.LanguageDSL
{
	#region ShapeClass domain class
	/// <summary>
	/// ShapeClass domain class.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f2a50461-68e0-434b-8041-76cb95f1c8e5")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ShapeClass : global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// ShapeClass domain class constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(ShapeClass.DomainClassId) : null), propertyAssignments)
		{
		}
		
		/// <summary>
		/// ShapeClass domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "partition", Justification = "Generated code.")]
		public ShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Domain class Id for ShapeClass.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xf2a50461, 0x68e0, 0x434b, 0x80, 0x41, 0x76, 0xcb, 0x95, 0xf1, 0xc8, 0xe5);
		#endregion
		#region defaultWidth domain property code
		
		/// <summary>
		/// DefaultWidth domain property's Id.
		/// </summary>
		public static readonly global::System.Guid DefaultWidthDomainPropertyId = new global::System.Guid(0xb0e8f0c7, 0xfa14, 0x43fe, 0x98, 0x05, 0x06, 0x39, 0x07, 0x5b, 0x03, 0x6f);
		
		/// <summary>
		/// Storage for DefaultWidth domain property.
		/// </summary>
		private double defaultWidthPropertyStorage = (double)150;
		
		/// <summary>
		/// Holds double-typed property value handler for DefaultWidth domain property.
		/// </summary>
		internal sealed class DefaultWidthPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, double>
		{
			#region Constructor
			
			/// <summary>
			/// DefaultWidth domain property handler constructor.
			/// </summary>
			private DefaultWidthPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton DefaultWidth domain property handler.
			/// </summary>
			public static readonly ShapeClass.DefaultWidthPropertyHandler Instance = new ShapeClass.DefaultWidthPropertyHandler();
			
			/// <summary>
			/// Gets DefaultWidth domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.DefaultWidthDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets DefaultWidth domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override double GetValue(ShapeClass element)
			{
				// Rejects a null element before reading storage, so misuse fails with a named
				// argument instead of a NullReferenceException.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Reads the backing field directly; no change notification is raised on read.
				return element.defaultWidthPropertyStorage;
			}
			
			/// <summary>
			/// Sets DefaultWidth domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New DefaultWidth domain property value.</param>
			public sealed override void SetValue(ShapeClass element, double newValue)
			{
				// A null element is rejected here as well, before the old value is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue so the same null check and storage apply
				// to both sides of the comparison.
				double oldValue = GetValue(element);
				// Doubles are compared with a tolerance of 1e-15 rather than by equality, so
				// assigning 150.0000000000000001 over 150 counts as no change and raises no
				// events. A difference of 0.5 (150 to 150.5) passes and is stored.
				if (global::System.Math.Abs(newValue - oldValue) > 1e-15)
				{
					// ValueChanging must run before the field is written so listeners and the
					// store see the old value; moving it after the assignment would report the new
					// value as old.
					ValueChanging(element, oldValue, newValue);
					// The field is written only between the changing and changed notifications,
					// keeping undo and rules in step with storage.
					element.defaultWidthPropertyStorage = newValue;
					// ValueChanged runs after the write so rules fired by it read the new value.
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets DefaultWidth domain property value.
		/// </summary>
		[global::System.ComponentModel.DefaultValue((double)150)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b0e8f0c7-fa14-43fe-9805-0639075b036f")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultWidth.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultWidth.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultWidth.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public double DefaultWidth
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter bypasses the handler and returns the field; only the setter goes
				// through change tracking.
				return this.defaultWidthPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting always routes through the singleton handler so the tolerance check and
				// change events apply; writing the field directly would skip both.
				ShapeClass.DefaultWidthPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		
		#region defaultHeight domain property code
		
		/// <summary>
		/// DefaultHeight domain property's Id.
		/// </summary>
		public static readonly global::System.Guid DefaultHeightDomainPropertyId = new global::System.Guid(0x37949dfb, 0x8351, 0x411b, 0x93, 0xa3, 0xf6, 0xab, 0xe0, 0x04, 0x62, 0x0c);
		
		/// <summary>
		/// Storage for DefaultHeight domain property.
		/// </summary>
		private double defaultHeightPropertyStorage = (double)50;
		
		/// <summary>
		/// Holds double-typed property value handler for DefaultHeight domain property.
		/// </summary>
		internal sealed class DefaultHeightPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, double>
		{
			#region Constructor
			
			/// <summary>
			/// DefaultHeight domain property handler constructor.
			/// </summary>
			private DefaultHeightPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton DefaultHeight domain property handler.
			/// </summary>
			public static readonly ShapeClass.DefaultHeightPropertyHandler Instance = new ShapeClass.DefaultHeightPropertyHandler();
			
			/// <summary>
			/// Gets DefaultHeight domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.DefaultHeightDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets DefaultHeight domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override double GetValue(ShapeClass element)
			{
				// Same null guard as DefaultWidth; a null element throws ArgumentNullException.
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.defaultHeightPropertyStorage;
			}
			
			/// <summary>
			/// Sets DefaultHeight domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New DefaultHeight domain property value.</param>
			public sealed override void SetValue(ShapeClass element, double newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				double oldValue = GetValue(element);
				// Same 1e-15 tolerance as DefaultWidth: a change from 50 to 50.25 is stored, while
				// a difference at or below 1e-15 is ignored and raises no events.
				if (global::System.Math.Abs(newValue - oldValue) > 1e-15)
				{
					// Notification order matches DefaultWidth: changing before the write, changed
					// after it.
					ValueChanging(element, oldValue, newValue);
					element.defaultHeightPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets DefaultHeight domain property value.
		/// </summary>
		[global::System.ComponentModel.DefaultValue((double)50)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("37949dfb-8351-411b-93a3-f6abe004620c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultHeight.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultHeight.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/DefaultHeight.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public double DefaultHeight
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.defaultHeightPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so equal values do not raise change events.
				ShapeClass.DefaultHeightPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		
		#region isFixedWidth domain property code
		
		/// <summary>
		/// IsFixedWidth domain property's Id.
		/// </summary>
		public static readonly global::System.Guid IsFixedWidthDomainPropertyId = new global::System.Guid(0x55ab9bac, 0x2caa, 0x4f62, 0xbe, 0xe2, 0x59, 0xbd, 0x03, 0xe5, 0x21, 0xf9);
		
		/// <summary>
		/// Storage for IsFixedWidth domain property.
		/// </summary>
		private bool isFixedWidthPropertyStorage;
		
		/// <summary>
		/// Holds bool-typed property value handler for IsFixedWidth domain property.
		/// </summary>
		internal sealed class IsFixedWidthPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, bool>
		{
			#region Constructor
			
			/// <summary>
			/// IsFixedWidth domain property handler constructor.
			/// </summary>
			private IsFixedWidthPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton IsFixedWidth domain property handler.
			/// </summary>
			public static readonly ShapeClass.IsFixedWidthPropertyHandler Instance = new ShapeClass.IsFixedWidthPropertyHandler();
			
			/// <summary>
			/// Gets IsFixedWidth domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.IsFixedWidthDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets IsFixedWidth domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override bool GetValue(ShapeClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isFixedWidthPropertyStorage;
			}
			
			/// <summary>
			/// Sets IsFixedWidth domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New IsFixedWidth domain property value.</param>
			public sealed override void SetValue(ShapeClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Booleans compare exactly, so assigning the current value raises no ValueChanging
				// or ValueChanged.
				if (newValue != oldValue)
				{
					// The changing, write, changed order is kept as for the double properties.
					ValueChanging(element, oldValue, newValue);
					element.isFixedWidthPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets IsFixedWidth domain property value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("55ab9bac-2caa-4f62-bee2-59bd03e521f9")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedWidth.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedWidth.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedWidth.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsFixedWidth
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isFixedWidthPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ShapeClass.IsFixedWidthPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region isFixedHeight domain property code
		
		/// <summary>
		/// IsFixedHeight domain property's Id.
		/// </summary>
		public static readonly global::System.Guid IsFixedHeightDomainPropertyId = new global::System.Guid(0x1060a8a2, 0x169c, 0x4bd3, 0x94, 0x27, 0xb6, 0x13, 0xe4, 0x8d, 0x8a, 0xcc);
		
		/// <summary>
		/// Storage for IsFixedHeight domain property.
		/// </summary>
		private bool isFixedHeightPropertyStorage;
		
		/// <summary>
		/// Holds bool-typed property value handler for IsFixedHeight domain property.
		/// </summary>
		internal sealed class IsFixedHeightPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, bool>
		{
			#region Constructor
			
			/// <summary>
			/// IsFixedHeight domain property handler constructor.
			/// </summary>
			private IsFixedHeightPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton IsFixedHeight domain property handler.
			/// </summary>
			public static readonly ShapeClass.IsFixedHeightPropertyHandler Instance = new ShapeClass.IsFixedHeightPropertyHandler();
			
			/// <summary>
			/// Gets IsFixedHeight domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.IsFixedHeightDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets IsFixedHeight domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override bool GetValue(ShapeClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isFixedHeightPropertyStorage;
			}
			
			/// <summary>
			/// Sets IsFixedHeight domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New IsFixedHeight domain property value.</param>
			public sealed override void SetValue(ShapeClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Exact comparison; reassigning the same flag is a no-op with no events.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isFixedHeightPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets IsFixedHeight domain property value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1060a8a2-169c-4bd3-9427-b613e48d8acc")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedHeight.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedHeight.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsFixedHeight.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsFixedHeight
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isFixedHeightPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ShapeClass.IsFixedHeightPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region isRelativeChild domain property code
		
		/// <summary>
		/// IsRelativeChild domain property's Id.
		/// </summary>
		public static readonly global::System.Guid IsRelativeChildDomainPropertyId = new global::System.Guid(0xf2d4acef, 0xaa56, 0x4d55, 0xae, 0xa2, 0x06, 0x40, 0x6e, 0xd3, 0x44, 0xd3);
		
		/// <summary>
		/// Storage for IsRelativeChild domain property.
		/// </summary>
		private bool isRelativeChildPropertyStorage;
		
		/// <summary>
		/// Holds bool-typed property value handler for IsRelativeChild domain property.
		/// </summary>
		internal sealed class IsRelativeChildPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, bool>
		{
			#region Constructor
			
			/// <summary>
			/// IsRelativeChild domain property handler constructor.
			/// </summary>
			private IsRelativeChildPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton IsRelativeChild domain property handler.
			/// </summary>
			public static readonly ShapeClass.IsRelativeChildPropertyHandler Instance = new ShapeClass.IsRelativeChildPropertyHandler();
			
			/// <summary>
			/// Gets IsRelativeChild domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.IsRelativeChildDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets IsRelativeChild domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override bool GetValue(ShapeClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isRelativeChildPropertyStorage;
			}
			
			/// <summary>
			/// Sets IsRelativeChild domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New IsRelativeChild domain property value.</param>
			public sealed override void SetValue(ShapeClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Exact comparison; setting IsRelativeChild to its current value raises nothing.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isRelativeChildPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets IsRelativeChild domain property value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f2d4acef-aa56-4d55-aea2-06406ed344d3")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsRelativeChild.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsRelativeChild.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/IsRelativeChild.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsRelativeChild
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isRelativeChildPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ShapeClass.IsRelativeChildPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region relativeChildBehaviour domain property code
		
		/// <summary>
		/// RelativeChildBehaviour domain property's Id.
		/// </summary>
		public static readonly global::System.Guid RelativeChildBehaviourDomainPropertyId = new global::System.Guid(0xa2d1b5f5, 0x2039, 0x45f7, 0x9b, 0x19, 0xa4, 0x3e, 0x6a, 0x6f, 0xfc, 0xc7);
		
		/// <summary>
		/// Storage for RelativeChildBehaviour domain property.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour relativeChildBehaviourPropertyStorage = global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour.PositionRelativeToParent;
		
		/// <summary>
		/// Holds RelativeChildBehaviour-typed property value handler for RelativeChildBehaviour domain property.
		/// </summary>
		internal sealed class RelativeChildBehaviourPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ShapeClass, global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour>
		{
			#region Constructor
			
			/// <summary>
			/// RelativeChildBehaviour domain property handler constructor.
			/// </summary>
			private RelativeChildBehaviourPropertyHandler()
				: base()
			{
			}
			#endregion
			
			/// <summary>
			/// Singleton RelativeChildBehaviour domain property handler.
			/// </summary>
			public static readonly ShapeClass.RelativeChildBehaviourPropertyHandler Instance = new ShapeClass.RelativeChildBehaviourPropertyHandler();
			
			/// <summary>
			/// Gets RelativeChildBehaviour domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return ShapeClass.RelativeChildBehaviourDomainPropertyId; }
			}
			
			/// <summary>
			/// Gets RelativeChildBehaviour domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to get property value from.</param>
			/// <returns>Domain property value</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour GetValue(ShapeClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.relativeChildBehaviourPropertyStorage;
			}
			
			/// <summary>
			/// Sets RelativeChildBehaviour domain property value for given ShapeClass instance.
			/// </summary>
			/// <param name="element">Element to set property value for.</param>
			/// <param name="newValue">New RelativeChildBehaviour domain property value.</param>
			public sealed override void SetValue(ShapeClass element, global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour oldValue = GetValue(element);
				// Enum values compare exactly; only a different RelativeChildBehaviour member
				// raises events and is stored.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.relativeChildBehaviourPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets RelativeChildBehaviour domain property value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a2d1b5f5-2039-45f7-9b19-a43e6a6ffcc7")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/RelativeChildBehaviour.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/RelativeChildBehaviour.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClass/RelativeChildBehaviour.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour.PositionRelativeToParent)]
		public global::Synedor.PDE.LanguageDSL.RelativeChildBehaviour RelativeChildBehaviour
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.relativeChildBehaviourPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ShapeClass.RelativeChildBehaviourPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		
		#region ShapeClassReferencesChildren domain role code
		
		/// <summary>
		/// Gets ShapeClassReferencesChildren domain role collection.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClass> Children
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Children are the elements on the other end of ShapeClassReferencesChildren,
				// reached by asking for the role collection from the parent side; this instance
				// plays the parent role.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClass>, global::Synedor.PDE.LanguageDSL.ShapeClass>(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ParentDomainRoleId);
			}
		}
		
		
		/// <summary>
		/// Gets or sets the parent ShapeClass.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClass Parent
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Parent is looked up from the child side of the same relationship; the as cast
				// yields null when no parent link exists.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ChildDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning Parent replaces this element's link in the child role; assigning null
				// removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.ChildDomainRoleId, value);
			}
		}
		#endregion
		
		#region ShapeClass domain class helper methods
		
		/// <summary>
		/// Recursivly checks if shapeClass is contained somewhere in the children collection of this instance or its
		/// children
		/// </summary>
		/// <param name="shapeClass">ShapeClass to check</param>
		/// <returns>True if shapeClass is contained, else false</returns>
		public bool ContainsChild(ShapeClass shapeClass)
		{
			// Depth-first search over the child hierarchy. A shape with no children returns false
			// at once. If the hierarchy held a cycle that came back to this element without
			// reaching shapeClass, the recursion would not end.
			foreach (ShapeClass child in Children)
			{
				// Compares by reference, so only the same element instance matches, never a
				// distinct one with equal properties.
				if (child == shapeClass)
				{
					return true;
				}
				
				// Descends into each child's own children before moving to the next sibling, so
				// any match at any depth returns true as soon as it is found.
				if (child.ContainsChild(shapeClass))
				{
					return true;
				}
			}
			
			// Reached only when no child at any depth matched, including when shapeClass is null
			// and no child is null.
			return false;
		}
		
		/// <summary>
		/// The type of the shape this represents
		/// </summary>
		public override string ShapeType
		{
			get
			{
				// Returns a fixed name that identifies this shape type.
				return "ShapeClass";
			}
		}
		#endregion
	}
	#endregion
}
