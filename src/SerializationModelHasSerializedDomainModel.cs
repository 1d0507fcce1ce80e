using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
namespace Synedor.PDE.LanguageDSL {
	/// <summary>
	/// DomainRelationship SerializationModelHasSerializedDomainModel.
	/// Description for Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel
	/// </summary>
	[DomainObjectId("911605ee-fa77-4f17-abc6-5b7c9af6aa9d")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	public class SerializationModelHasSerializedDomainModel : ElementLink {
		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="SerializationModelHasSerializedDomainModel"/>.
		/// </summary>
		/// <param name="source">The element which will be at the source end of the new relationship.</param>
		/// <param name="target">The element which will be at the target end of the new relationship.</param>
		public SerializationModelHasSerializedDomainModel(global::Synedor.PDE.LanguageDSL.SerializationModel source, global::Synedor.PDE.LanguageDSL.SerializedDomainModel target) :
			base(source == null ? null : source.Partition, new RoleAssignment[] { new RoleAssignment(SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, source), new RoleAssignment(SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId, target) }, null) {
		}
		#endregion
		#region Constructor, domain class linking
		/// <summary>
		/// DomainClass id of type SerializationModelHasSerializedDomainModel.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x911605ee, 0xfa77, 0x4f17, 0xab, 0xc6, 0x5b, 0x7c, 0x9a, 0xf6, 0xaa, 0x9d);
		/// <summary>
		/// Initializes a new instance of <see cref="SerializationModelHasSerializedDomainModel"/>.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializationModelHasSerializedDomainModel(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(SerializationModelHasSerializedDomainModel.DomainClassId)), roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="SerializationModelHasSerializedDomainModel"/>.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public SerializationModelHasSerializedDomainModel(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null ? null : store.DefaultPartitionForClass(SerializationModelHasSerializedDomainModel.DomainClassId)), roleAssignments, propertyAssignments) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="SerializationModelHasSerializedDomainModel"/>.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializationModelHasSerializedDomainModel(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null) {
		}
		/// <summary>
		/// Initializes a new instance of <see cref="SerializationModelHasSerializedDomainModel"/>.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public SerializationModelHasSerializedDomainModel(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments) {
		}
		#endregion
		#region Role/Relationship accesser methods
		/// <summary>
		/// SerializationModel domain role Id.
		/// </summary>
		public static readonly System.Guid SerializationModelDomainRoleId = new System.Guid(0x8a1350bd, 0x7441, 0x4556, 0xb1, 0x94, 0x87, 0x93, 0xa5, 0xd7, 0x9b, 0xf1);
		/// <summary>
		/// The role played by a Synedor.PDE.LanguageDSL.SerializationModel instance in a Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel relationship.
		/// </summary>
		/// <remarks>This role is owned by the relationship type SerializationModelHasSerializedDomainModel.</remarks>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializationModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("8a1350bd-7441-4556-b194-8793a5d79bf1")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "SerializedDomainModel", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializationModel.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializationModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationModel SerializationModel {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// The cast is unchecked. Since the link embeds the serialized domain model, the
				// owner is read through this role; it is null only while the link is still being
				// built or is being torn down.
				return ((global::Synedor.PDE.LanguageDSL.SerializationModel)(DomainRoleInfo.GetRolePlayer(this, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// Moving the link to another SerializationModel moves the embedded child with it,
				// because ownership follows this role. Both ends are One, so the new owner must
				// not already hold a serialized domain model.
				DomainRoleInfo.SetRolePlayer(this, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetRolePlayer helper for the SerializationModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationModel GetModel(global::Synedor.PDE.LanguageDSL.SerializedDomainModel element) {
			// The lookup starts from the embedded child, so this finds its owner. The "as" cast
			// yields null for an orphan, which the One multiplicity on this end does not permit
			// once the model is validated.
			return DomainRoleInfo.GetLinkedElement(element, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationModel;
		}
		/// <summary>
		/// SetRolePlayer helper for the SerializationModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void SetModel(global::Synedor.PDE.LanguageDSL.SerializedDomainModel element, global::Synedor.PDE.LanguageDSL.SerializationModel newSerializationModel) {
			// Reparents the child under another SerializationModel, replacing the previous owner,
			// since each child has exactly one embedding parent.
			DomainRoleInfo.SetLinkedElement(element, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId, newSerializationModel);
		}
		/// <summary>
		/// SerializedDomainModel domain role Id.
		/// </summary>
		public static readonly System.Guid SerializedDomainModelDomainRoleId = new System.Guid(0x12700d9b, 0xd15e, 0x48cb, 0x85, 0xe0, 0x59, 0xdf, 0x36, 0x96, 0xec, 0x34);
		/// <summary>
		/// The role played by a Synedor.PDE.LanguageDSL.SerializedDomainModel instance in a Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel relationship.
		/// </summary>
		/// <remarks>This role is owned by the relationship type SerializationModelHasSerializedDomainModel.</remarks>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializedDomainModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("12700d9b-d15e-48cb-85e0-59df3696ec34")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "Model", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializedDomainModel.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete = true)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializedDomainModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainModel SerializedDomainModel {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				// Reads the embedded child. Because the SerializationModel end is One, a valid
				// model always has exactly one.
				return ((global::Synedor.PDE.LanguageDSL.SerializedDomainModel)(DomainRoleInfo.GetRolePlayer(this, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId)));
			}
			[System.Diagnostics.DebuggerStepThrough]
			set {
				// Swapping the target here leaves the previously embedded model without a parent.
				// This setter does not delete the old child itself.
				DomainRoleInfo.SetRolePlayer(this, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// GetRolePlayer helper for the SerializedDomainModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainModel GetSerializedDomainModel(global::Synedor.PDE.LanguageDSL.SerializationModel element) {
			// Follows the SerializationModel role to its single embedded child. The result can be
			// null during construction, before the link exists.
			return DomainRoleInfo.GetLinkedElement(element, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainModel;
		}
		/// <summary>
		/// SetRolePlayer helper for the SerializedDomainModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializedDomainModel(global::Synedor.PDE.LanguageDSL.SerializationModel element, global::Synedor.PDE.LanguageDSL.SerializedDomainModel newSerializedDomainModel) {
			// The SerializedDomainModel role propagates delete, so replacing the child may delete
			// the old one rather than just unlink it; the outcome depends on the store's rules.
			DomainRoleInfo.SetLinkedElement(element, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, newSerializedDomainModel);
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  in which the Synedor.PDE.LanguageDSL.SerializationModel instance plays the Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializationModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel GetLinkToSerializedDomainModel(global::Synedor.PDE.LanguageDSL.SerializationModel serializationModelInstance) {
			// Deleting this link propagates to the embedded child, so callers should not delete
			// the link just to re-point it; they should use the setters.
			IList<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> instances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel>(serializationModelInstance, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId);
			// One on both ends means at most one link per owner. The assert checks this only in
			// debug builds.
			System.Diagnostics.Debug.Assert(instances.Count <= 1, "Multiplicity of SerializationModel not obeyed.");
			// Null can occur mid-transaction or before validation, even though the One
			// multiplicity requires a link in a finished model.
			if (instances.Count == 0) { return null; }
			else { return instances[0]; }
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  in which the Synedor.PDE.LanguageDSL.SerializedDomainModel instance plays the Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel/SerializedDomainModel role.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel GetLinkToModel(global::Synedor.PDE.LanguageDSL.SerializedDomainModel serializedDomainModelInstance) {
			// Searches from the child's end. An embedded element has a single embedding parent, so
			// at most one link is expected.
			IList<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> instances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel>(serializedDomainModelInstance, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId);
			// Only debug builds check this; in release, any extra links are silently ignored.
			System.Diagnostics.Debug.Assert(instances.Count <= 1, "Multiplicity of SerializedDomainModel not obeyed.");
			// An empty result means the serialized model has no owner yet, for example just after
			// it is created and before it is attached.
			if (instances.Count == 0) { return null; }
			else { return instances[0]; }
		}
		/// <summary>
		/// Get all SerializationModelHasSerializedDomainModel relationship instances for a specific source and target.
		/// </summary>
		/// <param name="source">Source role player instance in the relationship.</param>
		/// <param name="target">Target role player instance in the relationship.</param>
		/// <returns>Matching instances. If no instances exist an empty list is returned.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> GetLinks(global::Synedor.PDE.LanguageDSL.SerializationModel source, global::Synedor.PDE.LanguageDSL.SerializedDomainModel target) {
			List<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> matches = new List<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel>();
			// Only links owned by source are scanned, which is at most one here, so the result has
			// zero or one entries.
			IList<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> tmpInstances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel>(source, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel instance in tmpInstances) {
				// A null target throws once a link exists. Matching compares with Equals on the
				// element.
				if (target.Equals(instance.SerializedDomainModel)) { matches.Add(instance); }
			}
			// A read-only wrapper over the local list, so callers cannot add links to it.
			return matches.AsReadOnly();
		}
		/// <summary>
		/// Helper method to get the first relationship instance of type  between the provided role players.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel GetLink(global::Synedor.PDE.LanguageDSL.SerializationModel source, global::Synedor.PDE.LanguageDSL.SerializedDomainModel target) {
			IList<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel> tmpInstances = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel>(source, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel instance in tmpInstances) {
				// Returns the single link if its child is target, otherwise it falls through to
				// null.
				if (target.Equals(instance.SerializedDomainModel)) { return instance; }
			}
			// Null also results when source owns a different serialized model than target.
			return null;
		}
		#endregion
	}
}
