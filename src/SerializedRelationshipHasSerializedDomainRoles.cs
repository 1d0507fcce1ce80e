/*
 * Defines the embedding link in the DSL Tools modeling store from a SerializedRelationship (the
 * source role) to its SerializedDomainRole children (the target role). The source role is declared
 * ZeroMany, so one relationship may own any number of domain roles. The target role is declared
 * ZeroOne, so each domain role has at most one owning relationship. All navigation is keyed by the
 * two role Guids below and goes through DomainRoleInfo or ModelElement. Instance properties act on
 * one link object, while static helpers start from an element. The many side is read as a
 * collection of children, and the link-finding helpers scan the source's links and compare their
 * targets.
 */
#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedRelationshipHasSerializedDomainRoles domain class

	/// <summary>
	/// The 'SerializedRelationshipHasSerializedDomainRoles' domain relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("b780f88c-fedb-4b5a-85cd-6ce9618bb866")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	public partial class SerializedRelationshipHasSerializedDomainRoles : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
				
		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain relationship constructor.
		/// </summary>
		public SerializedRelationshipHasSerializedDomainRoles(global::Synedor.PDE.LanguageDSL.SerializedRelationship source, global::Synedor.PDE.LanguageDSL.SerializedDomainRole target)
			: base((source != null) ? source.Partition :  null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId, target) }, null)
		{
		}
				
		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain relationship constructor.
		/// </summary>
		public SerializedRelationshipHasSerializedDomainRoles(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.DomainClassId) :  null, roleAssignments, null)
		{		}

		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain relationship constructor.
		/// </summary>
		public SerializedRelationshipHasSerializedDomainRoles(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.DomainClassId) :  null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain relationship constructor.
		/// </summary>
		public SerializedRelationshipHasSerializedDomainRoles(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{		}

		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain relationship constructor.
		/// </summary>
		public SerializedRelationshipHasSerializedDomainRoles(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion


		#region Domain Properties

		#region SerializedRelationshipDomainRoleId Domain Role
		/// <summary>
		/// SerializedRelationshipDomainRole DomainRoleId.
		/// </summary>
		public static readonly global::System.Guid SerializedRelationshipDomainRoleId = new global::System.Guid(0xd6dae9d9U, 0x7d00, 0x46e4, 0x9f, 0x70, 0xb9, 0x0f, 0x6f, 0xf5, 0xba, 0xe1);
		#endregion
		#region SerializedDomainRoleDomainRoleId Domain Role
		/// <summary>
		/// SerializedDomainRoleDomainRole DomainRoleId.
		/// </summary>
		public static readonly global::System.Guid SerializedDomainRoleDomainRoleId = new global::System.Guid(0x7c28be3a, 0xa0ee, 0x4e45, 0xb7, 0x92, 0x4e, 0x0e, 0x16, 0xcc, 0x33, 0xc1);
		#endregion
		
		#region SerializedRelationship
		/// <summary>
		/// Domain Role 'SerializedRelationship'.
		/// </summary>
		/// <value>This domain role has to be implemented by the SerializedRelationshipHasSerializedDomainRoles relationship's source domain element.</value>
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "SerializedDomainRoles", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedRelationship.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("d6dae9d9-7d00-46e4-9f70-b90f6ff5bae1")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedRelationship SerializedRelationship
		{
			// DebuggerStepThrough makes the debugger step over this accessor. Every accessor and
			// helper in the class carries it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns the owning element at the source end of this link. The
				// direct cast throws InvalidCastException if that element is not a
				// SerializedRelationship, unlike GetSerializedRelationship, which uses as.
				return (global::Synedor.PDE.LanguageDSL.SerializedRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves the source end of this existing link to value, which transfers the child
				// domain role to another SerializedRelationship while keeping the same link
				// object.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the 'SerializedRelationship' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedRelationship GetSerializedRelationship(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element)
		{
			// Navigates from a child SerializedDomainRole through its target role id to the single
			// owning SerializedRelationship. A missing owner or one of another type comes back as
			// null through the as cast.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedRelationship;
		}
		
		/// <summary>
		/// Sets the 'SerializedRelationship' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializedRelationship(global::Synedor.PDE.LanguageDSL.SerializedDomainRole element, global::Synedor.PDE.LanguageDSL.SerializedRelationship newSerializedRelationship)
		{
			// Starts from the child element and uses its target role id, so
			// newSerializedRelationship becomes the owner at the source end. The source side is
			// ZeroMany, so this adds one child to the new owner's children without limiting how
			// many it has.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId, newSerializedRelationship);
		}
		
		#endregion
		
		#region SerializedDomainRole
		/// <summary>
		/// Domain Role 'SerializedDomainRole'.
		/// </summary>
		/// <value>This domain role has to be implemented by the SerializedRelationshipHasSerializedDomainRoles relationship's target domain element.</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("7c28be3a-a0ee-4e45-b792-4e0e16cc33c1")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "SerializedRelationship", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedDomainRole.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedDomainRole.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles/SerializedDomainRole.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainRole SerializedDomainRole
		{
			// Stepped over in the debugger, like the source-role accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the child at the target end of this one link. The direct cast throws if
				// that element is not a SerializedDomainRole.
				return (global::Synedor.PDE.LanguageDSL.SerializedDomainRole)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points the target end of this link at value. Since the target role is marked
				// PropagatesDelete, the element placed here is the one tied to this link's
				// deletion.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId, value);
			}
		}
		#endregion
		
		#region SerializedDomainRoles
		/// <summary>
		/// Gets 'SerializedDomainRoles'.
		/// </summary>
		/// <value>This domain role has to be implemented by the SerializedRelationshipHasSerializedDomainRoles relationship's target domain element.</value>
        [global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainRole> GetSerializedDomainRoles(global::Synedor.PDE.LanguageDSL.SerializedRelationship element)
		{
			// Returns the children of element as a LinkedElementCollection, built by
			// GetRoleCollection from the source role id. Unlike the single-valued getters above,
			// this does not return null for an owner without children, because an owner with no
			// links gives an empty collection. Changes to the model are meant to go through this
			// collection type and not through a copied list.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainRole>, global::Synedor.PDE.LanguageDSL.SerializedDomainRole>(element, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
		}
		#endregion
		#endregion
		
		#region Domain model reflection
		
		#region DomainClassId
		/// <summary>
		/// SerializedRelationshipHasSerializedDomainRoles domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb780f88cU, 0xfedb, 0x4b5a, 0x85, 0xcd, 0x6c, 0xe9, 0x61, 0x8b, 0xb8, 0x66);
		#endregion
		
		#region SerializedRelationshipDomainRole
		#region Find Links
		/// <summary>
		/// Gets all SerializedRelationshipHasSerializedDomainRoles links to the specified SerializedRelationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> GetLinksToSerializedDomainRoles(global::Synedor.PDE.LanguageDSL.SerializedRelationship serializedRelationshipInstance)
		{
			// Returns the link objects, not the child elements, in which
			// serializedRelationshipInstance plays the source role. For example, an owner with
			// three domain roles yields three links. There is no count check here, because the
			// source role allows many.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles>(serializedRelationshipInstance, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
		}
		#endregion
		#endregion
		
		
		#region SerializedDomainRoleDomainRole
		#region Domain Property Accessor Helpers
		/// <summary>
		/// Gets the SerializedRelationshipHasSerializedDomainRoles link to the specified SerializedDomainRole.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles GetLinkToSerializedRelationship(global::Synedor.PDE.LanguageDSL.SerializedDomainRole serializedDomainRoleInstance)
		{
			// Collects the links in which serializedDomainRoleInstance plays the target role. With
			// ZeroOne on that role, this list is expected to be empty or to hold one link to the
			// owner.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles>(serializedDomainRoleInstance, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId);
			// Active only in DEBUG builds. In other builds a domain role listed under two owners
			// goes unreported, and the first link is returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedDomainRole not obeyed.");
			// No link means the domain role is not owned by any SerializedRelationship, and
			// callers receive null.
			if (links.Count == 0)
			{
				// Callers must handle this null rather than expect an owner for every
				// SerializedDomainRole.
				return null;
			}
			else
			{
				// The list is already typed as this link class, so the single link is returned as
				// is.
				return links[0];
			}
		}
		#endregion
		#endregion
		
		#region Find Links
		/// <summary>
		/// Gets the SerializedRelationshipHasSerializedDomainRoles links between the specified source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedRelationship source, global::Synedor.PDE.LanguageDSL.SerializedDomainRole target)
		{
			// localLinks gathers every link between the pair, so duplicates are reported together
			// instead of only the first.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> localLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles>();
			// Only the links that start at source are fetched. With many children, the loop below
			// checks each one against target in turn.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> filteredLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles>(source, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
			// Walks the owner's links in the order GetElementLinks returned them.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles link in filteredLinks)
			{
				// Equals is called on target, so a null target throws NullReferenceException once
				// source has any child. With no children, the result is simply empty.
				if (target.Equals(link.SerializedDomainRole))
				{
					// Keeps each link whose child equals target. For example, an owner with
					// children A, B and C yields only the link to B for GetLinks(source, B).
					localLinks.Add(link);
				}
			}
			// Wraps the matches in a read-only view. An owner that does not contain target gives
			// an empty collection and not null.
			return localLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Gets the SerializedRelationshipHasSerializedDomainRoles link between the specified source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles GetLink(global::Synedor.PDE.LanguageDSL.SerializedRelationship source, global::Synedor.PDE.LanguageDSL.SerializedDomainRole target)
		{
			// Scans the same source-side links as GetLinks, but it returns on the first match
			// instead of collecting.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles> filteredLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles>(source, global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId);
			// Iteration order follows GetElementLinks, so when duplicate links exist, the one that
			// comes first there is the one returned.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles link in filteredLinks)
			{
				// Same non-null requirement on target as in GetLinks whenever source has children.
				if (target.Equals(link.SerializedDomainRole))
				{
					// The first match ends the search. Any later link to the same child is not
					// looked at.
					return link;
				}
			}
			// Reached when source owns no link to target, including when it has no children at
			// all.
			return null;
		}
		#endregion
		
		#endregion
	}
	
	#endregion
}
#pragma warning restore 1591
