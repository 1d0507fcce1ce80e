using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainModelTreeView

	/// <summary>
	/// DomainClass DomainModelTreeView.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainModelTreeView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainModelTreeView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("f8164594-4d3c-4671-83c8-7ccb19fcbc1d")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	public abstract class DomainModelTreeViewBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DomainModelTreeViewBase domain class Id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0xf8164594, 0x4d3c, 0x4671, 0x83, 0xc8, 0x7c, 0xcb, 0x19, 0xfc, 0xbc, 0x1d);

		/// <summary>
		/// DomainModelTreeViewBase Constructor.
		/// </summary>
		protected DomainModelTreeViewBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Table of all properties, and roles and handlers for them

		#endregion
		#region Domain Roles

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'DomainModelTreeViewReferencesRootNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootNode> RootNodes
		{
			[DebuggerStepThrough]
			get
			{
				// The collection is live: adding or removing items creates or deletes
				// DomainModelTreeViewReferencesRootNodes links inside the current transaction.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootNode>, global::Synedor.PDE.LanguageDSL.RootNode>(DomainModelTreeViewReferencesRootNodes.DomainModelTreeViewDomainRoleId);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'DomainModelTreeViewHasModelTreeNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ModelTreeNode> ModelTreeNodes
		{
			[DebuggerStepThrough]
			get
			{
				// Changes to this collection create or delete embedding links, so removal goes
				// through the store's link deletion rules.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ModelTreeNode>, global::Synedor.PDE.LanguageDSL.ModelTreeNode>(DomainModelTreeViewHasModelTreeNodes.DomainModelTreeViewDomainRoleId);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to the instance navigable in the 'ViewContextHasDomainModelTreeView' role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ViewContext ViewContext
		{
			[DebuggerStepThrough]
			get
			{
				// Returns null when no ViewContextHasDomainModelTreeView link exists or the linked
				// element is not a ViewContext.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.ViewContext;
			}
			[DebuggerStepThrough]
			set
			{
				// Assigning replaces any existing link in this role; assigning null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId, value);
			}
		}
		#endregion
		#region Domain Role Scopes

		#endregion
		#region Domain role pun overrides

		#endregion
		#region Accessing role players through roles targeted by relationship merge

		/// <summary>
		/// See MultiplicityOneMerge.
		/// </summary>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even though only rootElement is inspected here, because
			// the base call receives it and the contract rejects null up front.
			if (elementGroupPrototype == null)
			{
				throw new ArgumentNullException("elementGroupPrototype");
			}

			// A null rootElement skips the type test and defers entirely to the base
			// implementation rather than throwing.
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also accepts ModelTreeNode itself, so every concrete tree node
				// subclass can be merged into this view; the base CanMerge is consulted only when
				// this test fails or rootElement is null.
				if (classInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.ModelTreeNode.DomainClassId))
				{
					return true;
				}
			}


			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// See MultiplicityOneMerge.
		/// </summary>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}

			// Only ModelTreeNode instances are embedded through the ModelTreeNodes role; this must
			// stay in step with CanMerge, which accepts the same class family.
			global::Synedor.PDE.LanguageDSL.ModelTreeNode modelTreeNode = sourceElement as global::Synedor.PDE.LanguageDSL.ModelTreeNode;
			if (modelTreeNode != null)
			{
				// Adding to the role collection creates a DomainModelTreeViewHasModelTreeNodes
				// link, which makes this view the node's EmbeddingModelTreeViewModel.
				ModelTreeNodes.Add(modelTreeNode);
				// Returning here keeps a tree node from also reaching the base merge, which would
				// try to relate it a second time.
				return;
			}



			// An ExtensionElement is not related here when the top-level transaction's context
			// carries this key; returning early leaves it unlinked so a later step can attach it.
			// Any other unmatched element falls through to the base merge.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				// If a diagram is being pasted, the shape will need to be related to the current
				// diagram, in OnDocDataLoaded.
				return;
			}
			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// See MultiplicityOneMerge.
		/// </summary>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}

			global::Synedor.PDE.LanguageDSL.ModelTreeNode modelTreeNode = sourceElement as global::Synedor.PDE.LanguageDSL.ModelTreeNode;
			if (modelTreeNode != null)
			{
				// GetLinks returns every link between this view and the node, so duplicate links,
				// if any exist, are all removed; an empty result deletes nothing.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink toDelete in DomainModelTreeViewHasModelTreeNodes.GetLinks((global::Synedor.PDE.LanguageDSL.DomainModelTreeView)this, modelTreeNode))
				{
					// Both role ids are passed to Delete so that deleting the link does not
					// propagate deletion to either role player; the node and the view survive,
					// only the link goes.
					toDelete.Delete(DomainModelTreeViewHasModelTreeNodes.DomainModelTreeViewDomainRoleId, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId);
				}
				// Tree nodes never reach the base MergeDisconnect, mirroring MergeRelate.
				return;
			}


			// Elements that are not tree nodes are left to the default disconnect behaviour.
			base.MergeDisconnect(sourceElement);
		}
		#endregion
	}

	/// <summary>
	/// DomainClass DomainModelTreeView.
	/// </summary>
	[CLSCompliant(true)]
	public class DomainModelTreeView : DomainModelTreeViewBase
	{
		/// <summary>
		/// DomainModelTreeView Constructor.
		/// </summary>
		public DomainModelTreeView(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartitionForClass(DomainModelTreeView.DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// DomainModelTreeView Constructor.
		/// </summary>
		public DomainModelTreeView(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
	#endregion

	#region ModelTreeNode

	/// <summary>
	/// DomainClass ModelTreeNode.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ModelTreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ModelTreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("24804ce0-051d-42a8-a89e-3e4babd873bf")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	public abstract class ModelTreeNode : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ModelTreeNode domain class Id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x24804ce0, 0x051d, 0x42a8, 0xa8, 0x9e, 0x3e, 0x4b, 0xab, 0xd8, 0x73, 0xbf);

		/// <summary>
		/// ModelTreeNode Constructor.
		/// </summary>
		protected ModelTreeNode(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Table of all properties, and roles and handlers for them

		#endregion
		#region Domain Roles

		/// <summary>
		/// Provides strongly-typed access to the instance navigable in the 'DomainModelTreeViewHasModelTreeNodes' role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView EmbeddingModelTreeViewModel
		{
			[DebuggerStepThrough]
			get
			{
				// Null when the node is not yet embedded in a tree view.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainModelTreeView;
			}
			[DebuggerStepThrough]
			set
			{
				// Setting this moves the node to another view by replacing its embedding link;
				// null detaches it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId, value);
			}
		}
		#endregion
		#region Domain Role Scopes

		#endregion
		#region Domain role pun overrides

		#endregion
	}
	#endregion

	#region TreeNodeBase

	/// <summary>
	/// DomainClass TreeNode.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("4dc441a0-16e7-4cc6-886d-a52caf556213")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	public abstract class TreeNodeBase : global::Synedor.PDE.LanguageDSL.ModelTreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// TreeNodeBase domain class Id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x4dc441a0, 0x16e7, 0x4cc6, 0x88, 0x6d, 0xa5, 0x2c, 0xaf, 0x55, 0x62, 0x13);

		/// <summary>
		/// TreeNodeBase Constructor.
		/// </summary>
		protected TreeNodeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Table of all properties, and roles and handlers for them

		/// <summary>
		/// DomainProperty TreeNodeBase.IsEmbeddingTreeExpanded id.
		/// </summary>
		public static readonly System.Guid IsEmbeddingTreeExpandedDomainPropertyId = new System.Guid(0x16c4eb6a, 0x01be, 0x41f6, 0x9a, 0xe8, 0x70, 0xa0, 0x2e, 0x26, 0xc7, 0xe2);
		/// <summary>
		/// DomainProperty TreeNodeBase.IsInheritanceTreeExpanded id.
		/// </summary>
		public static readonly System.Guid IsInheritanceTreeExpandedDomainPropertyId = new System.Guid(0x01cb77e1, 0x9f33, 0x4948, 0xb2, 0x74, 0xff, 0xdc, 0x3f, 0xc5, 0x2f, 0xc0);
		/// <summary>
		/// DomainProperty TreeNodeBase.IsReferenceTreeExpanded id.
		/// </summary>
		public static readonly System.Guid IsReferenceTreeExpandedDomainPropertyId = new System.Guid(0x5507a915, 0x7660, 0x44d1, 0xb5, 0x27, 0x67, 0xa8, 0xae, 0xff, 0x67, 0x72);
		/// <summary>
		/// DomainProperty TreeNodeBase.IsShapeMappingTreeExpanded id.
		/// </summary>
		public static readonly System.Guid IsShapeMappingTreeExpandedDomainPropertyId = new System.Guid(0x53064547, 0xdad8, 0x47a8, 0xa7, 0x62, 0x4a, 0x7c, 0x5c, 0x9a, 0x51, 0x0c);
		/// <summary>
		/// DomainProperty TreeNodeBase.IsElementHolder id.
		/// </summary>
		public static readonly System.Guid IsElementHolderDomainPropertyId = new System.Guid(0x05edb8ab, 0x451a, 0x4de5, 0xb3, 0x3d, 0x79, 0x87, 0x46, 0xcf, 0x4f, 0xe6);
		/// <summary>
		/// DomainProperty TreeNodeBase.IsExpanded id.
		/// </summary>
		public static readonly System.Guid IsExpandedDomainPropertyId = new System.Guid(0x4b568a54, 0x91db, 0x44fc, 0xa3, 0xa0, 0xaa, 0x8c, 0x4e, 0x69, 0xd8, 0x46);
		#region DomainPropertyInfo IsEmbeddingTreeExpanded Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsEmbeddingTreeExpanded.
		/// </summary>
		private bool isEmbeddingTreeExpandedPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsEmbeddingTreeExpanded domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsEmbeddingTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsEmbeddingTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("16c4eb6a-01be-41f6-9ae8-70a02e26c7e2")]
		[DefaultValue(true)]
		public bool IsEmbeddingTreeExpanded
		{
			[DebuggerStepThrough]
			get
			{
				// Reads the field directly, bypassing the handler, so no null check or
				// notification occurs on get.
				return this.isEmbeddingTreeExpandedPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so the store sees ValueChanging and ValueChanged
				// and the change can be undone; assigning the field directly would skip both.
				IsEmbeddingTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsEmbeddingTreeExpanded domain property.
		/// </summary>
		internal sealed class IsEmbeddingTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsEmbeddingTreeExpandedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsEmbeddingTreeExpandedPropertyHandler Instance = new IsEmbeddingTreeExpandedPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsEmbeddingTreeExpanded domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsEmbeddingTreeExpandedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isEmbeddingTreeExpandedPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				// Comparing first means setting the current value raises no change events and
				// records nothing in the transaction.
				bool oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					// ValueChanging must precede the write and ValueChanged follow it; swapping
					// them would let observers see the wrong old or new value.
					ValueChanging(element, oldValue, newValue);
					element.isEmbeddingTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region DomainPropertyInfo IsInheritanceTreeExpanded Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsInheritanceTreeExpanded.
		/// </summary>
		private bool isInheritanceTreeExpandedPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsInheritanceTreeExpanded domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsInheritanceTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsInheritanceTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("01cb77e1-9f33-4948-b274-ffdc3fc52fc0")]
		[DefaultValue(true)]
		public bool IsInheritanceTreeExpanded
		{
			[DebuggerStepThrough]
			get
			{
				return this.isInheritanceTreeExpandedPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same undo and notification reasons as
				// IsEmbeddingTreeExpanded.
				IsInheritanceTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsInheritanceTreeExpanded domain property.
		/// </summary>
		internal sealed class IsInheritanceTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsInheritanceTreeExpandedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsInheritanceTreeExpandedPropertyHandler Instance = new IsInheritanceTreeExpandedPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsInheritanceTreeExpanded domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsInheritanceTreeExpandedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isInheritanceTreeExpandedPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// No events fire when the value is unchanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isInheritanceTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region DomainPropertyInfo IsReferenceTreeExpanded Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsReferenceTreeExpanded.
		/// </summary>
		private bool isReferenceTreeExpandedPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsReferenceTreeExpanded domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsReferenceTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsReferenceTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("5507a915-7660-44d1-b527-67a8aeff6772")]
		[DefaultValue(true)]
		public bool IsReferenceTreeExpanded
		{
			[DebuggerStepThrough]
			get
			{
				return this.isReferenceTreeExpandedPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same undo and notification reasons as
				// IsEmbeddingTreeExpanded.
				IsReferenceTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsReferenceTreeExpanded domain property.
		/// </summary>
		internal sealed class IsReferenceTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsReferenceTreeExpandedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsReferenceTreeExpandedPropertyHandler Instance = new IsReferenceTreeExpandedPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsReferenceTreeExpanded domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsReferenceTreeExpandedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isReferenceTreeExpandedPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// No events fire when the value is unchanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isReferenceTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region DomainPropertyInfo IsShapeMappingTreeExpanded Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsShapeMappingTreeExpanded.
		/// </summary>
		private bool isShapeMappingTreeExpandedPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsShapeMappingTreeExpanded domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsShapeMappingTreeExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsShapeMappingTreeExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("53064547-dad8-47a8-a762-4a7c5c9a510c")]
		[DefaultValue(true)]
		public bool IsShapeMappingTreeExpanded
		{
			[DebuggerStepThrough]
			get
			{
				return this.isShapeMappingTreeExpandedPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same undo and notification reasons as
				// IsEmbeddingTreeExpanded.
				IsShapeMappingTreeExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsShapeMappingTreeExpanded domain property.
		/// </summary>
		internal sealed class IsShapeMappingTreeExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsShapeMappingTreeExpandedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsShapeMappingTreeExpandedPropertyHandler Instance = new IsShapeMappingTreeExpandedPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsShapeMappingTreeExpanded domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsShapeMappingTreeExpandedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isShapeMappingTreeExpandedPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// No events fire when the value is unchanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isShapeMappingTreeExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region DomainPropertyInfo IsElementHolder Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsElementHolder.
		/// </summary>
		private bool isElementHolderPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsElementHolder domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsElementHolder.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsElementHolder.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("05edb8ab-451a-4de5-b33d-798746cf4fe6")]
		[DefaultValue(true)]
		public bool IsElementHolder
		{
			[DebuggerStepThrough]
			get
			{
				return this.isElementHolderPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same undo and notification reasons as
				// IsEmbeddingTreeExpanded.
				IsElementHolderPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsElementHolder domain property.
		/// </summary>
		internal sealed class IsElementHolderPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsElementHolderPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsElementHolderPropertyHandler Instance = new IsElementHolderPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsElementHolder domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsElementHolderDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isElementHolderPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// No events fire when the value is unchanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isElementHolderPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#region DomainPropertyInfo IsExpanded Handler (override)

		/// <summary>
		/// Storage for TreeNodeBase.IsExpanded.
		/// </summary>
		private bool isExpandedPropertyStorage = true;

		/// <summary>
		/// TreeNodeBase.IsExpanded domain property code.
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.TreeNode/IsExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.TreeNode/IsExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("4b568a54-91db-44fc-a3a0-aa8c4e69d846")]
		[DefaultValue(true)]
		public bool IsExpanded
		{
			[DebuggerStepThrough]
			get
			{
				return this.isExpandedPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the handler for the same undo and notification reasons as
				// IsEmbeddingTreeExpanded.
				IsExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the TreeNodeBase.IsExpanded domain property.
		/// </summary>
		internal sealed class IsExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.TreeNodeBase, bool>
		{
			private IsExpandedPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the handler.
			/// </summary>
			public static readonly IsExpandedPropertyHandler Instance = new IsExpandedPropertyHandler();

			/// <summary>
			/// Gets the Id of the TreeNodeBase.IsExpanded domain property.
			/// </summary>
			public sealed override System.Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get
				{
					return IsExpandedDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets the value of the property on the given element.
			/// </summary>
			public sealed override bool GetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isExpandedPropertyStorage;
			}

			/// <summary>
			/// Sets the value of the property on the given element.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.TreeNodeBase element, bool newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// No events fire when the value is unchanged.
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.isExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
		#endregion
		#region Domain Roles

		/// <summary>
		/// Provides strongly-typed access to the instance navigable in the 'TreeNodeReferencesDomainElement' role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.AttributedDomainElement DomainElement
		{
			[DebuggerStepThrough]
			get
			{
				// Null when the node references no element or the linked element is not an
				// AttributedDomainElement.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, TreeNodeReferencesDomainElement.TreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.AttributedDomainElement;
			}
			[DebuggerStepThrough]
			set
			{
				// Replaces the current TreeNodeReferencesDomainElement link; null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, TreeNodeReferencesDomainElement.TreeNodeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'TreeNodeReferencesEmbeddingRSNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingRSNode> EmbeddingRSNodes
		{
			[DebuggerStepThrough]
			get
			{
				// Live collection of reference links; editing it creates or deletes
				// TreeNodeReferencesEmbeddingRSNodes links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EmbeddingRSNode>, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode>(TreeNodeReferencesEmbeddingRSNodes.TreeNodeDomainRoleId);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'TreeNodeReferencesInheritanceNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InheritanceNode> InheritanceNodes
		{
			[DebuggerStepThrough]
			get
			{
				// Live collection; editing it creates or deletes
				// TreeNodeReferencesInheritanceNodes links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.InheritanceNode>, global::Synedor.PDE.LanguageDSL.InheritanceNode>(TreeNodeReferencesInheritanceNodes.TreeNodeDomainRoleId);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'TreeNodeReferencesReferenceRSNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNode> ReferenceRSNodes
		{
			[DebuggerStepThrough]
			get
			{
				// Live collection; editing it creates or deletes
				// TreeNodeReferencesReferenceRSNodes links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNode>, global::Synedor.PDE.LanguageDSL.ReferenceRSNode>(TreeNodeReferencesReferenceRSNodes.TreeNodeDomainRoleId);
			}
		}

		/// <summary>
		/// Provides strongly-typed access to all of the instances navigable in the 'TreeNodeReferencesShapeClassNodes' role.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClassNode> ShapeClassNodes
		{
			[DebuggerStepThrough]
			get
			{
				// Live collection; editing it creates or deletes TreeNodeReferencesShapeClassNodes
				// links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.ShapeClassNode>, global::Synedor.PDE.LanguageDSL.ShapeClassNode>(TreeNodeReferencesShapeClassNodes.TreeNodeDomainRoleId);
			}
		}
		#endregion
		#region Domain Role Scopes

		#endregion
		#region Domain role pun overrides

		#endregion
	}

	/// <summary>
	/// DomainClass TreeNode.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class TreeNode : TreeNodeBase
	{
		/// <summary>
		/// TreeNode Constructor.
		/// </summary>
		protected TreeNode(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
	#endregion

	#region RootNode

	/// <summary>
	/// DomainClass RootNode.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.RootNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.RootNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("9357c0b3-5d2e-4b0f-8eb0-2c078dbd912d")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	public class RootNode : global::Synedor.PDE.LanguageDSL.TreeNode
	{
		#region Constructor, domain class Id

		/// <summary>
		/// RootNode domain class Id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x9357c0b3, 0x5d2e, 0x4b0f, 0x8e, 0xb0, 0x2c, 0x07, 0x8d, 0xbd, 0x91, 0x2d);

		/// <summary>
		/// RootNode Constructor.
		/// </summary>
		public RootNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartitionForClass(RootNode.DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// RootNode Constructor.
		/// </summary>
		public RootNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Table of all properties, and roles and handlers for them

		#endregion
		#region Domain Roles

		/// <summary>
		/// Provides strongly-typed access to the instance navigable in the 'DomainModelTreeViewReferencesRootNodes' role.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainModelTreeView DomainModelTreeView
		{
			[DebuggerStepThrough]
			get
			{
				// Null when this root node is not referenced by a tree view.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainModelTreeView;
			}
			[DebuggerStepThrough]
			set
			{
				// Replaces the existing DomainModelTreeViewReferencesRootNodes link; this is a
				// reference, not embedding, so the root node's owner is still set through
				// EmbeddingModelTreeViewModel.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, DomainModelTreeViewReferencesRootNodes.RootNodeDomainRoleId, value);
			}
		}
		#endregion
		#region Domain Role Scopes

		#endregion
		#region Domain role pun overrides

		#endregion
	}
	#endregion
}
