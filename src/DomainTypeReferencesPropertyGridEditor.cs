#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypeReferencesPropertyGridEditor domain relationship
	
	/// <summary>
	/// The DomainTypeReferencesPropertyGridEditor domain relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("e1408dcb-7bc7-4a28-a311-3875b80adf63")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	public class DomainTypeReferencesPropertyGridEditor : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
	
		/// <summary>
		/// DomainTypeReferencesPropertyGridEditor domain relationship constructor.
		/// </summary>
		/// <param name="source">Source element.</param>
		/// <param name="target">Target element.</param>
		public DomainTypeReferencesPropertyGridEditor(global::Synedor.PDE.LanguageDSL.DomainType source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
			: base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[]
				{
					new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId, source),
					new Microsoft.VisualStudio.Modeling.RoleAssignment(DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId, target)}, null)
		{
		}
	
		/// <summary>
		/// DomainTypeReferencesPropertyGridEditor domain relationship constructor.
		/// </summary>
		/// <param name="store">The store in which to create the element.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainTypeReferencesPropertyGridEditor(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(DomainTypeReferencesPropertyGridEditor.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// DomainTypeReferencesPropertyGridEditor domain relationship constructor.
		/// </summary>
		/// <param name="store">The store in which to create the element.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public DomainTypeReferencesPropertyGridEditor(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(DomainTypeReferencesPropertyGridEditor.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainTypeReferencesPropertyGridEditor domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element created will be placed.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public DomainTypeReferencesPropertyGridEditor(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// DomainTypeReferencesPropertyGridEditor domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element created will be placed.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public DomainTypeReferencesPropertyGridEditor(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
	
		#endregion				

						#region Static methods

		/// <summary>
		/// GetLinkToPropertyGridEditor
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor GetLinkToPropertyGridEditor(global::Synedor.PDE.LanguageDSL.DomainType domainTypeInstance)
		{
			// Collects the links in which domainTypeInstance plays the source role. This gives the
			// links from the DomainType's side, not the editors themselves.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> linksToPropertyGridEditor = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor>(domainTypeInstance, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId);
			// Debug.Assert runs only in DEBUG builds. The source role is ZeroOne, so a count of
			// two or more means the store broke that multiplicity. In a release build the check is
			// compiled out, and the next line quietly returns the first link.
			System.Diagnostics.Debug.Assert(linksToPropertyGridEditor.Count <= 1, "Multiplicity of DomainType not obeyed.");
			
			// Yields null when the DomainType has no editor link, otherwise its single link. For
			// example, a count of 0 gives null and a count of 1 gives item 0.
			return (linksToPropertyGridEditor.Count == 0? null: linksToPropertyGridEditor[0]);
		}

		/// <summary>
		/// GetLinksToDomainTypes
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> GetLinksToDomainTypes(global::Synedor.PDE.LanguageDSL.PropertyGridEditor propertyGridEditorInstance)
		{
			// Looks from the target side, so the result holds every link whose editor is
			// propertyGridEditorInstance. That is one link per referencing DomainType, and it is
			// empty when no DomainType uses this editor.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor>(propertyGridEditorInstance, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId);
		}

		/// <summary>
		/// GetLinks
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> GetLinks(global::Synedor.PDE.LanguageDSL.DomainType source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
		{
			// Gathers every link from source that ends at target. A DomainType with no editor link
			// returns an empty read-only collection, not null.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor>();
			// Only the source's links are scanned, and the source role is ZeroOne, so this list
			// normally has zero or one entry. The result therefore has at most one link in a
			// well-formed model.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> sourceLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor>(source, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId);
			// Each candidate's target end is compared with the requested editor. Links to other
			// editors are skipped.
			foreach (global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor link in sourceLinks)
			{
				// Equals is called on target, so target must be non-null whenever source has at
				// least one link. If source has no links, the loop body never runs and a null
				// target goes unnoticed.
				if (target.Equals(link.PropertyGridEditor))
				{
					// Every match is kept, so if the multiplicity were broken and two links
					// reached the same editor, both would be returned.
					links.Add(link);
				}
			}
			// AsReadOnly wraps the list so callers cannot add or remove entries. The links inside
			// stay live store elements.
			return links.AsReadOnly();
		}		

		/// <summary>
		/// GetLink
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor GetLink(global::Synedor.PDE.LanguageDSL.DomainType source, global::Synedor.PDE.LanguageDSL.PropertyGridEditor target)
		{
			// Same source-side lookup as GetLinks, but it returns on the first match instead of
			// building a collection.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor>(source, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId);
			// With ZeroOne multiplicity there is normally at most one iteration, so this is a
			// direct check of whether the DomainType's one link points at target.
			foreach (global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor link in links)
			{
				// As in GetLinks, target must be non-null when source has links, because Equals is
				// called on it.
				if (target.Equals(link.PropertyGridEditor))
				{
					// The first matching link wins, and any later duplicates are ignored.
					return link;
				}
			}
			// Reached when source has no links or when its link points at a different editor.
			// Callers must handle null.
			return null;
		}		
			#endregion

						
		#region Properties and role getters/setters
	
		#region Domain role ids
		
		/// <summary>
		/// DomainClassId for this relationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xe1408dcb, 0x7bc7, 0x4a28, 0xa3, 0x11, 0x38, 0x75, 0xb8, 0x0a, 0xdf, 0x63);

		/// <summary>
		/// DomainType domain role Id.
		/// </summary>		
		public static readonly global::System.Guid DomainTypeDomainRoleId = new global::System.Guid(0xb2028587, 0x5bee, 0x466f, 0xa7, 0xcb, 0x6e, 0xa9, 0x8b, 0x95, 0x30, 0xfd);
		/// <summary>
		/// PropertyGridEditor domain role Id.
		/// </summary>		
		public static readonly global::System.Guid PropertyGridEditorDomainRoleId = new global::System.Guid(0xbba934f0, 0x372f, 0x4fad, 0xbb, 0xc8, 0xb2, 0x2e, 0xb1, 0x88, 0xaa, 0xf4);

		#endregion
		
		#region DomainType domain role This
				
		/// <summary>
		/// Gets a reference to DomainType instance.
		/// </summary>
		/// <value>DomainType instance.</value>
		
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="PropertyGridEditor", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/DomainType.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("b2028587-5bee-466f-a7cb-6ea98b9530fd")]		
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/DomainType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/DomainType.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/DomainType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainType DomainType
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of stopping
			// inside it.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Reads whichever element currently plays the source role on this link and casts
				// it to DomainType. Only DomainType instances are assigned to that role by the
				// first constructor.
				return ((global::Synedor.PDE.LanguageDSL.DomainType)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Reassigns the source end of this existing link to another DomainType. The editor
				// end is unchanged, so the link moves from one DomainType to another.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId, value);
			}
		}
		
		#endregion
		
		#region PropertyGridEditor domain role This
				
		/// <summary>
		/// Gets a reference to PropertyGridEditor instance.
		/// </summary>
		/// <value>PropertyGridEditor instance.</value>
		
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DomainTypes", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/PropertyGridEditor.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("bba934f0-372f-4fad-bbc8-b22eb188aaf4")]		
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/PropertyGridEditor.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor/PropertyGridEditor.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.PropertyGridEditor PropertyGridEditor
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Reads the element playing the target role on this link and casts it to
				// PropertyGridEditor.
				return ((global::Synedor.PDE.LanguageDSL.PropertyGridEditor)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Moves this link's target end to another editor. The DomainType at the source end
				// keeps this same link object and now points at the new editor.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Get LinkedElements collections referenced via PropertyGridEditorDomainRoleId
		/// </summary>
		/// <param name="element">PropertyGridEditor instance.</param>
		/// <returns>LinkedElements instance.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType> GetDomainTypes(global::Synedor.PDE.LanguageDSL.PropertyGridEditor element)
		{
			// Returns the DomainTypes themselves, the opposite role players, linked to element
			// through the target role. GetLinksToDomainTypes returns the link objects instead. The
			// collection is built on element through PropertyGridEditorDomainRoleId, matching the
			// DomainTypes property name declared on the target role.
			return Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType>,global::Synedor.PDE.LanguageDSL.DomainType>(element, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId);
		}
		/// <summary>
		/// Gets a reference to PropertyGridEditor instance.
		/// </summary>
		/// <param name="element">DomainType instance.</param>
		/// <returns>PropertyGridEditor instance.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.PropertyGridEditor GetPropertyGridEditor(global::Synedor.PDE.LanguageDSL.DomainType element)
		{
			// Navigates from the DomainType across the ZeroOne source role to the opposite role
			// player. The as cast yields null if the returned element is not a PropertyGridEditor,
			// so callers get either the editor or null.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId) as global::Synedor.PDE.LanguageDSL.PropertyGridEditor;
		}
		
		/// <summary>
		/// Set a reference to PropertyGridEditor instance.
		/// </summary>
		/// <param name="element">DomainType instance.</param>
		/// <param name="newPropertyGridEditor">PropertyGridEditor instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetPropertyGridEditor(global::Synedor.PDE.LanguageDSL.DomainType element, global::Synedor.PDE.LanguageDSL.PropertyGridEditor newPropertyGridEditor)
		{
			// Static counterpart of the DomainType's PropertyGridEditor property named in the
			// source role attribute. Because the role is single-valued, this sets the one editor
			// the DomainType points at through this relationship, rather than adding a second
			// link.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId, newPropertyGridEditor);
		}
		#endregion
	
		#endregion
	}
	#endregion // DomainTypeReferencesPropertyGridEditor domain relationship
}
#pragma warning restore 1591
