using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainRoleReferencesSerializationClass domain relationship

	/// <summary>
	/// DomainRelationship SerializedDomainRoleReferencesSerializationClass.
	/// </summary>
	[DomainObjectId("fe2ba1de-36c5-4736-8441-f4f887a89f37")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DomainRelationship]
	public class SerializedDomainRoleReferencesSerializationClass : ElementLink
	{
		#region Constructor

		/// <summary>
		/// DomainRelationship SerializedDomainRoleReferencesSerializationClass resource name: domain resource name.
		/// </summary>
		/// <param name="source">Intended source of type SerializedDomainRole.</param>
		/// <param name="target">Intended target of type SerializationClass.</param>
		public SerializedDomainRoleReferencesSerializationClass(SerializedDomainRole source, SerializationClass target)
			: base(source != null ? source.Partition : null, new RoleAssignment(SerializedDomainRoleDomainRoleId, source), new RoleAssignment(SerializationClassDomainRoleId, target))
		{
		}

		/// <summary>
		/// Creates SerializedDomainRoleReferencesSerializationClass instance; it can be used in DeserializationFixupRegistryEntry Instance Factory.
		/// </summary>
		public SerializedDomainRoleReferencesSerializationClass(Store store, params RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
		{
		}

		/// <summary>
		/// Creates SerializedDomainRoleReferencesSerializationClass instance.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created. The value will be set before dynamic constraints fire, such as value-generators and rules. </param>
		public SerializedDomainRoleReferencesSerializationClass(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates SerializedDomainRoleReferencesSerializationClass instance; it can be used in DeserializationFixupRegistryEntry Instance Factory.
		/// </summary>
		public SerializedDomainRoleReferencesSerializationClass(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// Creates SerializedDomainRoleReferencesSerializationClass instance.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created. The value will be set before dynamic constraints fire, such as value-generators and rules. </param>
		public SerializedDomainRoleReferencesSerializationClass(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Properties

		#region SerializedDomainRole domain role

		/// <summary>
		/// Gets or sets SerializedDomainRole instance linked to SerializedDomainRoleReferencesSerializationClass instance via SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		[DomainObjectId("9106a54e-97a0-4ce4-93c0-7ff19c3a3409")]
		[DomainRole(DomainRoleOrder.Source,
			PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializedDomainRole.PropertyDisplayName",
			PropertyName = "SerializationClass",
			Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One,
			PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkOnly
		)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializedDomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializedDomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainRole SerializedDomainRole
		{
			[DebuggerStepThrough]
			get
			{
				// The direct cast throws InvalidCastException if the player stored under this role
				// id is not a SerializedDomainRole, while the static getters use "as" and return
				// null instead.
				return (global::Synedor.PDE.LanguageDSL.SerializedDomainRole)DomainRoleInfo.GetRolePlayer(this, SerializedDomainRoleDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// This moves this link to a different source element; the link itself and its
				// SerializationClass end stay the same.
				DomainRoleInfo.SetRolePlayer(this, SerializedDomainRoleDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets SerializationClass instance linked to a SerializedDomainRole instance via a SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		/// <param name="element">Linked element to SerializationClass object.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClass GetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element)
		{
			// The lookup starts from the SerializedDomainRole's own role and returns the element
			// at the opposite end; the "as" cast yields null both when there is no link and when
			// the opposite player has another type.
			return DomainRoleInfo.GetLinkedElement(element, SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
		}
		
		/// <summary>
		/// Sets SerializationClass instance linked to a SerializedDomainRole instance via a SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		/// <param name="element">Linked element to SerializationClass object.</param>
		/// <param name="newSerializationClass">New value for the linked SerializationClass element.</param>
		[DebuggerStepThrough]
		public static void SetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element, global::Synedor.PDE.LanguageDSL.SerializationClass newSerializationClass)
		{
			// Because the source role is Multiplicity.One, this replaces any existing link rather
			// than adding a second one.
			DomainRoleInfo.SetLinkedElement(element, SerializedDomainRoleDomainRoleId, newSerializationClass);
		}
		#endregion

		#region SerializationClass domain role

		/// <summary>
		/// Gets or sets SerializationClass instance linked to SerializedDomainRoleReferencesSerializationClass instance via SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		[DomainObjectId("1f0aa60f-7bc8-4669-be07-6543f0dc62eb")]
		[DomainRole(DomainRoleOrder.Target,
			PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializationClass.PropertyDisplayName",
			PropertyName = "SerializedDomainRole",
			Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One,
			PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy
		)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializationClass.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass/SerializationClass.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			[DebuggerStepThrough]
			get
			{
				// Uses a direct cast, so a role player of another type throws here instead of
				// giving null.
				return (global::Synedor.PDE.LanguageDSL.SerializationClass)DomainRoleInfo.GetRolePlayer(this, SerializationClassDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Re-points this link at another target; the source end is left as it was.
				DomainRoleInfo.SetRolePlayer(this, SerializationClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets SerializedDomainRole instance linked to a SerializationClass instance via a SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		/// <param name="element">Linked element to SerializedDomainRole object.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainRole GetSerializedDomainRole(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// The lookup starts from the target role and returns the SerializedDomainRole at the
			// other end, or null when the SerializationClass is not referenced.
			return DomainRoleInfo.GetLinkedElement(element, SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainRole;
		}
		
		/// <summary>
		/// Sets SerializedDomainRole instance linked to a SerializationClass instance via a SerializedDomainRoleReferencesSerializationClass link.
		/// </summary>
		/// <param name="element">Linked element to SerializedDomainRole object.</param>
		/// <param name="newSerializedDomainRole">New value for the linked SerializedDomainRole element.</param>
		[DebuggerStepThrough]
		public static void SetSerializedDomainRole(global::Synedor.PDE.LanguageDSL.SerializationClass element, global::Synedor.PDE.LanguageDSL.SerializedDomainRole newSerializedDomainRole)
		{
			// The target role is also Multiplicity.One, so setting it replaces the link that
			// referenced this SerializationClass, if there is one.
			DomainRoleInfo.SetLinkedElement(element, SerializationClassDomainRoleId, newSerializedDomainRole);
		}
		#endregion

		#endregion

		#region Extension methods for DSL authors

		/// <summary>
		/// Gets list of domain relationship instances.
		/// </summary>
		/// <param name="serializedDomainRoleInstance">Link element to get property value from.</param>
		/// <returns>SerializedDomainRoleReferencesSerializationClass instance linked to SerializedDomainRole instance that can be cast to SerializedDomainRoleReferencesSerializationClass enumerated instances; null if there are none.</returns>
		[DebuggerStepThrough]
		public static SerializedDomainRoleReferencesSerializationClass GetLinkToSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainRole serializedDomainRoleInstance)
		{
			// Links are looked up by the source role id: each link found here is one where this
			// SerializedDomainRole plays the source role, and the role's Multiplicity.One allows
			// at most one.
			IList<SerializedDomainRoleReferencesSerializationClass> links = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesSerializationClass>(serializedDomainRoleInstance, SerializedDomainRoleDomainRoleId);
			// The assert only runs in debug builds; in a release build a second link would go
			// unnoticed and only the first one would be returned.
			Debug.Assert(links.Count <= 1, "Multiplicity of SerializedDomainRole not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets list of domain relationship instances.
		/// </summary>
		/// <param name="serializationClassInstance">Link element to get property value from.</param>
		/// <returns>SerializedDomainRoleReferencesSerializationClass instance linked to SerializationClass instance that can be cast to SerializedDomainRoleReferencesSerializationClass enumerated instances; null if there are none.</returns>
		[DebuggerStepThrough]
		public static SerializedDomainRoleReferencesSerializationClass GetLinkToSerializedDomainRole(global::Synedor.PDE.LanguageDSL.SerializationClass serializationClassInstance)
		{
			// Looked up by the target role id, so only links in which this SerializationClass is
			// the target are returned.
			IList<SerializedDomainRoleReferencesSerializationClass> links = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesSerializationClass>(serializationClassInstance, SerializationClassDomainRoleId);
			// The target role is also declared Multiplicity.One, so one SerializationClass is
			// referenced by at most one SerializedDomainRole through this relationship.
			Debug.Assert(links.Count <= 1, "Multiplicity of SerializationClass not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets a list of relationship instances from a source element instance and filters them using a target element instance (smaller of the two).
		/// </summary>
		/// <param name="source">Relationship source element instance.</param>
		/// <param name="target">Instance of target element.</param>
		/// <returns>List of relationship instances.</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializedDomainRoleReferencesSerializationClass> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedDomainRole source, global::Synedor.PDE.LanguageDSL.SerializationClass target)
		{
			List<SerializedDomainRoleReferencesSerializationClass> links = new List<SerializedDomainRoleReferencesSerializationClass>();
			// The search starts from the source side because the source role allows at most one
			// link, so at most one candidate is checked and the result holds zero or one link.
			IList<SerializedDomainRoleReferencesSerializationClass> potentialLinks = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesSerializationClass>(source, SerializedDomainRoleDomainRoleId);
			foreach (SerializedDomainRoleReferencesSerializationClass link in potentialLinks)
			{
				// The call is made on target, so a null target throws NullReferenceException here
				// if the source has any links; with no links the loop never runs and an empty
				// collection is returned.
				if (target.Equals(link.SerializationClass))
				{
					links.Add(link);
				}
			}
			// Wrapping in a read-only view keeps callers from adding to or removing from the list;
			// the links themselves are the live model elements.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Gets a relationship instance from a source element instance and filters them using a target element instance (smaller of the two).
		/// </summary>
		/// <param name="source">Relationship source element instance.</param>
		/// <param name="target">Instance of target element.</param>
		/// <returns>SerializedDomainRoleReferencesSerializationClass instance.</returns>
		[DebuggerStepThrough]
		public static SerializedDomainRoleReferencesSerializationClass GetLink(global::Synedor.PDE.LanguageDSL.SerializedDomainRole source, global::Synedor.PDE.LanguageDSL.SerializationClass target)
		{
			// Because of the source multiplicity this loop checks at most one link, so GetLink and
			// GetLinks always agree on what they find.
			IList<SerializedDomainRoleReferencesSerializationClass> links = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesSerializationClass>(source, SerializedDomainRoleDomainRoleId);
			// Iterate through links and return the first link to target.
			foreach (SerializedDomainRoleReferencesSerializationClass link in links)
			{
				// As in GetLinks, a null target throws only when the source has at least one link;
				// otherwise null is returned.
				if (target.Equals(link.SerializationClass))
				{
					return link;
				}
			}
			return null;
		}
		#endregion

		#region Identifiers

		/// <summary>
		/// SerializedDomainRoleReferencesSerializationClass domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid("fe2ba1de-36c5-4736-8441-f4f887a89f37");

		/// <summary>
		/// SerializedDomainRole domain role Id.
		/// </summary>
		public static readonly Guid SerializedDomainRoleDomainRoleId = new Guid("9106a54e-97a0-4ce4-93c0-7ff19c3a3409");

		/// <summary>
		/// SerializationClass domain role Id.
		/// </summary>
		public static readonly Guid SerializationClassDomainRoleId = new Guid("1f0aa60f-7bc8-4669-be07-6543f0dc62eb");

		#endregion
	}
	#endregion // SerializedDomainRoleReferencesSerializationClass domain relationship

	#region SerializationModelHasChildren domain relationship

	/// <summary>
	/// DomainRelationship SerializationModelHasChildren.
	/// </summary>
	[DomainObjectId("0bb261cd-b9ed-41c7-8702-7ce28306279e")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DomainRelationship (IsEmbedding = true )]
	public class SerializationModelHasChildren : ElementLink
	{
		#region Constructor

		/// <summary>
		/// DomainRelationship SerializationModelHasChildren resource name: domain resource name.
		/// </summary>
		/// <param name="source">Intended source of type SerializationModel.</param>
		/// <param name="target">Intended target of type SerializationClass.</param>
		public SerializationModelHasChildren(SerializationModel source, SerializationClass target)
			: base(source != null ? source.Partition : null, new RoleAssignment(SerializationModelDomainRoleId, source), new RoleAssignment(SerializationClassDomainRoleId, target))
		{
		}

		/// <summary>
		/// Creates SerializationModelHasChildren instance; it can be used in DeserializationFixupRegistryEntry Instance Factory.
		/// </summary>
		public SerializationModelHasChildren(Store store, params RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
		{
		}

		/// <summary>
		/// Creates SerializationModelHasChildren instance.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created. The value will be set before dynamic constraints fire, such as value-generators and rules. </param>
		public SerializationModelHasChildren(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates SerializationModelHasChildren instance; it can be used in DeserializationFixupRegistryEntry Instance Factory.
		/// </summary>
		public SerializationModelHasChildren(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// Creates SerializationModelHasChildren instance.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created. The value will be set before dynamic constraints fire, such as value-generators and rules. </param>
		public SerializationModelHasChildren(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Properties

		#region SerializationModel domain role

		/// <summary>
		/// Gets or sets SerializationModel instance linked to SerializationModelHasChildren instance via SerializationModelHasChildren link.
		/// </summary>
		[DomainObjectId("83541948-ff66-436c-b22a-0cd5c02f6bee")]
		[DomainRole(DomainRoleOrder.Source,
			PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationModel.PropertyDisplayName",
			PropertyName = "Children",
			Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany,
			PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer
		)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationModel.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationModel SerializationModel
		{
			[DebuggerStepThrough]
			get
			{
				// The direct cast throws if the stored source player is not a SerializationModel.
				return (global::Synedor.PDE.LanguageDSL.SerializationModel)DomainRoleInfo.GetRolePlayer(this, SerializationModelDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Setting the source moves this embedded child to another owning model through the
				// same link instance.
				DomainRoleInfo.SetRolePlayer(this, SerializationModelDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets collection of SerializationClass instances linked to a SerializationModel instance via a SerializationModelHasChildren link.
		/// </summary>
		/// <param name="element">Linked element to SerializationClass objects.</param>
		/// <returns>LinkedElementCollection&lt;SerializationClass&gt; containing all linked SerializationClass objects.</returns>
		[DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> GetChildren(global::Synedor.PDE.LanguageDSL.SerializationModel element)
		{
			// Returns the live role collection of SerializationClass children; adding to or
			// removing from it creates or deletes embedding links in the store.
			return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(element, SerializationModelDomainRoleId);
		}
		#endregion

		#region SerializationClass domain role

		/// <summary>
		/// Gets or sets SerializationClass instance linked to SerializationModelHasChildren instance via SerializationModelHasChildren link.
		/// </summary>
		[DomainObjectId("9c7ff85a-e697-4a43-a7cc-b0516dace51b")]
		[DomainRole(DomainRoleOrder.Target,
			PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationClass.PropertyDisplayName",
			PropertyName = "SerializationModel",
			Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne,
			PropagatesDelete = true,
			PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy
		)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationClass.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationModelHasChildren/SerializationClass.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			[DebuggerStepThrough]
			get
			{
				// The direct cast throws if the stored target player is not a SerializationClass.
				return (global::Synedor.PDE.LanguageDSL.SerializationClass)DomainRoleInfo.GetRolePlayer(this, SerializationClassDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// The PropagatesDelete setting on the target role ties the child's lifetime to
				// this link, so re-pointing the link changes which class is owned and deleted
				// along with it.
				DomainRoleInfo.SetRolePlayer(this, SerializationClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets SerializationModel instance linked to a SerializationClass instance via a SerializationModelHasChildren link.
		/// </summary>
		/// <param name="element">Linked element to SerializationModel object.</param>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationModel GetSerializationModel(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// Returns the owning model, or null for a SerializationClass that is not embedded in
			// any model.
			return DomainRoleInfo.GetLinkedElement(element, SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationModel;
		}
		
		/// <summary>
		/// Sets SerializationModel instance linked to a SerializationClass instance via a SerializationModelHasChildren link.
		/// </summary>
		/// <param name="element">Linked element to SerializationModel object.</param>
		/// <param name="newSerializationModel">New value for the linked SerializationModel element.</param>
		[DebuggerStepThrough]
		public static void SetSerializationModel(global::Synedor.PDE.LanguageDSL.SerializationClass element, global::Synedor.PDE.LanguageDSL.SerializationModel newSerializationModel)
		{
			// Since the class may have only one owner, setting a new model moves the class to that
			// model instead of giving it a second parent.
			DomainRoleInfo.SetLinkedElement(element, SerializationClassDomainRoleId, newSerializationModel);
		}
		#endregion

		#endregion

		#region Extension methods for DSL authors

		/// <summary>
		/// Gets list of domain relationship instances.
		/// </summary>
		/// <param name="serializationModelInstance">Link element to get property value from.</param>
		/// <returns>SerializationModelHasChildren instances linked to SerializationModel instance that can be cast to SerializationModelHasChildren enumerated instances; null if there are none.</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializationModelHasChildren> GetLinksToChildren(global::Synedor.PDE.LanguageDSL.SerializationModel serializationModelInstance)
		{
			// No count check is needed here: the model role is ZeroMany, so a model may own any
			// number of children and all of their links are returned.
			return DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(serializationModelInstance, SerializationModelDomainRoleId);
		}
		
		/// <summary>
		/// Gets list of domain relationship instances.
		/// </summary>
		/// <param name="serializationClassInstance">Link element to get property value from.</param>
		/// <returns>SerializationModelHasChildren instance linked to SerializationClass instance that can be cast to SerializationModelHasChildren enumerated instances; null if there are none.</returns>
		[DebuggerStepThrough]
		public static SerializationModelHasChildren GetLinkToSerializationModel(global::Synedor.PDE.LanguageDSL.SerializationClass serializationClassInstance)
		{
			// A SerializationClass has at most one owning model (ZeroOne), so there are zero or
			// one links here; an unowned class gives null.
			IList<SerializationModelHasChildren> links = DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(serializationClassInstance, SerializationClassDomainRoleId);
			// This is a debug-only check of the ZeroOne multiplicity; a release build returns the
			// first link without noticing a violation.
			Debug.Assert(links.Count <= 1, "Multiplicity of SerializationClass not obeyed.");
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets a list of relationship instances from a source element instance and filters them using a target element instance (smaller of the two).
		/// </summary>
		/// <param name="source">Relationship source element instance.</param>
		/// <param name="target">Instance of target element.</param>
		/// <returns>List of relationship instances.</returns>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializationModelHasChildren> GetLinks(global::Synedor.PDE.LanguageDSL.SerializationModel source, global::Synedor.PDE.LanguageDSL.SerializationClass target)
		{
			List<SerializationModelHasChildren> links = new List<SerializationModelHasChildren>();
			// The search starts from the model, which may own many children, so every embedding
			// link of the model is scanned to find those pointing at the target.
			IList<SerializationModelHasChildren> potentialLinks = DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(source, SerializationModelDomainRoleId);
			foreach (SerializationModelHasChildren link in potentialLinks)
			{
				// Calling Equals on target means a null target throws as soon as the model owns
				// any child.
				if (target.Equals(link.SerializationClass))
				{
					links.Add(link);
				}
			}
			// Returns zero or one link in practice, because a class can be embedded by only one
			// model at a time.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Gets a relationship instance from a source element instance and filters them using a target element instance (smaller of the two).
		/// </summary>
		/// <param name="source">Relationship source element instance.</param>
		/// <param name="target">Instance of target element.</param>
		/// <returns>SerializationModelHasChildren instance.</returns>
		[DebuggerStepThrough]
		public static SerializationModelHasChildren GetLink(global::Synedor.PDE.LanguageDSL.SerializationModel source, global::Synedor.PDE.LanguageDSL.SerializationClass target)
		{
			IList<SerializationModelHasChildren> links = DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(source, SerializationModelDomainRoleId);
			// Iterate through links and return the first link to target.
			foreach (SerializationModelHasChildren link in links)
			{
				// The loop stops at the first match; a null target throws here once the model has
				// any links.
				if (target.Equals(link.SerializationClass))
				{
					return link;
				}
			}
			return null;
		}
		#endregion

		#region Identifiers

		/// <summary>
		/// SerializationModelHasChildren domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid("0bb261cd-b9ed-41c7-8702-7ce28306279e");

		/// <summary>
		/// SerializationModel domain role Id.
		/// </summary>
		public static readonly Guid SerializationModelDomainRoleId = new Guid("83541948-ff66-436c-b22a-0cd5c02f6bee");

		/// <summary>
		/// SerializationClass domain role Id.
		/// </summary>
		public static readonly Guid SerializationClassDomainRoleId = new Guid("9c7ff85a-e697-4a43-a7cc-b0516dace51b");

		#endregion
	}
	#endregion // SerializationModelHasChildren domain relationship
}
