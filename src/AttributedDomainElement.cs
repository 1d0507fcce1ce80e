namespace Synedor.PDE.LanguageDSL
{
	#region AttributedDomainElement domain class

	/// <summary>
	/// AttributedDomainElement domain class: a generated domain element that owns domain properties
	/// and has a serialization name (the base of domain classes, relationships and presentation
	/// elements).
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("c903e5e8-5b23-497f-97f3-7319c9492e39")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AttributedDomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AttributedDomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract partial class AttributedDomainElement : global::Synedor.PDE.LanguageDSL.GeneratedDomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// AttributedDomainElement domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected AttributedDomainElement(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// AttributedDomainElement domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xc903e5e8,0x5b23,0x497f,0x97,0xf3,0x73,0x19,0xc9,0x49,0x2e,0x39);
		#endregion
		#region Domain Properties
		#region SerializationName

		/// <summary>
		/// DomainProperty Id for <see cref = "SerializationName"/>.
		/// </summary>
		public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0xe72d3309,0x6c7d,0x43d3,0xab,0xa3,0x6d,0xe4,0x98,0x1f,0xd7,0xac);

		/// <summary>
		/// Storage for <see cref = "SerializationName" />.
		/// </summary>
		private string serializationNamePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "SerializationName" />. 
		/// </summary>
		/// <value>Name used for the element in the serialized file</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e72d3309-6c7d-43d3-aba3-6de4981fd7ac")]
		public string SerializationName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializationNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				SerializationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the AttributedDomainElement.SerializationName domain property.
		/// </summary>
		internal sealed class SerializationNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AttributedDomainElement, string>
		{
			private SerializationNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the AttributedDomainElement.SerializationName domain property value handler.
			/// </summary>
			public static readonly AttributedDomainElement.SerializationNamePropertyHandler Instance = new AttributedDomainElement.SerializationNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the AttributedDomainElement.SerializationName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return SerializationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(AttributedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializationNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(AttributedDomainElement element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.serializationNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region IsSerializationNameTracking

		/// <summary>
		/// DomainProperty Id for <see cref = "IsSerializationNameTracking"/>.
		/// </summary>
		public static readonly global::System.Guid IsSerializationNameTrackingDomainPropertyId = new global::System.Guid(0x4ab8b577,0xeddd,0x4dd4,0x92,0x79,0x6d,0xbf,0x1f,0x35,0xc2,0x9a);

		/// <summary>
		/// Storage for <see cref = "IsSerializationNameTracking" />.
		/// </summary>
		private global::Synedor.PDE.LanguageDSL.TrackingEnum isSerializationNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "IsSerializationNameTracking" />. 
		/// </summary>
		/// <value>TrackingEnum, True unless set</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/IsSerializationNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.TrackingEnum.True)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/IsSerializationNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.AttributedDomainElement/IsSerializationNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("4ab8b577-eddd-4dd4-9279-6dbf1f35c29a")]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsSerializationNameTracking
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isSerializationNameTrackingPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				IsSerializationNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the AttributedDomainElement.IsSerializationNameTracking domain property.
		/// </summary>
		internal sealed class IsSerializationNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<AttributedDomainElement, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			private IsSerializationNameTrackingPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the AttributedDomainElement.IsSerializationNameTracking domain property value handler.
			/// </summary>
			public static readonly AttributedDomainElement.IsSerializationNameTrackingPropertyHandler Instance = new AttributedDomainElement.IsSerializationNameTrackingPropertyHandler();

			/// <summary>
			/// Gets the Id of the AttributedDomainElement.IsSerializationNameTracking domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsSerializationNameTrackingDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(AttributedDomainElement element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isSerializationNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(AttributedDomainElement element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isSerializationNameTrackingPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Domain Relationships

		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.DomainProperty"/> instances embedded by all <see cref="global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties"/> relationships in which this element participates as source.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty> Properties
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty>, global::Synedor.PDE.LanguageDSL.DomainProperty>(global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DomainElementDomainRoleId);
			}
		}
		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.DomainRole"/> instances whose role player is this element, through <see cref="global::Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer"/>.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole> RolesPlayed
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole>, global::Synedor.PDE.LanguageDSL.DomainRole>(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.AttributedDomainElementDomainRoleId);
			}
		}
		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.TreeNode"/> instances that show this element in the domain model tree, through <see cref="global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement"/>.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.TreeNode> DomainModelTreeNodes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.TreeNode>, global::Synedor.PDE.LanguageDSL.TreeNode>(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.AttributedDomainElementDomainRoleId);
			}
		}
		#endregion

		#region Custom Code
		/// <summary>
		/// Gets the model context that owns this element: the context embedding a domain class or
		/// a domain relationship, or the context of the diagram class embedding a presentation
		/// element.
		/// </summary>
		/// <value>The owning model context, or null while the element is not embedded.</value>
		public global::Synedor.PDE.LanguageDSL.LibraryModelContext ParentModelContext
		{
			get
			{
				global::Synedor.PDE.LanguageDSL.DomainClass domainClass = this as global::Synedor.PDE.LanguageDSL.DomainClass;
				if (domainClass != null)
					return domainClass.ModelContext;
				global::Synedor.PDE.LanguageDSL.DomainRelationship domainRelationship = this as global::Synedor.PDE.LanguageDSL.DomainRelationship;
				if (domainRelationship != null)
					return domainRelationship.ModelContext;
				global::Synedor.PDE.LanguageDSL.PresentationElementClass presentationElement = this as global::Synedor.PDE.LanguageDSL.PresentationElementClass;
				if (presentationElement != null)
				{
					global::Synedor.PDE.LanguageDSL.DiagramClass diagramClass = global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.GetDiagramClass(presentationElement);
					if (diagramClass != null)
						return diagramClass.ModelContext;
				}
				return null;
			}
		}
		#endregion
	}
	#endregion
}
