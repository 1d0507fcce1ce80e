/*
 * Defines a typed link in the Visual Studio modeling store that joins one
 * SerializedReferenceRelationship (source role) to one ReferenceRelationship (target role). The
 * store keeps the actual link; this class only resolves it through the two role ids declared
 * below, so every accessor hands one of those GUIDs to DomainRoleInfo and casts the result.
 * Instance properties read or replace a role player on an existing link. Static helpers start from
 * an element and either return the element at the other end, redirect it, or find the link object
 * itself. Constructors place the link in the source's partition or in the store's default
 * partition for DomainClassId.
 */
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship

	/// <summary>
	/// The SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship.
	/// </summary>
	[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("4727780c-970d-4ae6-aeac-c5f5d1488acb")]
	[DslModeling::DomainRelationship()]
	[DslModeling::DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class SerializedReferenceRelationshipReferencesReferenceRelationship : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		
		/// <summary>
		/// SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship constructor.
		/// </summary>
		public SerializedReferenceRelationshipReferencesReferenceRelationship(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target) : 
				base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, target) }, null)
		{
		}
		
		/// <summary>
		/// SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship constructor.
		/// </summary>
		public SerializedReferenceRelationshipReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId) : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship constructor.
		/// </summary>
		public SerializedReferenceRelationshipReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship constructor.
		/// </summary>
		public SerializedReferenceRelationshipReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// SerializedReferenceRelationshipReferencesReferenceRelationship domain relationship constructor.
		/// </summary>
		public SerializedReferenceRelationshipReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// DomainRelationship domain class id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x4727780c, 0x970d, 0x4ae6, 0xae, 0xac, 0xc5, 0xf5, 0xd1, 0x48, 0x8a, 0xcb);
		
		/// <summary>
		/// DomainRole 1 (SerializedReferenceRelationship) id.
		/// </summary>
		public static readonly System.Guid SerializedReferenceRelationshipDomainRoleId = new System.Guid(0x06e5a9d7, 0x4cf8, 0x4452, 0xac, 0x21, 0x1a, 0x33, 0xd3, 0x8c, 0x84, 0x1e);
		
		/// <summary>
		/// DomainRole 2 (ReferenceRelationship) id.
		/// </summary>
		public static readonly System.Guid ReferenceRelationshipDomainRoleId = new System.Guid(0x10ef763a, 0x5205, 0x497e, 0x8b, 0x09, 0x68, 0xfe, 0x93, 0xe6, 0xc9, 0xfc);
		
		/// <summary>
		/// Gets instances of SerializedReferenceRelationship which will play the SerializedReferenceRelationship role.
		/// </summary>
		[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/SerializedReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/SerializedReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("06e5a9d7-4cf8-4452-ac21-1a33d38c841e")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName="ReferenceRelationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/SerializedReferenceRelationship.PropertyDisplayName", PropagatesCopy=DslModeling::PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=DslModeling::Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship SerializedReferenceRelationship
		{
			// Read or set through this property, the source end of this link goes through the
			// store on each access, so a change made with SetSerializedReferenceRelationship or in
			// another transaction is seen at once.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// A direct cast rather than "as" is used, so a role player of any other type
				// raises InvalidCastException here instead of yielding null.
				return ((global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Assigning moves this existing link to a new source element rather than creating
				// a second link; the store applies the change, so the usual modeling transaction
				// rules for writes hold here too.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the instance of SerializedReferenceRelationship which plays the SerializedReferenceRelationship role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship GetSerializedReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element)
		{
			// The id passed is the role the argument plays (target), not the role of the result;
			// the store then returns the element at the opposite end. The "as" cast turns any
			// result that is not a SerializedReferenceRelationship into null.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship);
		}
		
		/// <summary>
		/// Sets the element which plays the SerializedReferenceRelationship role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetSerializedReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship newSerializedReferenceRelationship)
		{
			// Like the getter above, the role id is that of the given ReferenceRelationship, and
			// newSerializedReferenceRelationship becomes the player on the opposite (source) end
			// of its link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, newSerializedReferenceRelationship);
		}
		
		/// <summary>
		/// Gets instances of ReferenceRelationship which will play the ReferenceRelationship role.
		/// </summary>
		[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("10ef763a-5205-497e-8b09-68fe93e6c9fc")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName="SerializedReferenceRelationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship/ReferenceRelationship.PropertyDisplayName", PropagatesCopy=DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=DslModeling::Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Mirror of the source getter: the target role id selects the
				// ReferenceRelationship end, and the hard cast fails loudly on an unexpected type.
				return ((global::Synedor.PDE.LanguageDSL.ReferenceRelationship)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Reassigns the target end of this same link object; the source end and the link's
				// identity stay as they are.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the instance of ReferenceRelationship which plays the ReferenceRelationship role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRelationship GetReferenceRelationship(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship element)
		{
			// Starting from a source element, its own role id is passed and the linked
			// ReferenceRelationship on the far end comes back, or null through the "as" cast when
			// the result is not a ReferenceRelationship.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship);
		}
		
		/// <summary>
		/// Sets the element which plays the ReferenceRelationship role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetReferenceRelationship(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship element, global::Synedor.PDE.LanguageDSL.ReferenceRelationship newReferenceRelationship)
		{
			// The given SerializedReferenceRelationship keeps its role; newReferenceRelationship
			// is set as the player on the opposite (target) end.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId, newReferenceRelationship);
		}
		
		/// <summary>
		/// Gets the DomainRelationship instance of type SerializedReferenceRelationshipReferencesReferenceRelationship, playing the role SerializedReferenceRelationshipReferencesReferenceRelationship, which is linked to the specified instance 'serializedReferenceRelationshipInstance'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship GetLinkToReferenceRelationship(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship serializedReferenceRelationshipInstance)
		{
			// Returns link objects rather than the far element, which a caller needs to delete the
			// link or read link-level data; the list holds every link where this instance plays
			// the source role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship>(serializedReferenceRelationshipInstance, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId);
			// Debug.Assert is compiled only into debug builds, so in a release build a second link
			// goes unnoticed and the first one is returned below.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedReferenceRelationship not obeyed.");
			// No link at all is a normal case here and yields null, so callers must check the
			// result before using it.
			if ((links.Count == 0))
			{
				return null;
			}
			else
			{
				// With exactly one link, index 0 is that link; for example an element joined to
				// one ReferenceRelationship gives a list of count 1 and this returns its single
				// entry.
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets the DomainRelationship instance of type SerializedReferenceRelationshipReferencesReferenceRelationship, playing the role ReferenceRelationshipReferencesSerializedReferenceRelationship, which is linked to the specified instance 'referenceRelationshipInstance'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship GetLinkToSerializedReferenceRelationship(global::Synedor.PDE.LanguageDSL.ReferenceRelationship referenceRelationshipInstance)
		{
			// Same lookup from the other end: the target role id gathers the links where this
			// ReferenceRelationship is the target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship>(referenceRelationshipInstance, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.ReferenceRelationshipDomainRoleId);
			// As above, the count check only runs in debug builds; release builds fall through to
			// the first link when more than one exists.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ReferenceRelationship not obeyed.");
			if ((links.Count == 0))
			{
				return null;
			}
			else
			{
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets a read-only collection of SerializedReferenceRelationshipReferencesReferenceRelationship links.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// A fresh list is built on each call, so the returned collection is a snapshot and
			// does not follow later link changes.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> returnCollection = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship>();
			// Only the source's links are fetched; the target is matched in the loop, so the cost
			// grows with the number of links on the source, not on the target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> linksToSiblings = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship>(source, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship link in linksToSiblings)
			{
				// Equals is called on target, so target must be non-null whenever source has at
				// least one link. Example: a source linked to A and to B, queried with target A,
				// keeps one link and skips the other.
				if (target.Equals(link.ReferenceRelationship))
				{
					returnCollection.Add(link);
				}
			}
			// The AsReadOnly wrapper stops callers from adding or removing entries; when no link
			// matches, an empty collection is returned rather than null.
			return returnCollection.AsReadOnly();
		}
		
		/// <summary>
		/// Gets a specific link from a read-only collection of SerializedReferenceRelationshipReferencesReferenceRelationship links.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship GetLink(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Same scan as GetLinks, but it stops at the first match and builds no list, which
			// suits callers that need one link or a presence check.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship> linksToSiblings = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship>(source, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship link in linksToSiblings)
			{
				// Target is again the object Equals is called on, so the same non-null rule
				// applies; the first link in the store's order wins if several match.
				if (target.Equals(link.ReferenceRelationship))
				{
					return link;
				}
			}
			// Null means source has no link to this target, including the case where source has no
			// links of this relationship at all.
			return null;
		}
	}
	#endregion
	
}
