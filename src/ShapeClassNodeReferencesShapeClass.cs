using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace Synedor.PDE.LanguageDSL {
	/// <summary>
	/// DomainRelationship ShapeClassNodeReferencesShapeClass.
	/// Description for Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass
	/// </summary>
	[DomainObjectId("4942cd8a-4858-4c55-b3b7-db478d3e304e")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	[DomainRelationship()]
	public class ShapeClassNodeReferencesShapeClass : ElementLink {
		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="source">The element which will be at the source end of the new relationship.</param>
		/// <param name="target">The element which will be at the target end of the new relationship.</param>
		public ShapeClassNodeReferencesShapeClass(global::Synedor.PDE.LanguageDSL.ShapeClassNode source, global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement target) :
			base(source == null ? null : source.Partition, new RoleAssignment[] { new RoleAssignment(ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, source), new RoleAssignment(ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, target) }, null) {
		}
		#endregion
		#region Constructor, domain class linking
		/// <summary>
		/// DomainClass id of type ShapeClassNodeReferencesShapeClass.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x4942cd8a, 0x4858, 0x4c55, 0xb3, 0xb7, 0xdb, 0x47, 0x8d, 0x3e, 0x30, 0x4e);
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ShapeClassNodeReferencesShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(ShapeClassNodeReferencesShapeClass.DomainClassId)), roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public ShapeClassNodeReferencesShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(ShapeClassNodeReferencesShapeClass.DomainClassId)), roleAssignments, propertyAssignments) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ShapeClassNodeReferencesShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public ShapeClassNodeReferencesShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) {
		}
		#endregion
		#region Role/Relationship accesser methods
		/// <summary>
		/// ShapeClassNode domain role Id.
		/// </summary>
		public static readonly System.Guid ShapeClassNodeDomainRoleId = new System.Guid(0xd1cf1b78, 0x81c4, 0x44b5, 0xb6, 0x91, 0xee, 0xdf, 0x6d, 0xdb, 0xeb, 0x5b);
		/// <summary>
		/// The role played by a Synedor.PDE.LanguageDSL.ShapeClassNode instance in a Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass relationship.
		/// </summary>
		/// <remarks>This role is owned by the relationship type ShapeClassNodeReferencesShapeClass.</remarks>
		[DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClassNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("d1cf1b78-81c4-44b5-b691-eedf6ddbeb5b")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "ShapeClass", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClassNode.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClassNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClassNode ShapeClassNode {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// The cast is unchecked, so a role player of another class in this role throws
				// InvalidCastException here; null comes back while the role is unset.
				return ((global::Synedor.PDE.LanguageDSL.ShapeClassNode)(DomainRoleInfo.GetRolePlayer(this, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// Rebinds this same link to another node rather than deleting it and creating a
				// new one, so the link keeps its identity.
				DomainRoleInfo.SetRolePlayer(this, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetRolePlayer helper for the ShapeClassNode role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassNode GetShapeClassNode(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement element) {
			// The lookup starts from the ShapeClass end, so the element passed in must be the
			// presentation class. The "as" cast yields null both when no link exists and when the
			// linked element is not a ShapeClassNode.
			return DomainRoleInfo.GetLinkedElement(element, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeClassNode;
		}
		/// <summary>
		/// SetRolePlayer helper for the ShapeClassNode role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void SetShapeClassNode(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement element, global::Synedor.PDE.LanguageDSL.ShapeClassNode newShapeClassNode) {
			// Uses the ShapeClass role id because the element passed in plays that role. The
			// ShapeClass end has multiplicity ZeroOne, so this replaces any node already linked
			// rather than adding a second one.
			DomainRoleInfo.SetLinkedElement(element, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, newShapeClassNode);
		}
		/// <summary>
		/// ShapeClass domain role Id.
		/// </summary>
		public static readonly System.Guid ShapeClassDomainRoleId = new System.Guid(0x729c7c50, 0x78d7, 0x485e, 0x84, 0x25, 0xc2, 0xf4, 0xf1, 0xdc, 0xa1, 0xca);
		/// <summary>
		/// The role played by a Synedor.PDE.LanguageDSL.PresentationDomainClassElement instance in a Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass relationship.
		/// </summary>
		/// <remarks>This role is owned by the relationship type ShapeClassNodeReferencesShapeClass.</remarks>
		[DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("729c7c50-78d7-485e-8425-c2f4f1dca1ca")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "ShapeClassNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClass.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement ShapeClass {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return ((global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement)(DomainRoleInfo.GetRolePlayer(this, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				DomainRoleInfo.SetRolePlayer(this, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetRolePlayer helper for the ShapeClass role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement GetShapeClass(global::Synedor.PDE.LanguageDSL.ShapeClassNode element) {
			// Looks up from the node's own role, the mirror of GetShapeClassNode. Null means the
			// node shows no presentation class yet, which ZeroOne on this end allows.
			return DomainRoleInfo.GetLinkedElement(element, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement;
		}
		/// <summary>
		/// SetRolePlayer helper for the ShapeClass role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void SetShapeClass(global::Synedor.PDE.LanguageDSL.ShapeClassNode element, global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement newShapeClass) {
			// The ShapeClassNode end is ZeroOne too, so this replaces the node's current
			// presentation class; a null newShapeClass leaves the node without one.
			DomainRoleInfo.SetLinkedElement(element, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId, newShapeClass);
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  in which the Synedor.PDE.LanguageDSL.ShapeClassNode instance plays the Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClassNode role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass GetLinkToShapeClass(global::Synedor.PDE.LanguageDSL.ShapeClassNode shapeClassNodeInstance) {
			// The role id must match the end that shapeClassNodeInstance plays. With the other
			// end's id, the lookup would search the wrong side of the link.
			IList<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> instances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>(shapeClassNodeInstance, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId);
			// Both ends are ZeroOne, so more than one link means the store was built outside these
			// rules. Release builds skip the check and quietly return the first link.
			System.Diagnostics.Debug.Assert(instances.Count <= 1, "Multiplicity of ShapeClassNode not obeyed.");
			// Having no link is a normal state for an optional end, so null is returned instead of
			// throwing.
			if (instances.Count == 0) { return null; }
			else { return instances[0]; }
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  in which the Synedor.PDE.LanguageDSL.PresentationDomainClassElement instance plays the Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass/ShapeClass role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass GetLinkToShapeClassNode(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement shapeClassInstance) {
			// Same pattern as GetLinkToShapeClass, but from the ShapeClass end, using that end's
			// role id.
			IList<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> instances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>(shapeClassInstance, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId);
			// This assert only runs in debug builds. In release, a second link would go unnoticed
			// and only instances[0] would be returned.
			System.Diagnostics.Debug.Assert(instances.Count <= 1, "Multiplicity of ShapeClass not obeyed.");
			if (instances.Count == 0) { return null; }
			else { return instances[0]; }
		}
		/// <summary>
		/// Get all ShapeClassNodeReferencesShapeClass relationship instances for a specific source and target.
		/// </summary>
		/// <param name="source">Source role player instance in the relationship.</param>
		/// <param name="target">Target role player instance in the relationship.</param>
		/// <returns>Matching instances. If no instances exist an empty list is returned.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> GetLinks(global::Synedor.PDE.LanguageDSL.ShapeClassNode source, global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement target) {
			// The matches are gathered in a fresh list so that callers get a read-only snapshot,
			// not the store's live link list.
			List<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> matches = new List<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>();
			// Only the links hanging off source are scanned, so the cost grows with source's link
			// count. With ZeroOne that is at most one link.
			IList<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> tmpInstances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>(source, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass instance in tmpInstances) {
				// target is dereferenced, so a null target throws NullReferenceException as soon
				// as a link exists. With no links it just returns empty.
				if (target.Equals(instance.ShapeClass)) { matches.Add(instance); }
			}
			// When nothing matches, the result is an empty collection, never null.
			return matches.AsReadOnly();
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  between the provided role players.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass GetLink(global::Synedor.PDE.LanguageDSL.ShapeClassNode source, global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement target) {
			// Same scan as GetLinks, but it stops at the first match instead of collecting them
			// all.
			IList<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass> tmpInstances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass>(source, ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass instance in tmpInstances) {
				// A null target throws here as in GetLinks; Equals is reference equality unless
				// the element class overrides it.
				if (target.Equals(instance.ShapeClass)) { return instance; }
			}
			// Null means source and target are not linked to each other, even if either one is
			// linked elsewhere.
			return null;
		}
		#endregion
	}
}
