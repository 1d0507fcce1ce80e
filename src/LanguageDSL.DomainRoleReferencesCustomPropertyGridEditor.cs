using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationship DomainRoleReferencesCustomPropertyGridEditor: DomainRole(DomainRole).CustomPropertyGridEditor[CustomPropertyGridEditor] &lt;-&gt; PropertyGridEditor(PropertyGridEditor).DomainRoles[DomainRoles]
	/// </summary>
	[DomainRelationship]
	[DomainObjectId("43b775db-68d1-4b58-8e5d-6a5c5bef451f")]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class DomainRoleReferencesCustomPropertyGridEditor : ElementLink
	{
		#region Constructor
	
		/// <summary>
		/// Constructor that plugs in to the source and target DomainRoles.
		/// </summary>
		/// <param name="source">source element for the newly created relationship.</param>
		/// <param name="target">target element for the newly created relationship.</param>
		public DomainRoleReferencesCustomPropertyGridEditor(DomainRole source, PropertyGridEditor target)
			: base((source != null ? source.Partition : null), new RoleAssignment[]
	{
		new RoleAssignment(DomainRoleDomainRoleId, source), 
				new RoleAssignment(PropertyGridEditorDomainRoleId, target)		
		
	}, null)
		{}
	
		/// <summary>
		/// Constructor to create instances of DomainRoleReferencesCustomPropertyGridEditor relationships.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		public DomainRoleReferencesCustomPropertyGridEditor(Store store, params RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{}

		/// <summary>
		/// Constructor to create instances of DomainRoleReferencesCustomPropertyGridEditor relationships.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		/// <param name="propertyAssignments">PropertyAssignments for this relationship.</param>
		public DomainRoleReferencesCustomPropertyGridEditor(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{}

		/// <summary>
		/// Constructor to create instances of DomainRoleReferencesCustomPropertyGridEditor relationships.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		public DomainRoleReferencesCustomPropertyGridEditor(Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{}

		/// <summary>
		/// Constructor to create instances of DomainRoleReferencesCustomPropertyGridEditor relationships.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">RoleAssignments for this relationship.</param>
		/// <param name="propertyAssignments">PropertyAssignments for this relationship.</param>
		public DomainRoleReferencesCustomPropertyGridEditor(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{}
		#endregion //Constructor
		#region Domain Role DomainRole
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <value>The DomainRole DomainRole instance.</value>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/DomainRole.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/DomainRole.Category", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/DomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Source, PropertyName="CustomPropertyGridEditor", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/DomainRole.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropagatesCopy=PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[DomainObjectId("afb8ced2-f3cf-4f71-8f32-dff5a09a4b6e")]
		public virtual DomainRole DomainRole
		{
			// The getter casts the role player. A player of the wrong type throws
			// InvalidCastException instead of giving null.
			[DebuggerStepThrough]
			get { return ((DomainRole)DomainRoleInfo.GetRolePlayer(this, DomainRoleDomainRoleId)); }
			// Setting a new player re-points this link. Under ZeroOne, the new DomainRole must not
			// already have a link of this kind.
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, DomainRoleDomainRoleId, value); }
		}
	
		/// <summary>
		/// Domain Role instance collection accessor.
		/// </summary>
		/// <param name="element">PropertyGridEditor instance to retrieve collection for.</param>
		/// <returns>The DomainRole DomainRole instance collection.</returns>
		[DebuggerStepThrough]
		public static LinkedElementCollection<DomainRole> GetDomainRoles(PropertyGridEditor element)
		{
			// The collection is keyed by the role the editor plays and lists every DomainRole that
			// points at it. Target multiplicity is ZeroMany, so it may hold any number of
			// DomainRoles, including none.
			return ModelElement.GetRoleCollection<LinkedElementCollection<DomainRole>, DomainRole>(element, PropertyGridEditorDomainRoleId);
		}
		#endregion //Domain Role DomainRole
		#region Domain Role PropertyGridEditor
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <value>The DomainRole PropertyGridEditor instance.</value>
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/PropertyGridEditor.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/PropertyGridEditor.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainRole(DomainRoleOrder.Target, PropertyName="DomainRoles", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor/PropertyGridEditor.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=PropagatesCopyOption.DoNotPropagateCopy)]
		[DomainObjectId("521f383a-5e18-4ec8-a263-1ef9aa7b0ae8")]
		public virtual PropertyGridEditor PropertyGridEditor
		{
			// The getter casts the role player. A player of the wrong type throws
			// InvalidCastException.
			[DebuggerStepThrough]
			get { return ((PropertyGridEditor)DomainRoleInfo.GetRolePlayer(this, PropertyGridEditorDomainRoleId)); }
			// Re-pointing the target moves this DomainRole's reference to another editor. The
			// editor itself is not copied with the link.
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetRolePlayer(this, PropertyGridEditorDomainRoleId, value); }
		}
	
		/// <summary>
		/// Domain Role instance accessor.
		/// </summary>
		/// <param name="element">DomainRole instance to retrieve the linked element for.</param>
		/// <returns>The DomainRole PropertyGridEditor instance.</returns>
		[DebuggerStepThrough]
		public static PropertyGridEditor GetCustomPropertyGridEditor(DomainRole element)
		{
			// The role id passed is the one the given element plays, and the result is the
			// opposite player. The "as" cast gives null both when there is no link and when the
			// player is not a PropertyGridEditor.
			return DomainRoleInfo.GetLinkedElement(element, DomainRoleDomainRoleId) as PropertyGridEditor;
		}
		
		/// <summary>
		/// Domain Role instance single setter.
		/// </summary>
		/// <param name="element">The DomainRole instance.</param>
		/// <param name="newPropertyGridEditor">Property value to be set.</param>
		[DebuggerStepThrough]
		public static void SetCustomPropertyGridEditor(DomainRole element, PropertyGridEditor newPropertyGridEditor)
		{
			// This works from the DomainRole side, where multiplicity is ZeroOne, so a new editor
			// replaces any existing link rather than adding a second one. Passing null is a
			// request for no editor.
			DomainRoleInfo.SetLinkedElement(element, DomainRoleDomainRoleId, newPropertyGridEditor);
		}
		#endregion //Domain Role PropertyGridEditor
		#region ElementLinks retrieval

		/// <summary>
		/// Returns an instance of the DomainRoleReferencesCustomPropertyGridEditor relationship for the source DomainRole element.
		/// </summary>
		/// <param name="domainRoleInstance">
		/// The DomainRole instance whose related DomainRoleReferencesCustomPropertyGridEditor to return.
		/// </param>
		/// <returns>
		/// An instance of DomainRoleReferencesCustomPropertyGridEditor for the source element. 
		/// Returns null if no such instance was found.
		/// </returns>
		/// <remarks>
		/// The multiplicity of the role played by DomainRole in DomainRoleReferencesCustomPropertyGridEditor dictates whether only a single instance will be returned.
		/// </remarks>
		[DebuggerStepThrough]
		public static DomainRoleReferencesCustomPropertyGridEditor GetLinkToCustomPropertyGridEditor(DomainRole domainRoleInstance)
		{
			// The query is made on the source role id; using the target id here would return links
			// from the editor side instead.
			IList<DomainRoleReferencesCustomPropertyGridEditor> instances = DomainRoleInfo.GetElementLinks<DomainRoleReferencesCustomPropertyGridEditor>(domainRoleInstance, DomainRoleDomainRoleId);
			// Source multiplicity is ZeroOne, so a DomainRole should have at most one link of this
			// kind. The assert checks this only in debug builds. A release build with extra links
			// quietly returns the first one.
			Debug.Assert(instances.Count <= 1, "Multiplicity of DomainRole not obeyed.");
			// With no link, the result is null rather than an exception. Callers must handle a
			// DomainRole that has no custom editor.
			return instances.Count == 0 ? null : instances[0];
		}

		/// <summary>
		/// Returns a collection of DomainRoleReferencesCustomPropertyGridEditor relationships for the target PropertyGridEditor element.
		/// </summary>
		/// <param name="propertyGridEditorInstance">
		/// The PropertyGridEditor instance whose related DomainRoleReferencesCustomPropertyGridEditor to return.
		/// </param>
		/// <returns>
		/// A read-only collection of DomainRoleReferencesCustomPropertyGridEditor instances for the target PropertyGridEditor element. 
		/// </returns>
		/// <remarks>
		/// This function will return all instances regardless of the multiplicity for the role played by PropertyGridEditor in DomainRoleReferencesCustomPropertyGridEditor.
		/// </remarks>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<DomainRoleReferencesCustomPropertyGridEditor> GetLinksToDomainRoles(PropertyGridEditor propertyGridEditorInstance)
		{
			// Target multiplicity is ZeroMany, so many DomainRoles may share one editor. All their
			// links are returned.
			return DomainRoleInfo.GetElementLinks<DomainRoleReferencesCustomPropertyGridEditor>(propertyGridEditorInstance, PropertyGridEditorDomainRoleId);
		}

		/// <summary>
		/// Returns a collection of DomainRoleReferencesCustomPropertyGridEditor relationships for sourceInstance and targetInstance elements.
		/// </summary>
		/// <param name="source">
		/// The DomainRole related to the DomainRoleReferencesCustomPropertyGridEditor instances to return.
		/// </param>
		/// <param name="target">
		/// The PropertyGridEditor related to the DomainRoleReferencesCustomPropertyGridEditor instances to return.
		/// </param>
		/// <returns>
		/// A read-only collection of DomainRoleReferencesCustomPropertyGridEditor instances for the source and target element, 
		/// empty list if no instances of DomainRoleReferencesCustomPropertyGridEditor were found.
		/// </returns>
		/// <remarks>
		/// This function will return all instances of DomainRoleReferencesCustomPropertyGridEditor regardless of the multiplicities of the domain roles.
		/// </remarks>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<DomainRoleReferencesCustomPropertyGridEditor> GetLinks(DomainRole source, PropertyGridEditor target)
		{
			// Matches are gathered into a new list so that the read-only result does not alias the
			// store's link list.
			List<DomainRoleReferencesCustomPropertyGridEditor> instances = new List<DomainRoleReferencesCustomPropertyGridEditor>();
			
			// The lookup goes through the source role. A null source is passed on unchecked, so it
			// must be a live DomainRole.
			IList<DomainRoleReferencesCustomPropertyGridEditor> existingInstances = DomainRoleInfo.GetElementLinks<DomainRoleReferencesCustomPropertyGridEditor>(source, DomainRoleDomainRoleId);
			foreach (DomainRoleReferencesCustomPropertyGridEditor instance in existingInstances)
			{
				// The comparison is called on target, so target must not be null. A link whose
				// PropertyGridEditor is unset compares as unequal and is skipped.
				if (target.Equals(instance.PropertyGridEditor))
				{
					instances.Add(instance);
				}
			}
			
			// The result is a fresh list that does not track later link changes. It is empty, not
			// null, when nothing matches.
			return instances.AsReadOnly();
		}

		/// <summary>
		/// Returns an instance of the DomainRoleReferencesCustomPropertyGridEditor relationship for sourceInstance and targetInstance elements.
		/// </summary>
		/// <param name="source">
		/// The DomainRole related to the DomainRoleReferencesCustomPropertyGridEditor instance to return.
		/// </param>
		/// <param name="target">
		/// The PropertyGridEditor related to the DomainRoleReferencesCustomPropertyGridEditor instance to return.
		/// </param>
		/// <returns>
		/// An instance of DomainRoleReferencesCustomPropertyGridEditor for the source and target element. Returns null if no such instance was found.
		/// </returns>
		/// <remarks>
		/// The multiplicities of the roles played by DomainRole and PropertyGridEditor in DomainRoleReferencesCustomPropertyGridEditor dictate whether only a single instance will be returned.
		/// </remarks>
		[DebuggerStepThrough]
		public static DomainRoleReferencesCustomPropertyGridEditor GetLink(DomainRole source, PropertyGridEditor target)
		{
			// The loop stops at the first match. Under ZeroOne that match is the only link the
			// source has.
			IList<DomainRoleReferencesCustomPropertyGridEditor> existingInstances = DomainRoleInfo.GetElementLinks<DomainRoleReferencesCustomPropertyGridEditor>(source, DomainRoleDomainRoleId);
			foreach (DomainRoleReferencesCustomPropertyGridEditor instance in existingInstances)
			{
				// The search starts from the source side. That side holds at most one link, so at
				// most one comparison runs, whatever number of DomainRoles share the editor.
				if (target.Equals(instance.PropertyGridEditor))
				{
					return instance;
				}
			}
			
			// Null means no link joins this pair, including the case where the source has an
			// editor other than target.
			return null;
		}
		#endregion //ElementLinks retrieval
		#region DomainRelationship Id
	
		/// <summary>
		/// DomainRelationship DomainRoleReferencesCustomPropertyGridEditor domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x43b775db, 0x68d1, 0x4b58, 0x8e, 0x5d, 0x6a, 0x5c, 0x5b, 0xef, 0x45, 0x1f);
		#endregion //DomainRelationship Id
		#region Domain Role Id collection
	
		/// <summary>
		/// DomainRelationship DomainRoleReferencesCustomPropertyGridEditor domain role DomainRole Id.
		/// </summary>
		public static readonly Guid DomainRoleDomainRoleId = new Guid(0xafb8ced2, 0xf3cf, 0x4f71, 0x8f, 0x32, 0xdf, 0xf5, 0xa0, 0x9a, 0x4b, 0x6e);

		/// <summary>
		/// DomainRelationship DomainRoleReferencesCustomPropertyGridEditor domain role PropertyGridEditor Id.
		/// </summary>
		public static readonly Guid PropertyGridEditorDomainRoleId = new Guid(0x521f383a, 0x5e18, 0x4ec8, 0xa2, 0x63, 0x1e, 0xf9, 0xaa, 0x7b, 0x0a, 0xe8);
		#endregion  //Domain Role Id collection
	}		
}
