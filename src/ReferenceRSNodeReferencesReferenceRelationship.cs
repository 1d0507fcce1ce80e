/*
 * Defines the store link that ties one ReferenceRSNode, in the source role, to one
 * ReferenceRelationship, in the target role, and its DomainRole attributes give both roles ZeroOne
 * multiplicity. Every constructor ends in the ElementLink base constructor with a partition, role
 * assignments and optional property assignments. The constructor that takes the two ends uses the
 * source's partition and builds the two role assignments from the role Guid fields. The store
 * constructors look up the default partition for DomainClassId. Instance properties and static
 * adapters read and change either end through DomainRoleInfo keyed by those Guids, and the
 * navigation methods return the link objects themselves.
 */
#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region Domain Relationships
	/// <summary>
	/// DomainRelationship ReferenceRSNodeReferencesReferenceRelationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("1b825453-62db-4322-90d4-43e91e5d7f1f")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class ReferenceRSNodeReferencesReferenceRelationship : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class info
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship"/> relationship.</summary>
		public ReferenceRSNodeReferencesReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
			: this((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, target))
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship"/> relationship.</summary>
		public ReferenceRSNodeReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DomainClassId) : null, roleAssignments, null)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship"/> relationship.</summary>
		public ReferenceRSNodeReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship"/> relationship.</summary>
		public ReferenceRSNodeReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship"/> relationship.</summary>
		public ReferenceRSNodeReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region ReferenceRSNode domain roleId for ReferenceRSNodeReferencesReferenceRelationship/ReferenceRSNode.
		/// <summary>The Id of the <see cref="ReferenceRSNode"/> domain role.</summary>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName=@"ReferenceRelationship", PropertyDisplayNameKey=@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRSNode.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e39964ef-2551-4bcb-b81c-437a7be113fe")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it;
			// it does not change behaviour.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns the element in the ReferenceRSNode role of this link. A
				// null result passes through the cast unchanged.
				return ((global::Synedor.PDE.LanguageDSL.ReferenceRSNode)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId)));
			}
			// Marked the same way as the getter, so stepping through a role change skips this
			// wrapper too.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the source end of this existing link with value, leaving the
				// ReferenceRelationship end as it was.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, value);
			}
		}
	
		/// <summary>Get adapter to navigate in the direction of ReferenceRSNode. Use in LINQ queries.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.ReferenceRSNode GetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element)
        {
            // Navigates from the ReferenceRelationship end, so the role id passed is the one the
            // argument plays, not the one sought. The "as" cast gives null when nothing is linked
            // or when the linked element is of another type.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
        }
	
		/// <summary>
		/// Set adapter to navigate in the direction of ReferenceRSNode. Use in LINQ queries.
		/// To set the relationship in a new element hierarchy, use 'OppositeDomainRole = ' in the object initializer instead.
		/// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element, global::Synedor.PDE.LanguageDSL.ReferenceRSNode newReferenceRSNode)
        {
            // As in the getter, the argument's own role id is passed, and SetLinkedElement
            // attaches newReferenceRSNode on the far side of element.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, newReferenceRSNode);
        }
	
		#endregion
		#region ReferenceRelationship domain roleId for ReferenceRSNodeReferencesReferenceRelationship/ReferenceRelationship.
		/// <summary>The Id of the <see cref="ReferenceRelationship"/> domain role.</summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("248583f9-3165-4e5b-b166-5c02d27e2469")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName=@"ReferenceRSNode", PropertyDisplayNameKey=@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRelationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource(@"Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship/ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), @"Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			// Same step-through marking as the source-role accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end of this link. For example, a link built with source N and
				// target R returns R here, and the ReferenceRSNode property returns N.
				return ((global::Synedor.PDE.LanguageDSL.ReferenceRelationship)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId)));
			}
			// Same step-through marking as the getter above.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points the target end of this link, while the ReferenceRSNode end stays
				// attached.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, value);
			}
		}
	
		/// <summary>Get adapter to navigate in the direction of ReferenceRelationship. Use in LINQ queries.</summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static global::Synedor.PDE.LanguageDSL.ReferenceRelationship GetReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element)
        {
            // Starts from a ReferenceRSNode and passes its role id, giving the linked
            // ReferenceRelationship or null when there is none.
            return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
        }
	
		/// <summary>
		/// Set adapter to navigate in the direction of ReferenceRelationship. Use in LINQ queries.
		/// To set the relationship in a new element hierarchy, use 'OppositeDomainRole = ' in the object initializer instead.
		/// </summary>
        [global::System.Diagnostics.DebuggerStepThrough]
        public static void SetReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRSNode element, global::Synedor.PDE.LanguageDSL.ReferenceRelationship newReferenceRelationship)
        {
            // Attaches newReferenceRelationship as the target opposite the given ReferenceRSNode,
            // again passing the role id that element plays.
            global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId, newReferenceRelationship);
        }
	
		#endregion
		#region Navigation methods
		#region GetLinksToReferenceRelationships
		/// <summary>Returns the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship">ReferenceRSNodeReferencesReferenceRelationship</see> links where the specified <paramref name="referenceRSNodeInstance">ReferenceRSNode</paramref> plays the opposite role.</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship GetLinkToReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRSNode referenceRSNodeInstance)
		{
			// Gathers every link of this type in which the instance plays the ReferenceRSNode
			// role, whatever the target is.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>(referenceRSNodeInstance, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId);
			// This multiplicity check runs only in debug builds. In a release build a second link
			// is not reported, and the method still returns the first one.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ReferenceRSNode not obeyed.");
			// An empty list yields null instead of throwing, so callers must test for null. A
			// single link is returned as is.
			return (links.Count == 0) ? null : links[0];
		}
	
		/// <summary>Returns the <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship">ReferenceRSNodeReferencesReferenceRelationship</see> links where the specified <paramref name="referenceRelationshipInstance">ReferenceRelationship</paramref> plays the opposite role.</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship GetLinkToReferenceRSNode(global::Synedor.PDE.LanguageDSL.ReferenceRelationship referenceRelationshipInstance)
		{
			// Same lookup from the target side: the links in which the given ReferenceRelationship
			// plays its role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>(referenceRelationshipInstance, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId);
			// Debug-only check of the ZeroOne limit on the ReferenceRelationship role, mirroring
			// the one above.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ReferenceRelationship not obeyed.");
			// Null when the ReferenceRelationship is unlinked, otherwise the first and expected
			// only link.
			return (links.Count == 0) ? null : links[0];
		}
	
		#endregion
		/// <summary>
		/// Returns the links connecting the specified <paramref name="source"/>
		/// <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNode">ReferenceRSNode</see>
		///  to the specified <paramref name="target"/>
		/// <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRelationship">ReferenceRelationship</see>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> GetLinks(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Holds only the matching links. It stays empty when nothing matches, so the caller
			// gets an empty collection, never null.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> tmp1 = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>();
			// Fetches all links leaving source, and the loop below then filters them by their
			// target end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> tmp2 = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>(source, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId);
			// Each candidate link is checked in the order the store returns them.
			foreach (global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship tmp3 in tmp2)
			{
				// Equals is called on target, so target must not be null whenever source has at
				// least one link. With no links the loop never runs and a null target passes
				// unnoticed.
				if (target.Equals(tmp3.ReferenceRelationship))
				{
					// Every match is kept rather than only the first, which is how this method
					// differs from GetLink.
					tmp1.Add(tmp3);
				}
			}
			// The read-only wrapper stops callers from changing the list. For example, a source
			// linked to R gives one link for GetLinks(source, R) and an empty collection for any
			// other target.
			return tmp1.AsReadOnly();
		}
	
		/// <summary>
		/// Returns the single link connecting the specified source
		/// <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRSNode">ReferenceRSNode</see>
		/// to the specified target
		/// <see cref="global::Synedor.PDE.LanguageDSL.ReferenceRelationship">ReferenceRelationship</see>.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship GetLink(global::Synedor.PDE.LanguageDSL.ReferenceRSNode source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Same source-side lookup as GetLinks, but no list is built, because the method stops
			// at the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship> tmp1 = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship>(source, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.ReferenceRSNodeDomainRoleId);
			// Scans the source's links in store order.
			foreach (global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship tmp2 in tmp1)
			{
				// Matching uses target.Equals on each link's ReferenceRelationship, with the same
				// non-null requirement on target as in GetLinks.
				if (target.Equals(tmp2.ReferenceRelationship))
				{
					// Returns at once on the first match. If several links joined the same pair,
					// only the first would be seen here.
					return tmp2;
				}
			}
			// Null means source has no link of this type whose target is this target.
			return null;
		}
		#endregion
		/// <summary>Type-specific Id that uniquely identifies the type of ReferenceRSNodeReferencesReferenceRelationship.</summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x1B825453, 0x62DB, 0x4322, 0x90, 0xD4, 0x43, 0xE9, 0x1E, 0x5D, 0x7F, 0x1F);
		/// <summary>Type-specific Id that identifies the ReferenceRSNode DomainRole in ReferenceRSNodeReferencesReferenceRelationship.</summary>
		public static readonly global::System.Guid ReferenceRSNodeDomainRoleId = new System.Guid(0xE39964EF, 0x2551, 0x4BCB, 0xB8, 0x1C, 0x43, 0x7A, 0x7B, 0xE1, 0x13, 0xFE);
		/// <summary>Type-specific Id that identifies the ReferenceRelationship DomainRole in ReferenceRSNodeReferencesReferenceRelationship.</summary>
		public static readonly global::System.Guid ReferenceRelationshipDomainRoleId = new System.Guid(0x248583F9, 0x3165, 0x4E5B, 0xB1, 0x66, 0x5C, 0x2, 0xD2, 0x7E, 0x24, 0x69);
	}
	#endregion
}
#pragma warning restore 1591
