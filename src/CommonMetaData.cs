namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasMetaModelLibraries
	/// <summary>
	///  DomainRelationship <see cref="MetaModelHasMetaModelLibraries.MetaModel" />
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("7727aeab-b885-4792-b0e6-b6f816966a74")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class MetaModelHasMetaModelLibraries : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		/// <summary>
		/// Creates link of kind 'MetaModelHasMetaModelLibraries' between model elements 'source' and 'target'.
		/// </summary>
		public MetaModelHasMetaModelLibraries(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.MetaModelLibrary target)
			:
				base((source != null ? source.Partition : null),
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment(
						global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId, source),
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment(
						global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId, target))
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelHasMetaModelLibraries' between 'source' and 'target' in partition where
		/// partition is new partition on 'store'
		/// </summary>
		/// <param name="store">Store where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasMetaModelLibraries(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null),
					 roleAssignments, 
					 null)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelHasMetaModelLibraries' between 'source' and 'target' in partition where
		/// partition is new partition on 'store'
		/// </summary>
		/// <param name="store">Store where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link
		/// has been created.</param>
		public MetaModelHasMetaModelLibraries(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null),
					roleAssignments, 
					propertyAssignments)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelHasMetaModelLibraries' in partition 'partition' using
		/// specified role assignments.
		/// </summary>
		/// <param name="partition">Partition where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelHasMetaModelLibraries(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			:
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelHasMetaModelLibraries' in partition 'partition' using
		/// specified role and property assignments.
		/// </summary>
		/// <param name="partition">Partition where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link
		/// has been created.</param>
		public MetaModelHasMetaModelLibraries(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		#region Constructor, domain properties
		/// <summary>
		/// DomainClass Id for MetaModelHasMetaModelLibraries, which is the ElementLink subclass corresponding
		/// to the 'MetaModelHasMetaModelLibraries' DomainRelationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x7727aeab, 0xb885, 0x4792, 0xb0, 0xe6, 0xb6, 0xf8, 0x16, 0x96, 0x6a, 0x74);


		#endregion

		#region Role MetaModel
		/// <summary>
		/// DomainRole MetaModel Id, which corresponds to the DomainRole instance called 'MetaModel'.
		/// </summary>
		public static readonly global::System.Guid MetaModelDomainRoleId = new global::System.Guid(0xb6c40eab, 0x5fc5, 0x4812, 0x94, 0xbc, 0x56, 0x17, 0xa4, 0x49, 0x2b, 0x3b);
		/// <summary>
		/// Play the element enlisted in the MetaModel role of this link.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b6c40eab-5fc5-4812-94bc-5617a4492b3b")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="MetaModelLibraries", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModel.PropertyDisplayName", PropagatesDelete = false, PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			// DebuggerStepThrough makes the debugger step over this accessor and into callers
			// instead.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A null result means the link has no player in the MetaModel role.
				return ((global::Synedor.PDE.LanguageDSL.MetaModel)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId)));
			}
			// This setter has the same stepping behaviour as the getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning here moves this existing link to another MetaModel instead of creating
				// a new one. It needs an open transaction.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns a linked element of type MetaModel which is the target of links of type MetaModelHasMetaModelLibraries.
		/// which are instances of the ElementLink MetaModelHasMetaModelLibraries.
		/// </summary>
		/// <param name="element"></param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.MetaModelLibrary element)
		{
			// GetLinkedElement is given the role that 'element' itself plays, here
			// MetaModelLibrary, and returns the player at the opposite end. Passing
			// MetaModelDomainRoleId instead would look for libraries from the wrong end. The 'as'
			// cast gives null when the library has no embedding link yet.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel;
		}

		/// <summary>
		/// Sets a linked element of type MetaModel which is the target of links of type MetaModelHasMetaModelLibraries .
		/// which are instances of the ElementLink 'MetaModelHasMetaModelLibraries'.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="newMetaModel">New target element</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
		{
			// The role id names the end the library plays, so newMetaModel becomes the embedding
			// parent. The MetaModelLibrary role has multiplicity One, so a library has at most one
			// parent through this relationship. Any change must run inside a store transaction.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId, newMetaModel);
		}
		#endregion

		#region Role MetaModelLibrary
		/// <summary>
		/// DomainRole MetaModelLibrary Id, which corresponds to the DomainRole instance called 'MetaModelLibrary'.
		/// </summary>
		public static readonly global::System.Guid MetaModelLibraryDomainRoleId = new global::System.Guid(0x6f070745, 0xba9b, 0x4032, 0xb9, 0xe0, 0x22, 0x34, 0xe0, 0x09, 0xfb, 0x5e);
		/// <summary>
		/// Play the element enlisted in the MetaModelLibrary role of this link.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6f070745-ba9b-4032-b9e0-2234e009fb5e")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="MetaModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModelLibrary.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModelLibrary.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries/MetaModelLibrary.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModelLibrary MetaModelLibrary
		{
			// DebuggerStepThrough keeps the debugger out of this accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the target end of this link, the embedded library.
				return ((global::Synedor.PDE.LanguageDSL.MetaModelLibrary)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId)));
			}
			// DebuggerStepThrough keeps the debugger out of this setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This moves the link to another library. The old library is no longer embedded
				// through this link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns all elements of MetaModelLibraries
		/// </summary>
		/// <param name="element">current instance of MetaModel</param>
		/// <returns>all elements of MetaModelLibraries</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MetaModelLibrary> GetMetaModelLibraries(global::Synedor.PDE.LanguageDSL.MetaModel element)
		{
			// The role id passed is the MetaModel role, the role the given element plays, so the
			// collection holds the libraries at the opposite end. It is a live view of the links:
			// adding to it or removing from it creates or deletes MetaModelHasMetaModelLibraries
			// links, which needs an open transaction in the store.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MetaModelLibrary>, global::Synedor.PDE.LanguageDSL.MetaModelLibrary>(element, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId);
		}
		
		/// <summary>
		/// Queries for all links to all directly connected target elements enlisted in role MetaModelLibrary.
		/// </summary>
		/// <param name="metaModelInstance">Regular role player for domain role MetaModel.</param>
		/// <returns>A list of links of the requested domain relationship type.  The list is empty if there are no links.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> GetLinksToMetaModelLibraries(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
		{
			// The result is read-only and empty, not null, when the MetaModel embeds no libraries.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries>(metaModelInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId);
		}
		/// <summary>
		/// Queries for all links to all directly connected source elements enlisted in role MetaModel.
		/// </summary>
		/// <param name="metaModelLibraryInstance">Regular role player for domain role MetaModelLibrary.</param>
		/// <returns>Link of type MetaModelHasMetaModelLibraries, or null if no link exists</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.MetaModelLibrary metaModelLibraryInstance)
		{
			// The lookup starts from the library in its target role, and returns its one embedding
			// link or null.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> elements = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries>(metaModelLibraryInstance, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId);
			// The MetaModelLibrary role has multiplicity One, so at most one embedding link should
			// exist. The check runs only in debug builds. In release builds extra links are not
			// reported and the first one is returned.
			global::System.Diagnostics.Debug.Assert(elements.Count <= 1, "Multiplicity of MetaModelLibrary not obeyed.");
			// An unparented library has no link, so callers must handle a null result.
			if (elements.Count == 0)
			{
				// A library that no MetaModel embeds has no link here.
				return null;
			}
			// Multiplicity One on this role makes index 0 the only link.
			return elements[0];
		}
		/// <summary>
		/// Queries for all links between links of type source and target.
		/// </summary>
		/// <param name="source">The model element at the source of the link.</param>
		/// <param name="target">The model element at the target of the link.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.MetaModelLibrary target)
		{
			// The list is created before the scan, so the result is never null.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries>();
			// The links are read from the MetaModel end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> roleLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId);
			// Every link at 'source' in the MetaModel role is checked. MetaModel is ZeroMany, so
			// this list can be empty, and then the result is empty.
			foreach (MetaModelHasMetaModelLibraries link in roleLinks)
			{
				// Equals is called on 'target', so a null target throws instead of matching links
				// that have no player. Only links leaving 'source' are scanned, so the cost grows
				// with the number of libraries that source has.
				if (target.Equals(link.MetaModelLibrary))
				{
					// Duplicate links between the same pair are all collected.
					links.Add(link);
				}
			}
			// A new list is filled on each call and then wrapped read-only. Later link changes do
			// not show in a collection already returned.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Queries for a link between links of type source and target.
		/// </summary>
		/// <param name="source">The model element at the source of the link.</param>
		/// <param name="target">The model element at the target of the link.</param>
		/// <returns>Link of type MetaModelHasMetaModelLibraries, or null if no link exists</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.MetaModelLibrary target)
		{
			// Only links from 'source' are listed, and the target filter is applied below.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries> roleLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries>(source, global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId);
			// The scan stops at the first match.
			foreach (MetaModelHasMetaModelLibraries link in roleLinks)
			{
				// The first link whose library equals 'target' is returned. If there are
				// duplicates, the rest are ignored.
				if (target.Equals(link.MetaModelLibrary))
				{
					// The match is returned at once.
					return link;
				}
			}
			// No link from source to target was found.
			return null;
		}
		#endregion

		#region Public methods
		#endregion
	}
	#endregion

	#region MetaModelLibraryHasImportedLibrary
	/// <summary>
	///  DomainRelationship <see cref="MetaModelLibraryHasImportedLibrary.MetaModelLibrary" />
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c32907d1-1267-4245-a9b0-b65ee48b13ef")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class MetaModelLibraryHasImportedLibrary : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		/// <summary>
		/// Creates link of kind 'MetaModelLibraryHasImportedLibrary' between model elements 'source' and 'target'.
		/// </summary>
		public MetaModelLibraryHasImportedLibrary(global::Synedor.PDE.LanguageDSL.MetaModelLibrary source, global::Synedor.PDE.LanguageDSL.BaseMetaModel target)
			:
				base((source != null ? source.Partition : null),
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment(
						global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId, source),
					new global::Microsoft.VisualStudio.Modeling.RoleAssignment(
						global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId, target))
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelLibraryHasImportedLibrary' between 'source' and 'target' in partition where
		/// partition is new partition on 'store'
		/// </summary>
		/// <param name="store">Store where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelLibraryHasImportedLibrary(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null),
					 roleAssignments, 
					 null)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelLibraryHasImportedLibrary' between 'source' and 'target' in partition where
		/// partition is new partition on 'store'
		/// </summary>
		/// <param name="store">Store where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link
		/// has been created.</param>
		public MetaModelLibraryHasImportedLibrary(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null),
					roleAssignments, 
					propertyAssignments)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelLibraryHasImportedLibrary' in partition 'partition' using
		/// specified role assignments.
		/// </summary>
		/// <param name="partition">Partition where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MetaModelLibraryHasImportedLibrary(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			:
				base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// Creates link of kind 'MetaModelLibraryHasImportedLibrary' in partition 'partition' using
		/// specified role and property assignments.
		/// </summary>
		/// <param name="partition">Partition where new link is to be created</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the link
		/// has been created.</param>
		public MetaModelLibraryHasImportedLibrary(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			:
				base(partition, roleAssignments, propertyAssignments)
		{
		}

		#region Constructor, domain properties
		/// <summary>
		/// DomainClass Id for MetaModelLibraryHasImportedLibrary, which is the ElementLink subclass corresponding
		/// to the 'MetaModelLibraryHasImportedLibrary' DomainRelationship.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc32907d1, 0x1267, 0x4245, 0xa9, 0xb0, 0xb6, 0x5e, 0xe4, 0x8b, 0x13, 0xef);


		#endregion

		#region Role MetaModelLibrary
		/// <summary>
		/// DomainRole MetaModelLibrary Id, which corresponds to the DomainRole instance called 'MetaModelLibrary'.
		/// </summary>
		public static readonly global::System.Guid MetaModelLibraryDomainRoleId = new global::System.Guid(0xb0382a54, 0xc23c, 0x4752, 0x8b, 0x87, 0xfd, 0xdf, 0x7a, 0x35, 0xac, 0xf1);
		/// <summary>
		/// Play the element enlisted in the MetaModelLibrary role of this link.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("b0382a54-c23c-4752-8b87-fddf7a35acf1")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="ImportedLibrary", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/MetaModelLibrary.PropertyDisplayName", PropagatesDelete = false, PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/MetaModelLibrary.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/MetaModelLibrary.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModelLibrary MetaModelLibrary
		{
			// DebuggerStepThrough keeps the debugger out of this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the source end, the library that imports.
				return ((global::Synedor.PDE.LanguageDSL.MetaModelLibrary)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId)));
			}
			// DebuggerStepThrough keeps the debugger out of this setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This moves the import link to another library. Both ends are One, so the new
				// library should have no import link yet.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns a linked element of type MetaModelLibrary which is the target of links of type MetaModelLibraryHasImportedLibrary.
		/// which are instances of the ElementLink MetaModelLibraryHasImportedLibrary.
		/// </summary>
		/// <param name="element"></param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelLibrary GetMetaModelLibrary(global::Synedor.PDE.LanguageDSL.BaseMetaModel element)
		{
			// The lookup starts from the BaseMetaModel end and returns the owning library, or null
			// if the BaseMetaModel is not embedded yet.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModelLibrary;
		}

		/// <summary>
		/// Sets a linked element of type MetaModelLibrary which is the target of links of type MetaModelLibraryHasImportedLibrary .
		/// which are instances of the ElementLink 'MetaModelLibraryHasImportedLibrary'.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="newMetaModelLibrary">New target element</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetMetaModelLibrary(global::Synedor.PDE.LanguageDSL.BaseMetaModel element, global::Synedor.PDE.LanguageDSL.MetaModelLibrary newMetaModelLibrary)
		{
			// This sets the embedding parent of the BaseMetaModel. The role id is the one the
			// BaseMetaModel plays.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId, newMetaModelLibrary);
		}
		#endregion

		#region Role BaseMetaModel
		/// <summary>
		/// DomainRole BaseMetaModel Id, which corresponds to the DomainRole instance called 'BaseMetaModel'.
		/// </summary>
		public static readonly global::System.Guid BaseMetaModelDomainRoleId = new global::System.Guid(0xf88be592, 0x05ae, 0x42f0, 0xa7, 0x4f, 0xee, 0x8f, 0x46, 0xcf, 0xef, 0x61);
		/// <summary>
		/// Play the element enlisted in the BaseMetaModel role of this link.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("f88be592-05ae-42f0-a74f-ee8f46cfef61")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="MetaModelLibrary", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/BaseMetaModel.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/BaseMetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary/BaseMetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.BaseMetaModel BaseMetaModel
		{
			// DebuggerStepThrough keeps the debugger out of this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This reads the target end, the embedded BaseMetaModel.
				return ((global::Synedor.PDE.LanguageDSL.BaseMetaModel)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId)));
			}
			// DebuggerStepThrough keeps the debugger out of this setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This swaps the imported BaseMetaModel of this link. Both ends are One, so the
				// new BaseMetaModel should not already be imported.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns a linked element of type BaseMetaModel which is the target of links of type MetaModelLibraryHasImportedLibrary.
		/// which are instances of the ElementLink MetaModelLibraryHasImportedLibrary.
		/// </summary>
		/// <param name="element"></param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.BaseMetaModel GetImportedLibrary(global::Synedor.PDE.LanguageDSL.MetaModelLibrary element)
		{
			// As in GetMetaModel, the role id is the one the given library plays (source), and the
			// result is the BaseMetaModel at the target end. The result is null when no import
			// link exists.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId) as global::Synedor.PDE.LanguageDSL.BaseMetaModel;
		}

		/// <summary>
		/// Sets a linked element of type BaseMetaModel which is the target of links of type MetaModelLibraryHasImportedLibrary .
		/// which are instances of the ElementLink 'MetaModelLibraryHasImportedLibrary'.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="newBaseMetaModel">New target element</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetImportedLibrary(global::Synedor.PDE.LanguageDSL.MetaModelLibrary element, global::Synedor.PDE.LanguageDSL.BaseMetaModel newBaseMetaModel)
		{
			// newBaseMetaModel is linked as the imported BaseMetaModel of the library. Both roles
			// have multiplicity One, so a library imports at most one BaseMetaModel and a
			// BaseMetaModel belongs to at most one library. Any change must run inside a store
			// transaction.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId, newBaseMetaModel);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Queries for any links to a directly connected target element enlisted in the
		/// MetaModelLibrary role.
		/// </summary>
		/// <param name="metaModelLibraryInstance">Regular role player for domain role MetaModelLibrary.</param>
		/// <returns>Link of type MetaModelLibraryHasImportedLibrary, or null if no link exists</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary GetLinkToImportedLibrary(global::Synedor.PDE.LanguageDSL.MetaModelLibrary metaModelLibraryInstance)
		{
			// The lookup starts from the library in its source role, and returns its one import
			// link or null.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> elements = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>(metaModelLibraryInstance, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId);
			// Import links are One on both ends. This check runs only in debug builds, and release
			// builds fall through to the first link.
			global::System.Diagnostics.Debug.Assert(elements.Count <= 1, "Multiplicity of MetaModelLibrary not obeyed.");
			// An empty list means the library imports nothing yet.
			if (elements.Count == 0)
			{
				// A library without an import has no link here.
				return null;
			}
			// Multiplicity One on this role makes index 0 the only link.
			return elements[0];
		}
		
		/// <summary>
		/// Queries for any links to a directly connected source element enlisted in the
		/// BaseMetaModel role.
		/// </summary>
		/// <param name="baseMetaModelInstance">Regular role player for domain role BaseMetaModel.</param>
		/// <returns>Link of type MetaModelLibraryHasImportedLibrary, or null if no link exists</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary GetLinkToMetaModelLibrary(global::Synedor.PDE.LanguageDSL.BaseMetaModel baseMetaModelInstance)
		{
			// The lookup starts from the BaseMetaModel in its target role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> elements = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>(baseMetaModelInstance, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId);
			// The same single-link rule applies from the BaseMetaModel end. Only debug builds
			// check it.
			global::System.Diagnostics.Debug.Assert(elements.Count <= 1, "Multiplicity of BaseMetaModel not obeyed.");
			// A BaseMetaModel that no library imports gives null here.
			if (elements.Count == 0)
			{
				// null means the BaseMetaModel has no owning library.
				return null;
			}
			// Multiplicity One on this role makes index 0 the only link.
			return elements[0];
		}
		/// <summary>
		/// Queries for all links between links of type source and target.
		/// </summary>
		/// <param name="source">The model element at the source of the link.</param>
		/// <param name="target">The model element at the target of the link.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModelLibrary source, global::Synedor.PDE.LanguageDSL.BaseMetaModel target)
		{
			// The list is created before the scan, so the result is never null.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>();
			// The links are read from the library end.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> roleLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>(source, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId);
			// Every import link of 'source' is checked.
			foreach (MetaModelLibraryHasImportedLibrary link in roleLinks)
			{
				// 'target' must be non-null, because Equals is called on it.
				if (target.Equals(link.BaseMetaModel))
				{
					// Duplicates, if any, are kept in the order the store lists them.
					links.Add(link);
				}
			}
			// A fresh read-only wrapper is returned. It holds zero or one link when multiplicity
			// is kept.
			return links.AsReadOnly();
		}
		/// <summary>
		/// Queries for a link between links of type source and target.
		/// </summary>
		/// <param name="source">The model element at the source of the link.</param>
		/// <param name="target">The model element at the target of the link.</param>
		/// <returns>Link of type MetaModelLibraryHasImportedLibrary, or null if no link exists</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary GetLink(global::Synedor.PDE.LanguageDSL.MetaModelLibrary source, global::Synedor.PDE.LanguageDSL.BaseMetaModel target)
		{
			// Only links from 'source' are listed, and the target filter is applied below.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary> roleLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary>(source, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.MetaModelLibraryDomainRoleId);
			// The scan stops at the first match.
			foreach (MetaModelLibraryHasImportedLibrary link in roleLinks)
			{
				// The first link matching 'target' ends the scan. 'target' must not be null.
				if (target.Equals(link.BaseMetaModel))
				{
					// The match is returned at once.
					return link;
				}
			}
			// The library has no import link to this BaseMetaModel.
			return null;
		}
		#endregion
	}
	#endregion

}
