#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region LibraryModelContextHasDiagramClasses

	/// <summary>
	/// ElementLink LibraryModelContextHasDiagramClasses.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("46bf94fb-8ead-43d3-9ab8-868bcba8916d")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	public class LibraryModelContextHasDiagramClasses : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class and domain role Ids

		/// <summary>
		/// LibraryModelContextHasDiagramClasses domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x46bf94fb, 0x8ead, 0x43d3, 0x9a, 0xb8, 0x86, 0x8b, 0xcb, 0xa8, 0x91, 0x6d);

		/// <summary>
		/// LibraryModelContextHasDiagramClasses.LibraryModelContext domain role Id.
		/// </summary>
		public static readonly global::System.Guid LibraryModelContextDomainRoleId = new global::System.Guid(0x4d17db4d, 0xb055, 0x4e00, 0xac, 0xd6, 0x84, 0x18, 0x7f, 0xbb, 0x20, 0x39);

		/// <summary>
		/// LibraryModelContextHasDiagramClasses.DiagramClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid DiagramClassDomainRoleId = new global::System.Guid(0x55de9127, 0xb40a, 0x403b, 0xa2, 0x58, 0x92, 0xbe, 0x69, 0xfa, 0xa8, 0xf1);

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasDiagramClasses"/> relationship by linking
		/// the given source and target.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public LibraryModelContextHasDiagramClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DiagramClass target) : 
				base((source != null ? source.Partition : null), new Microsoft.VisualStudio.Modeling.RoleAssignment[] { new Microsoft.VisualStudio.Modeling.RoleAssignment(LibraryModelContextDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(DiagramClassDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasDiagramClasses"/> by
		/// setting the role players using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> instances.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		public LibraryModelContextHasDiagramClasses(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasDiagramClasses"/> by
		/// setting the role players and property values using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> instance arrays.
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		/// <param name="propertyAssignments">Optional. Array of domain property ids and corresponding values to be assigned to the attributes on newly created relationship.</param>
		public LibraryModelContextHasDiagramClasses(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasDiagramClasses"/> by
		/// setting the role players using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> instances.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		public LibraryModelContextHasDiagramClasses(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="LibraryModelContextHasDiagramClasses"/> by
		/// setting the role players and property values using given <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> instance arrays.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="roleAssignments">Array of domain role ids and corresponding role player instances to be set for this relationship.</param>
		/// <param name="propertyAssignments">Optional. Array of domain property ids and corresponding values to be assigned to the attributes on newly created relationship.</param>
		public LibraryModelContextHasDiagramClasses(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Role properties

		#region LibraryModelContext domain role

		/// <summary>
		/// Gets the role played by an instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> in LibraryModelContextHasDiagramClasses relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "DiagramClasses", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/LibraryModelContext.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("4d17db4d-b055-4e00-acd6-84187fbb2039")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
		{
			// The accessors step straight into the modelling library calls when debugging.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the role id belonging to the LibraryModelContext role of this
				// relationship, not the one with the same name in LibraryModelContextHasClasses.
				return (global::Synedor.PDE.LanguageDSL.LibraryModelContext)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, LibraryModelContextDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the source role player moves the diagram class under another context.
				// It stays owned by exactly one context.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, LibraryModelContextDomainRoleId, value);
			}
		}
		#endregion

		#region DiagramClass domain role

		/// <summary>
		/// Gets the role played by an instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> in LibraryModelContextHasDiagramClasses relationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "ModelContext", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/DiagramClass.PropertyDisplayName", Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("55de9127-b40a-403b-a258-92be69faa8f1")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/DiagramClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses/DiagramClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClass DiagramClass
		{
			// The accessors step straight into the modelling library calls when debugging.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the role id belonging to the DiagramClass role.
				return (global::Synedor.PDE.LanguageDSL.DiagramClass)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DiagramClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the target role player makes this link own a different diagram class,
				// while the old one loses this owning link.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DiagramClassDomainRoleId, value);
			}
		}
		#endregion

		#endregion

		#region Element linking accessors

		/// <summary>
		/// Gets the <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> instance linked to the given <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/>.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> which is playing the role of DiagramClass in the link.</param>
		/// <returns>An instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> which is playing the role of LibraryModelContext.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContext GetModelContext(global::Synedor.PDE.LanguageDSL.DiagramClass element)
		{
			// The "as" cast yields null when the diagram class has no owning context, instead of
			// throwing.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DiagramClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
		}

		/// <summary>
		/// Sets the instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/>, which is to play the role of LibraryModelContext in the Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses link.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/>, which is to play the role of DiagramClass in the link.</param>
		/// <param name="newLibraryModelContext">New <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> instance which is to be linked with the <paramref name="element"/>.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetModelContext(global::Synedor.PDE.LanguageDSL.DiagramClass element, global::Synedor.PDE.LanguageDSL.LibraryModelContext newLibraryModelContext)
		{
			// The DiagramClass role has multiplicity One, so the diagram class has at most one
			// owning context. Setting a new context takes the place of the existing owning link
			// rather than adding a second one.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DiagramClassDomainRoleId, newLibraryModelContext);
		}

		/// <summary>
		/// Gets the <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> instances linked to the given <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/>.
		/// </summary>
		/// <param name="element">An instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> which is playing the role of LibraryModelContext in the link.</param>
		/// <returns>Collection of linked <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClass> GetDiagramClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext element)
		{
			// The collection is bound to the context through the source role. Adding or removing
			// items creates or deletes embedding links.
			return Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClass>, global::Synedor.PDE.LanguageDSL.DiagramClass>(element, LibraryModelContextDomainRoleId);
		}

		/// <summary>
		/// Gets the list of links of type Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses, where the given instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> plays the <c>LibraryModelContext</c> role in the link.
		/// </summary>
		/// <param name="libraryModelContextInstance">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <returns>Read-only list of link instances where provided instance is playing the role of <c>LibraryModelContext</c>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> GetLinksToDiagramClasses(global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContextInstance)
		{
			// The result is read-only; links are added or removed through the link constructors or
			// the role collection instead.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses>(libraryModelContextInstance, LibraryModelContextDomainRoleId);
		}

		/// <summary>
		/// Gets an instance of link Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses, where given instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> plays the <c>DiagramClass</c> role in the link.
		/// Multiplicity of the other role is constrained to One, therefore this method returns a single instance of the link (or null if not found).
		/// </summary>
		/// <param name="diagramClassInstance">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> playing the role of <c>DiagramClass</c> in the link.</param>
		/// <returns>Instance of link <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses"/> if found; null if not.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses GetLinkToModelContext(global::Synedor.PDE.LanguageDSL.DiagramClass diagramClassInstance)
		{
			// The lookup goes from the diagram class side, through the target role id, so only
			// links owning it are returned.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses>(diagramClassInstance, DiagramClassDomainRoleId);
			// Debug.Assert only runs in debug builds. In a release build, a diagram class with
			// more than one owning link would go unreported, and the first link would be returned.
			// The One multiplicity on the DiagramClass role keeps the count at 0 or 1.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramClass not obeyed.");
			// No link means the diagram class is not embedded in any context yet, or its link has
			// already been removed. Callers must handle the null result.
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
		/// Gets the list of links Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses, where the two given role players are linked.
		/// </summary>
		/// <param name="source">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <param name="target">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> playing the role of <c>DiagramClass</c> in the link.</param>
		/// <returns>Read-only list of link instances where provided instances are linked.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> GetLinks(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DiagramClass target)
		{
			// All matching links are collected, not just the first. If the same pair is linked
			// twice, the result holds both links.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> result = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses>();
			// The lookup goes from the context side, so every diagram class link of the context is
			// scanned.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> allLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses>(source, LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses link in allLinks)
			{
				// Equals is called on target, so a null target throws as soon as the context has
				// at least one link. If the context has no links, an empty list is returned
				// without touching target.
				if (target.Equals(link.DiagramClass))
				{
					result.Add(link);
				}
			}
			// The wrapper is over a list built by this call, so later link changes in the store
			// are not reflected in it. When nothing matches, the result is empty rather than null.
			return result.AsReadOnly();
		}
		/// <summary>
		/// Gets the link of type Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses, where the two given role players are linked.
		/// </summary>
		/// <param name="source">Instance of <see cref="global::Synedor.PDE.LanguageDSL.LibraryModelContext"/> playing the role of <c>LibraryModelContext</c> in the link.</param>
		/// <param name="target">Instance of <see cref="global::Synedor.PDE.LanguageDSL.DiagramClass"/> playing the role of <c>DiagramClass</c> in the link.</param>
		/// <returns>Instance of the link where the two given role players are playing the role of <c>LibraryModelContext</c> and <c>DiagramClass</c> respectively, or a null reference if that link does not exist.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses GetLink(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DiagramClass target)
		{
			// The scan covers every diagram class link of the source context and stops at the
			// first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses>(source, LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses link in links)
			{
				// Equals is called on target, so a null target throws once any link exists. With
				// no links, null is returned instead.
				if (target.Equals(link.DiagramClass))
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
