namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainClassReferencesDomainClass domain relationship

	/// <summary>
	/// Relationship SerializedDomainClassReferencesDomainClass.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("33634d38-17e4-4f6d-889e-84bc2e910a12")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	public partial class SerializedDomainClassReferencesDomainClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public SerializedDomainClassReferencesDomainClass(global::Synedor.PDE.LanguageDSL.SerializedDomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
			: base(
			(source != null ? source.Partition : null), 
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedDomainClassDomainRoleId, source), 
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainClassDomainRoleId, target), 
			null)
		{
		}

		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializedDomainClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null) {}

		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public SerializedDomainClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(SerializedDomainClassReferencesDomainClass.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializedDomainClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null) {}

		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public SerializedDomainClassReferencesDomainClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Static domain-specific methods

		#region Role/role player accessors
		/// <summary>
		/// Gets the target for the link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainClass GetDomainClass(global::Synedor.PDE.LanguageDSL.SerializedDomainClass element)
		{
			// The role id passed here is the role the given element plays, so the lookup walks
			// from the SerializedDomainClass end to the element on the opposite end. A null result
			// means no link exists yet or the linked element is not a DomainClass.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, SerializedDomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainClass;
		}

		/// <summary>
		/// Sets the target element during initialization.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDomainClass(global::Synedor.PDE.LanguageDSL.SerializedDomainClass element, global::Synedor.PDE.LanguageDSL.DomainClass newDomainClass)
		{
			// Passing the source role id means the element given is placed on the source end and
			// newDomainClass on the opposite end. Both ends have multiplicity One, so this
			// replaces any link the element already has rather than adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, SerializedDomainClassDomainRoleId, newDomainClass);
		}

		/// <summary>
		/// Gets the source for the link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainClass GetSerializedDomainClass(global::Synedor.PDE.LanguageDSL.DomainClass element)
		{
			// Here the element plays the target role, so the DomainClass role id is used and the
			// result is the SerializedDomainClass on the other end, or null when none is linked.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DomainClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainClass;
		}

		/// <summary>
		/// Sets the source element during initialization.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializedDomainClass(global::Synedor.PDE.LanguageDSL.DomainClass element, global::Synedor.PDE.LanguageDSL.SerializedDomainClass newSerializedDomainClass)
		{
			// Mirror of SetDomainClass from the DomainClass side. Because both roles are One, a
			// DomainClass can never hold two serialization entries through this relationship.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DomainClassDomainRoleId, newSerializedDomainClass);
		}

		#endregion

		#region GetFirst methods for targets and sources

		/// <summary>
		/// Gets the source linked element from the ModelElement side as a single instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass GetLinkToDomainClass(global::Synedor.PDE.LanguageDSL.SerializedDomainClass serializedDomainClassInstance)
		{
			// Links are fetched by the role the instance plays, so this returns the link object
			// itself rather than the opposite element, which lets callers reach the link's own
			// data.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass>(serializedDomainClassInstance, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.SerializedDomainClassDomainRoleId);
			// Both roles declare multiplicity One, so more than one link here means the store is
			// inconsistent. The check runs only in debug builds; release builds quietly return the
			// first link.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedDomainClass not obeyed.");
			// An element that has not been linked yet gives an empty list, and null is returned
			// instead of indexing into it.
			if (links.Count == 0)
				return null;
			return links[0];
		}

		/// <summary>
		/// Gets the target linked element from the ModelElement side as a single instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass GetLinkToSerializedDomainClass(global::Synedor.PDE.LanguageDSL.DomainClass domainClassInstance)
		{
			// Same lookup from the DomainClass end, keyed by the target role id.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass>(domainClassInstance, global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.DomainClassDomainRoleId);
			// A DomainClass may carry at most one serialization entry, because the target role's
			// multiplicity is One.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainClass not obeyed.");
			if (links.Count == 0)
				return null;
			return links[0];
		}
		#endregion

		#region GetLink methods

		/// <summary>
		/// Finds existing links between SerializedDomainClass and DomainClass pairs.
		/// </summary>
		/// <returns>A read-only list of links, or empty list if no instance exists.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedDomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// A fresh list is built so the read-only wrapper returned below never exposes the
			// store's own link list.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> returnValue = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass>();
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass>(source, SerializedDomainClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass link in links)
			{
				// Calls Equals on target, so a null target throws as soon as source has at least
				// one link. With no links, null is never dereferenced and an empty list comes
				// back.
				if (target.Equals(link.DomainClass))
				{
					returnValue.Add(link);
				}
			}
			// With the multiplicity of One on both sides, this list holds zero or one link in a
			// consistent store.
			return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Finds existing link between SerializedDomainClass and DomainClass pair.
		/// </summary>
		/// <returns>Link instance or null if no instance exists.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass GetLink(global::Synedor.PDE.LanguageDSL.SerializedDomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// Only the links from source are scanned, so the cost grows with the number of links
			// on source and not on target.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass>(source, SerializedDomainClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass link in links)
			{
				// The first match is returned. Under the One multiplicity that is the only one, so
				// this agrees with GetLinks.
				if (target.Equals(link.DomainClass))
				{
					return link;
				}
			}
			return null;
		}

		#endregion

		#endregion

		#region Public properties
		/// <summary>
		/// Gets DomainClass value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="SerializedDomainClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/DomainClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("acc2027a-77cf-4d93-8480-b52496d26350")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/DomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/DomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass DomainClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The direct cast throws if the role player has another type. The static getters
				// use "as" and return null in that case instead.
				return (global::Synedor.PDE.LanguageDSL.DomainClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SerializedDomainClassReferencesDomainClass.DomainClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here moves this existing link to a different DomainClass and keeps the
				// link's identity, rather than deleting it and creating a new one.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SerializedDomainClassReferencesDomainClass.DomainClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets SerializedDomainClass value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DomainClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/SerializedDomainClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("a87347ad-bf33-4c31-a21b-1d1c2a858999")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/SerializedDomainClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass/SerializedDomainClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainClass SerializedDomainClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the source end of this link. The cast behaves as in the DomainClass
				// getter.
				return (global::Synedor.PDE.LanguageDSL.SerializedDomainClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SerializedDomainClassReferencesDomainClass.SerializedDomainClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Moves this link to another source element. The One multiplicity on the target
				// role still restricts which DomainClass the new source may end up sharing.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SerializedDomainClassReferencesDomainClass.SerializedDomainClassDomainRoleId, value);
			}
		}
		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x33634d38, 0x17e4, 0x4f6d, 0x88, 0x9e, 0x84, 0xbc, 0x2e, 0x91, 0x0a, 0x12);
		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship source domain role id.
		/// </summary>
		public static readonly System.Guid SerializedDomainClassDomainRoleId = new System.Guid(0xa87347ad, 0xbf33, 0x4c31, 0xa2, 0x1b, 0x1d, 0x1c, 0x2a, 0x85, 0x89, 0x99);
		/// <summary>
		/// SerializedDomainClassReferencesDomainClass domain relationship target domain role id.
		/// </summary>
		public static readonly System.Guid DomainClassDomainRoleId = new System.Guid(0xacc2027a, 0x77cf, 0x4d93, 0x84, 0x80, 0xb5, 0x24, 0x96, 0xd2, 0x63, 0x50);
		#endregion
	}
	#endregion
}
