/*
 * Defines two abstract domain classes for a serialization model held in a Visual Studio modeling
 * store: a base element that can be a child of serialization classes, and a serialization class
 * that owns attributes, properties, an optional id property and child elements. The two inline
 * domain properties keep their values in private fields, but every write goes through a singleton
 * value handler that raises ValueChanging and ValueChanged around the field update. Relationship
 * accessors do not cache anything; each call reads the store through role collections or single
 * linked elements. A validation method runs on open, save and menu validation and checks
 * inner-value properties. The merge overrides let property and id-property prototypes be dropped
 * onto a class, linking or unlinking them through the matching relationship.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;


namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainClass SerializationElement.
	/// Base class of all serialization elements.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("e2bd4f79-e74f-48da-b444-8a9971a92e2a")]
	public abstract class SerializationElement : ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainClass SerializationElement: Synedor.PDE.LanguageDSL.SerializationElement
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected SerializationElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		/// <summary>
		/// SerializationElement domain class Id.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0xE2bd4f79U, 0xe74f, 0x48da, 0xb4, 0x44, 0x8a, 0x99, 0x71, 0xa9, 0x2e, 0x2a);
		#endregion

		/// <summary>
		/// Helper for accessing the collection of parent(s) childElement via the ParentEmbeddedElements relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> ParentEmbeddedElements
		{
			// Reads the child end of SerializationClassReferencesChildren, so the result lists the
			// serialization classes whose Children collection contains this element; Children
			// below reads the parent end of the same relationship.
			[DebuggerStepThrough]
			get { return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId); }
		}
	}

	/// <summary>
	/// DomainClass SerializationClass.
	/// 
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[ValidationState(ValidationState.Enabled)]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("5252df02-8fb4-4255-971d-4cd79317724c")]
	public abstract class SerializationClass : SerializationElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainClass SerializationClass: Synedor.PDE.LanguageDSL.SerializationClass
		/// </summary>
		/// <param name="partition">Partition where new instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected SerializationClass(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}
		/// <summary>
		/// SerializationClass domain class Id.
		/// </summary>
		public static readonly new Guid DomainClassId = new Guid(0x5252df02U, 0x8fb4, 0x4255, 0x97, 0x1d, 0x4c, 0xd7, 0x93, 0x17, 0x72, 0x4c);
		#endregion

		#region Validation

		/// <summary>
		/// Validates that at most one property per element is serialized as inner value
		/// and that abstract elements have no such property.
		/// </summary>
		/// <param name="context">Validation context.</param>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		public void ValidateSerializationClass(ValidationContext context)
		{
			// Becomes true at the first inner-value property, so the abstract check runs once and
			// each later inner-value property logs an error; for example, three inner-value
			// properties give one abstract check and two MultipleInnerValueProperties errors.
			bool bFoundInnerValue = false;
			// Walks Attributes rather than the Properties collection, so only attribute elements
			// linked through SerializationClassReferencesAttributes are checked.
			foreach (global::Synedor.PDE.LanguageDSL.SerializationAttributeElement attributeElement in this.Attributes)
			{
				global::Synedor.PDE.LanguageDSL.SerializedDomainProperty property = attributeElement as global::Synedor.PDE.LanguageDSL.SerializedDomainProperty;
				// Attribute elements that are not SerializedDomainProperty instances, and
				// properties with any other representation type, are skipped without affecting the
				// flag.
				if (property == null || property.SerializationRepresentationType != global::Synedor.PDE.LanguageDSL.SerializationRepresentationType.InnerValue)
					continue;

				if (!bFoundInnerValue)
				{
					bFoundInnerValue = true;

					// Stays false for any subclass other than the three tested below, so no other
					// kind of serialization class is ever reported as abstract.
					bool isAbstract = false;
					if (this is global::Synedor.PDE.LanguageDSL.SerializedDomainClass)
						isAbstract = (this as global::Synedor.PDE.LanguageDSL.SerializedDomainClass).DomainClass.InheritanceModifier == global::Synedor.PDE.LanguageDSL.InheritanceModifier.Abstract;
					else if (this is global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship)
						isAbstract = (this as global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship).ReferenceRelationship.InheritanceModifier == global::Synedor.PDE.LanguageDSL.InheritanceModifier.Abstract;
					else if (this is global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship)
						isAbstract = (this as global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship).EmbeddingRelationship.InheritanceModifier == global::Synedor.PDE.LanguageDSL.InheritanceModifier.Abstract;

					// Because this sits inside the first-found branch, the abstract error is
					// logged at most once per element, however many inner-value properties it has.
					if (isAbstract)
						context.LogError("Abstract classes can not have a property with serialization representation type set to 'inner value'. Error on " + this.SerializationName, "InnerValuePropertyOnAbstractElement");
				}
				else
				{
					// Logged for each extra inner-value property, so an element can receive this
					// message several times in one validation pass.
					context.LogError("Only one property's serialization representation type can be declared as 'inner value' per element. Error on " + this.SerializationName, "MultipleInnerValueProperties");
				}
			}
		}
		#endregion

		#region Domain properties

		#region IsSerializationNameTracking domain property inlined implementation

		/// <summary>
		/// DomainProperty IsSerializationNameTracking Id.
		/// </summary>
		public static readonly global::System.Guid IsSerializationNameTrackingDomainPropertyId = new global::System.Guid(0xa5715976U, 0xe41c, 0x4d24, 0xba, 0x3c, 0x64, 0xff, 0x66, 0xab, 0x9e, 0x64);
		/// <summary>
		/// Starts at True, matching the DefaultValue attribute on the property; the ReadOnly
		/// attribute only affects property-grid editing, since code can still assign through the
		/// setter.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isSerializationNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;
		/// <summary>
		/// Gets or sets the value of the property by name.
		/// DomainProperty IsSerializationNameTracking: semantic corresponds to:
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClass/IsSerializationNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClass/IsSerializationNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.SerializationClass/IsSerializationNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.TrackingEnum.True)]
		[global::System.ComponentModel.ReadOnly(true)]
		[DomainObjectId("a5715976-e41c-4d24-ba3c-64ff66ab9e64")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsSerializationNameTracking
		{
			[DebuggerStepThrough]
			get
			{
				// Reads the backing field directly, so getting the value raises no store events.
				return this.isSerializationNameTrackingPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routes the write through the handler rather than the field, so the change is
				// raised through ValueChanging and ValueChanged.
				global::Synedor.PDE.LanguageDSL.SerializationClass.IsSerializationNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Private constructor means the static Instance is the only handler object for this
		/// property.
		/// </summary>
		internal sealed class IsSerializationNameTrackingPropertyHandler : DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializationClass, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			private IsSerializationNameTrackingPropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Ties the handler to the same Guid that is declared as the property's public id
			/// above.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId { [DebuggerStepThrough] get { return IsSerializationNameTrackingDomainPropertyId; } }
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(global::Synedor.PDE.LanguageDSL.SerializationClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isSerializationNameTrackingPropertyStorage;
			}
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializationClass element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// The old value is read first so that assigning the current value returns early
				// without raising any events.
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging fires before the field is written and ValueChanged after, so
					// listeners see the old value in storage during the first call and the new one
					// during the second.
					ValueChanging(element, oldValue, newValue);
					element.isSerializationNameTrackingPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			public static readonly global::Synedor.PDE.LanguageDSL.SerializationClass.IsSerializationNameTrackingPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializationClass.IsSerializationNameTrackingPropertyHandler();
		}
		#endregion
		#region SerializationName domain property inlined implementation
		/// <summary>
		/// Empty by default, so the validation messages above end with an empty name until this
		/// property is set.
		/// </summary>
		private string serializationNamePropertyStorage = string.Empty;
		/// <summary>
		/// DomainProperty SerializationName Id.
		/// </summary>
		public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0xa4275bedU, 0xdeff, 0x4d01, 0x8e, 0x75, 0x47, 0x7a, 0x43, 0xee, 0x2f, 0xb3);
		/// <summary>
		/// Gets or sets the value of the property by name.
		/// DomainProperty SerializationName: semantic corresponds to:
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClass/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClass/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.SerializationClass/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("a4275bed-deff-4d01-8e75-477a43ee2fb3")]
		public string SerializationName
		{
			[DebuggerStepThrough]
			get
			{
				return this.serializationNamePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Same path as the tracking property: the setter delegates to the handler instead
				// of writing the field.
				global::Synedor.PDE.LanguageDSL.SerializationClass.SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		internal sealed class SerializationNamePropertyHandler : DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.SerializationClass, string>
		{
			private SerializationNamePropertyHandler()
				: base()
			{
			}
			/// <summary>
			/// Returns SerializationNameDomainPropertyId, which matches the DomainObjectId on the
			/// SerializationName property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId { [DebuggerStepThrough] get { return SerializationNameDomainPropertyId; } }
			public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.SerializationClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Throws on a null element before touching the field, as GetValue in the tracking
				// handler does.
				return element.serializationNamePropertyStorage;
			}
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.SerializationClass element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// String inequality compares contents, so re-assigning equal text raises no
				// events, while changing between null and the empty string does count as a change.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.serializationNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			public static readonly global::Synedor.PDE.LanguageDSL.SerializationClass.SerializationNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.SerializationClass.SerializationNamePropertyHandler();
		}
		#endregion
		#endregion

		#region ChildrenCollection of SerializationClass



		/// <summary>
		/// Helper for accessing the collection of all the SerializationHasChildren attribute(s).
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationElement> Children
		{
			[DebuggerStepThrough]
			get
			{
				// This class plays the parent role of SerializationClassReferencesChildren, so the
				// collection holds the elements this class refers to as children.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationElement>, global::Synedor.PDE.LanguageDSL.SerializationElement>(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
			}
		}
		#endregion

		#region AttributesCollection of SerializationClass

		/// <summary>
		/// Helper for accessing the collection of all the attribute elements via the SerializationClassReferencesAttributes relationship.
		/// </summary>
        public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationAttributeElement> Attributes
		{
			[DebuggerStepThrough]
			get
			{
				// Uses the element role of SerializationClassReferencesAttributes; this is the
				// collection ValidateSerializationClass iterates.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationAttributeElement>, global::Synedor.PDE.LanguageDSL.SerializationAttributeElement>(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.ElementDomainRoleId);
			}
		}
		#endregion

		#region IdProperty of SerializationClass

		/// <summary>
		/// Helper for accessing the IdProperty instance of domain relationship SerializationClassHasIdProperty.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedIdProperty IdProperty
		{
			[DebuggerStepThrough]
			get
			{
				// Returns null when no SerializationClassHasIdProperty link exists for this class
				// or the linked element is not a SerializedIdProperty, because of the as cast.
				return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedIdProperty;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes the single link for this role, which is what CanMerge relies on when it
				// checks IdProperty for null.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId, value);
			}
		}
		#endregion
		#region SerializedDomainRole of SerializationClass

		/// <summary>
		/// Gets or sets the SerializedDomainRole related via the SerializedDomainRoleReferencesSerializationClass relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainRole SerializedDomainRole
		{
			[DebuggerStepThrough]
			get
			{
				// Null when this class is not linked through
				// SerializedDomainRoleReferencesSerializationClass.
				return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainRole;
			}
			[DebuggerStepThrough]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.SerializationClassDomainRoleId, value);
			}
		}
		#endregion
		#region SerializationModel of SerializationClass

		/// <summary>
		/// Gets or sets the SerializationModel related via the SerializationModelHasChildren relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializationModel SerializationModel
		{
			[DebuggerStepThrough]
			get
			{
				// Null when this class is not linked to a model through
				// SerializationModelHasChildren.
				return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationModel;
			}
			[DebuggerStepThrough]
			set
			{
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.SerializationClassDomainRoleId, value);
			}
		}
		#endregion
		#region PropertiesCollection of SerializationClass



		/// <summary>
		/// Helper for accessing the collection of all the Properties attribute(s).
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty> Properties
		{
			[DebuggerStepThrough]
			get
			{
				// Reads the SerializationClassHasProperties relationship, a separate collection
				// from Attributes; MergeRelate adds dropped domain properties here.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty>, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty>(global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.SerializationClassDomainRoleId);
			}
		}
		#endregion
		#region Element merge overrides

		/// <summary>
		/// Decides whether a prototype can be merged into this class; domain properties are always
		/// accepted and id properties only while no id property is linked.
		/// </summary>
		protected override bool CanMerge(Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype throws, while a null root element skips both type checks and leaves
			// the answer to the base class.
			if (elementGroupPrototype == null) throw new global::System.ArgumentNullException("elementGroupPrototype");

			if (rootElement != null)
			{
				// Looks up the domain class of the prototype's root in the store's directory so
				// that derived types are matched as well.
				Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = base.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				if (domainClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.DomainClassId))
				{
					return true;
				}
				if (domainClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.SerializedIdProperty.DomainClassId))
				{
					// Only merge if we do not already have a SerializationClassHasIdProperty relationship instance.
					// This relationship is single-valued from parent to child.
					if (this.IdProperty != null)
					{
						// Refuses a second id property because the relationship holds only one per
						// class; a class that already has one returns false here.
						return false;
					}
					return true;
				}
			}
			// Any other root type, or a null root, is decided by the base implementation.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// Attaches a merged element using the same type order as CanMerge: domain property first,
		/// then id property, then everything else.
		/// </summary>
		protected override void MergeRelate(Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");

			// The as cast yields null for other types, which sends control to the id-property
			// branch below.
			global::Synedor.PDE.LanguageDSL.SerializedDomainProperty serializedDomainProperty = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedDomainProperty;
			if (serializedDomainProperty != null)
			{
				// Create relationship instance between serializedDomainProperty and this.
				// This relationship does not have its embedding property set.
				this.Properties.Add(serializedDomainProperty);
			}
			else
			{
				global::Synedor.PDE.LanguageDSL.SerializedIdProperty serializedIdProperty = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedIdProperty;
				if (serializedIdProperty != null)
				{
					// Assigning through the IdProperty setter creates the single
					// SerializationClassHasIdProperty link.
					this.IdProperty = serializedIdProperty;
				}
				else
				{
					// Only extension elements get the transaction-context check; other unmatched
					// types go straight to the base merge.
					if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement)
					{
						// When the top-level transaction's context info contains this key, the
						// extension element is left unrelated and the method returns without
						// calling the base merge.
						if (sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
							return;
					}
					// Reached for any element that is neither a domain property nor an id property
					// and was not skipped above.
					base.MergeRelate(sourceElement, elementGroup);
				}
			}
		}
		/// <summary>
		/// Reverses MergeRelate by deleting the links that relate the source element to this class,
		/// with the same type dispatch.
		/// </summary>
		protected override void MergeDisconnect(Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");

			global::Synedor.PDE.LanguageDSL.SerializedDomainProperty serializedDomainProperty = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedDomainProperty;
			if (serializedDomainProperty != null)
			{
				// GetLinks returns every SerializationClassHasProperties link between this class
				// and the property, and the loop deletes each of them, not just the first.
				foreach (Microsoft.VisualStudio.Modeling.ElementLink link in global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.GetLinks(this, serializedDomainProperty))
				{
					// Both role ids of the relationship are passed to Delete for each link.
					link.Delete(global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.SerializationClassDomainRoleId, global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId);
				}
			}
			else
			{
				global::Synedor.PDE.LanguageDSL.SerializedIdProperty serializedIdProperty = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedIdProperty;
				if (serializedIdProperty != null)
				{
					// Deletes every SerializationClassHasIdProperty link between this class and
					// the given id property, which frees the slot that CanMerge checks.
					foreach (Microsoft.VisualStudio.Modeling.ElementLink link in global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.GetLinks(this, serializedIdProperty))
					{
						link.Delete(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId);
					}
				}
				else
				{
					// Types this class does not handle are passed to the base implementation
					// unchanged.
					base.MergeDisconnect(sourceElement);
				}
			}
		}
		#endregion
	}
}
