namespace Synedor.PDE.LanguageDSL
{
	#region Relationships

	#region ReferenceRelationship class

	/// <summary>
	/// Represents the Synedor.PDE.LanguageDSL.ReferenceRelationship relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.DomainObjectId("7ce64682-be80-4515-83e5-2eed688e8cd7"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ReferenceRelationship : DomainRelationship
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Domain relationship definition ReferenceRelationship has a GenerateDomainRelationshipName static method
		/// </summary>
		/// <param name="rel">The relationship instance</param>
		public static string GenerateDomainRelationshipName(DomainRelationship rel)
		{
			// The name is the source name, then "References", then the target name. A source named
			// "State" and a target named "Transition" give "StateReferencesTransition". Nothing
			// here checks rel, Source or Target, so a null in any of them throws
			// NullReferenceException instead of returning a name.
			return rel.Source.Name + "References"+ rel.Target.Name;
		}

		/// <summary>
		/// ReferenceRelationship domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x7CE64682, 0xBE80, 0x4515, 0x83, 0xE5, 0x2E, 0xED, 0x68, 0x8E, 0x8C, 0xD7);

		/// <summary>
		/// ReferenceRelationship domain property id for SerializationAttributeName.
		/// </summary>
		public static readonly System.Guid SerializationAttributeNameDomainPropertyId = new System.Guid(0xC85D2D0F, 0x4828, 0x4428, 0xA4, 0x1D, 0x09, 0x87, 0x58, 0xD0, 0x96, 0x56);

		/// <summary>
		/// ReferenceRelationship domain property id for SerializationTargetName.
		/// </summary>
		public static readonly System.Guid SerializationTargetNameDomainPropertyId = new System.Guid(0xBA52BF04, 0xF96D, 0x4062, 0xB3, 0xA0, 0x36, 0xDA, 0x3D, 0x8B, 0x72, 0x20);

		/// <summary>
		/// ReferenceRelationship domain property id for SerializationSourceName.
		/// </summary>
		public static readonly System.Guid SerializationSourceNameDomainPropertyId = new System.Guid(0x524AED9B, 0xB8B5, 0x4C2C, 0x93, 0x20, 0xD8, 0x78, 0x20, 0xD6, 0x2C, 0xDA);

		/// <summary>
		/// ReferenceRelationship domain property id for PropagatesCopyToTarget.
		/// </summary>
		public static readonly System.Guid PropagatesCopyToTargetDomainPropertyId = new System.Guid(0x2686AA09, 0x14A5, 0x4015, 0x9A, 0xD9, 0x18, 0xC6, 0x27, 0x4D, 0x8B, 0xA2);

		/// <summary>
		/// ReferenceRelationship domain property id for PropagatesCopyToSource.
		/// </summary>
		public static readonly System.Guid PropagatesCopyToSourceDomainPropertyId = new System.Guid(0x2588218F, 0xCA28, 0x4AEC, 0xAF, 0x92, 0x9A, 0xB0, 0x1C, 0xF5, 0xAC, 0xD4);

		/// <summary>
		/// ReferenceRelationship domain property id for PropagatesCopyOnDeniedElementCopy.
		/// </summary>
		public static readonly System.Guid PropagatesCopyOnDeniedElementCopyDomainPropertyId = new System.Guid(0x0F3BC43F, 0x8EA7, 0x4048, 0x9D, 0x0B, 0x27, 0xEE, 0x48, 0xBF, 0x29, 0xB1);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments.</param>
		public ReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New instance property assignments.</param>
		public ReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		#endregion
		#region SerializationAttributeName domain property code

		#region SerializationAttributeNamePropertyHandler

		/// <summary>
		/// SerializationAttributeName domain property handler.
		/// </summary>
		internal sealed class SerializationAttributeNamePropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, string>
		{
			/// <summary>
			/// Private constructor for SerializationAttributeNamePropertyHandler.
			/// </summary>
			private SerializationAttributeNamePropertyHandler()
			{
			}

			/// <summary>
			/// SerializationAttributeName domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// DebuggerStepThrough stops the debugger from stepping into this one-line
				// accessor; it has no effect on behaviour.
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return SerializationAttributeNameDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of SerializationAttributeName domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override string GetValue(ReferenceRelationship element)
			{
				// The explicit check gives an ArgumentNullException naming the parameter, rather
				// than a NullReferenceException when the field is read.
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				// Reads the stored value directly, so no notification or check beyond the null
				// test runs on a read.
				return element.serializationAttributeNamePropertyStorage;
			}

			/// <summary>
			/// Change the value of SerializationAttributeName domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the SerializationAttributeName domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, string newValue)
			{
				// A null element is rejected before the old value is read, so no notification is
				// ever raised for a missing element.
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				// GetValue reads the storage field, not the public property, so comparing old and
				// new values never loops back through the setter.
				string oldValue = GetValue(element);
				// Only a real change goes further. For strings, != compares the text, so assigning
				// equal text held in another string instance raises no events. Null and the empty
				// string count as different values, so switching between them does raise
				// ValueChanging and ValueChanged.
				if (newValue != oldValue)
				{
					// ValueChanging runs while the field still holds the old value, and
					// ValueChanged runs only after the new value is stored. Swapping these steps
					// would let handlers of either notification see the wrong value.
					ValueChanging(element, oldValue, newValue);
					// The field is assigned only between the two notifications, and only when the
					// value differs from the one already stored.
					element.serializationAttributeNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.SerializationAttributeName domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.SerializationAttributeNamePropertyHandler Instance = new ReferenceRelationship.SerializationAttributeNamePropertyHandler();

		}

		#endregion

		/// <summary>
		/// This initializer is what sets the starting value. DefaultValue("link") on the property
		/// only tells the property grid and designers which value counts as default. The two must
		/// stay equal, or a freshly created relationship shows this property as changed from its
		/// default.
		/// </summary>
		private global::System.String serializationAttributeNamePropertyStorage = "link";
		/// <summary>
		/// Return the value of SerializationAttributeName domain property.
		/// </summary>
		
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationAttributeName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationAttributeName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationAttributeName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), global::System.ComponentModel.DefaultValue("link"), Microsoft.VisualStudio.Modeling.DomainObjectId("c85d2d0f-4828-4428-a41d-098758d09656")]
		public global::System.String SerializationAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter reads the field directly. The setter goes through the handler so that
				// the change test and both notifications run. Any other code that writes the field
				// directly skips them.
				return this.serializationAttributeNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every write goes through the one shared handler instance, so the equality test
				// and notification order live in a single place per property.
				ReferenceRelationship.SerializationAttributeNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region SerializationTargetName domain property code

		#region SerializationTargetNamePropertyHandler

		/// <summary>
		/// SerializationTargetName domain property handler.
		/// </summary>
		internal sealed class SerializationTargetNamePropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, string>
		{
			/// <summary>
			/// Private constructor for SerializationTargetNamePropertyHandler.
			/// </summary>
			private SerializationTargetNamePropertyHandler()
			{
			}

			/// <summary>
			/// SerializationTargetName domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return SerializationTargetNameDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of SerializationTargetName domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override string GetValue(ReferenceRelationship element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				return element.serializationTargetNamePropertyStorage;
			}

			/// <summary>
			/// Change the value of SerializationTargetName domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the SerializationTargetName domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				string oldValue = GetValue(element);
				// Uses the same change test and notification order as SerializationAttributeName.
				// Equal text raises nothing, and null differs from the empty string.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.serializationTargetNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.SerializationTargetName domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.SerializationTargetNamePropertyHandler Instance = new ReferenceRelationship.SerializationTargetNamePropertyHandler();

		}

		#endregion

		/// <summary>
		/// The starting value "TargetRef" must match DefaultValue("TargetRef") on the property
		/// below; if they differ, a new relationship shows this name as changed.
		/// </summary>
		private global::System.String serializationTargetNamePropertyStorage = "TargetRef";
		/// <summary>
		/// Return the value of SerializationTargetName domain property.
		/// </summary>
		
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationTargetName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationTargetName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationTargetName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), global::System.ComponentModel.DefaultValue("TargetRef"), Microsoft.VisualStudio.Modeling.DomainObjectId("ba52bf04-f96d-4062-b3a0-36da3d8b7220")]
		public global::System.String SerializationTargetName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializationTargetNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ReferenceRelationship.SerializationTargetNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region SerializationSourceName domain property code

		#region SerializationSourceNamePropertyHandler

		/// <summary>
		/// SerializationSourceName domain property handler.
		/// </summary>
		internal sealed class SerializationSourceNamePropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, string>
		{
			/// <summary>
			/// Private constructor for SerializationSourceNamePropertyHandler.
			/// </summary>
			private SerializationSourceNamePropertyHandler()
			{
			}

			/// <summary>
			/// SerializationSourceName domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return SerializationSourceNameDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of SerializationSourceName domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override string GetValue(ReferenceRelationship element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				return element.serializationSourceNamePropertyStorage;
			}

			/// <summary>
			/// Change the value of SerializationSourceName domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the SerializationSourceName domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				string oldValue = GetValue(element);
				// Uses the same change test and notification order as the other serialization
				// names. Assigning the current text again raises no events.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.serializationSourceNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.SerializationSourceName domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.SerializationSourceNamePropertyHandler Instance = new ReferenceRelationship.SerializationSourceNamePropertyHandler();

		}

		#endregion

		/// <summary>
		/// The starting value "SourceRef" must match DefaultValue("SourceRef") on the property
		/// below, as with the other serialization names.
		/// </summary>
		private global::System.String serializationSourceNamePropertyStorage = "SourceRef";
		/// <summary>
		/// Return the value of SerializationSourceName domain property.
		/// </summary>
		
	[global::System.ComponentModel.DefaultValue("SourceRef"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationSourceName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationSourceName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/SerializationSourceName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.DomainObjectId("524aed9b-b8b5-4c2c-9320-d87820d62cda")]
	public global::System.String SerializationSourceName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializationSourceNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ReferenceRelationship.SerializationSourceNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region PropagatesCopyToTarget domain property code

		#region PropagatesCopyToTargetPropertyHandler

		/// <summary>
		/// PropagatesCopyToTarget domain property handler.
		/// </summary>
		internal sealed class PropagatesCopyToTargetPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, bool>
		{
			/// <summary>
			/// Private constructor for PropagatesCopyToTargetPropertyHandler.
			/// </summary>
			private PropagatesCopyToTargetPropertyHandler()
			{
			}

			/// <summary>
			/// PropagatesCopyToTarget domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return PropagatesCopyToTargetDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of PropagatesCopyToTarget domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override bool GetValue(ReferenceRelationship element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				return element.propagatesCopyToTargetPropertyStorage;
			}

			/// <summary>
			/// Change the value of PropagatesCopyToTarget domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the PropagatesCopyToTarget domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				bool oldValue = GetValue(element);
				// For bool the test is a plain value comparison. Setting the flag to the value it
				// already holds raises neither ValueChanging nor ValueChanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.propagatesCopyToTargetPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.PropagatesCopyToTarget domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.PropagatesCopyToTargetPropertyHandler Instance = new ReferenceRelationship.PropagatesCopyToTargetPropertyHandler();

		}

		#endregion

		/// <summary>
		/// A new relationship starts with copying propagated to the target. This must agree with
		/// DefaultValue(true) on the property, or the grid reports a fresh element as changed.
		/// </summary>
		private global::System.Boolean propagatesCopyToTargetPropertyStorage = true;
		/// <summary>
		/// Return the value of PropagatesCopyToTarget domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToTarget.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToTarget.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToTarget.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), global::System.ComponentModel.DefaultValue(true), Microsoft.VisualStudio.Modeling.DomainObjectId("2686aa09-14a5-4015-9ad9-18c6274d8ba2")]
		public global::System.Boolean PropagatesCopyToTarget
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.propagatesCopyToTargetPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ReferenceRelationship.PropagatesCopyToTargetPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region PropagatesCopyToSource domain property code

		#region PropagatesCopyToSourcePropertyHandler

		/// <summary>
		/// PropagatesCopyToSource domain property handler.
		/// </summary>
		internal sealed class PropagatesCopyToSourcePropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, bool>
		{
			/// <summary>
			/// Private constructor for PropagatesCopyToSourcePropertyHandler.
			/// </summary>
			private PropagatesCopyToSourcePropertyHandler()
			{
			}

			/// <summary>
			/// PropagatesCopyToSource domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return PropagatesCopyToSourceDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of PropagatesCopyToSource domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override bool GetValue(ReferenceRelationship element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				return element.propagatesCopyToSourcePropertyStorage;
			}

			/// <summary>
			/// Change the value of PropagatesCopyToSource domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the PropagatesCopyToSource domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				bool oldValue = GetValue(element);
				// Setting PropagatesCopyToSource to its current value raises no notifications.
				// Only a switch between false and true reaches the field.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.propagatesCopyToSourcePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.PropagatesCopyToSource domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.PropagatesCopyToSourcePropertyHandler Instance = new ReferenceRelationship.PropagatesCopyToSourcePropertyHandler();

		}

		#endregion

		/// <summary>
		/// There is no initializer, so a new relationship starts with false by the language default
		/// for bool. Unlike the other flags, this property carries no DefaultValue attribute for
		/// designers to compare against.
		/// </summary>
		private global::System.Boolean propagatesCopyToSourcePropertyStorage;
		/// <summary>
		/// Return the value of PropagatesCopyToSource domain property.
		/// </summary>
		
		[Microsoft.VisualStudio.Modeling.DomainObjectId("2588218f-ca28-4aec-af92-9ab01cf5acd4"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToSource.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToSource.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyToSource.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public global::System.Boolean PropagatesCopyToSource
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.propagatesCopyToSourcePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ReferenceRelationship.PropagatesCopyToSourcePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region PropagatesCopyOnDeniedElementCopy domain property code

		#region PropagatesCopyOnDeniedElementCopyPropertyHandler

		/// <summary>
		/// PropagatesCopyOnDeniedElementCopy domain property handler.
		/// </summary>
		internal sealed class PropagatesCopyOnDeniedElementCopyPropertyHandler : Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<ReferenceRelationship, bool>
		{
			/// <summary>
			/// Private constructor for PropagatesCopyOnDeniedElementCopyPropertyHandler.
			/// </summary>
			private PropagatesCopyOnDeniedElementCopyPropertyHandler()
			{
			}

			/// <summary>
			/// PropagatesCopyOnDeniedElementCopy domain property id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return PropagatesCopyOnDeniedElementCopyDomainPropertyId; }
			}

			/// <summary>
			/// Return the value of PropagatesCopyOnDeniedElementCopy domain property from the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to query.</param>
			public sealed override bool GetValue(ReferenceRelationship element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				return element.propagatesCopyOnDeniedElementCopyPropertyStorage;
			}

			/// <summary>
			/// Change the value of PropagatesCopyOnDeniedElementCopy domain property for the specified ReferenceRelationship instance.
			/// </summary>
			/// <param name="element">ReferenceRelationship instance to modify.</param>
			/// <param name="newValue">New value for the PropagatesCopyOnDeniedElementCopy domain property.</param>
			public sealed override void SetValue(ReferenceRelationship element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				
				bool oldValue = GetValue(element);
				// Setting PropagatesCopyOnDeniedElementCopy to its current value raises no
				// notifications. Only an actual switch is stored and reported.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.propagatesCopyOnDeniedElementCopyPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				
			}

			/// <summary>
			/// ReferenceRelationship.PropagatesCopyOnDeniedElementCopy domain property value handler instance.
			/// </summary>
			public static readonly ReferenceRelationship.PropagatesCopyOnDeniedElementCopyPropertyHandler Instance = new ReferenceRelationship.PropagatesCopyOnDeniedElementCopyPropertyHandler();

		}

		#endregion

		/// <summary>
		/// A new relationship starts with this flag on, matching DefaultValue(true) on the
		/// property.
		/// </summary>
		private global::System.Boolean propagatesCopyOnDeniedElementCopyPropertyStorage = true;
		/// <summary>
		/// Return the value of PropagatesCopyOnDeniedElementCopy domain property.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyOnDeniedElementCopy.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyOnDeniedElementCopy.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ReferenceRelationship/PropagatesCopyOnDeniedElementCopy.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx"), global::System.ComponentModel.DefaultValue(true), Microsoft.VisualStudio.Modeling.DomainObjectId("0f3bc43f-8ea7-4048-9d0b-27ee48bf29b1")]
		public global::System.Boolean PropagatesCopyOnDeniedElementCopy
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.propagatesCopyOnDeniedElementCopyPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ReferenceRelationship.PropagatesCopyOnDeniedElementCopyPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Relationship roles and opposite properties
		#region ReferenceRSNode domain role code

		/// <summary>
		/// ReferenceRSNode domain role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			// GetLinkedElement finds the element at the other end of the
			// ReferenceRSNodeReferencesReferenceRelationship link. The as cast yields null when no
			// such link exists or the linked element is not a ReferenceRSNode.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode; }
			// Writes go through the same link type the getter reads, so this role is always read
			// and written as a single element rather than a collection.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, value); }
		}

		/// <summary>
		/// RelationshipShapeClasses domain role element collection.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClass> RelationshipShapeClasses
		{
			// There is no setter. The collection reflects the
			// RelationshipShapeClassReferencesReferenceRelationship links themselves, so adding or
			// removing items creates or deletes those links rather than changing a private list.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClass>, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass>(RelationshipShapeClassReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId); }
		}

		/// <summary>
		/// SerializedReferenceRelationship domain role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship SerializedReferenceRelationship
		{
			// Looks up the SerializedReferenceRelationship link from this element's side. The
			// result is null when there is no link, or when the linked element is not a
			// SerializedReferenceRelationship.
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship; }
			// Writes through the SerializedReferenceRelationshipReferencesReferenceRelationship
			// link, the same one the getter reads, so reads and writes always agree on which
			// element is linked.
			[global::System.Diagnostics.DebuggerStepThrough]
			set { global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, value); }
		}
		#endregion
		#endregion
	}
	#endregion

	#endregion
}
