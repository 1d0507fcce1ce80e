/*
 * Defines a Visual Studio Modeling store relationship that links a PresentationDomainClassElement
 * (the ShapeClass, source end) to a DomainClass (target end). The constructors take either the two
 * role players, using the source's partition, or raw role and property assignments with a
 * partition or a store; the store form uses the store's default partition for this class. Instance
 * properties read and replace each end through DomainRoleInfo, keyed by the static role Ids.
 * Static helpers navigate from either end. Callers may treat a ShapeClass as having at most one
 * link, while a DomainClass may be reached from many ShapeClasses.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship ShapeClassReferencesDomainClass.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("3031942f-a8e9-4801-9ece-27c2f90c630e")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class ShapeClassReferencesDomainClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ShapeClassReferencesDomainClass domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x3031942f, 0xa8e9, 0x4801, 0x9e, 0xce, 0x27, 0xc2, 0xf9, 0x0c, 0x63, 0x0e);

		/// <summary>
		/// DomainRelationship ShapeClassReferencesDomainClass.
		/// </summary>
		/// <param name="source">PresentationDomainClassElement that plays the role of ShapeClass.</param>
		/// <param name="target">DomainClass that plays the role of DomainClass.</param>
		public ShapeClassReferencesDomainClass(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement source, global::Synedor.PDE.LanguageDSL.DomainClass target)
			: base(source == null ? null : source.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DomainClassDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ShapeClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">Properties to be initialized as part of Link creation.</param>
		public ShapeClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store == null ? null : store.DefaultPartitionForClass(ShapeClassReferencesDomainClass.DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public ShapeClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">Properties to be initialized as part of Link creation.</param>
		public ShapeClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Domain Properties
		#region ShapeClass domain property

		/// <summary>
		/// ShapeClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid ShapeClassDomainRoleId = new global::System.Guid(0x1f0822ad, 0x0dde, 0x4b49, 0xbd, 0x8e, 0xe4, 0x18, 0x8f, 0x7e, 0xe0, 0x76);

		/// <summary>
		/// Gets or sets the ShapeClass in the ShapeClassReferencesDomainClass relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "DomainClass", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/ShapeClass.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("1f0822ad-0dde-4b49-bd8e-e4188f7ee076")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/ShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/ShapeClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/ShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement ShapeClass
		{
			// The debugger steps over this accessor, so stepping into a property read lands in the
			// caller's next statement instead of this one-line lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Looks up the player stored under the source role Id and casts it; the cast
				// throws InvalidCastException if that player is not a
				// PresentationDomainClassElement.
				return (global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId);
			}
			// Same stepping behavior as the getter, so assignments to ShapeClass are not stepped
			// into either.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces the source end of this existing link object instead of creating a new
				// link, so the link keeps its identity while its ShapeClass changes.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId, value);
			}
		}
		#endregion
		#region DomainClass domain property

		/// <summary>
		/// DomainClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassDomainRoleId = new global::System.Guid(0x92a82cdf, 0x1f88, 0x427d, 0xa8, 0x56, 0x44, 0x0a, 0xe3, 0x88, 0xa6, 0xa9);

		/// <summary>
		/// Gets the ShapeClasses linked to the given DomainClass in ShapeClassReferencesDomainClass
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement> GetShapeClasses(global::Synedor.PDE.LanguageDSL.DomainClass element)
		{
			// The role Id passed is the one the given element plays, DomainClassDomainRoleId, and
			// the collection holds the elements at the opposite end. For example, a DomainClass
			// referenced by two shapes yields both of those PresentationDomainClassElements, and
			// one referenced by none yields an empty collection.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement>, global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement>(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DomainClassDomainRoleId);
		}



		/// <summary>
		/// Gets or sets the DomainClass in the ShapeClassReferencesDomainClass relationship.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "ShapeClasses", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/DomainClass.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("92a82cdf-1f88-427d-a856-440ae388a6a9")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/DomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/DomainClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass/DomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass DomainClass
		{
			// Mirrors the ShapeClass getter: the debugger steps over this lookup.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end by its role Id; the cast throws InvalidCastException rather
				// than returning null if the stored player has another type.
				return (global::Synedor.PDE.LanguageDSL.DomainClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DomainClassDomainRoleId);
			}
			// Keeps setter calls out of step-into debugging, like the other accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the target end of this link to another DomainClass; the source end is left
				// untouched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DomainClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets the DomainClass linked to the given ShapeClass in ShapeClassReferencesDomainClass
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainClass GetDomainClass(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement element)
		{
			// Navigates from the source side, so the role Id is the one the ShapeClass plays and
			// the result is the player at the other end. The as cast yields null instead of
			// throwing when that player is not a DomainClass.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainClass;
		}
		/// <summary>
		/// Modifies link when the DomainClass plays a role in ShapeClassReferencesDomainClass
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDomainClass(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement element, global::Synedor.PDE.LanguageDSL.DomainClass newDomainClass)
		{
			// Keyed by the ShapeClass role because the element passed plays that role;
			// newDomainClass becomes the player at the opposite end of that element's link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId, newDomainClass);
		}
		/// <summary>
		/// Gets link when the ShapeClass plays a role in ShapeClassReferencesDomainClass
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass GetLinkToDomainClass(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement shapeClassInstance)
		{
			// Gathers every link of this relationship in which the given element plays the source
			// role, whatever DomainClass sits at the other end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass>(shapeClassInstance, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId);
			// The assert only runs in debug builds; in a release build a count above one is not
			// reported and falls through to returning the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of ShapeClass not obeyed.");
			// No link yet means the shape has no DomainClass, so callers must handle null rather
			// than an exception.
			if (links.Count == 0)
			{
				return null;
			}
			// With exactly one link this is that link; with more (only possible if the assert was
			// skipped) it is whichever the store lists first.
			return links[0];
		}

		/// <summary>
		/// Gets list of links when the DomainClass plays a role in ShapeClassReferencesDomainClass
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> GetLinksToShapeClasses(global::Synedor.PDE.LanguageDSL.DomainClass domainClassInstance)
		{
			// Returns the links rather than the ShapeClasses, so callers can reach each link's own
			// Id and both ends; a DomainClass with no shapes gives an empty collection.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass>(domainClassInstance, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DomainClassDomainRoleId);
		}

		/// <summary>
		/// Gets or Fetches link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> GetLinks(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// A fresh list is filled so the result holds only the matching links and is separate
			// from the collection the store returns.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass>();
			// Only the source's links are scanned, so the cost depends on how many links the
			// ShapeClass has, not on how many the DomainClass has.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> storedLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass>(source, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId);
			// The loop visits links in the order the store returns them, and that order carries
			// into the result.
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass link in storedLinks)
			{
				// Equals is called on target, so target must not be null here or the call throws a
				// NullReferenceException; a null source likewise must be caught before the lookup
				// above.
				if (target.Equals(link.DomainClass))
				{
					// Every match is kept, so duplicate links between the same pair all appear.
					// For example, if the source links to A, B and A again, GetLinks(source, A)
					// returns two links, in store order.
					links.Add(link);
				}
			}
			// AsReadOnly wraps the list so callers cannot add or remove entries through the
			// returned collection.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets or Fetches link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass GetLink(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// Same scan as GetLinks, but it stops at the first match instead of building a list.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass> storedLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass>(source, global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.ShapeClassDomainRoleId);
			// Links are checked in store order, which decides which one wins when several share
			// the same target.
			foreach (global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass link in storedLinks)
			{
				// As in GetLinks, target must not be null, because Equals is called on it.
				if (target.Equals(link.DomainClass))
				{
					// Returning here means later duplicates are never seen. With links to A, B and
					// A, GetLink(source, A) returns only the first of the two A links.
					return link;
				}
			}
			// Reached when the source has no link to this target, including when it has no links
			// at all.
			return null;
		}
		#endregion
		#endregion
	}
}
