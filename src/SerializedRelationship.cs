using System;
using System.CodeDom;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Serialization relationship and element hierarchy classes

	/// <summary>
	/// DomainRelationship SerializedRelationship.
	/// Serialization Hierarchy Parent class (connector).
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("49fa41f1-ee46-4690-bc17-b9cf1bc79bea")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract partial class SerializedRelationship : SerializationClass
	{
		#region Static domain class ID
		/// <summary>
		/// SerializedRelationship domain class ID.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x49fa41f1, 0xee46, 0x4690, 0xbc, 0x17, 0xb9, 0xcf, 0x1b, 0xc7, 0x9b, 0xea);
		#endregion
		#region Constructor
		/// <summary>
		/// Constructor.
		/// Used for deserialization and DeepCopy/Rehydrate.
		/// Do not add your own code here.
		/// </summary>
		protected SerializedRelationship(Partition partition, PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
			// The class is abstract, so this constructor is reached only from derived classes such
			// as the embedding and reference variants, and it must stay free of logic for the same
			// rehydration reason as their constructors.
			return;
		}
		#endregion
        #region Properties

		/// <summary>
		/// Both flags start false, since C# defaults a bool field to false, and there is no
		/// DefaultValue attribute on either property.
		/// </summary>
		private bool isInFullSerializationPropertyStorage;
		private bool omitRelationshipPropertyStorage;

		#region IsInFullSerialization domain property code

		/// <summary>
		/// IsInFullSerialization domain property id.
		/// </summary>
		public static readonly Guid IsInFullSerializationDomainPropertyId = new Guid(0xc909e8c4, 0x7687, 0x454a, 0xad, 0x75, 0x4c, 0x6b, 0x5e, 0xd7, 0xa3, 0xa7);

		/// <summary>
		/// Property Handler for IsInFullSerialization in SerializedRelationship.
		/// </summary>
		internal sealed partial class IsInFullSerializationPropertyHandler : DomainPropertyValueHandler<SerializedRelationship, bool>
		{
			private IsInFullSerializationPropertyHandler() : base()
			{
			}
			/// <summary>
			/// Gets the IsInFullSerialization domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This id has to match the DomainObjectId on IsInFullSerialization; a mismatch
					// would send change events to the wrong property.
					return IsInFullSerializationDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the IsInFullSerialization domain property.
			/// </summary>
			/// <param name="element">SerializedRelationship instance to be queried.</param>
			/// <returns>IsInFullSerialization domain property value.</returns>
			public sealed override bool GetValue(SerializedRelationship element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isInFullSerializationPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the IsInFullSerialization domain property.
			/// This method will raise two events: ValueChanging and ValueChanged in that order.
			/// </summary>
			/// <param name="element">SerializedRelationship instance to be modified.</param>
			/// <param name="newValue">The new value for IsInFullSerialization.</param>
			public sealed override void SetValue(SerializedRelationship element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Setting the flag to its current value is a no-op, with no ValueChanging or
				// ValueChanged raised.
				if (newValue != oldValue)
				{
					// The event order is old value first, then the field write, then the
					// notification, the same as for every other handler in these classes.
					ValueChanging(element, oldValue, newValue);
					element.isInFullSerializationPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A Singleton instance of the IsInFullSerializationPropertyHandler class.
			/// </summary>
			public static readonly IsInFullSerializationPropertyHandler Instance = new IsInFullSerializationPropertyHandler();
		}

		/// <summary>
		/// IsInFullSerialization domain property code.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationship/IsInFullSerialization.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("c909e8c4-7687-454a-ad75-4c6b5ed7a3a7")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationship/IsInFullSerialization.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.SerializedRelationship/IsInFullSerialization.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsInFullSerialization
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isInFullSerializationPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsInFullSerializationPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion

		#region OmitRelationship domain property code

		/// <summary>
		/// OmitRelationship domain property id.
		/// </summary>
		public static readonly Guid OmitRelationshipDomainPropertyId = new Guid(0x949216d0, 0x29a1, 0x458c, 0xbd, 0x98, 0x71, 0x6d, 0x2c, 0xf0, 0x80, 0x5b);

		/// <summary>
		/// Property Handler for OmitRelationship in SerializedRelationship.
		/// </summary>
		internal sealed partial class OmitRelationshipPropertyHandler : DomainPropertyValueHandler<SerializedRelationship, bool>
		{
			private OmitRelationshipPropertyHandler() : base()
			{
			}
			/// <summary>
			/// Gets the OmitRelationship domain property id.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					// This id has to match the DomainObjectId on OmitRelationship.
					return OmitRelationshipDomainPropertyId;
				}
			}
			/// <summary>
			/// Gets the value of the OmitRelationship domain property.
			/// </summary>
			/// <param name="element">SerializedRelationship instance to be queried.</param>
			/// <returns>OmitRelationship domain property value.</returns>
			public sealed override bool GetValue(SerializedRelationship element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.omitRelationshipPropertyStorage;
			}
			/// <summary>
			/// Sets the value of the OmitRelationship domain property.
			/// This method will raise two events: ValueChanging and ValueChanged in that order.
			/// </summary>
			/// <param name="element">SerializedRelationship instance to be modified.</param>
			/// <param name="newValue">The new value for OmitRelationship.</param>
			public sealed override void SetValue(SerializedRelationship element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Only a real change between true and false raises events and is recorded.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.omitRelationshipPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// A Singleton instance of the OmitRelationshipPropertyHandler class.
			/// </summary>
			public static readonly OmitRelationshipPropertyHandler Instance = new OmitRelationshipPropertyHandler();
		}

		/// <summary>
		/// OmitRelationship domain property code.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationship/OmitRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationship/OmitRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.SerializedRelationship/OmitRelationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("949216d0-29a1-458c-bd98-716d2cf0805b")]
		public bool OmitRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.omitRelationshipPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OmitRelationshipPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region LinkedElements collections
		/// <summary>
		/// Returns a wrapper for SerializedDomainRoles collection.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainRole> SerializedDomainRoles
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The collection wraps the SerializedRelationshipHasSerializedDomainRoles links
				// seen from this relationship's side, so adding to or removing from it creates or
				// deletes links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainRole>, global::Synedor.PDE.LanguageDSL.SerializedDomainRole>(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
			}
		}
		#endregion
		#region Merge
		/// <summary>
		/// Method used to determine if elements in the sourceElement ElementGroup should be moved to target ElementGroup.
		/// </summary>
		/// <param name="rootElement">The topmost element the default Copy/Paste or copy functionality is aware of. Can be null (Nothing in VB) if rootElement is not within the copy closure.</param>
		/// <param name="elementGroupPrototype">ElementGroupPrototype on which this method is called</param>
		/// <returns>true if merge can be performed, false otherwise.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			if (elementGroupPrototype == null) throw new ArgumentNullException("elementGroupPrototype");
			// When rootElement is null, meaning the root is outside the copy closure, the decision
			// is left entirely to the base class.
			if (rootElement != null)
			{
				// The class is looked up through the data directory rather than by CLR type, so
				// that subclasses of SerializedDomainRole are matched too.
				DomainClassInfo rootDomainClass = this.Partition.DomainDataDirectory.GetDomainClass( rootElement.DomainClassId );
				// Any SerializedDomainRole, or anything derived from it, may always be merged onto
				// this relationship.
				if ( rootDomainClass.IsDerivedFrom( SerializedDomainRole.DomainClassId ) )
					return true;
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Relates the given source element to this relationship during a merge.
		/// </summary>
		/// <param name="sourceElement">Source element in the copy/clone closure</param>
		/// <param name="elementGroup">Element group being merged.</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			// Domain roles are checked first and related directly; every other element falls
			// through to the extension check and then to the base class.
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			SerializedDomainRole serializedDomainRole = sourceElement as SerializedDomainRole;
			if ( serializedDomainRole != null )
			{
				// Connect serializedDomainRole to this relationship
				this.SerializedDomainRoles.Add(serializedDomainRole);
				// Return here so that the base class does not also try to relate the same role.
				return;
			}
			// Extension elements marked as unrelated in the transaction context are not related here
			if ( sourceElement is ExtensionElement &&
				sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				return;
			}

			// Elements that are neither domain roles nor marked extensions are left to the base
			// class.
			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// Disconnects the given source element from this relationship during a merge.
		/// </summary>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			// This is the mirror of MergeRelate: only the links between this relationship and the
			// given role are removed.
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");

			SerializedDomainRole serializedDomainRole = sourceElement as SerializedDomainRole;
			if (serializedDomainRole != null)
			{
				// Get disconnecting links
				foreach(ElementLink link in global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.GetLinks(this, serializedDomainRole))
				{
					// Delete the link
					link.Delete(SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId,
								SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId);
				}
				// Domain roles are fully handled here, and the base class is not called for them.
				return;
			}
			// Make sure all other roles are disconnected too
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}
	#endregion
}
