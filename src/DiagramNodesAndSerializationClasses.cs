using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region EmbeddingDiagramNode
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.
	/// </summary>
	[DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("e96b96b0-0b4b-44dd-8087-d1881990f523")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract class EmbeddingDiagramNodeBase : global::Synedor.PDE.LanguageDSL.DiagramTreeNode
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// EmbeddingDiagramNode domain class Id.
		/// </summary>
		/// <remarks>
		/// Using a constant instead of a property because the Id is needed all over the code and most uses
		/// wouldn't be cluttered properly if it was debug only code (which would be an alternative).
		/// </remarks>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xe96b96b0u, 0x0b4b, 0x44dd, 0x80, 0x87, 0xd1, 0x88, 0x19, 0x90, 0xf5, 0x23);
		
		/// <summary>
		/// EmbeddingDiagramNode domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		protected EmbeddingDiagramNodeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		
		#region IsExpanded domain property code

		/// <summary>
		/// IsExpanded domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsExpandedDomainPropertyId = new global::System.Guid(0xe870b0b5u, 0x1c52, 0x4443, 0xb8, 0xf2, 0x44, 0xf9, 0x95, 0xcd, 0xf7, 0x85);

		/// <summary>
		/// Storage for the IsExpanded property.
		/// <see cref="IsExpandedPropertyHandler"/>
		/// </summary>
		private bool isExpandedPropertyStorage = true;
        
		/// <summary>
		/// This is the Type,Setter and Getter of the property. Therefore we have some extensibility methods to plugin business logic
		/// </summary>
        [DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode/IsExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode/IsExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue(true)]
		[DomainObjectId("e870b0b5-1c52-4443-b8f2-44f995cdf785")]
		public bool IsExpanded
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isExpandedPropertyStorage;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the shared handler instead of writing the field, so
				// ValueChanging and ValueChanged fire and a write of the current value is a no-op.
				EmbeddingDiagramNodeBase.IsExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region IsChildrenTreeExpanded domain property code

		/// <summary>
		/// IsChildrenTreeExpanded domain property Id.
		/// </summary>
		public static readonly global::System.Guid IsChildrenTreeExpandedDomainPropertyId = new global::System.Guid(0x3196632du, 0x5c75, 0x4bb3, 0xa7, 0x2d, 0xb7, 0xc6, 0x97, 0x77, 0xb9, 0x81);

		/// <summary>
		/// Storage for the IsChildrenTreeExpanded property.
		/// <see cref="IsChildrenTreeExpandedPropertyHandler"/>
		/// </summary>
		private bool isChildrenTreeExpandedPropertyStorage = true;
        
		/// <summary>
		/// This is the Type,Setter and Getter of the property. Therefore we have some extensibility methods to plugin business logic
		/// </summary>
        [DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode/IsChildrenTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EmbeddingDiagramNode/IsChildrenTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue(true)]
		[DomainObjectId("3196632d-5c75-4bb3-a72d-b7c69777b981")]
		public bool IsChildrenTreeExpanded
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.isChildrenTreeExpandedPropertyStorage;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the shared handler instead of writing the field, so
				// ValueChanging and ValueChanged fire and an unchanged value raises nothing.
				EmbeddingDiagramNodeBase.IsChildrenTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region Opposite roles
		
		#region EmbeddingDiagramNodes opposite role code

		/// <summary>
		/// Get the EmbeddingDiagramNodes collection for Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.EmbeddingDiagramNodeHasEmbeddingDiagramNodes[Synedor.PDE.LanguageDSL.EmbeddingDiagramNode].SourceEmbeddingDiagramNode
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode> EmbeddingDiagramNodes
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This node plays the source role here, so the collection lists the child nodes it
				// embeds; adding to it creates links.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode>, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode>(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId);
			}
		}
		#endregion
		#region SourceEmbeddingDiagramNode opposite role code

		/// <summary>
		/// Get/set SourceEmbeddingDiagramNode for Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.EmbeddingDiagramNodeHasEmbeddingDiagramNodes[Synedor.PDE.LanguageDSL.EmbeddingDiagramNode].EmbeddingDiagramNodes
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode SourceEmbeddingDiagramNode
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The link is looked up from this node's target role, so the node returned is its
				// parent in the embedding tree, or null at the top.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting a value moves this node under the new parent, replacing any existing
				// parent link; null removes the link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId, value);
			}
		}
		#endregion
		#endregion
		#region Construction and merge directives
		/// <summary>
		/// Verifies that the specified root DiagramItem can merge the specified element group as a child
		/// </summary>
		/// <param name="rootElement">RootElement to test child ElementGroup against. Can be <see langword="null"/> in case of branch merge.</param>
		/// <param name="elementGroupPrototype">ElementGroupPrototype that is being merged.</param>
		/// <returns>true if specified child root can be merged into DiagramItem</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
        {
	        if (elementGroupPrototype == null) throw new global::System.ArgumentNullException("elementGroupPrototype");
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also accepts subclasses, so a RootDiagramNode or any other
				// EmbeddingDiagramNode descendant can be merged as a child here.
				if ( rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.DomainClassId))
				{
					return true;
				}
			}
			// Anything that is not an EmbeddingDiagramNode, including the branch-merge case with a
			// null rootElement, is left to the base class to decide.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// Handle connecting EmbeddingDiagramNodes to other DiagramRootNodes.
		/// </summary>
		/// <param name="sourceElement">The element being merged into this.</param>
		/// <param name="elementGroup">The ElementGroup defining the merge.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
	        if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode embeddingdiagramnode = sourceElement as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			if (embeddingdiagramnode != null)
			{
				// The node is linked as a child through the SourceEmbeddingDiagramNode role, so
				// this node becomes its source in EmbeddingDiagramNodeHasEmbeddingDiagramNodes.
				this.EmbeddingDiagramNodes.Add(embeddingdiagramnode);
				return;
			}
			// An extension element is dropped without a link only when the top-level transaction's
			// context carries this key; returning here leaves the containment fixup to fail
			// instead of falling through to the base merge. Without the key, extension elements
			// reach the base implementation like any other element.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				/* forces the fixup to fail and ignores the containment. */
				return;
			}															
			// Elements of any other type are not related here and fall through to the base merge
			// behaviour.
			base.MergeRelate(sourceElement, elementGroup);
		}
		
		/// <summary>
		/// Cleanup the element during a merge. Called on a newly grouped root element after it has ben related to another root. Generally, all elements in the merged group are deleted when the group has no further relationships. However, at the time of merge, elements can be in a 'detached-and-soft' state. Override this method to take an action on any merged element, such as Delete(), in which case the merging operation will perform whatever fixup is necessary to the enclosing ElementGroup. Do not call this method directly. Do not hold onto state across the invocations of this method - by the time the second instance of the domain class is merged, the previous instances may have been deleted.
		/// </summary>
		/// <param name="sourceElement">The element being merged into this</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
	        if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode embeddingdiagramnode = sourceElement as global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode;
			if (embeddingdiagramnode != null)
			{
				// GetLinks may return more than one link between the same pair, so every matching
				// link is deleted, not just the first.
				foreach (global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes elementLink in global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.GetLinks((global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)this, embeddingdiagramnode))
				{
					// Passing both role ids tells Delete not to propagate the deletion to the
					// elements playing those roles, so only the link goes and both nodes survive.
					elementLink.Delete(new global::System.Guid[] { global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.SourceEmbeddingDiagramNodeDomainRoleId, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId });
				}
				// Returning here keeps the base class from also trying to disconnect an element
				// this override has already handled.
				return;
			}												
			base.MergeDisconnect(sourceElement);
		}
		#endregion
		#region Custom code
		#region IsExpanded domain property code

		/// <summary>
		/// Provides the implementation of the Value Handler for IsExpanded property.
		/// </summary>
		/// <remarks>
		/// Using an instance of a distinct inner class here to avoid having an additional delegate per property instance, which is quite expensive.
		/// </remarks>
		internal sealed class IsExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<EmbeddingDiagramNodeBase, bool>
		{
			private IsExpandedPropertyHandler()
			{
			}
			/// <summary>
			/// DomainProperty Id for IsExpanded
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.IsExpandedDomainPropertyId; }
			}
			/// <summary>
			/// Handler for PropertyGet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			/// <returns>Property value</returns>
			public override sealed bool GetValue(EmbeddingDiagramNodeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isExpandedPropertyStorage;
			}
			/// <summary>
			/// Handler for PropertySet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			public override sealed void SetValue(EmbeddingDiagramNodeBase element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Equal values are ignored, so no change events are raised and the store records
				// nothing for a no-op assignment.
				if (newValue != oldValue)
				{
					// ValueChanging must come before the field write and ValueChanged after it, so
					// that handlers observe the old and new states in that order.
					ValueChanging(element, oldValue, newValue);
					element.isExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Singleton instance of the IsExpanded property handler
			/// </summary>
			public static readonly EmbeddingDiagramNodeBase.IsExpandedPropertyHandler Instance = new EmbeddingDiagramNodeBase.IsExpandedPropertyHandler();
		}
		#endregion
		#region IsChildrenTreeExpanded domain property code

		/// <summary>
		/// Provides the implementation of the Value Handler for IsChildrenTreeExpanded property.
		/// </summary>
		/// <remarks>
		/// Using an instance of a distinct inner class here to avoid having an additional delegate per property instance, which is quite expensive.
		/// </remarks>
		internal sealed class IsChildrenTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<EmbeddingDiagramNodeBase, bool>
		{
			private IsChildrenTreeExpandedPropertyHandler()
			{
			}
			/// <summary>
			/// DomainProperty Id for IsChildrenTreeExpanded
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.IsChildrenTreeExpandedDomainPropertyId; }
			}
			/// <summary>
			/// Handler for PropertyGet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			/// <returns>Property value</returns>
			public override sealed bool GetValue(EmbeddingDiagramNodeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isChildrenTreeExpandedPropertyStorage;
			}
			/// <summary>
			/// Handler for PropertySet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			public override sealed void SetValue(EmbeddingDiagramNodeBase element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);
				// Equal values are ignored, so no change events are raised for a no-op assignment.
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field is written and ValueChanged after,
					// so that listeners see the transition in order.
					ValueChanging(element, oldValue, newValue);
					element.isChildrenTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Singleton instance of the IsChildrenTreeExpanded property handler
			/// </summary>
			public static readonly EmbeddingDiagramNodeBase.IsChildrenTreeExpandedPropertyHandler Instance = new EmbeddingDiagramNodeBase.IsChildrenTreeExpandedPropertyHandler();
		}
		#endregion
		#endregion
	}
	#endregion
	#region EmbeddingDiagramNode
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class EmbeddingDiagramNode : global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase
	{
		#region Constructor
		
		/// <summary>
		/// EmbeddingDiagramNode domain class constructor.
		/// </summary>
		/// <param name="store">New element store. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public EmbeddingDiagramNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			this((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeBase.DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// EmbeddingDiagramNode domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public EmbeddingDiagramNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
	#region RootDiagramNode
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.RootDiagramNode.
	/// </summary>
	[DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.RootDiagramNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.RootDiagramNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[DomainObjectId("6547e247-bfa9-456c-b540-bbf76a10e1be")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class RootDiagramNode : global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// RootDiagramNode domain class Id.
		/// </summary>
		/// <remarks>
		/// Using a constant instead of a property because the Id is needed all over the code and most uses
		/// wouldn't be cluttered properly if it was debug only code (which would be an alternative).
		/// </remarks>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x6547e247u, 0xbfa9, 0x456c, 0xb5, 0x40, 0xbb, 0xf7, 0x6a, 0x10, 0xe1, 0xbe);
		
		/// <summary>
		/// RootDiagramNode domain class constructor.
		/// </summary>
		/// <param name="store">New element store. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public RootDiagramNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// RootDiagramNode domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public RootDiagramNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Opposite roles
		
		#region DiagramClassView opposite role code

		/// <summary>
		/// Get/set DiagramClassView for Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.DiagramClassViewHasRootDiagramNodes[Synedor.PDE.LanguageDSL.EmbeddingDiagramNode].RootDiagramNode
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClassView DiagramClassView
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this root node is not attached to any DiagramClassView.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClassView;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Because this role is single-valued, setting it replaces any existing link, and
				// null detaches the node.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
	#region SerializationModel
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.SerializationModel.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DomainObjectId("ea32ef79-30e2-47b4-90f5-2bc013322097")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializationModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializationModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public abstract class SerializationModelBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// SerializationModel domain class Id.
		/// </summary>
		/// <remarks>
		/// Using a constant instead of a property because the Id is needed all over the code and most uses
		/// wouldn't be cluttered properly if it was debug only code (which would be an alternative).
		/// </remarks>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xea32ef79u, 0x30e2, 0x47b4, 0x90, 0xf5, 0x2b, 0xc0, 0x13, 0x32, 0x20, 0x97);
		
		/// <summary>
		/// SerializationModel domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		protected SerializationModelBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties
		
		#region SerializedIdAttributeName domain property code

		/// <summary>
		/// SerializedIdAttributeName domain property Id.
		/// </summary>
		public static readonly global::System.Guid SerializedIdAttributeNameDomainPropertyId = new global::System.Guid(0xe3c25faeu, 0xf05c, 0x4b06, 0xa8, 0xdd, 0x02, 0x49, 0x35, 0x29, 0xcf, 0x39);

		/// <summary>
		/// Storage for the SerializedIdAttributeName property.
		/// <see cref="SerializedIdAttributeNamePropertyHandler"/>
		/// </summary>
		private string serializedIdAttributeNamePropertyStorage = "Id";
        
		/// <summary>
		/// This is the Type,Setter and Getter of the property. Therefore we have some extensibility methods to plugin business logic
		/// </summary>
        [DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializationModel/SerializedIdAttributeName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializationModel/SerializedIdAttributeName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [CategoryResourceAttribute("Synedor.PDE.LanguageDSL.SerializationModel/SerializedIdAttributeName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.DefaultValue("Id")]
		[DomainObjectId("e3c25fae-f05c-4b06-a8dd-02493529cf39")]
		public string SerializedIdAttributeName
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.serializedIdAttributeNamePropertyStorage;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The setter goes through the shared handler, so change notifications fire only
				// when the string actually differs from the stored one.
				SerializationModelBase.SerializedIdAttributeNamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#endregion
		#region Opposite roles
		
		#region SerializedDomainModel opposite role code

		/// <summary>
		/// Get/set SerializedDomainModel for Synedor.PDE.LanguageDSL.SerializationModel.SerializationModelHasSerializedDomainModel[Synedor.PDE.LanguageDSL.SerializationModel].SerializationModel
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainModel SerializedDomainModel
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null until a SerializedDomainModel has been merged or assigned.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainModel;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, value);
			}
		}
		#endregion
		#region Children opposite role code

		/// <summary>
		/// Get the Children collection for Synedor.PDE.LanguageDSL.SerializationModel.SerializationModelHasChildren[Synedor.PDE.LanguageDSL.SerializationModel].SerializationClass
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> Children
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Adding to this collection creates SerializationModelHasChildren links, which is
				// how MergeRelate attaches merged serialization classes.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.SerializationModelDomainRoleId);
			}
		}
		#endregion
		#region LibraryModelContext opposite role code

		/// <summary>
		/// Get/set LibraryModelContext for Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel[Synedor.PDE.LanguageDSL.LibraryModelContext].SerializationModel
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this model is not attached to a LibraryModelContext.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId, value);
			}
		}
		#endregion
		#endregion
		#region Construction and merge directives
		/// <summary>
		/// Verifies that the specified root DiagramItem can merge the specified element group as a child
		/// </summary>
		/// <param name="rootElement">RootElement to test child ElementGroup against. Can be <see langword="null"/> in case of branch merge.</param>
		/// <param name="elementGroupPrototype">ElementGroupPrototype that is being merged.</param>
		/// <returns>true if specified child root can be merged into DiagramItem</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
        {
	        if (elementGroupPrototype == null) throw new global::System.ArgumentNullException("elementGroupPrototype");
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootElementInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				if ( rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.SerializedDomainModel.DomainClassId))
				{
					// Only one SerializedDomainModel may hang off a SerializationModel, so a
					// second one is refused while the role is filled. A null rootElement skips
					// this check and defers to the base class.
					if ( this.SerializedDomainModel != null)
					{					
						return false;
					}
					return true;
				}

				// Subclasses such as SerializedDomainClass pass this test as well, since
				// IsDerivedFrom includes derived classes.
				if ( rootElementInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.SerializationClass.DomainClassId))
				{
					return true;
				}								
			}
			// A null rootElement (branch merge) and any other root type are left to the base class
			// to decide.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// Handle connecting SerializationModels to other DiagramRootNodes.
		/// </summary>
		/// <param name="sourceElement">The element being merged into this.</param>
		/// <param name="elementGroup">The ElementGroup defining the merge.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
	        if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			global::Synedor.PDE.LanguageDSL.SerializedDomainModel incomingInstance = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedDomainModel;
			if ( incomingInstance != null)
			{
				// Assigning the single-valued role replaces any existing link rather than adding
				// one; CanMerge is what keeps a second SerializedDomainModel from reaching this
				// point.
				this.SerializedDomainModel = incomingInstance;
				return;
			}

			global::Synedor.PDE.LanguageDSL.SerializationClass serializationclass = sourceElement as global::Synedor.PDE.LanguageDSL.SerializationClass;
			if (serializationclass != null)
			{
				this.Children.Add(serializationclass);
				return;
			}
			// An extension element is dropped without a link only when the top-level transaction's
			// context carries this key; returning here makes the containment fixup fail rather
			// than handing the element to the base merge. The same key and rule are used by
			// EmbeddingDiagramNodeBase.MergeRelate, so the two should change together.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				/* forces the fixup to fail and ignores the containment. */
				return;
			}															
			base.MergeRelate(sourceElement, elementGroup);
		}
		
		/// <summary>
		/// Cleanup the element during a merge. Called on a newly grouped root element after it has ben related to another root. Generally, all elements in the merged group are deleted when the group has no further relationships. However, at the time of merge, elements can be in a 'detached-and-soft' state. Override this method to take an action on any merged element, such as Delete(), in which case the merging operation will perform whatever fixup is necessary to the enclosing ElementGroup. Do not call this method directly. Do not hold onto state across the invocations of this method - by the time the second instance of the domain class is merged, the previous instances may have been deleted.
		/// </summary>
		/// <param name="sourceElement">The element being merged into this</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
	        if (sourceElement == null) throw new global::System.ArgumentNullException("sourceElement");
			global::Synedor.PDE.LanguageDSL.SerializedDomainModel incomingInstance = sourceElement as global::Synedor.PDE.LanguageDSL.SerializedDomainModel;
			if (incomingInstance != null)			
			{				
				// Every link between this model and the incoming instance is removed, in case more
				// than one exists.
				foreach(global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel elementLink in global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.GetLinks((global::Synedor.PDE.LanguageDSL.SerializationModel)this, incomingInstance))  
				{  
					// Both role ids are passed so that deleting the link does not propagate to
					// either the SerializationModel or the SerializedDomainModel.
					elementLink.Delete(global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId);  
				}  
				return;
			}

			global::Synedor.PDE.LanguageDSL.SerializationClass serializationclass = sourceElement as global::Synedor.PDE.LanguageDSL.SerializationClass;
			if (serializationclass != null)			
			{				
				// Every link between this model and the serialization class is removed, in case
				// more than one exists.
				foreach(global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren elementLink in global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.GetLinks((global::Synedor.PDE.LanguageDSL.SerializationModel)this, serializationclass))  
				{  
					// Both role ids are passed so that deleting the link leaves the
					// SerializationModel and the SerializationClass themselves in place.
					elementLink.Delete(global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.SerializationModelDomainRoleId, global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren.SerializationClassDomainRoleId);  
				}  
				return;
			}	
			// Only types this class does not merge itself reach the base implementation.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
		#region Custom code
		#region SerializedIdAttributeName domain property code

		/// <summary>
		/// Provides the implementation of the Value Handler for SerializedIdAttributeName property.
		/// </summary>
		/// <remarks>
		/// Using an instance of a distinct inner class here to avoid having an additional delegate per property instance, which is quite expensive.
		/// </remarks>
		internal sealed class SerializedIdAttributeNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<SerializationModelBase, string>
		{
			private SerializedIdAttributeNamePropertyHandler()
			{
			}
			/// <summary>
			/// DomainProperty Id for SerializedIdAttributeName
			/// </summary>
			public override sealed global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::Synedor.PDE.LanguageDSL.SerializationModelBase.SerializedIdAttributeNameDomainPropertyId; }
			}
			/// <summary>
			/// Handler for PropertyGet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			/// <returns>Property value</returns>
			public override sealed string GetValue(SerializationModelBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.serializedIdAttributeNamePropertyStorage;
			}
			/// <summary>
			/// Handler for PropertySet
			/// </summary>
			/// <param name="element">Domain class instance that owns the property, must not be null</param>
			public override sealed void SetValue(SerializationModelBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);
				// String inequality here compares contents, so assigning an equal string raises no
				// events; null is a valid value and differs from "Id".
				if (newValue != oldValue)
				{
					// ValueChanging must run before the field write and ValueChanged after, so
					// that listeners see the transition in order.
					ValueChanging(element, oldValue, newValue);
					element.serializedIdAttributeNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
			/// <summary>
			/// Singleton instance of the SerializedIdAttributeName property handler
			/// </summary>
			public static readonly SerializationModelBase.SerializedIdAttributeNamePropertyHandler Instance = new SerializationModelBase.SerializedIdAttributeNamePropertyHandler();
		}
		#endregion
		#endregion
	}
	#endregion
	#region SerializationModel
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.SerializationModel.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class SerializationModel : global::Synedor.PDE.LanguageDSL.SerializationModelBase
	{
		#region Constructor
		
		/// <summary>
		/// SerializationModel domain class constructor.
		/// </summary>
		/// <param name="store">New element store. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public SerializationModel(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			this((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializationModelBase.DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// SerializationModel domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public SerializationModel(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
	#region SerializedDomainClass
	/// <summary>
	/// DomainClass Synedor.PDE.LanguageDSL.SerializedDomainClass.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[DomainObjectId("03dadad3-8ebe-4324-90d7-34ba072ca27d")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializedDomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class SerializedDomainClass : global::Synedor.PDE.LanguageDSL.SerializationClass
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// SerializedDomainClass domain class Id.
		/// </summary>
		/// <remarks>
		/// Using a constant instead of a property because the Id is needed all over the code and most uses
		/// wouldn't be cluttered properly if it was debug only code (which would be an alternative).
		/// </remarks>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x03dadad3u, 0x8ebe, 0x4324, 0x90, 0xd7, 0x34, 0xba, 0x07, 0x2c, 0xa2, 0x7d);
		
		/// <summary>
		/// SerializedDomainClass domain class constructor.
		/// </summary>
		/// <param name="store">New element store. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public SerializedDomainClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// SerializedDomainClass domain class constructor.
		/// </summary>
		/// <param name="partition">New element partition. Must not be null.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once construction has completed.</param>
		public SerializedDomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
			base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Opposite roles
		
		#region DomainClass opposite role code

		/// <summary>
		/// Get/set DomainClass for Synedor.PDE.LanguageDSL.SerializedDomainClass.SerializedDomainClassReferencesDomainClass[Synedor.PDE.LanguageDSL.SerializedDomainClass].SerializedDomainClass
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass DomainClass
		{
            [global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns null when this serialized class has no linked DomainClass.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.SerializedDomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainClass;
			}
            [global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the value replaces any existing reference; null removes the link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.SerializedDomainClassDomainRoleId, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
