/*
 * Defines the domain relationship that links one ShapeRelationshipNode, as source, to one
 * RelationshipShapeClass, as target, inside a modeling Store. Each accessor goes through
 * DomainRoleInfo with one of the two role Guids, so the link keeps no state of its own beyond the
 * role players the Store records for it. Instance properties read or replace the player at one
 * role of a single link. The static Get/Set pairs navigate from either element to the element at
 * the other end, and the Find links methods return the link objects themselves. Both roles are
 * declared with multiplicity One, and the lookups rely on that by returning at most the first link
 * found.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region ShapeRelationshipNodeReferencesRelationshipShapeClass

	/// <summary>
	/// There are no accessible domain properties.
	/// There are no accessible domain events.
	/// There are no accessible domain rules.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("23051d10-d60e-41ed-901e-cd35859d3073")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ShapeRelationshipNodeReferencesRelationshipShapeClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class id

		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship constructor.
		/// </summary>
		/// <param name="source">Source of the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.</param>
		/// <param name="target">Target of the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.</param>
		public ShapeRelationshipNodeReferencesRelationshipShapeClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode source, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass target)
			: base(source == null ? (global::Microsoft.VisualStudio.Modeling.Partition)null : source.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		public ShapeRelationshipNodeReferencesRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store == null ? (global::Microsoft.VisualStudio.Modeling.Partition)null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId), roleAssignments, null)
		{
		}
		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		/// <param name="propertyAssignments">Property assignments to be performed on the relationship.</param>
		public ShapeRelationshipNodeReferencesRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store == null ? (global::Microsoft.VisualStudio.Modeling.Partition)null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		public ShapeRelationshipNodeReferencesRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		/// <param name="propertyAssignments">Property assignments to be performed on the relationship.</param>
		public ShapeRelationshipNodeReferencesRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Domain Class ShapeRelationshipNodeReferencesRelationshipShapeClass.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x23051d10, 0xd60e, 0x41ed, 0x90, 0x1e, 0xcd, 0x35, 0x85, 0x9d, 0x30, 0x73);
		#endregion
		#region Domain Role accessor methods
		/// <summary>
		/// Returns the DomainRoleId of the DomainRole ShapeRelationshipNode.
		/// </summary>
		public static readonly global::System.Guid ShapeRelationshipNodeDomainRoleId = new global::System.Guid(0x3069d73d, 0xa5d9, 0x44c7, 0xa1, 0x68, 0xbb, 0x51, 0xe0, 0x1e, 0xbc, 0x59);

		/// <summary>
		/// Gets or sets the ShapeRelationshipNode.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.@Source, PropertyName="RelationshipShapeClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/ShapeRelationshipNode.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.@PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.@One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/ShapeRelationshipNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/ShapeRelationshipNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("3069d73d-a5d9-44c7-a168-bb51e01ebc59")]
		public virtual global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode ShapeRelationshipNode
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it;
			// the same holds for every accessor and static method below that carries the
			// attribute.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Asks the Store for the element playing the source role of this link; a null
				// player passes through the cast, but a player of any other type makes the cast
				// throw InvalidCastException.
				return (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the source player of this existing link, so the link moves to another
				// node while keeping its target; like any Store change, it has to run inside a
				// transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, value);
			}
		}
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode GetShapeRelationshipNode(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass element)
		{
			// The element passed in plays the RelationshipShapeClass role, so that role's Id is
			// given here and the result is the player at the opposite end; for a class C linked
			// from node N this returns N, and the as-cast turns any element of another type into
			// null.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode;
		}
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetShapeRelationshipNode(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass element, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode newShapeRelationshipNode)
		{
			// The Id names the role that element plays, and newShapeRelationshipNode becomes the
			// player of the opposite role; because that role has multiplicity One, the new node
			// takes the place of the current one instead of adding a second link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, newShapeRelationshipNode);
		}

		/// <summary>
		/// Returns the DomainRoleId of the DomainRole RelationshipShapeClass.
		/// </summary>
		public static readonly global::System.Guid RelationshipShapeClassDomainRoleId = new global::System.Guid(0x4444cb78, 0xdec6, 0x4539, 0xa7, 0x94, 0xe4, 0xdb, 0xce, 0x33, 0x7a, 0x26);

		/// <summary>
		/// Gets or sets the RelationshipShapeClass.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.@Target, PropertyName="ShapeRelationshipNode", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/RelationshipShapeClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.@DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.@One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/RelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass/RelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4444cb78-dec6-4539-a794-e4dbce337a26")]
		public virtual global::Synedor.PDE.LanguageDSL.RelationshipShapeClass RelationshipShapeClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target player of this link, the mirror of the ShapeRelationshipNode
				// getter; a player of another type makes the cast throw, and a null player passes
				// through.
				return (global::Synedor.PDE.LanguageDSL.RelationshipShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Points this existing link at a different RelationshipShapeClass while the source
				// node stays the same; this also needs an open Store transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, value);
			}
		}
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.RelationshipShapeClass GetRelationshipShapeClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode element)
		{
			// Navigates from a node to its class: the node's own role Id goes in, and the element
			// at the target end comes out, so for node N linked to class C the result is C; the
			// as-cast gives null for a player of another type.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.RelationshipShapeClass;
		}
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetRelationshipShapeClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode element, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass newRelationshipShapeClass)
		{
			// The counterpart of SetShapeRelationshipNode, applied from the node side: the element
			// plays the source role, and newRelationshipShapeClass takes the place of its single
			// target.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, newRelationshipShapeClass);
		}
		#endregion
		#region Find links

		///<summary>
		/// Returns the link instance of shapeRelationshipNodeInstance at role ShapeRelationshipNodeDomainRoleId.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass GetLinkToRelationshipShapeClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode shapeRelationshipNodeInstance)
		{
			// Collects the links in which the node plays the source role; the generic argument
			// limits the list to this relationship, so links of other relationships the node takes
			// part in are left out.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass>(shapeRelationshipNodeInstance, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId);
			// In debug builds this stops when a node has more than one link of this kind, which
			// would break the multiplicity One declared on the role; release builds skip the check
			// and go on to return only the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ShapeRelationshipNode not obeyed.");
			// A node that has no link yet is a normal case, not an error, so callers get null and
			// must check for it before using the result.
			if (links.Count == 0)
			{
				return (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass)null;
			}
			// With the multiplicity kept, this is the only link; for node N linked to class C
			// through link L the result is L, and L.RelationshipShapeClass is C.
			return links[0];
		}

		///<summary>
		/// Returns the link instance of relationshipShapeClassInstance at role RelationshipShapeClassDomainRoleId.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass GetLinkToShapeRelationshipNode(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass relationshipShapeClassInstance)
		{
			// Same lookup from the other end: these are the links in which the class plays the
			// target role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass>(relationshipShapeClassInstance, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId);
			// Multiplicity One is declared on the target role as well, so one class referenced by
			// two nodes trips this check in debug builds.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of RelationshipShapeClass not obeyed.");
			// A class that no node references yields null rather than an exception.
			if (links.Count == 0)
			{
				return (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass)null;
			}
			// For class C referenced by node N through link L the result is L, and
			// L.ShapeRelationshipNode is N.
			return links[0];
		}

		///<summary>
		/// Returns a ReadOnlyCollection of ShapeRelationshipNodeReferencesRelationshipShapeClass link instances connecting source to target.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> GetLinks(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode source, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass target)
		{
			// Links from source are filtered by target. The result is a new read-only list with zero
			// or one links under the declared multiplicities, and never null.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> filteredLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass>();
			// Gathers the links that start at source; when source has none, the loop body never
			// runs, target is never touched, and an empty collection is returned.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass>(source, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass link in links)
			{
				// Equals is called on target, so target must be non-null whenever source has at
				// least one link; comparing it with each link's target player keeps only the links
				// that end at that class.
				if (target.Equals(link.RelationshipShapeClass))
				{
					// Under the declared multiplicities this adds at most one link, yet the loop
					// still checks every link instead of stopping at the first match.
					filteredLinks.Add(link);
				}
			}
			// AsReadOnly wraps filteredLinks, so callers can read the links but cannot add or
			// remove them through the returned collection.
			return filteredLinks.AsReadOnly();
		}

		///<summary>
		/// Returns the ShapeRelationshipNodeReferencesRelationshipShapeClass link instance connecting source to target.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass GetLink(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode source, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass target)
		{
			// The same scan as GetLinks, but it returns the first link that matches instead of
			// collecting them all; it suits callers that expect a single link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass>(source, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass link in links)
			{
				// As in GetLinks, target must be non-null once source has any link, because Equals
				// is called on it.
				if (target.Equals(link.RelationshipShapeClass))
				{
					// Example: with node N linked to class C by link L, GetLink(N, C) returns L
					// and GetLink(N, D) returns null for any other class D.
					return link;
				}
			}
			// Reached when source has no link of this relationship or none of its links ends at
			// target; callers need to handle null here.
			return null;
		}
		#endregion
	}
	#endregion
}
