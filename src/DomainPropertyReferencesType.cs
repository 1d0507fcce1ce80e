using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Domain-specific type DomainPropertyReferencesType
	/// <summary>
	/// A directed link relationship that connects a domain class instance to another domain class instance.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("69532f97-690e-44d2-92ff-2041ace9e248")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainRelationship]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DomainPropertyReferencesType : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor(s)
		/// <summary>
		/// Instantiates a new DomainPropertyReferencesType instance in the same DomainPartition as the source ModelElement.
		/// </summary>
		/// <param name="source">The source <see cref="Synedor.PDE.LanguageDSL.DomainProperty"/> element.</param>
		/// <param name="target">The target <see cref="Synedor.PDE.LanguageDSL.DomainType"/> element.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DomainPropertyReferencesType(global::Synedor.PDE.LanguageDSL.DomainProperty source, global::Synedor.PDE.LanguageDSL.DomainType target)
			: base(((source == null) ? null : source.Partition), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[]{new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId, target)}, null)
		{
		}
		
		/// <summary>
		/// A DomainPropertyReferencesType instance instance in the specified Store. Equivalent to calling Store.ElementFactory.CreateRelationship{DomainPropertyReferencesType} or CreateElement{DomainPropertyReferencesType} on a relationship.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param> 
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainPropertyReferencesType(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((((store == null)) ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// A DomainPropertyReferencesType instance instance in the specified Store. Equivalent to calling Store.ElementFactory.CreateRelationship{DomainPropertyReferencesType} or CreateElement{DomainPropertyReferencesType} on a relationship.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param> 
		/// <param name="propertyAssignments">List of relationship property assignments for the new link.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainPropertyReferencesType(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((((store == null)) ? null : store.DefaultPartitionForClass(DomainClassId)), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// A DomainPropertyReferencesType instance in the given parent Partition. Equivalent to calling Partition.ElementFactory.CreateRelationship{DomainPropertyReferencesType} or CreateElement{DomainPropertyReferencesType} on a relationship.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param> 
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainPropertyReferencesType(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// A DomainPropertyReferencesType instance instance in the specified Partition. Equivalent to calling Partition.ElementFactory.CreateRelationship{DomainPropertyReferencesType} or CreateElement{DomainPropertyReferencesType} on a relationship.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param> 
		/// <param name="propertyAssignments">List of relationship property assignments for the new link.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DomainPropertyReferencesType(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Access to domain roles
		#region DomainProperty domain role
		/// <summary>
		/// DomainRole DomainProperty.
		/// </summary>
		public static readonly global::System.Guid DomainPropertyDomainRoleId = new global::System.Guid(0x5d3c3e12, 0xfc4a, 0x48b3, 0x93, 0x95, 0x1c, 0xe2, 0xde, 0xe9, 0xa4, 0x32);
		
		/// <summary>
		/// Gets or sets the DomainProperty of this DomainPropertyReferencesType.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Type", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainProperty.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("5d3c3e12-fc4a-48b3-9395-1ce2dee9a432")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainProperty.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainProperty DomainProperty
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is direct, not "as", so a role player of another type throws
				// InvalidCastException instead of returning null.
				return ((global::Synedor.PDE.LanguageDSL.DomainProperty)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId)));
			}
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning this moves the link to another property. The new property must not
				// already hold a link of this kind, or its ZeroOne role would be broken.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId, value);
			}
		}
		#endregion // DomainProperty domain role
		
		#region DomainType domain role
		/// <summary>
		/// DomainRole DomainType.
		/// </summary>
		public static readonly global::System.Guid DomainTypeDomainRoleId = new global::System.Guid(0xd1381052, 0x42cf, 0x4fed, 0x83, 0x85, 0x5f, 0x50, 0x37, 0x6e, 0x35, 0x8a);
		
		/// <summary>
		/// Gets a collection of all DomainPropertyReferencesType elements where DomainPropertyReferencesType.DomainType matches this element.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty> GetDomainProperties(global::Synedor.PDE.LanguageDSL.DomainType element)
		{
			// Reads across the link from the type's side. A type may be used by any number of
			// properties (ZeroMany), so a collection is returned; it is empty when no property
			// refers to the type.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainProperty>, global::Synedor.PDE.LanguageDSL.DomainProperty>(element, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId);
		}
  		
		/// <summary>
		/// Gets or sets the DomainType of this DomainPropertyReferencesType.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DomainProperties", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainType.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d1381052-42cf-4fed-8385-5f50376e358a")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainPropertyReferencesType/DomainType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainType DomainType
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast is direct, so a player of the wrong type throws; a missing player gives
				// null.
				return ((global::Synedor.PDE.LanguageDSL.DomainType)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId)));
			}
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning this points the link at another type. Because that side is ZeroMany,
				// the new type may already be used by other properties.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId, value);
			}
		}
		#endregion // DomainType domain role
		#endregion // Access to domain roles
		
		#region Factory methods and type descriptor
		/// <summary>
		/// Gets the linked DomainType on DomainProperty for a DomainPropertyReferencesType.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainType GetType(global::Synedor.PDE.LanguageDSL.DomainProperty element)
		{
			// The role id passed is the one the given element plays, which is the source side
			// here. "as" turns a missing link into null rather than throwing. This static overload
			// takes a parameter, so it sits beside the instance object.GetType() rather than
			// replacing it.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainType;
		}
		
		/// <summary>
		/// Sets the linked DomainType on DomainProperty for a DomainPropertyReferencesType.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetType(global::Synedor.PDE.LanguageDSL.DomainProperty element, global::Synedor.PDE.LanguageDSL.DomainType newDomainType)
		{
			// SetLinkedElement works from the property's own role, the source. A property keeps at
			// most one type, so this acts on its single ZeroOne link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId, newDomainType);
		}
  		
		/// <summary>
		/// Gets the element link for a specific DomainProperty for a DomainPropertyReferencesType.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType GetLinkToType(global::Synedor.PDE.LanguageDSL.DomainProperty domainPropertyInstance)
		{
			// The lookup uses the source role id, so only links where this property is the source
			// are collected.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType>(domainPropertyInstance, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId);
			// Only DEBUG builds evaluate this assertion. The source role is declared ZeroOne, so a
			// property should hold at most one such link. In a release build a breach goes
			// unreported and only the first link is returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainProperty not obeyed.");
			// No link means the property has no type yet, so null is returned and links[0] is
			// never reached on an empty list.
			if (links.Count == 0) { return null; }
			return links[0];
		}
		
		/// <summary>
		/// Gets the element links for a specific DomainType for a DomainPropertyReferencesType.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> GetLinksToDomainProperties(global::Synedor.PDE.LanguageDSL.DomainType domainTypeInstance)
		{
			// The target role is ZeroMany, so there is no multiplicity assert here. Many links, or
			// none, are normal.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType>(domainTypeInstance, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId);
		}
		
		/// <summary>
		/// Gets a list of all of the DomainPropertyReferencesType elements connecting the source and target domain types.
		/// </summary>
		/// <param name="source">DomainProperty element for the source (or DomainProperty) role.</param>
		/// <param name="target">DomainType element for the target (or DomainType) role.</param> 
		/// <returns>A list of DomainPropertyReferencesType elements.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> GetLinks(global::Synedor.PDE.LanguageDSL.DomainProperty source, global::Synedor.PDE.LanguageDSL.DomainType target)
		{
			// Results go into a fresh list, so the caller never receives the collection held by
			// the store.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType>();
			// Only the source's links are scanned, which is at most one under its ZeroOne role.
			// This avoids walking every link attached to a type that may be widely used.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> all = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType>(source, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType link in all)
			{
				// Equals is called on target, so a null target throws NullReferenceException as
				// soon as one link exists. If the property has no links, the loop body never runs
				// and an empty collection is returned even for a null target.
				if (target.Equals(link.DomainType))
				{
					links.Add(link);
				}
			}
			// The result is read-only, so callers cannot add links through it; links are made
			// through the constructors or the store.
			return links.AsReadOnly();
		}
		
		/// <summary>
		/// Gets an instance of DomainPropertyReferencesType.
		/// </summary>
		/// <param name="source">DomainProperty element for the source (or DomainProperty) role.</param>
		/// <param name="target">DomainType element for the target (or DomainType) role.</param> 
		/// <returns>DomainPropertyReferencesType instance if found.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType GetLink(global::Synedor.PDE.LanguageDSL.DomainProperty source, global::Synedor.PDE.LanguageDSL.DomainType target)
		{
			// The source's links are scanned rather than the target's. The source side is ZeroOne,
			// so this list stays short.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType>(source, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType link in links)
			{
				// Same rule as in GetLinks: a null target throws only if the source has at least
				// one link to compare against.
				if (target.Equals(link.DomainType))
				{
					// The first match wins. Because the source role is ZeroOne, at most one
					// candidate exists when the model keeps its multiplicity.
					return link;
				}
			}
			// Null means the property has no link to this particular type. It may still be linked
			// to a different type.
			return null;
		}
		
		/// <summary>
		/// DomainClass assigned to the relationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x69532f97, 0x690e, 0x44d2, 0x92, 0xff, 0x20, 0x41, 0xac, 0xe9, 0xe2, 0x48);
		#endregion // Factory methods and type descriptor
	}
	#endregion // DomainPropertyReferencesType
  	
}