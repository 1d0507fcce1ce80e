#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region LibraryModelContextHasClasses

	/// <summary>
	/// ElementLink LibraryModelContextHasClasses.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("27bb056a-065c-4f7b-a6bd-15d0b3f70404")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	public class LibraryModelContextHasClasses : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class and domain role Ids

		/// <summary>
		/// LibraryModelContextHasClasses domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x27bb056a, 0x065c, 0x4f7b, 0xa6, 0xbd, 0x15, 0xd0, 0xb3, 0xf7, 0x04, 0x04);

		/// <summary>
		/// LibraryModelContextHasClasses.LibraryModelContext domain role Id.
		/// </summary>
		public static readonly global::System.Guid LibraryModelContextDomainRoleId = new global::System.Guid(0xb6a7eb19, 0xd1c0, 0x4cf9, 0x8b, 0x3d, 0xf3, 0x1e, 0x97, 0x99, 0xfc, 0x8f);

		/// <summary>
		/// LibraryModelContextHasClasses.DomainClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassDomainRoleId = new global::System.Guid(0x4153ad18, 0xce62, 0x488b, 0x8b, 0x0c, 0x8e, 0xb7, 0xa6, 0x4f, 0xd6, 0x42);

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasClasses"/> relationship by linking
		/// the given source and target.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public LibraryModelContextHasClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainClass target) : 
				base((source != null ? source.Partition : null), new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(LibraryModelContextDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainClassDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasClasses"/> by
		/// setting the role players using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> instances.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		public LibraryModelContextHasClasses(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasClasses"/> by
		/// setting the role players and property values using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> instance arrays.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		/// <param name="propertyAssignments">Optional. Array of domain property ids and corresponding values to be assigned to the attributes on newly created relationship.</param>
		public LibraryModelContextHasClasses(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasClasses"/> by
		/// setting the role players using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> instances.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		public LibraryModelContextHasClasses(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasClasses"/> by
		/// setting the role players and property values using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> instance arrays.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		/// <param name="propertyAssignments">Optional. Array of domain property ids and corresponding values to be assigned to the attributes on newly created relationship.</param>
		public LibraryModelContextHasClasses(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Role properties

		#region LibraryModelContext domain role

		/// <summary>
		/// Gets the role played by an instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> in LibraryModelContextHasClasses relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Classes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/LibraryModelContext.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("b6a7eb19-d1c0-4cf9-8b3d-f31e9799fc8f")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
		{
			// The accessors step straight into the modelling library calls when debugging.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the role id belonging to the LibraryModelContext role.
				// Swapping in the other role id would make this cast fail.
				return (global::Synedor.PDE.LanguageDSL.LibraryModelContext)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, LibraryModelContextDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source role player moves the class under another context. Because
				// the relationship is embedding, the class stays owned by exactly one context.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, LibraryModelContextDomainRoleId, value);
			}
		}
		#endregion

		#region DomainClass domain role

		/// <summary>
		/// Gets the role played by an instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> in LibraryModelContextHasClasses relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "ModelContext", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/DomainClass.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("4153ad18-ce62-488b-8b0c-8eb7a64fd642")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/DomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses/DomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass DomainClass
		{
			// The accessors step straight into the modelling library calls when debugging.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the role id belonging to the DomainClass role. Swapping in
				// the source role id would make this cast fail.
				return (global::Synedor.PDE.LanguageDSL.DomainClass)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the target role player makes this link own a different class, while the
				// old class loses this owning link.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainClassDomainRoleId, value);
			}
		}
		#endregion

		#endregion

		#region Element linking accessors

		/// <summary>
		/// Gets the <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> instance linked to the given <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/>.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> which is playing the role of domain class in the link.</param>
		/// <returns>An instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> which is playing the role of LibraryModelContext.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContext GetModelContext(global::Synedor.PDE.LanguageDSL.DomainClass element)
		{
			// The "as" cast yields null when the class has no owning context, instead of throwing.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
		}

		/// <summary>
		/// Sets the instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/>, which is to play the role of LibraryModelContext in the Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses link.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/>, which is to play the role of domain class in the link.</param>
		/// <param name="newLibraryModelContext">New <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> instance which is to be linked with the <paramref name="element"/>.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetModelContext(global::Synedor.PDE.LanguageDSL.DomainClass element, global::Synedor.PDE.LanguageDSL.LibraryModelContext newLibraryModelContext)
		{
			// The DomainClass role has multiplicity One, so the class has at most one owning
			// context. Setting a new context takes the place of the existing owning link rather
			// than adding a second one.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DomainClassDomainRoleId, newLibraryModelContext);
		}

		/// <summary>
		/// Gets the <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> instances linked to the given <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/>.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> which is playing the role of LibraryModelContext in the link.</param>
		/// <returns>Collection of linked <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainClass> GetClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext element)
		{
			// The collection is bound to the context through the source role. Adding or removing
			// items creates or deletes embedding links, which is different from working on a copy.
			return Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainClass>, global::Synedor.PDE.LanguageDSL.DomainClass>(element, LibraryModelContextDomainRoleId);
		}

		/// <summary>
		/// Gets the list of links of type Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses, where the given instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> plays the <c>LibraryModelContext</c> role in the link.
		/// </summary>
		/// <param name="libraryModelContextInstance">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <returns>Read-only list of link instances where provided instance is playing the role of <c>LibraryModelContext</c>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> GetLinksToClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContextInstance)
		{
			// The result is read-only; links are added or removed through the link constructors or
			// the role collection instead.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses>(libraryModelContextInstance, LibraryModelContextDomainRoleId);
		}

		/// <summary>
		/// Gets an instance of link Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses, where given instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> plays the <c>domain class</c> role in the link.
		/// Multiplicity of the other role is constrained to One, therefore this method returns a single instance of the link (or null if not found).
		/// </summary>
		/// <param name="domainClassInstance">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> playing the role of <c>domain class</c> in the link.</param>
		/// <returns>Instance of link <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses"/> if found; null if not.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses GetLinkToModelContext(global::Synedor.PDE.LanguageDSL.DomainClass domainClassInstance)
		{
			// The lookup goes from the class side, through the target role id, so only links
			// owning this class are returned.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses>(domainClassInstance, DomainClassDomainRoleId);
			// Debug.Assert only runs in debug builds. In a release build, a class with more than
			// one owning link would not be reported here, and the first link would be returned
			// without notice. The One multiplicity on the DomainClass role is what keeps the count
			// at 0 or 1.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainClass not obeyed.");
			// No link means the class is not embedded in any context yet, or its link has already
			// been removed. Callers must handle the null result.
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
		/// Gets the list of links Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses, where the two given role players are linked.
		/// </summary>
		/// <param name="source">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <param name="target">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> playing the role of <c>domain class</c> in the link.</param>
		/// <returns>Read-only list of link instances where provided instances are linked.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> GetLinks(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// All matching links are collected, not just the first. If the same pair is linked
			// twice, the result holds both links, for example a count of 2.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> result = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses>();
			// The lookup goes from the context side, so every class link of the context is
			// scanned. The cost grows with the number of classes in the context.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> allLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses>(source, LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses link in allLinks)
			{
				// Equals is called on target, so a null target throws as soon as the context has
				// at least one link. If the context has no links, the loop never runs and an empty
				// list is returned without touching target.
				if (target.Equals(link.DomainClass))
				{
					result.Add(link);
				}
			}
			// The wrapper is over a list built by this call, so later link changes in the store
			// are not reflected in it. When nothing matches, the result is empty rather than null.
			return result.AsReadOnly();
		}
		/// <summary>
		/// Gets the link of type Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses, where the two given role players are linked.
		/// </summary>
		/// <param name="source">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <param name="target">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DomainClass"/> playing the role of <c>domain class</c> in the link.</param>
		/// <returns>Instance of the link where the two given role players are playing the role of <c>LibraryModelContext</c> and <c>domain class</c> respectively, or a null reference if that link does not exist.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses GetLink(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// The scan covers every class link of the source context and stops at the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses>(source, LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses link in links)
			{
				// Equals is called on target, so a null target throws once any link exists. With
				// no links, null is returned instead.
				if (target.Equals(link.DomainClass))
				{
					// Links are scanned in the order the store returns them, and only the first
					// match is returned. GetLinks returns every match.
					return link;
				}
			}
			// Null here means the two elements are not linked by this relationship.
			return null;
		}
		#endregion

	}
	#endregion

}
#pragma warning restore 1591