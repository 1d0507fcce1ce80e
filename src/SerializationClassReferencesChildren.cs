namespace Synedor.PDE.LanguageDSL
{
	#region SerializationClassReferencesChildren
	/// <summary>
	/// DomainRelationship SerializationClassReferencesChildren.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("0c0e962b-fade-4db8-9341-163b359212b8")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class SerializationClassReferencesChildren : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id
		/// <summary>
		/// SerializationClassReferencesChildren domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x0c0e962b, 0xfade, 0x4db8, 0x93, 0x41, 0x16, 0x3b, 0x35, 0x92, 0x12, 0xb8);
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="source">Role player.</param>
		/// <param name="target">Role player.</param>
		public SerializationClassReferencesChildren(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializationElement target)
			: base(source != null ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[]{new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId, source), new Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializationClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public SerializationClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(SerializationClassReferencesChildren.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializationClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the element is created.</param>
		public SerializationClassReferencesChildren(global::Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
	
		#region Domain Roles
		#region Parent domain role
	
		/// <summary>
		/// DomainRole Parent.
		/// </summary>
		public static readonly global::System.Guid ParentDomainRoleId = new global::System.Guid(0x312d2c8a, 0x3fcc, 0x47ba, 0xb4, 0x19, 0xa9, 0xa7, 0xf6, 0x05, 0xb8, 0xbc);
		/// <summary>
		///  Parent. (Source domain role)
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("312d2c8a-3fcc-47ba-b419-a9a7f605b8bc")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Children", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Parent.PropertyDisplayName", PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Parent.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Parent.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass Parent
		{
			// Debugger stepping skips this accessor as well.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The source player is looked up by the parent role id, so the value reflects the
				// current state of the store.
				return (global::Synedor.PDE.LanguageDSL.SerializationClass)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
			}
			// The setter is skipped by the debugger in the same way.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting the parent moves this reference to another SerializationClass; the child
				// element stays where it is.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId, value);
			}
		}
		/// <summary>
		/// Collection containing all the opposite link instances. 
		/// This is a static method that can be used by all of the roles with source ( target ) role with sourceRoleInstance ( targetRoleInstance ) as the opposite. 
		/// </summary>
		/// <param name="element"> targetRoleInstance of type Global->Synedor.PDE.LanguageDSL.SerializationElement.</param>
		/// <returns>Collection with sourceRoleInstance of type global::Synedor.PDE.LanguageDSL.SerializationClass as its elements</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> GetParentEmbeddedElements(global::Synedor.PDE.LanguageDSL.SerializationElement element)
		{
			// Both roles of this reference have multiplicity ZeroMany, so one SerializationElement
			// can be listed under several SerializationClass parents at once; the collection is
			// live and edits to it change links in the store.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(element, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId);
		}
		#endregion
		#region Child domain role
	
		/// <summary>
		/// DomainRole Child.
		/// </summary>
		public static readonly global::System.Guid ChildDomainRoleId = new global::System.Guid(0x62f6345e, 0x7c53, 0x4d8a, 0x97, 0x9c, 0xf2, 0x41, 0xef, 0x94, 0x95, 0xee);
		/// <summary>
		///  Child. (Target domain role)
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropertyName="ParentEmbeddedElements", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Child.PropertyDisplayName")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Child.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren/Child.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("62f6345e-7c53-4d8a-979c-f241ef9495ee")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationElement Child
		{
			// The debugger steps over this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The child is only referenced by the link and is not owned by it, since the
				// relationship is not marked as embedding.
				return (global::Synedor.PDE.LanguageDSL.SerializationElement)Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId);
			}
			// The debugger steps over this setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changing the child points this link at another element, and the element
				// referenced before is left in place.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId, value);
			}
		}
		/// <summary>
		/// Collection containing all the target opposite link instances. 
		/// This is a static method that returns the target opposite collection for the sourceRoleInstance of type SerializationClass.
		/// </summary>
		/// <param name="element">The instance whose linked sourceRoleInstances are needed</param>
		/// <returns>Collection containing all the target targetRoleInstance of type SerializationElement</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationElement> GetChildren(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// The collection is read from the parent's source role and is live, so adding an
			// element here creates a reference link and does not embed the element.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationElement>, global::Synedor.PDE.LanguageDSL.SerializationElement>(element, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
		}
		#endregion
		#region Static Query Methods
		/// <summary>
		/// Collection of element links that participate in this relationship with the given model element as the source.
		/// </summary>
		/// <param name="parentInstance">The element at the source end of the links.</param>
		/// <returns>A read-only collection of all links found. </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> GetLinksToChildren(global::Synedor.PDE.LanguageDSL.SerializationClass parentInstance)
		{
			// Because the relationship is not embedding, removing these links leaves the child
			// elements in the store.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren>(parentInstance, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
		}
		/// <summary>
		/// Collection of element links that participate in this relationship with the given model element as the target.
		/// </summary>
		/// <param name="childInstance">The element at the target end of the links.</param>
		/// <returns>A read-only collection of all links found. </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> GetLinksToParentEmbeddedElements(global::Synedor.PDE.LanguageDSL.SerializationElement childInstance)
		{
			// One child may have any number of parent links, so an empty result is as valid as a
			// result with many entries.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren>(childInstance, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ChildDomainRoleId);
		}
		/// <summary>
		/// Collection of links between the given source and a target.
		/// </summary>
		/// <param name="source">The element at the source end of a link.</param>
		/// <param name="target">The element at the target end of a link.</param>
		/// <returns>A read-only collection of all links found. </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> GetLinks(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializationElement target)
		{
			// A fresh list is built here so the collection returned to callers is separate from
			// the store's own list of links.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren>();
			// The search goes through the parent's outgoing links only, so its cost depends on how
			// many children that parent references.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> sourceLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren>(source, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren link in sourceLinks)
			{
				// A null target throws NullReferenceException only when the source has at least
				// one link; otherwise an empty collection is returned.
				if (target.Equals(link.Child))
				{
					links.Add(link);
				}
			}
			// The result can hold more than one entry, since nothing in the role settings stops
			// the same parent and child from being linked twice.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Single link between the given source and a target.
		/// </summary>
		/// <param name="source">The element at the source end of the link.</param>
		/// <param name="target">The element at the target end of the link.</param>
		/// <returns>Returns the element link if found, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren GetLink(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializationElement target)
		{
			// Only links that leave the given SerializationClass are searched.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren>(source, global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.ParentDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren link in links)
			{
				// The same null rule applies here: a null target fails only when there is a link
				// to compare against.
				if (target.Equals(link.Child))
				{
					// Only the first matching link is returned, in the order the parent holds its
					// links.
					return link;
				}
			}
			// Null means this parent holds no reference link to the given child.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion // SerializationClassReferencesChildren
}
