/*
 * Defines a Visual Studio Modeling SDK element link that joins one RelationshipShapeClass, the
 * source role, to one ReferenceRelationship, the target role. Its constructors take the link's
 * partition from the source element, from the store's default partition for DomainClassId, or from
 * an explicit partition. The two role GUIDs are the keys that every accessor passes to
 * DomainRoleInfo or ModelElement, so the instance properties, the static get/set methods and the
 * link lookups all read the same store data. The role attributes allow each RelationshipShapeClass
 * at most one such link (ZeroOne) and let a ReferenceRelationship be the target of many
 * (ZeroMany), and the lookup helpers rely on that split.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region RelationshipShapeClassReferencesReferenceRelationship relationship
	/// <summary>
	/// RelationshipShapeClassReferencesReferenceRelationship relationship.
	/// </summary>
	[DomainRelationship]
	[CLSCompliant(true)]
	[DomainObjectId("4a1dc4f4-8ae2-4e3f-a32b-7e380649e195")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class RelationshipShapeClassReferencesReferenceRelationship
	 : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship relationship.
		/// </summary>
		public RelationshipShapeClassReferencesReferenceRelationship(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(RelationshipShapeClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(ReferenceRelationshipDomainRoleId, target))
		{
		}
		
		/// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship relationship.
		/// </summary>
		public RelationshipShapeClassReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments)
		{
		}
		
		/// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship relationship.
		/// </summary>
		public RelationshipShapeClassReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship relationship.
		/// </summary>
		public RelationshipShapeClassReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship relationship.
		/// </summary>
		public RelationshipShapeClassReferencesReferenceRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Roles
		#region RelationshipShapeClassDomainRoleId
		/// <summary>
		/// RelationshipShapeClass domain role ID.
		/// </summary>
		public static readonly global::System.Guid RelationshipShapeClassDomainRoleId = new global::System.Guid(0xD58A8335U,0xD1E6,0x4039,0xB7,0x31,0x33,0xC0,0x44,0x94,0x44,0x7D);
		#endregion RelationshipShapeClassDomainRoleId
		#region ReferenceRelationshipDomainRoleId
		/// <summary>
		/// ReferenceRelationship domain role ID.
		/// </summary>
		public static readonly global::System.Guid ReferenceRelationshipDomainRoleId = new global::System.Guid(0x9E8F8DF1U,0x6733,0x4C35,0xA3,0xCF,0x78,0x40,0xED,0xB4,0x26,0xF5);
		#endregion ReferenceRelationshipDomainRoleId
		#endregion
		#region Domain properties
		#region RelationshipShapeClass
		/// <summary>
		/// RelationshipShapeClass domain property.
		/// </summary>
		[DomainObjectId("d58a8335-d1e6-4039-b731-33c04494447d")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/RelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/RelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="ReferenceRelationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/RelationshipShapeClass.PropertyDisplayName", PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[CategoryResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/RelationshipShapeClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.RelationshipShapeClass RelationshipShapeClass
		{
			// The debugger steps over this getter, so stepping into a RelationshipShapeClass read
			// lands in the caller rather than here.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads whichever element currently fills the source role of this one link, found
				// by RelationshipShapeClassDomainRoleId. The cast assumes the store only puts a
				// RelationshipShapeClass in that role, which the constructor taking typed source
				// and target arguments ensures.
				return (global::Synedor.PDE.LanguageDSL.RelationshipShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, RelationshipShapeClassDomainRoleId);
			}
			// Marked like the getter so that stepping through a role reassignment does not stop
			// inside the setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this existing link's source end to another element through the store,
				// keyed by the same role ID the getter uses, so a read after this write returns
				// the new value.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, RelationshipShapeClassDomainRoleId, value);
			}
		}
		#endregion RelationshipShapeClass
		
		#region ReferenceRelationship
		/// <summary>
		/// ReferenceRelationship domain property.
		/// </summary>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="RelationshipShapeClasses", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/ReferenceRelationship.PropertyDisplayName", PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[CategoryResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/ReferenceRelationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship/ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9e8f8df1-6733-4c35-a3cf-7840edb426f5")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			// The debugger steps over this getter, as it does for the source-role property.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the element in the target role of this link, found by
				// ReferenceRelationshipDomainRoleId, and casts it to ReferenceRelationship.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, ReferenceRelationshipDomainRoleId);
			}
			// Keeps the debugger out of the target-role setter as well.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points this link's target end to another ReferenceRelationship, through the
				// same role ID the getter reads.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, ReferenceRelationshipDomainRoleId, value);
			}
		}
		#endregion ReferenceRelationship
		
		#endregion Domain properties
		#region Domain role Get and Set methods
		#region RelationshipShapeClass
		/// <summary>
		/// Gets the linked element for domain role RelationshipShapeClass.
		/// </summary>
		/// <param name="element">AutoProperty source element.</param>
		/// <returns>Domain property value.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRelationship GetReferenceRelationship(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass element)
		{
			// Starts from a RelationshipShapeClass in the source role and returns the element at
			// the far end of its link. The `as` cast returns null rather than throwing when the
			// store hands back nothing or an element of another type.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, RelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
		}
		
		/// <summary>
		/// Sets the linked element for domain role RelationshipShapeClass.
		/// </summary>
		/// <param name="element">AutoProperty source element.</param>
		/// <param name="newReferenceRelationship">New linked element.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetReferenceRelationship(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass element, global::Synedor.PDE.LanguageDSL.ReferenceRelationship newReferenceRelationship)
		{
			// Write counterpart of GetReferenceRelationship, passing the same source role ID, so a
			// value set here is what that getter returns afterwards.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, RelationshipShapeClassDomainRoleId, newReferenceRelationship);
		}
		#endregion RelationshipShapeClass
		#region ReferenceRelationship
		/// <summary>
		/// Gets collection wrapper for role ReferenceRelationship.
		/// </summary>
		/// <param name="element">Source element.</param>
		/// <returns>Collection wrapper</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClass> GetRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element)
		{
			// Walks the opposite way, from a ReferenceRelationship in the target role, and returns
			// a collection of every RelationshipShapeClass linked to it. The target role is
			// ZeroMany, so this is a collection and not a single element.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClass>, global::Synedor.PDE.LanguageDSL.RelationshipShapeClass>(element, ReferenceRelationshipDomainRoleId);
		}
		#endregion ReferenceRelationship
		#endregion Domain role Get and Set methods
		#region Helper methods
		#region RelationshipShapeClasses collection
		/// <summary>
		/// Gets reference wrapper for the relationship instance associated with the specified RelationshipShapeClass instance
		/// </summary>
		/// <param name="relationshipShapeClassInstance">Source RelationshipShapeClass instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship GetLinkToReferenceRelationship(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass relationshipShapeClassInstance)
		{
			// Fetches the link objects themselves, not the far-end elements, for the instance in
			// the source role. Use this when the caller needs the link, for example to delete it
			// or change one end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> linksRef = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship>(relationshipShapeClassInstance, RelationshipShapeClassDomainRoleId);
			// Debug.Assert runs only in debug builds. It checks the ZeroOne multiplicity of the
			// source role. In a release build a second link would pass silently and only the first
			// would be returned.
			global::System.Diagnostics.Debug.Assert(linksRef.Count <= 1, "Multiplicity of RelationshipShapeClass not obeyed.");
			// Returns null when the instance has no link and otherwise returns the first one.
			// Under the ZeroOne rule that first link is also the only one.
			return linksRef.Count == 0 ? null : linksRef[0];
		}
		#endregion RelationshipShapeClasses collection
		#region ReferenceRelationship collection
		/// <summary>
		/// Gets reference wrappers for all relationship instances associated with the specified ReferenceRelationship instance
		/// </summary>
		/// <param name="referenceRelationshipInstance">Source ReferenceRelationship instance</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> GetLinksToRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship referenceRelationshipInstance)
		{
			// Returns all links in which the given ReferenceRelationship fills the target role.
			// There can be any number, including none, in which case the collection is empty.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship>(referenceRelationshipInstance, ReferenceRelationshipDomainRoleId);
		}
		#endregion ReferenceRelationship collection
		#region source and target
		/// <summary>
		/// Gets reference wrapper for all relationship instances with the specified source/target
		/// </summary>
		/// <param name="source">Relationship source</param>
		/// <param name="target">Relationship target</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> GetLinks(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Collects only the links owned by the source end. The target is matched in the loop
			// below and not in the store query.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship>(source, RelationshipShapeClassDomainRoleId);
			// Builds a new list, so the result does not share storage with the store's link list.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> filteredLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship>();
			// The source role allows at most one link, so this loop normally runs zero or one
			// times. The list type is still kept so the method's result has the same shape as the
			// other lookups.
			foreach(global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship link in links)
			{
				// Equals is called on target. A null target throws NullReferenceException once the
				// source has any link, while a link whose ReferenceRelationship is null simply
				// fails to match.
				if (target.Equals(link.ReferenceRelationship)) filteredLinks.Add(link);
			}
			// Wraps the filtered list as read-only. It is empty when no link matches. For example,
			// a source linked to target A asked about target B yields zero items.
			return filteredLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Gets reference wrapper for the relationship instance with the specified source/target
		/// </summary>
		/// <param name="source">Relationship source</param>
		/// <param name="target">Relationship target</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship GetLink(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Same source-side query as GetLinks. This method stops at the first match instead of
			// collecting them all.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship>(source, RelationshipShapeClassDomainRoleId);
			// Visits the source's links in the order the store returns them. Under the ZeroOne
			// source multiplicity there is at most one to check.
			foreach(global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship link in links)
			{
				// As in GetLinks, a null target throws here as soon as there is a link to compare
				// against.
				if (target.Equals(link.ReferenceRelationship))
				{
					// Returns the first link whose target equals the given one. Any later matching
					// links are never examined.
					return link;
				}
			}
			// No link from this source points at the given target, or the source has no link at
			// all.
			return null;
		}
		#endregion source and target
		#endregion Helper methods
		#region Domain Specific Code
		/// <summary>
		/// RelationshipShapeClassReferencesReferenceRelationship domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x4A1DC4F4U,0x8AE2,0x4E3F,0xA3,0x2B,0x7E,0x38,0x06,0x49,0xE1,0x95);
		#endregion Domain Specific Code
	}
	#endregion RelationshipShapeClassReferencesReferenceRelationship relationship
}
