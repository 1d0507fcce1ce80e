using System;
using System.CodeDom;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Serialization relationship and element hierarchy classes

	/// <summary>
	/// DomainClass SerializedDomainModel.
	/// Serialization Hierarchy Parent class.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("9499bc53-1fb1-472b-97c5-04e23ad51469")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class SerializedDomainModel : SerializedDomainClass
	{
		#region Constructor, domain class id

		/// <summary>
		/// SerializedDomainModel domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x9499bc53, 0x1fb1, 0x472b, 0x97, 0xc5, 0x04, 0xe2, 0x3a, 0xd5, 0x14, 0x69);
		
		/// <summary>
		/// Constructor.
		/// Used for deserialization and DeepCopy/Rehydrate.
		/// Do not add your own code here.
		/// </summary>
		/// <param name="partition">The partition where this element should reside. Only used at creation time, ignored on other occasions.</param>
		/// <param name="propertyAssignments"> A list of domain properties and the values to initialize them to. Only used at creation time, ignored on other occasions.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedDomainModel(Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
			// Nothing else may run here, because the store calls this constructor when it
			// recreates the element from a file or a copy, and property values are put in place
			// after it returns.
			return;
		}
		/// <summary>
		/// SerializedDomainModel Constructor.
		/// Create the element in the given store.
		/// </summary>
		/// <param name="store">The store where this element should reside.</param>
		/// <param name="propertyAssignments">A list of domain properties and the values to initialize them to.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedDomainModel(Store store, params PropertyAssignment[] propertyAssignments) : 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
			// A null store gives a null partition, which is passed on to the partition constructor
			// unchanged rather than being rejected here.
			return;
		}
		#endregion
        #region Properties

		
		/// <summary>
		/// The field starts as "Id", the same value that DefaultValue names on the property, so a
		/// new element and the property grid's reset state agree; change both together.
		/// </summary>
		private string serializedIdAttributeNamePropertyStorage = "Id";

		#region SerializedIdAttributeName domain property code

		/// <summary>
		/// SerializedIdAttributeName domain property id.
		/// </summary>
		public static readonly Guid SerializedIdAttributeNameDomainPropertyId = new Guid(0x00edea64, 0x8ff8, 0x4fd2, 0x8d, 0xfc, 0xad, 0x11, 0xfd, 0x38, 0xa7, 0xbc);

		/// <summary>
		/// Property Handler for SerializedIdAttributeName in SerializedDomainModel.
		/// </summary>
		internal sealed partial class SerializedIdAttributeNamePropertyHandler : DomainPropertyValueHandler<SerializedDomainModel, string>
		{
			private SerializedIdAttributeNamePropertyHandler() : base()
			{
			}
			/// <summary>
			/// Gets the SerializedIdAttributeName domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This id has to match the DomainObjectId on the SerializedIdAttributeName
					// property, so that the store maps events and undo records to this property.
					return SerializedIdAttributeNameDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the SerializedIdAttributeName domain property.
			/// </summary>
			/// <param name="element">SerializedDomainModel instance to be queried.</param>
			/// <returns>SerializedIdAttributeName domain property value.</returns>
			public sealed override string GetValue(SerializedDomainModel element)
			{
				// The handler is a shared singleton, so the element is always passed in, and a
				// null one is rejected before any field is read.
				if (element == null) throw new ArgumentNullException("element");
				return element.serializedIdAttributeNamePropertyStorage;
			}
			/// <summary>
			/// Sets the value of the SerializedIdAttributeName domain property.
			/// This method will raise two events: ValueChanging and ValueChanged in that order.
			/// </summary>
			/// <param name="element">SerializedDomainModel instance to be modified.</param>
			/// <param name="newValue">The new value for SerializedIdAttributeName.</param>
			public sealed override void SetValue(SerializedDomainModel element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				string oldValue = GetValue(element);
				// A setter call with an equal string raises no events and adds nothing to undo;
				// the comparison is by value, so null and "" count as different.
				if (newValue != oldValue)
				{
					// ValueChanging must come before the field write and ValueChanged after it, so
					// that rules and undo see the old and the new value in the right order.
					ValueChanging(element, oldValue, newValue);
					element.serializedIdAttributeNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A Singleton instance of the SerializedIdAttributeNamePropertyHandler class.
			/// </summary>
			public static readonly SerializedIdAttributeNamePropertyHandler Instance = new SerializedIdAttributeNamePropertyHandler();
		}

		/// <summary>
		/// SerializedIdAttributeName domain property code.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainModel/SerializedIdAttributeName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainModel/SerializedIdAttributeName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.SerializedDomainModel/SerializedIdAttributeName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("Id")]
		[DomainObjectId("00edea64-8ff8-4fd2-8dfc-ad11fd38a7bc")]
		public string SerializedIdAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The getter reads the field directly and skips the handler, so reads raise no
				// events.
				return this.serializedIdAttributeNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes always go through the handler, so that change events and transaction
				// tracking happen for every assignment.
				SerializedIdAttributeNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region Opposite (role/link pattern) code
		/// <summary>
		/// Gets or sets the opposite <see cref="SerializationModel"/> instance. This role is mandatory.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializationModel Model
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The link is looked up by this element's role id, and the result is cast with
				// "as", so the getter gives null when no SerializationModel is linked, even though
				// the role is mandatory.
				return DomainRoleInfo.GetLinkedElement(this, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationModel;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting a new value replaces the single link on this role, and setting null
				// removes it.
				DomainRoleInfo.SetLinkedElement(this, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
}
