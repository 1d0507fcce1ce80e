namespace Synedor.PDE.LanguageDSL
{
	#region LibraryModelContextHasRelationships domain relationship
	
	/// <summary>
	/// There are no comments for LibraryModelContextHasRelationships in the schema.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d15a3055-2894-44ac-8044-d25cc5daae7e")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class LibraryModelContextHasRelationships : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		
		/// <summary>
		/// LibraryModelContextHasRelationships relationship's changing constructor
		/// </summary>
		/// <param name="source">Source role player</param>
		/// <param name="target">Target role player</param>
		public LibraryModelContextHasRelationships(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainRelationship target) : 
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId, target))
		{
		}
		
		/// <summary>
		/// LibraryModelContextHasRelationships relationship's constructor
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		public LibraryModelContextHasRelationships(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainClassId) : null), roleAssignments)
		{
		}
		
		/// <summary>
		/// LibraryModelContextHasRelationships relationship's constructor
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		/// <param name="propertyAssignments">Property assignments for the new relationship.</param>
		public LibraryModelContextHasRelationships(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// LibraryModelContextHasRelationships relationship's partition constructor
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		public LibraryModelContextHasRelationships(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// LibraryModelContextHasRelationships relationship's partition constructor
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		/// <param name="propertyAssignments">Property assignments for the new relationship.</param>
		public LibraryModelContextHasRelationships(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Domain Roles
		
		/// <summary>
		/// DomainRole LibraryModelContext, which implements role LibraryModelContext (piece of property defined on LibraryModelContext)
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d48222ad-572b-4dc8-baae-6bf2cf3a9055")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Relationships", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/LibraryModelContext.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Casting the role player to LibraryModelContext relies on the DomainRole
				// attribute above tying this role id to that class. Changing the role's player
				// type in the model without changing this cast would make the getter throw an
				// InvalidCastException instead of returning null.
				return ((global::Synedor.PDE.LanguageDSL.LibraryModelContext)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Assigning a new player moves the link to a different owner, so the relationship
				// definition leaves the old context's Relationships collection and joins the new
				// one. This runs through the store and so has to happen inside an open
				// transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets LibraryModelContext instance referenced by a particular LibraryModelContextHasRelationships instance.
		/// </summary>
		/// <param name="element">LibraryModelContextHasRelationships instance for which to get LibraryModelContext.</param>
		/// <returns>LibraryModelContext.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContext GetModelContext(global::Synedor.PDE.LanguageDSL.DomainRelationship element)
		{
			// The lookup walks from the DomainRelationship side of the link, so the role id passed
			// here is the DomainRelationship role, not the LibraryModelContext role. The "as" cast
			// gives null when no owning link exists, for example while the element is being built
			// or after it has been detached.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
		}
		
		/// <summary>
		/// Sets LibraryModelContext instance referenced by a particular LibraryModelContextHasRelationships instance.
		/// </summary>
		/// <param name="element">LibraryModelContextHasRelationships instance for which to set LibraryModelContext.</param>
		/// <param name="newLibraryModelContext">LibraryModelContext instance to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetModelContext(global::Synedor.PDE.LanguageDSL.DomainRelationship element, global::Synedor.PDE.LanguageDSL.LibraryModelContext newLibraryModelContext)
		{
			// Because the DomainRelationship role has multiplicity One, setting a new context
			// takes the place of any existing owning link rather than adding a second one. Passing
			// null removes the link, and the relationship definition is then left without an
			// owner.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId, newLibraryModelContext);
		}
		
		/// <summary>
		/// DomainRole DomainRelationship, which implements role ModelContext (piece of property defined on DomainRelationship)
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2835ca5e-9653-4bdb-b560-e61d39c94a16")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ModelContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/DomainRelationship.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/DomainRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships/DomainRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship DomainRelationship
		{
			// The getter and setter below use the same casting pattern as the LibraryModelContext
			// role. The target end is the embedded child, and its role is the one marked
			// PropagatesDelete, so deleting the owning context also deletes each relationship
			// definition it holds.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return ((global::Synedor.PDE.LanguageDSL.DomainRelationship)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId)));
			}
			// Repointing the link to another DomainRelationship leaves the previous child without
			// an owner. Because this relationship is embedding, a child with no owning link no
			// longer falls under the context in the model tree and will not be serialised with it.
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId, value);
			}
		}
		#endregion
		
		#region Helper methods
		
		/// <summary>
		/// Gets LinkedElementCollection&lt;DomainRelationship&gt;, which represents DomainRelationship instances referenced by a particular LibraryModelContext
		/// instance.
		/// </summary>
		/// <param name="element">LibraryModelContext instance for which to get DomainRelationship instances.</param>
		/// <returns>LinkedElementCollection&lt;DomainRelationship&gt;.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship> GetRelationships(global::Synedor.PDE.LanguageDSL.LibraryModelContext element)
		{
			// The result is a live collection that reflects the relationship definitions currently
			// linked to the context. Adding an element to it creates a new embedding link, and
			// removing an element deletes that link, so changes through it must happen inside a
			// transaction.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship>, global::Synedor.PDE.LanguageDSL.DomainRelationship>(element, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId);
		}
		
		/// <summary>
		/// Gets ReadOnlyCollection&lt;LibraryModelContextHasRelationships&gt;, which represents instances of LibraryModelContextHasRelationships
		/// referenced by a particular LibraryModelContext instance.
		/// </summary>
		/// <param name="libraryModelContextInstance">LibraryModelContext instance for which to get LibraryModelContextHasRelationships.</param>
		/// <returns>ReadOnlyCollection&lt;LibraryModelContextHasRelationships&gt;.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> GetLinksToRelationships(global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContextInstance)
		{
			// This returns the link objects themselves rather than the relationship definitions
			// they point at. Callers need the links when they want to inspect or delete an
			// individual link without touching the relationship definition on the other end.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships>(libraryModelContextInstance, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId);
		}
		
		/// <summary>
		/// Gets LibraryModelContextHasRelationships instance referenced by a particular DomainRelationship instance, if one exists. If more
		/// than one exists, debug builds will emit a warning. Release builds will return and arbitrary instance if more than one exists.
		/// </summary>
		/// <param name="domainRelationshipInstance">DomainRelationship instance for which to get LibraryModelContextHasRelationships.</param>
		/// <returns>LibraryModelContextHasRelationships instance referenced by a particular DomainRelationship instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships GetLinkToModelContext(global::Synedor.PDE.LanguageDSL.DomainRelationship domainRelationshipInstance)
		{
			// Each DomainRelationship can be embedded under at most one context, so the list
			// obtained from its side is expected to hold zero or one entries.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships>(domainRelationshipInstance, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId);
			// This check runs only in debug builds. In release builds a broken model with two
			// owners passes through silently, and only the first link is returned.
			global::System.Diagnostics.Debug.Assert(elementLinks.Count <= 1, "Multiplicity of DomainRelationship not obeyed.");
			// An empty list means the relationship definition currently has no owner, and null is
			// returned in that case rather than an exception being thrown.
			return (elementLinks.Count == 0) ? null : elementLinks[0];
		}
		
		/// <summary>
		/// Gets ReadOnlyCollection&lt;LibraryModelContextHasRelationships&gt; instances connecting specific LibraryModelContext and DomainRelationship
		/// instances.
		/// </summary>
		/// <param name="source">LibraryModelContext instance at one end of LibraryModelContextHasRelationships.</param>
		/// <param name="target">DomainRelationship instance at other end LibraryModelContextHasRelationships.</param>
		/// <returns>ReadOnlyCollection&lt;LibraryModelContextHasRelationships&gt;.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> GetLinks(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainRelationship target)
		{
			// The search scans every link held by the source context and matches them against the
			// target. Its cost therefore grows with the number of relationship definitions that
			// context owns.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> elements = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships>();
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships>(source, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships link in elementLinks)
			{
				// The call goes through target.Equals, so a null target throws a
				// NullReferenceException as soon as the source has at least one link. The source
				// context has no links, the loop never runs, and an empty collection comes back
				// instead.
				if (target.Equals(link.DomainRelationship))
				{
					elements.Add(link);
				}
			}
			// The list is copied into a read-only view before it is returned. When nothing
			// matches, the caller gets an empty collection rather than null.
			return elements.AsReadOnly();
		}
		
		/// <summary>
		/// Gets instance of LibraryModelContextHasRelationships relationship linking together specific LibraryModelContext and DomainRelationship
		/// instances.
		/// </summary>
		/// <param name="source">LibraryModelContext instance at one end of LibraryModelContextHasRelationships.</param>
		/// <param name="target">DomainRelationship instance at other end LibraryModelContextHasRelationships.</param>
		/// <returns>LibraryModelContextHasRelationships instance linking together specific LibraryModelContext and DomainRelationship instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships GetLink(global::Synedor.PDE.LanguageDSL.LibraryModelContext source, global::Synedor.PDE.LanguageDSL.DomainRelationship target)
		{
			// This works like GetLinks, except that it stops at the first link whose target
			// matches.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships>(source, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.LibraryModelContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships link in elementLinks)
			{
				// As in GetLinks, a null target throws here only when the source actually has
				// links to compare against.
				if (target.Equals(link.DomainRelationship))
				{
					return link;
				}
			}
			// Null means that no link joins the two elements.
			return null;
		}
		#endregion
		
		#region Domain Model Ids
		
		/// <summary>
		/// Domain Class Id for LibraryModelContextHasRelationships.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xD15A3055, 0x2894, 0x44AC, 0x80, 0x44, 0xD2, 0x5C, 0xC5, 0xDA, 0xAE, 0x7E);
		
		/// <summary>
		/// Domain Role Id for LibraryModelContextHasRelationships.LibraryModelContext.
		/// </summary>
		public static readonly global::System.Guid LibraryModelContextDomainRoleId = new global::System.Guid(0xD48222AD, 0x572B, 0x4DC8, 0xBA, 0xAE, 0x6B, 0xF2, 0xCF, 0x3A, 0x90, 0x55);
		
		/// <summary>
		/// Domain Role Id for LibraryModelContextHasRelationships.DomainRelationship.
		/// </summary>
		public static readonly global::System.Guid DomainRelationshipDomainRoleId = new global::System.Guid(0x2835CA5E, 0x9653, 0x4BDB, 0xB5, 0x60, 0xE6, 0x1D, 0x39, 0xC9, 0x4A, 0x16);
		#endregion
	}
	#endregion
}
