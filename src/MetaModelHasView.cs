#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasView domain relationship
	
	/// <summary>
	/// The MetaModelHasView domain relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("9cb643d7-f381-4391-a9c0-4001511b683c")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding=true)]
	[global::System.CLSCompliant(true)]
	public class MetaModelHasView : Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
	
		/// <summary>
		/// MetaModelHasView domain relationship constructor.
		/// </summary>
		/// <param name="source">Source element.</param>
		/// <param name="target">Target element.</param>
		public MetaModelHasView(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.View target)
			: base((source != null) ? source.Partition : null, new Microsoft.VisualStudio.Modeling.RoleAssignment[]
				{
					new Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasView.MetaModelDomainRoleId, source),
					new Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasView.ViewDomainRoleId, target)}, null)
		{
		}
	
		/// <summary>
		/// MetaModelHasView domain relationship constructor.
		/// </summary>
		/// <param name="store">The store in which to create the element.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasView(Microsoft.VisualStudio.Modeling.Store store, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(MetaModelHasView.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// MetaModelHasView domain relationship constructor.
		/// </summary>
		/// <param name="store">The store in which to create the element.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public MetaModelHasView(Microsoft.VisualStudio.Modeling.Store store, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(MetaModelHasView.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// MetaModelHasView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element created will be placed.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasView(Microsoft.VisualStudio.Modeling.Partition partition, params Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// MetaModelHasView domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the element created will be placed.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the instance is created.</param>
		public MetaModelHasView(Microsoft.VisualStudio.Modeling.Partition partition, Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
	
		#endregion				

						#region Static methods

		/// <summary>
		/// GetLinkToView
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasView GetLinkToView(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
		{
			// Lists every MetaModelHasView link where the given MetaModel plays the MetaModel
			// role. The MetaModel role is declared with Multiplicity One, so a well-formed store
			// holds at most one such link per MetaModel.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasView> linksToView = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasView>(metaModelInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId);
			// The assertion exists only in debug builds. In a release build a store that breaks
			// the multiplicity is not reported, and the first link found is returned.
			System.Diagnostics.Debug.Assert(linksToView.Count <= 1, "Multiplicity of MetaModel not obeyed.");
			
			// An empty list yields null rather than an exception, so callers must handle a
			// MetaModel that has no View yet, for example one still being built inside a
			// transaction.
			return (linksToView.Count == 0? null: linksToView[0]);
		}

		/// <summary>
		/// GetLinkToMetaModel
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasView GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.View viewInstance)
		{
			// Same lookup from the opposite end: the links where this View plays the View role.
			// The View role is also declared One, so each View belongs to at most one MetaModel.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasView> linksToView = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasView>(viewInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasView.ViewDomainRoleId);
			// Debug-only check, as above. Release builds silently take the first link when there
			// is more than one.
			System.Diagnostics.Debug.Assert(linksToView.Count <= 1, "Multiplicity of View not obeyed.");
			
			// Returns null for a View that is not yet embedded under a MetaModel.
			return (linksToView.Count == 0? null: linksToView[0]);
		}

		/// <summary>
		/// GetLinks
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasView> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.View target)
		{
			// The result is built as a fresh list, so the collection returned does not change if
			// links are added or removed in the store later.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasView> links = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasView>();
			// Only links reachable from the source side are scanned; links whose View is the
			// target but whose source differs are never seen.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasView> sourceLinks = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasView>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasView link in sourceLinks)
			{
				// The comparison calls Equals on target, so a null target throws as soon as source
				// has any link. A source with no links returns an empty collection even when
				// target is null.
				if (target.Equals(link.View))
				{
					// More than one match is collected here, although the declared multiplicity
					// means a consistent store yields zero or one.
					links.Add(link);
				}
			}
			// Read-only wrapper over the private list, so callers cannot add to the result.
			return links.AsReadOnly();
		}		

		/// <summary>
		/// GetLink
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasView GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.View target)
		{
			// Same source-side scan as GetLinks, but it stops at the first match instead of
			// collecting them all.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasView> links = Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasView>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasView link in links)
			{
				// A null target throws here only when source has at least one link; otherwise the
				// method returns null.
				if (target.Equals(link.View))
				{
					return link;
				}
			}
			// Reached when source has no link to target, including when source has no links at
			// all.
			return null;
		}		
			#endregion

						
		#region Properties and role getters/setters
	
		#region Domain role ids
		
		/// <summary>
		/// DomainClassId for this relationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x9cb643d7, 0xf381, 0x4391, 0xa9, 0xc0, 0x40, 0x01, 0x51, 0x1b, 0x68, 0x3c);

		/// <summary>
		/// MetaModel domain role Id.
		/// </summary>		
		public static readonly global::System.Guid MetaModelDomainRoleId = new global::System.Guid(0xb84c70e9, 0x1bcd, 0x4e42, 0xaa, 0xa9, 0x75, 0xa5, 0x27, 0x76, 0xaa, 0xd9);
		/// <summary>
		/// View domain role Id.
		/// </summary>		
		public static readonly global::System.Guid ViewDomainRoleId = new global::System.Guid(0xbe3738db, 0x5734, 0x4b0f, 0x86, 0x17, 0xd9, 0xaa, 0x78, 0xdc, 0xd5, 0xd0);

		#endregion
		
		#region MetaModel domain role This
				
		/// <summary>
		/// Gets a reference to MetaModel instance.
		/// </summary>
		/// <value>MetaModel instance.</value>
		
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="View", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasView/MetaModel.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("b84c70e9-1bcd-4e42-aaa9-75a52776aad9")]		
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasView/MetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasView/MetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The cast assumes the element playing the MetaModel role is a MetaModel. A link
				// created through the role-assignment constructors with a mismatched element would
				// fail at this cast.
				return ((global::Synedor.PDE.LanguageDSL.MetaModel)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Reassigns the source end of this existing link rather than creating a new link.
				// Because the relationship is embedding, this moves the View under a different
				// MetaModel.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId, value);
			}
		}
	
		/// <summary>
		/// Gets a reference to MetaModel instance.
		/// </summary>
		/// <param name="element">View instance.</param>
		/// <returns>MetaModel instance.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.View element)
		{
			// The as-cast returns null both when the View has no MetaModel and when the linked
			// element is of another type.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasView.ViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
		}
		
		/// <summary>
		/// Set a reference to MetaModel instance.
		/// </summary>
		/// <param name="element">View instance.</param>
		/// <param name="newMetaModel">MetaModel instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.View element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
		{
			// Replaces or creates the View's link to a MetaModel through the library. Since the
			// View role PropagatesDelete, deleting the MetaModel also deletes its View.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasView.ViewDomainRoleId, newMetaModel);
		}
		#endregion
		
		#region View domain role This
				
		/// <summary>
		/// Gets a reference to View instance.
		/// </summary>
		/// <value>View instance.</value>
		
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="MetaModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasView/View.PropertyDisplayName", Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=true, PropagatesCopy=Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("be3738db-5734-4b0f-8617-d9aa78dcd5d0")]		
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasView/View.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasView/View.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.View View
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// The cast assumes the element in the View role is a View; see the note on the
				// MetaModel getter.
				return ((global::Synedor.PDE.LanguageDSL.View)(Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.ViewDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Moving the target end to another View leaves the previous View with no embedding
				// parent.
				Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.ViewDomainRoleId, value);
			}
		}
	
		/// <summary>
		/// Gets a reference to View instance.
		/// </summary>
		/// <param name="element">MetaModel instance.</param>
		/// <returns>View instance.</returns>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::Synedor.PDE.LanguageDSL.View GetView(global::Synedor.PDE.LanguageDSL.MetaModel element)
		{
			// Returns null when the MetaModel has no View. The MetaModel role is declared One, so
			// callers should expect null only in transient or invalid states.
			return Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.View;
		}
		
		/// <summary>
		/// Set a reference to View instance.
		/// </summary>
		/// <param name="element">MetaModel instance.</param>
		/// <param name="newView">View instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static void SetView(global::Synedor.PDE.LanguageDSL.MetaModel element, global::Synedor.PDE.LanguageDSL.View newView)
		{
			// Setting a new View replaces the MetaModel's single link. Copying a MetaModel also
			// copies this link and the View, per PropagateCopyToLinkAndOppositeRolePlayer.
			Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId, newView);
		}
		#endregion
	
		#endregion
	}
	#endregion // MetaModelHasView domain relationship
}
#pragma warning restore 1591
