/*
 * Records, as a link in a Visual Studio Modeling store, that one DomainRelationship in the source
 * role derives from another DomainRelationship in the target role. The role attributes fix the
 * shape of the link: a derived relationship has zero or one base, while a base can be named by any
 * number of derived relationships. The instance properties DerivedRelationship and
 * BaseRelationship read and write the two ends of one link. The static helpers start from a
 * DomainRelationship and return either the elements across the link or the link objects
 * themselves. Every lookup is keyed by the GUIDs held in the static fields, so those fields must
 * match the DomainObjectId attributes. Copying a derived relationship carries this link along but
 * does not copy the base relationship, because only the derived role propagates copy, and only to
 * the link.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region DomainRelationshipReferencesBaseRelationship domain relationship
	/// <summary>
	/// DomainRelationship DomainRelationshipReferencesBaseRelationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("292B4721-40EE-4F45-9968-12C133338615")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	public class DomainRelationshipReferencesBaseRelationship : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DomainRelationshipReferencesBaseRelationship(DomainRelationship source, DomainRelationship target).
		/// </summary>
		public DomainRelationshipReferencesBaseRelationship(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRelationship target) : 
				base((source != null ? ((global::Microsoft.VisualStudio.Modeling.ModelElement)(source)).Partition : null), 
					new Microsoft.VisualStudio.Modeling.RoleAssignment[] 
						{
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, source),
							new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId, target)
						},
					((Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DomainRelationshipReferencesBaseRelationship(Store store, params RoleAssignment[] roleAssignments).
		/// </summary>
		public DomainRelationshipReferencesBaseRelationship(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DomainClassId))), 
					roleAssignments, ((Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DomainRelationshipReferencesBaseRelationship(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments).
		/// </summary>
		public DomainRelationshipReferencesBaseRelationship(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((((store == null) ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DomainClassId))), 
					roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DomainRelationshipReferencesBaseRelationship(Partition partition, params RoleAssignment[] roleAssignments).
		/// </summary>
		public DomainRelationshipReferencesBaseRelationship(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, ((Microsoft.VisualStudio.Modeling.PropertyAssignment[])(null)))
		{
		}
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DomainRelationshipReferencesBaseRelationship(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments).
		/// </summary>
		public DomainRelationshipReferencesBaseRelationship(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Domain class and role ids
		/// <summary>
		/// DomainRelationshipReferencesBaseRelationship domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("292B4721-40EE-4F45-9968-12C133338615");
		/// <summary>
		/// DerivedRelationship domain role Id.
		/// </summary>
		public static readonly global::System.Guid DerivedRelationshipDomainRoleId = new global::System.Guid("2A8528B9-068B-4C3B-9E25-9E0B832CCAF1");
		/// <summary>
		/// BaseRelationship domain role Id.
		/// </summary>
		public static readonly global::System.Guid BaseRelationshipDomainRoleId = new global::System.Guid("B78F591D-B74B-49E3-9448-0D994803C3A8");
		#endregion

		#region DerivedRelationship domain role
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.DerivedRelationship link to global::Synedor.PDE.LanguageDSL.DomainRelationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "BaseRelationship", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/DerivedRelationship.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("2A8528B9-068B-4C3B-9E25-9E0B832CCAF1")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/DerivedRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/DerivedRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/DerivedRelationship.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship DerivedRelationship
		{
			// Both accessors are marked so the debugger steps over them. They only forward to the
			// store's role machinery.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the element that plays the derived (source) role on this link. The direct
				// cast means any element in that role must be a DomainRelationship, or the cast
				// throws.
				return ((global::Synedor.PDE.LanguageDSL.DomainRelationship)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId)));
			}
			// Assigning this property points the existing link at a different derived relationship
			// instead of creating a new link.
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Delegates to SetRolePlayer with the derived role id. This class adds no check of
				// its own for the zero-or-one multiplicity declared on the role.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, value);
			}
		}

		/// <summary>
		/// Returns all DomainRelationshipReferencesBaseRelationship incoming DomainRelationship links to the DomainRelationship base relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship> GetDerivedRelationships(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
		{
			// Passes the base role id because element is the base here, and GetRoleCollection
			// gathers the elements at the far end of every link where element plays that role. For
			// example, if relationships R1 and R2 both name B as their base, calling this with B
			// yields R1 and R2. With no such links the collection is empty.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship>, global::Synedor.PDE.LanguageDSL.DomainRelationship>(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId);
		}
		#endregion

		#region BaseRelationship domain role
		/// <summary>
		/// DomainRelationship DomainRelationshipReferencesBaseRelationship.BaseRelationship link to global::Synedor.PDE.LanguageDSL.DomainRelationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "DerivedRelationships", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/BaseRelationship.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("B78F591D-B74B-49E3-9448-0D994803C3A8")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/BaseRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship/BaseRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship BaseRelationship
		{
			// As with DerivedRelationship, these accessors forward to the store and are stepped
			// over by the debugger.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the element in the base (target) role of this link. The direct cast
				// requires that element to be a DomainRelationship.
				return ((global::Synedor.PDE.LanguageDSL.DomainRelationship)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId)));
			}
			// Assigning this property re-targets this one link, so the old base loses it from its
			// set of derived relationships.
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Uses the base role id. The zero-many multiplicity on this end means no limit
				// applies to how many links may share the same base.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the base relationship of the given derived relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationship GetBaseRelationship(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
		{
			// Uses the derived role id because element plays the derived end. GetLinkedElement
			// returns the element across that link, and the as-cast yields null instead of
			// throwing when the result is not a DomainRelationship.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRelationship;
		}

		/// <summary>
		/// Sets the base relationship of the given derived relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetBaseRelationship(global::Synedor.PDE.LanguageDSL.DomainRelationship element, global::Synedor.PDE.LanguageDSL.DomainRelationship newBaseRelationship)
		{
			// Sets the base of element through its derived-role end, where the zero-or-one
			// multiplicity means element holds at most one base link.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, newBaseRelationship);
		}
		#endregion

		#region Accessor methods
		/// <summary>
		/// Static accessor for DomainRelationshipReferencesBaseRelationship DomainRelationship: BaseRelationship
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship GetLinkToBaseRelationship(global::Synedor.PDE.LanguageDSL.DomainRelationship derivedRelationshipInstance)
		{
			// Gathers the links in which the given instance plays the derived role. By the
			// declared multiplicity this list holds zero entries or one.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship>(derivedRelationshipInstance, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId);
			// Debug.Assert only fires in debug builds. In other builds, a list with several links
			// is not reported and the first entry is returned below.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DerivedRelationship not obeyed.");
			// An empty list means the relationship has no base, so null is returned instead of
			// indexing past the end.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// Returns the link object, not the base element. For example, for relationship R
				// whose base is B, this yields the R-to-B link, and its BaseRelationship is B.
				return links[0];
			}
		}

		/// <summary>
		/// Static accessor for DomainRelationshipReferencesBaseRelationship DomainRelationship: DerivedRelationship
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> GetLinksToDerivedRelationships(global::Synedor.PDE.LanguageDSL.DomainRelationship baseRelationshipInstance)
		{
			// Looks up from the base end, so the result holds one link per derived relationship
			// that names baseRelationshipInstance as its base, in a read-only collection.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship>(baseRelationshipInstance, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId);
		}

		/// <summary>
		/// Gets all DomainRelationshipReferencesBaseRelationship links between the given source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> GetLinks(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRelationship target)
		{
			// Matches go into a new list, so the caller gets a view of its own results rather than
			// the store's link list.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> outLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship>();
			// Starts from the links where source plays the derived role, then keeps only those
			// whose base is target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship>(source, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId);
			// By the multiplicity this loop visits at most one link, but it handles any count.
			foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship link in links)
			{
				// Calls target.Equals, so target is dereferenced once per link visited and must be
				// non-null whenever source has a link. With no links, the loop body never runs.
				if (target.Equals(link.BaseRelationship))
				{
					// Example: if source S links to base B, GetLinks(S, B) returns a one-item list
					// and GetLinks(S, C) returns an empty list.
					outLinks.Add(link);
				}
			}
			// AsReadOnly wraps outLinks, so callers cannot add or remove entries through the
			// result.
			return outLinks.AsReadOnly();
		}

		/// <summary>
		/// Gets the first DomainRelationshipReferencesBaseRelationship link between the given source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship GetLink(global::Synedor.PDE.LanguageDSL.DomainRelationship source, global::Synedor.PDE.LanguageDSL.DomainRelationship target)
		{
			// Uses the same lookup as GetLinks but stops at the first match instead of collecting
			// every match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship>(source, global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship link in links)
			{
				// Tests against the link's current base, with the same non-null requirement on
				// target as in GetLinks.
				if (target.Equals(link.BaseRelationship))
				{
					// The first matching link is returned immediately, and any later links are not
					// examined.
					return link;
				}
			}
			// Reached when source has no link to target, including when source has no base at all.
			return null;
		}
		#endregion
	}
	#endregion

}
