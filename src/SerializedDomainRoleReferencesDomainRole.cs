/*
 * Defines a store link that ties a SerializedDomainRole (source end) to a DomainRole (target end)
 * in a Visual Studio Modeling store, and offers static helpers to move across it from either end.
 * Every accessor goes through DomainRoleInfo or ModelElement, keyed by one of the two role Guids
 * declared below, and the Guid passed decides which end is read or written. The convenience
 * constructor builds both role assignments and takes its partition from the source. The Store
 * constructors look up the default partition for this class Id, and all constructors end in the
 * ElementLink base constructor. The source role is declared with multiplicity One and the target
 * with ZeroMany, so a DomainRole may be referenced by many SerializedDomainRoles while lookups
 * from a SerializedDomainRole expect at most one link.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainRoleReferencesDomainRole domain relationship

	/// <summary>
	/// DomainRelationship SerializedDomainRoleReferencesDomainRole.
	/// </summary>
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
	[DomainObjectId("9edcf94e-9c66-4b23-a7a8-6f2d80372ab9")]
	[DomainRelationshipAttribute]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class SerializedDomainRoleReferencesDomainRole : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole link constructor.
		/// </summary>
		public SerializedDomainRoleReferencesDomainRole(SerializedDomainRole source, DomainRole target)
			: this((source != null ? source.Partition : null), new RoleAssignment[] { new RoleAssignment(SerializedDomainRoleDomainRoleId, source), new RoleAssignment(DomainRoleDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole domain class id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0x9edcf94e, 0x9c66, 0x4b23, 0xa7, 0xa8, 0x6f, 0x2d, 0x80, 0x37, 0x2a, 0xb9);

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializedDomainRoleReferencesDomainRole(Store store, params RoleAssignment[] roleAssignments)
			: 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializedDomainRoleReferencesDomainRole(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializedDomainRoleReferencesDomainRole(Partition partition, params RoleAssignment[] roleAssignments)
			: 
				this(partition, roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializedDomainRoleReferencesDomainRole(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
			base (partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region SerializedDomainRole domain role


		/// <summary>
		/// SerializedDomainRole domain role (source role player).
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/SerializedDomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[DomainRoleAttribute(DomainRoleOrder.Source, PropertyName = "DomainRole", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/SerializedDomainRole.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/SerializedDomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[DomainObjectId("d179b78f-ed93-4363-8104-4cb22934a629")]
		[System.ComponentModel.Browsable( false )]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainRole SerializedDomainRole
		{
			[DebuggerStepThrough]
			get
			{
				// The player is looked up by the source role Id, so this returns the
				// SerializedDomainRole end of this one link; the cast assumes only
				// SerializedDomainRole instances play that role.
				return (SerializedDomainRole)DomainRoleInfo.GetRolePlayer(this, SerializedDomainRoleDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Changing the player re-points this existing link rather than creating another;
				// like other store writes it is expected to run inside a store transaction.
				DomainRoleInfo.SetRolePlayer(this, SerializedDomainRoleDomainRoleId, value);
			}
		}

		#endregion

		#region DomainRole domain role

		/// <summary>
		/// SerializedDomainRole domain role Id.
		/// </summary>
		public static readonly Guid SerializedDomainRoleDomainRoleId = new Guid(0xd179b78f, 0xed93, 0x4363, 0x81, 0x4, 0x4c, 0xb2, 0x29, 0x34, 0xa6, 0x29);

		/// <summary>
		/// SerializedDomainRole collection accessor for domain role DomainRole.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<SerializedDomainRole> GetSerializedDomainRoles(global::Synedor.PDE.LanguageDSL.DomainRole element)
		{
			// The element passed in plays the target role, so the target role Id is used and the
			// collection holds the source ends of all such links; for example, three
			// SerializedDomainRoles linked to one DomainRole give a collection of those three.
			return ModelElement.GetRoleCollection<LinkedElementCollection<SerializedDomainRole>, SerializedDomainRole>(element, DomainRoleDomainRoleId);
		}
		/// <summary>
		/// DomainRole domain role (target role player).
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/DomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[System.ComponentModel.Browsable( false )]
		[DomainRoleAttribute(DomainRoleOrder.Target, PropertyName = "SerializedDomainRoles", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/DomainRole.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole/DomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[DomainObjectId("dffe2ef8-69e6-4634-ab8e-72a009870952")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole DomainRole
		{
			[DebuggerStepThrough]
			get
			{
				// Same lookup as the source getter but keyed by the target role Id, giving the
				// DomainRole this link points at.
				return (DomainRole)DomainRoleInfo.GetRolePlayer(this, DomainRoleDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// Re-targets this link to another DomainRole while keeping the same source.
				DomainRoleInfo.SetRolePlayer(this, DomainRoleDomainRoleId, value);
			}
		}

		/// <summary>
		/// DomainRole accessor for role player SerializedDomainRole.
		/// </summary>
		[DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainRole GetDomainRole(SerializedDomainRole element)
		{
			// Starting from the source and passing the source role Id makes GetLinkedElement
			// return the element at the opposite end; the as cast yields null instead of throwing
			// if that element is not a DomainRole.
			return DomainRoleInfo.GetLinkedElement(element, SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
		}

		/// <summary>
		/// Sets the DomainRole of role player SerializedDomainRole.
		/// </summary>
		[DebuggerStepThrough]
		public static void SetDomainRole(SerializedDomainRole element, global::Synedor.PDE.LanguageDSL.DomainRole newDomainRole)
		{
			// Keyed by the source role Id as in GetDomainRole, so what changes is the DomainRole
			// attached to this SerializedDomainRole.
			DomainRoleInfo.SetLinkedElement(element, SerializedDomainRoleDomainRoleId, newDomainRole);
		}

		/// <summary>
		/// DomainRole domain role Id.
		/// </summary>
		public static readonly Guid DomainRoleDomainRoleId = new Guid(0xdffe2ef8, 0x69e6, 0x4634, 0xab, 0x8e, 0x72, 0xa0, 0x9, 0x87, 0x9, 0x52);

		/// <summary>
		/// Link-to-instance accessor for role player SerializedDomainRole. Returns the SerializedDomainRoleReferencesDomainRole link of the instance, or null.
		/// </summary>
		[DebuggerStepThrough]
		public static SerializedDomainRoleReferencesDomainRole GetLinkToDomainRole(SerializedDomainRole serializedDomainRoleInstance)
		{
			// Collects every link of this type in which the instance plays the source role.
			global::System.Collections.Generic.IList<SerializedDomainRoleReferencesDomainRole> links = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesDomainRole>(serializedDomainRoleInstance, SerializedDomainRoleDomainRoleId);
			// The source role's multiplicity of One means a second link signals an inconsistent
			// model; the assert only runs in debug builds, and in release builds the first link is
			// returned without warning.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedDomainRole not obeyed.");
			// An unlinked SerializedDomainRole yields an empty list and so null, which callers
			// must check.
			if (links.Count == 0)
				return null;
			else
				return links[0];
		}


		/// <summary>
		/// Links-to-instance accessor for domain role DomainRole. Returns a sequence of SerializedDomainRoleReferencesDomainRole links to which the instance is related.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializedDomainRoleReferencesDomainRole> GetLinksToSerializedDomainRoles(global::Synedor.PDE.LanguageDSL.DomainRole domainRoleInstance)
		{
			// All links where the DomainRole is the target; a DomainRole nobody references gives
			// an empty collection rather than null.
			return DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesDomainRole>(domainRoleInstance, DomainRoleDomainRoleId);
		}
		#endregion

		#region Cross domain model relationship accessors (Links, Link)
		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole between SerializedDomainRole and DomainRole domain classes. Returns links between the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializedDomainRoleReferencesDomainRole> GetLinks(SerializedDomainRole source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// Starts empty, so a source with no link to the given target returns an empty
			// read-only collection.
			List<SerializedDomainRoleReferencesDomainRole> links = new List<SerializedDomainRoleReferencesDomainRole>();
			// Only the source's own links are scanned, and each is then filtered by its target, so
			// the cost grows with the number of links on the source.
			global::System.Collections.Generic.IList<SerializedDomainRoleReferencesDomainRole> allLinks = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesDomainRole>(source, SerializedDomainRoleDomainRoleId);
			foreach (SerializedDomainRoleReferencesDomainRole link in allLinks)
			{
				// Matching calls Equals on the given target for each link's DomainRole; for
				// example, a source linked to DomainRoles A and B queried with B keeps just the B
				// link.
				if (target.Equals(link.DomainRole))
				{
					links.Add(link);
				}
			}
			// AsReadOnly hands back a wrapper, so callers cannot add to or remove from the list.
			return links.AsReadOnly();
		}

		/// <summary>
		/// SerializedDomainRoleReferencesDomainRole between SerializedDomainRole and DomainRole domain classes
		/// Returns the link between the specified source and target, null if a link doesn't exist.
		/// </summary>
		[DebuggerStepThrough]
		public static SerializedDomainRoleReferencesDomainRole GetLink(SerializedDomainRole source, global::Synedor.PDE.LanguageDSL.DomainRole target)
		{
			// The same scan as GetLinks over the source's links, but it stops at the first match.
			global::System.Collections.Generic.IList<SerializedDomainRoleReferencesDomainRole> allLinks = DomainRoleInfo.GetElementLinks<SerializedDomainRoleReferencesDomainRole>(source, SerializedDomainRoleDomainRoleId);
			foreach (SerializedDomainRoleReferencesDomainRole link in allLinks)
			{
				if (target.Equals(link.DomainRole))
				{
					// If several links join the same pair, only the first in the order the store
					// returns is given back.
					return link;
				}
			}
			// Reached when no link from this source has a target equal to the one given.
			return null;
		}
		#endregion
	}
	#endregion


}
