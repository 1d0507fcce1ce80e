/*
 * Defines a modelling-framework relationship (an ElementLink) whose source role is played by a
 * MappingRelationshipShapeClass and whose target role is played by a ReferenceRelationship. The
 * role attributes make each source hold a single Target, while a ReferenceRelationship can be
 * referenced by any number of MappingRelationshipShapeClass elements. Every accessor works by
 * passing one of the two role GUIDs to the framework's DomainRoleInfo or ModelElement helpers,
 * which read or change links held in the element's store. Instance properties read or move the
 * role players of one existing link. Static helpers start from either end element and walk its
 * links to find the opposite element, the link itself, or a filtered set of links.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region MappingRelationshipShapeClassReferencesTarget

	/// <summary>
	/// There are no accessible domain properties.
	/// There are no accessible domain events.
	/// There are no accessible domain rules.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("7691ad7f-5adb-454b-8685-fb595a575553")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class MappingRelationshipShapeClassReferencesTarget : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class id

		/// <summary>
		/// MappingRelationshipShapeClassReferencesTarget relationship constructor.
		/// </summary>
		/// <param name="source">Source of the MappingRelationshipShapeClassReferencesTarget relationship.</param>
		/// <param name="target">Target of the MappingRelationshipShapeClassReferencesTarget relationship.</param>
		public MappingRelationshipShapeClassReferencesTarget(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
			: base(source == null ? null : source.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId, target) }, null)
		{
		}
		/// <summary>
		/// MappingRelationshipShapeClassReferencesTarget relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		public MappingRelationshipShapeClassReferencesTarget(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store == null ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.DomainClassId), roleAssignments, null)
		{
		}
		/// <summary>
		/// MappingRelationshipShapeClassReferencesTarget relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		/// <param name="propertyAssignments">Property assignments to be performed on the relationship.</param>
		public MappingRelationshipShapeClassReferencesTarget(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store == null ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.DomainClassId), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// MappingRelationshipShapeClassReferencesTarget relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		public MappingRelationshipShapeClassReferencesTarget(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// MappingRelationshipShapeClassReferencesTarget relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments to be performed on the relationship.</param>
		/// <param name="propertyAssignments">Property assignments to be performed on the relationship.</param>
		public MappingRelationshipShapeClassReferencesTarget(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Domain Class MappingRelationshipShapeClassReferencesTarget.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x7691ad7f, 0x5adb, 0x454b, 0x86, 0x85, 0xfb, 0x59, 0x5a, 0x57, 0x55, 0x53);
		#endregion
		#region Domain Role accessor methods
		/// <summary>
		/// Returns the DomainRoleId of the DomainRole MappingRelationshipShapeClass.
		/// </summary>
		public static readonly global::System.Guid MappingRelationshipShapeClassDomainRoleId = new global::System.Guid(0x2a33bad6, 0x7a87, 0x4a04, 0xb1, 0xfe, 0x12, 0x78, 0x63, 0x77, 0x4a, 0xc2);

		/// <summary>
		/// Gets or sets the MappingRelationshipShapeClass.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.@Source, PropertyName="Target", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/MappingRelationshipShapeClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.@PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.@One)]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/MappingRelationshipShapeClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/MappingRelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/MappingRelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("2a33bad6-7a87-4a04-b1fe-127863774ac2")]
		public virtual global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass MappingRelationshipShapeClass
		{
			// The getter asks the framework for whichever element currently plays the source role
			// on this particular link instance.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns a plain ModelElement, so the cast relies on the source
				// role only ever being played by a MappingRelationshipShapeClass.
				return (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId);
			}
			// Assigning this property keeps the same link object but reconnects its source end to
			// another element.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// SetRolePlayer takes the source role id here, so only the source end of this link
				// changes and the ReferenceRelationship end stays as it was.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId, value);
			}
		}
		/// <summary>
		/// Goes from the target side: given a ReferenceRelationship, it yields every
		/// MappingRelationshipShapeClass linked to it through this relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass> GetMappingRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element)
		{
			// The role id passed is the role that the given element itself plays (the target
			// role), and the collection holds the elements at the opposite end. A
			// ReferenceRelationship with no such links gives an empty collection.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass>, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass>(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId);
		}
		/// <summary>
		/// Returns the DomainRoleId of the DomainRole ReferenceRelationship.
		/// </summary>
		public static readonly global::System.Guid ReferenceRelationshipDomainRoleId = new global::System.Guid(0xc79eb4ef, 0x412c, 0x448e, 0xbe, 0x8e, 0x4e, 0xe5, 0x6a, 0x6d, 0xff, 0x58);

		/// <summary>
		/// Gets or sets the ReferenceRelationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.@Target, PropertyName="MappingRelationshipShapeClasses", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/ReferenceRelationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.@DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.@ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget/ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c79eb4ef-412c-448e-be8e-4ee56a6dff58")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			// The getter reads the element at the target end of this single link, not of any other
			// link that shares its source.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast depends on the target role being typed as ReferenceRelationship; the
				// role GUID is the only thing that picks which end is read.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId);
			}
			// Assigning this property moves the target end of this link to another
			// ReferenceRelationship while leaving the source end untouched.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Only this link instance is changed; other MappingRelationshipShapeClass elements
				// that point at the old ReferenceRelationship keep their own links.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId, value);
			}
		}
		/// <summary>
		/// Looks up the single Target of a MappingRelationshipShapeClass by starting from the
		/// source role, matching the one-target multiplicity declared on that role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRelationship GetTarget(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass element)
		{
			// The "as" cast makes the result null when the element has no link at this role, so
			// callers have to handle an unset Target.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
		}
		/// <summary>
		/// Sets the Target of a MappingRelationshipShapeClass by working on the link from the
		/// source side instead of through a link instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetTarget(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass element, global::Synedor.PDE.LanguageDSL.ReferenceRelationship newReferenceRelationship)
		{
			// SetLinkedElement is given the source role id, so it acts on the link that connects
			// this element as source, in line with the one-target rule on that role.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId, newReferenceRelationship);
		}
		#endregion
		#region Find links

		///<summary>
		/// Returns the link instance of mappingRelationshipShapeClassInstance at role MappingRelationshipShapeClassDomainRoleId.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget GetLinkToTarget(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass mappingRelationshipShapeClassInstance)
		{
			// Reads from the source side every link of this relationship in which the given
			// element plays the source role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget>(mappingRelationshipShapeClassInstance, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId);
			// Debug.Assert runs only in debug builds. In a release build a list of two or more
			// links is not reported, and the first one is returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of MappingRelationshipShapeClass not obeyed.");
			// No link means the element has no Target yet, and null is returned instead of an
			// exception.
			if (links.Count == 0)
			{
				// Callers of GetLinkToTarget need to check for this null before using the link.
				return null;
			}
			// With the one-link rule kept, index 0 is the only link the element has at this role.
			return links[0];
		}

		///<summary>
		/// Returns a ReadOnlyCollection of link instances of referenceRelationshipInstance at role ReferenceRelationshipDomainRoleId.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> GetLinksToMappingRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship referenceRelationshipInstance)
		{
			// Returns links, not elements. It is the link-level counterpart of
			// GetMappingRelationshipShapeClasses and gives an empty collection when nothing
			// references the ReferenceRelationship.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget>(referenceRelationshipInstance, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId);
		}

		///<summary>
		/// Returns a ReadOnlyCollection of MappingRelationshipShapeClassReferencesTarget link instances connecting source to target.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> GetLinks(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Collects matches into a new list, so the collection returned is separate from the
			// framework's link list.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> filteredLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget>();
			// Starts from the source element and does not search the target side, so the work
			// grows with the number of links the source has.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget>(source, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId);
			// Each link at the source role is checked, and duplicates are kept, so two links
			// between the same pair give two entries.
			foreach (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget link in links)
			{
				// Matching calls Equals on the target argument, so a null target throws
				// NullReferenceException as soon as the source has any link. With no links the
				// loop never runs and an empty collection is returned. Example: a source linked to
				// R1 gives one entry for GetLinks(source, R1) and none for GetLinks(source, R2).
				if (target.Equals(link.ReferenceRelationship))
				{
					// Only links whose current target end equals the requested
					// ReferenceRelationship are kept.
					filteredLinks.Add(link);
				}
			}
			// AsReadOnly wraps the filtered list so that callers cannot add links to or remove
			// links from the result.
			return filteredLinks.AsReadOnly();
		}

		///<summary>
		/// Returns the MappingRelationshipShapeClassReferencesTarget link instance connecting source to target.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget GetLink(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Uses the same source-side lookup as GetLinks but stops at the first match and does
			// not build a list.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget>(source, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId);
			// Links are checked in the order the framework returns them, so with duplicate links
			// the first one in that order wins.
			foreach (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget link in links)
			{
				// As in GetLinks, a null target throws here only when the source has at least one
				// link.
				if (target.Equals(link.ReferenceRelationship))
				{
					// The first link whose target end equals the requested ReferenceRelationship
					// is returned at once, and later links are not examined.
					return link;
				}
			}
			// Null means that no link connects this source to this target, including the case
			// where the source has no links at all.
			return null;
		}
		#endregion
	}
	#endregion
}
