#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region EmbeddingRSNode

	/// <summary>
	/// DomainClass EmbeddingRSNode.
	/// Description:Has a collapsed value to represent the state of the embedding relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("1bb74086-f9b8-44df-b85d-130a3153a1a8")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public abstract partial class EmbeddingRSNodeBase : global::Synedor.PDE.LanguageDSL.ModelTreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// EmbeddingRSNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x1bb74086, 0xf9b8, 0x44df, 0xb8, 0x5d, 0x13, 0x0a, 0x31, 0x53, 0xa1, 0xa8);
		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingRSNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		protected EmbeddingRSNodeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Properties

		/// <summary>
		/// Domain Property IsExpanded.
		/// </summary>
		public static readonly global::System.Guid IsExpandedDomainPropertyId = new global::System.Guid(0x3560d0c8, 0xcaf3, 0x4180, 0xba, 0x2f, 0xb8, 0x02, 0xe0, 0x90, 0x7e, 0x0b);
		internal sealed partial class IsExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase, bool>
		{
			/// <summary>
			/// Private so that Instance stays the only handler for this property.
			/// </summary>
			private IsExpandedPropertyHandler()
			{
			}
			/// <summary>
			/// This id must stay equal to the DomainObjectIdAttribute on IsExpanded
			/// ("3560d0c8-caf3-4180-ba2f-b802e0907e0b") and to IsExpandedDomainPropertyId, since
			/// the handler and the property are matched through it.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// The debugger steps over this accessor instead of into it.
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{ return IsExpandedDomainPropertyId; }
			}
			/// <summary>
			/// Gets value of <see cref="Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpanded"/>.
			/// </summary>
			/// <param name="element">Element with value.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase element)
			{
				#pragma warning disable 162
				// A null element fails here with ArgumentNullException naming "element", before
				// any field access could throw a NullReferenceException instead.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.isExpandedPropertyStorage;
				#pragma warning restore 162
			}
			/// <summary>
			/// Sets new value on <see cref="Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpanded"/>.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase element, global::System.Boolean newValue)
			{
				#pragma warning disable 162
				// Checked before GetValue so the exception names this method's argument; GetValue
				// would throw the same exception anyway.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// The old value is read through GetValue rather than the field directly, so the
				// same null check and read path apply to both the comparison and the
				// ValueChanging/ValueChanged arguments.
				global::System.Boolean oldValue = GetValue(element);
				// Only a real change goes further. Assigning the value already stored writes
				// nothing and raises neither ValueChanging nor ValueChanged, so setting IsExpanded
				// to its current value has no observable effect.
				if (newValue != oldValue)
				{
					// ValueChanging is called while the field still holds oldValue and
					// ValueChanged after it holds newValue. Swapping the assignment with either
					// call would let a listener read the wrong value from storage.
					ValueChanging(element, oldValue, newValue);
					// The field is written only here and by its initializer, so every change made
					// through IsExpanded passes between the two notifications above.
					element.isExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				#pragma warning restore 162
			}
			/// <summary>
			/// The single shared handler for this property. The private constructor means no other
			/// instance can exist, and both accessors of IsExpanded go through it.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpandedPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpandedPropertyHandler();
		}
		/// <summary>
		/// No initializer, so a new node starts with IsExpanded false. No DefaultValue attribute is
		/// declared on the property to contradict that.
		/// </summary>
		private global::System.Boolean isExpandedPropertyStorage;

		/// <summary>
		/// Gets or sets value of domain property IsExpanded.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3560d0c8-caf3-4180-ba2f-b802e0907e0b")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNode/IsExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNode/IsExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingRSNode/IsExpanded.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::System.Boolean IsExpanded
		{
			// Stepping into IsExpanded skips this accessor in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads through the handler rather than the field so that all access to the value
				// takes one path.
				return global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpandedPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes through the handler so that ValueChanging and ValueChanged are raised.
				// Assigning isExpandedPropertyStorage directly would skip them.
				global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.IsExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion // Properties

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from EmbeddingRSNode to Relationship via role EmbeddingRSNode
		/// Role ReferenceTreeNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship Relationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the element linked through the EmbeddingRSNode role of
				// EmbeddingRSNodeReferencesRelationship. The as cast gives null instead of
				// throwing when the linked element is not a DomainRelationship.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship.EmbeddingRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sets the link through the same role id the getter reads, so a value set here is
				// what the getter returns.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship.EmbeddingRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from EmbeddingRSNode to TreeNode via role EmbeddingRSNodes
		/// Role TreeNode Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Uses the EmbeddingRSNode role of TreeNodeReferencesEmbeddingRSNodes. The as cast
				// yields null rather than an exception for an element of another type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.EmbeddingRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reads and writes use the same role id. Changing one without the other would make
				// the getter read a different relationship than the setter writes.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.EmbeddingRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from EmbeddingRSNode to EmbeddingNode via role EmbeddingRSNodes
		/// Role EmbeddingNode Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingNode EmbeddingNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same link seen from the other side through EmbeddingNode.EmbeddingRSNode,
				// which reads the EmbeddingNodeDomainRoleId of
				// EmbeddingRSNodeReferencesEmbeddingNode. A link set here is visible there.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes the EmbeddingRSNodeReferencesEmbeddingNode link also read by
				// EmbeddingNode.EmbeddingRSNode, so the two properties cannot disagree.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingRSNodeDomainRoleId, value);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	/// <summary>
	/// DomainClass EmbeddingRSNode.
	/// Description:Has a collapsed value to represent the state of the embedding relationship.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public partial class EmbeddingRSNode : global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingRSNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public EmbeddingRSNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeBase.DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingRSNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public EmbeddingRSNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor
	}

	#endregion // EmbeddingRSNode 

	#region EmbeddingNode

	/// <summary>
	/// DomainClass EmbeddingNode.
	/// Description:Represents an embedding relation node in TreeDSL.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("09745d7b-25bc-41e8-8208-386f82c528ae")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public partial class EmbeddingNode : global::Synedor.PDE.LanguageDSL.TreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// EmbeddingNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x09745d7b, 0x25bc, 0x41e8, 0x82, 0x08, 0x38, 0x6f, 0x82, 0xc5, 0x28, 0xae);
		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public EmbeddingNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EmbeddingNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public EmbeddingNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from EmbeddingNode to EmbeddingRSNode via role EmbeddingNode
		/// Domain Role EmbeddingRSNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRSNode EmbeddingRSNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The opposite role of the link behind EmbeddingRSNodeBase.EmbeddingNode. Both
				// properties read one relationship, so each reflects changes made through the
				// other.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingRSNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sets the same EmbeddingRSNodeReferencesEmbeddingNode link that
				// EmbeddingRSNodeBase.EmbeddingNode reads, seen from the EmbeddingNode role.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingNodeDomainRoleId, value);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	#endregion // EmbeddingNode 

	#region InheritanceNode

	/// <summary>
	/// DomainClass InheritanceNode.
	/// Description:Represents an ECOREInheritanceRelationship node in TreeDSL.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("936f2196-dd2a-4fea-a586-691400918b70")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.InheritanceNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.InheritanceNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public partial class InheritanceNode : global::Synedor.PDE.LanguageDSL.TreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// InheritanceNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x936f2196, 0xdd2a, 0x4fea, 0xa5, 0x86, 0x69, 0x14, 0x00, 0x91, 0x8b, 0x70);
		/// <summary>
		/// Initializes a new instance of <see cref="InheritanceNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public InheritanceNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="InheritanceNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public InheritanceNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Properties

		/// <summary>
		/// Domain Property InhRelationshipId.
		/// </summary>
		public static readonly global::System.Guid InhRelationshipIdDomainPropertyId = new global::System.Guid(0x37515607, 0x5e17, 0x43ed, 0xbe, 0xba, 0x13, 0x69, 0x9d, 0x7f, 0xc4, 0x06);
		internal sealed partial class InhRelationshipIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.InheritanceNode, global::System.Guid>
		{
			private InhRelationshipIdPropertyHandler()
			{
			}
			/// <summary>
			/// Must match InhRelationshipIdDomainPropertyId and the DomainObjectIdAttribute on
			/// InhRelationshipId ("37515607-5e17-43ed-beba-13699d7fc406").
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{ return InhRelationshipIdDomainPropertyId; }
			}
			/// <summary>
			/// Gets value of <see cref="Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipId"/>.
			/// </summary>
			/// <param name="element">Element with value.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Guid GetValue(global::Synedor.PDE.LanguageDSL.InheritanceNode element)
			{
				#pragma warning disable 162
				// Throws ArgumentNullException for a null element rather than letting the field
				// read fail.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.inhRelationshipIdPropertyStorage;
				#pragma warning restore 162
			}
			/// <summary>
			/// Sets new value on <see cref="Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipId"/>.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.InheritanceNode element, global::System.Guid newValue)
			{
				#pragma warning disable 162
				// Rejects a null element before reading the old value or raising any notification.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				// The comparison and the notification arguments both use the value returned by
				// GetValue, which goes through the same null check.
				global::System.Guid oldValue = GetValue(element);
				// Guid compares by value, so assigning an equal Guid held in another variable
				// counts as no change and raises no notifications.
				if (newValue != oldValue)
				{
					// Called before the field changes, so listeners still read the previous id
					// from storage. ValueChanged follows only after the new id is stored.
					ValueChanging(element, oldValue, newValue);
					// Set only here, between the two notifications. InhRelationshipId has no other
					// setter that bypasses them.
					element.inhRelationshipIdPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				#pragma warning restore 162
			}
			/// <summary>
			/// The only handler instance for InhRelationshipId. Its constructor is private.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipIdPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipIdPropertyHandler();
		}
		private global::System.Guid inhRelationshipIdPropertyStorage;

		/// <summary>
		/// Gets or sets value of domain property InhRelationshipId.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("37515607-5e17-43ed-beba-13699d7fc406")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.InheritanceNode/InhRelationshipId.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.InheritanceNode/InhRelationshipId.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::System.Guid InhRelationshipId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// All reads of the id go through the handler's null-checked GetValue.
				return global::Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipIdPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Routes through the handler so that changing the id raises ValueChanging and
				// ValueChanged.
				global::Synedor.PDE.LanguageDSL.InheritanceNode.InhRelationshipIdPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion // Properties

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from InheritanceNode to TreeNode via role InheritanceNodes
		/// Domain Role TreeNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Uses the InheritanceNode role of TreeNodeReferencesInheritanceNodes. The as cast
				// returns null for a linked element that is not a TreeNode.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes through the same role id the getter reads.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.InheritanceNodeDomainRoleId, value);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	#endregion // InheritanceNode 

	#region ReferenceRSNode

	/// <summary>
	/// DomainClass ReferenceRSNode.
	/// Description:Has a collapsed value to represent the state of the embedding relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b499418c-c05f-4cab-bb3c-f17a40a401c5")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public abstract partial class ReferenceRSNodeBase : global::Synedor.PDE.LanguageDSL.ModelTreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ReferenceRSNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xb499418c, 0xc05f, 0x4cab, 0xbb, 0x3c, 0xf1, 0x7a, 0x40, 0xa4, 0x01, 0xc5);
		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceRSNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		protected ReferenceRSNodeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Properties

		/// <summary>
		/// Domain Property IsShapeMappingTreeExpanded.
		/// </summary>
		public static readonly global::System.Guid IsShapeMappingTreeExpandedDomainPropertyId = new global::System.Guid(0x3a380724, 0x63a5, 0x4d3f, 0xa8, 0x3d, 0x2f, 0x9c, 0xf0, 0x45, 0x89, 0x36);
		internal sealed partial class IsShapeMappingTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase, bool>
		{
			private IsShapeMappingTreeExpandedPropertyHandler()
			{
			}
			/// <summary>
			/// Must stay equal to IsShapeMappingTreeExpandedDomainPropertyId and the
			/// DomainObjectIdAttribute on the property ("3a380724-63a5-4d3f-a83d-2f9cf0458936").
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{ return IsShapeMappingTreeExpandedDomainPropertyId; }
			}
			/// <summary>
			/// Gets value of <see cref="Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpanded"/>.
			/// </summary>
			/// <param name="element">Element with value.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase element)
			{
				#pragma warning disable 162
				// A null element raises ArgumentNullException here.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.isShapeMappingTreeExpandedPropertyStorage;
				#pragma warning restore 162
			}
			/// <summary>
			/// Sets new value on <see cref="Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpanded"/>.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase element, global::System.Boolean newValue)
			{
				#pragma warning disable 162
				// Null is rejected before GetValue runs or any notification is raised.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// Equal values end here. Re-setting IsShapeMappingTreeExpanded to its current
				// value stores nothing and notifies nobody.
				if (newValue != oldValue)
				{
					// Listeners notified here still see the old flag in storage. The field changes
					// only afterwards, followed by ValueChanged.
					ValueChanging(element, oldValue, newValue);
					// The only write of this field outside its initializer.
					element.isShapeMappingTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				#pragma warning restore 162
			}
			/// <summary>
			/// Sole handler for IsShapeMappingTreeExpanded. The constructor is private, so no
			/// second instance can be made.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpandedPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpandedPropertyHandler();
		}
		/// <summary>
		/// Starts as true, unlike the other flags here, to agree with DefaultValue(true) on
		/// IsShapeMappingTreeExpanded. Changing one without the other makes the declared default
		/// differ from the real initial value.
		/// </summary>
		private bool isShapeMappingTreeExpandedPropertyStorage = true;

		/// <summary>
		/// Gets or sets value of domain property IsShapeMappingTreeExpanded.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3a380724-63a5-4d3f-a83d-2f9cf0458936")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode/IsShapeMappingTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode/IsShapeMappingTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(true)]
		public global::System.Boolean IsShapeMappingTreeExpanded
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpandedPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through the handler so the change is announced. A direct field assignment
				// would not be.
				global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsShapeMappingTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Domain Property IsExpanded.
		/// </summary>
		public static readonly global::System.Guid IsExpandedDomainPropertyId = new global::System.Guid(0x2e456735, 0x06e9, 0x4cf2, 0xa0, 0x6f, 0x5f, 0x6f, 0x1b, 0x04, 0x8d, 0x2c);
		internal sealed partial class IsExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase, bool>
		{
			private IsExpandedPropertyHandler()
			{
			}
			/// <summary>
			/// This IsExpanded id ("2e456735-06e9-4cf2-a06f-5f6f1b048d2c") differs from
			/// EmbeddingRSNodeBase.IsExpandedDomainPropertyId. The two same-named properties are
			/// distinct and must not share an id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{ return IsExpandedDomainPropertyId; }
			}
			/// <summary>
			/// Gets value of <see cref="Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpanded"/>.
			/// </summary>
			/// <param name="element">Element with value.</param>
			/// <returns>Property value.</returns>
			public sealed override global::System.Boolean GetValue(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase element)
			{
				#pragma warning disable 162
				// Rejects a null element with ArgumentNullException.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				return element.isExpandedPropertyStorage;
				#pragma warning restore 162
			}
			/// <summary>
			/// Sets new value on <see cref="Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpanded"/>.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase element, global::System.Boolean newValue)
			{
				#pragma warning disable 162
				// Null check first, so no notification is raised for a null element.
				if (element == null)
					throw new global::System.ArgumentNullException("element");
				global::System.Boolean oldValue = GetValue(element);
				// A separate domain property from IsShapeMappingTreeExpanded, with its own id and
				// field, so toggling one never changes the other.
				if (newValue != oldValue)
				{
					// Called while isExpandedPropertyStorage still holds oldValue. ValueChanged
					// comes only after the assignment.
					ValueChanging(element, oldValue, newValue);
					// The only write to this field.
					element.isExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
				#pragma warning restore 162
			}
			/// <summary>
			/// Sole handler for ReferenceRSNodeBase.IsExpanded. It is a different class from
			/// EmbeddingRSNodeBase.IsExpandedPropertyHandler despite the shared name.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpandedPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpandedPropertyHandler();
		}
		/// <summary>
		/// No initializer, so this IsExpanded starts false while IsShapeMappingTreeExpanded starts
		/// true.
		/// </summary>
		private global::System.Boolean isExpandedPropertyStorage;

		/// <summary>
		/// Gets or sets value of domain property IsExpanded.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("2e456735-06e9-4cf2-a06f-5f6f1b048d2c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode/IsExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceRSNode/IsExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public global::System.Boolean IsExpanded
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpandedPropertyHandler.Instance.GetValue(this);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writing through the handler raises ValueChanging and ValueChanged.
				global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.IsExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		#endregion // Properties

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from ReferenceRSNode to ReferenceRelationship via role ReferenceRSNodes
		/// Role ReferenceTreeNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the ReferenceRSNode role of
				// ReferenceRSNodeReferencesReferenceRelationship. It yields null through the as
				// cast if the element is not a ReferenceRelationship.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Same role id as the getter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from ReferenceRSNode to TreeNode via role ReferenceRSNodes
		/// Role TreeNode Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The TreeNode link through TreeNodeReferencesReferenceRSNodes. The as cast yields
				// null for another element type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes through the role id the getter reads.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from ReferenceRSNode to ReferenceNode via role ReferenceRSNodes
		/// Role ReferenceNode Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceNode ReferenceNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Read from the ReferenceRSNode side. ReferenceNode.ReferenceRSNode reads the same
				// relationship from the ReferenceNode side, so both reflect one link.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sets the ReferenceRSNodeReferencesReferenceNode link that
				// ReferenceNode.ReferenceRSNode also reads.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceRSNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from ReferenceRSNode to ShapeRelationshipNode via role Source
		/// Domain Role Targets Property Link
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode> ShapeRelationshipNodes
		{
			// Read-only, unlike the single-valued links above. Targets are added and removed
			// through the returned collection, not by assigning the property.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A collection of all ShapeRelationshipNodes linked through
				// ReferenceRSNodeReferencesShapeRelationshipNodes from this node's role.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode>, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode>(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ReferenceRSNodeDomainRoleId);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	/// <summary>
	/// DomainClass ReferenceRSNode.
	/// Description:Has a collapsed value to represent the state of the embedding relationship.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public partial class ReferenceRSNode : global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceRSNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ReferenceRSNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeBase.DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceRSNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ReferenceRSNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor
	}

	#endregion // ReferenceRSNode 

	#region ReferenceNode

	/// <summary>
	/// DomainClass ReferenceNode.
	/// Description:Represents an embedding relation node in TreeDSL.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("27dc98d4-1a96-4d84-8958-abd13dbbb771")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ReferenceNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public partial class ReferenceNode : global::Synedor.PDE.LanguageDSL.TreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ReferenceNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x27dc98d4, 0x1a96, 0x4d84, 0x89, 0x58, 0xab, 0xd1, 0x3d, 0xbb, 0xb7, 0x71);
		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ReferenceNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ReferenceNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ReferenceNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from ReferenceNode to ReferenceRSNode via role ReferenceNode
		/// Domain Role ReferenceRSNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The opposite role of the link behind ReferenceRSNodeBase.ReferenceNode. A change
				// through either property is seen by both.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Sets the same ReferenceRSNodeReferencesReferenceNode link read by
				// ReferenceRSNodeBase.ReferenceNode.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.ReferenceNodeDomainRoleId, value);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	#endregion // ReferenceNode 

	#region ShapeClassNode

	/// <summary>
	/// DomainClass ShapeClassNode.
	/// Description:Represent a presentation dsl shape node in TreeDSL
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("fae8225e-f874-421b-9336-3b3ef6c382b2")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClassNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ShapeClassNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public abstract partial class ShapeClassNodeBase : global::Synedor.PDE.LanguageDSL.ModelTreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ShapeClassNode domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xfae8225e, 0xf874, 0x421b, 0x93, 0x36, 0x3b, 0x3e, 0xf6, 0xc3, 0x82, 0xb2);
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		protected ShapeClassNodeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Opposite Navigation Properties

		/// <summary>
		/// Link from ShapeClassNode to TreeNode via role ShapeClassNode
		/// Domain Role TreeNodes Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.TreeNode TreeNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The TreeNode link through TreeNodeReferencesShapeClassNodes. The as cast yields
				// null for an element of another type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.ShapeClassNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.TreeNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Uses the role id read by the getter.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.ShapeClassNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Link from ShapeClassNode to PresentationDomainClassElement via role ShapeClassNodes
		/// Role ShapeClass Property Link
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement ShapeClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Links to a PresentationDomainClassElement through
				// ShapeClassNodeReferencesShapeClass. Any other linked type reads as null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Writes the ShapeClassNodeReferencesShapeClass link that the getter reads.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, value);
			}
		}
		#endregion // Opposite Navigation Properties
	}

	/// <summary>
	/// DomainClass ShapeClassNode.
	/// Description:Represent a presentation dsl shape node in TreeDSL
	/// </summary>
	[global::System.CLSCompliant(true)]
	public partial class ShapeClassNode : global::Synedor.PDE.LanguageDSL.ShapeClassNodeBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNode"/> in <paramref name="store"/>.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ShapeClassNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ShapeClassNodeBase.DomainClassId) : null), propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNode"/> in <paramref name="partition"/>.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where new element is created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set at construction time.</param>
		public ShapeClassNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor
	}

	#endregion // ShapeClassNode 
}
#pragma warning restore 1591
