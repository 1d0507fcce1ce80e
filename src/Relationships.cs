/*
 * Defines two embedding relationships of the LanguageDSL domain model as ElementLink subclasses on
 * the Visual Studio modeling store: one links a MetaModel to its DomainType children, the other
 * links a DomainEnumeration to its EnumerationLiteral children. Every constructor overload ends in
 * the base ElementLink constructor with a partition, role assignments and optional property
 * assignments. The source-and-target overload takes the partition from the source element, and the
 * store overloads ask the store for the default partition of the relationship's DomainClassId. The
 * static role-id Guids are the shared keys: instance properties, static getters and setters,
 * collection helpers and lookups all pass them to DomainRoleInfo or ModelElement to read or change
 * links. Each source role allows zero or many links and each target role exactly one, so a child
 * has a single parent, while parent-side lookups scan all of that parent's links.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasDomainTypes domain relationship

	/// <summary>
	/// LanguageDSL domain relationship.
	/// Description for Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("73d9de27-a1f7-4f5f-be7a-8d7407425b11")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding=true)]
	[global::System.CLSCompliant(true)]
	public class MetaModelHasDomainTypes : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, etc.
		/// <summary>
		/// MetaModelHasDomainTypes domain relationship constructor.
		/// </summary>
		public MetaModelHasDomainTypes(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.DomainType target)
			: base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasDomainTypes.MetaModelDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MetaModelHasDomainTypes.DomainTypeDomainRoleId, target) },null)
		{
		}

		/// <summary>
		/// MetaModelHasDomainTypes domain relationship constructor
		/// </summary>
		public MetaModelHasDomainTypes(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}

		/// <summary>
		/// MetaModelHasDomainTypes domain relationship constructor.
		/// </summary>
		public MetaModelHasDomainTypes(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(MetaModelHasDomainTypes.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// MetaModelHasDomainTypes domain relationship constructor
		/// </summary>
		public MetaModelHasDomainTypes(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// MetaModelHasDomainTypes domain relationship constructor.
		/// </summary>
		public MetaModelHasDomainTypes(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// The Id of this domain relationship.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x73d9de27, 0xa1f7, 0x4f5f, 190, 122, 141, 116, 7, 66, 91, 17);
		#endregion
		#region Domain roles
		/// <summary>
		/// MetaModel domain role name.
		/// Description for Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/MetaModel.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DomainTypes", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/MetaModel.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("faee37a4-cdca-4b01-8881-dce0d4354cae")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/MetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/MetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MetaModel MetaModel
		{
			// Both accessors act on this link instance, reading or replacing the element at its
			// source end through MetaModelDomainRoleId; nothing is cached in a field, so the value
			// always comes from the store.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The explicit cast lets a null role player through as null, so an unset source
				// end reads as null instead of throwing.
				return ((global::Synedor.PDE.LanguageDSL.MetaModel)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, MetaModelHasDomainTypes.MetaModelDomainRoleId)));
			}
			// Setting the source end reattaches this link to another MetaModel; like any change to
			// the modeling store, it has to run inside a store transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The role id chooses which end changes; passing DomainTypeDomainRoleId here would
				// move the child end instead of the parent end.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, MetaModelHasDomainTypes.MetaModelDomainRoleId, value);
			}
		}
		/// <summary>
		/// GetMetaModel method.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModel GetMetaModel(global::Synedor.PDE.LanguageDSL.DomainType element)
		{
			// Starts from the child and follows the DomainType role to the element at the opposite
			// end; the as-cast yields null when there is no link or the element found is not a
			// MetaModel, so callers must check for null.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, MetaModelHasDomainTypes.DomainTypeDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModel);
		}

		/// <summary>
		/// SetMetaModel method.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetMetaModel(global::Synedor.PDE.LanguageDSL.DomainType element, global::Synedor.PDE.LanguageDSL.MetaModel newMetaModel)
		{
			// Works from the child side; because the DomainType role has multiplicity One, setting
			// a new MetaModel replaces the child's existing parent link rather than adding a
			// second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, MetaModelHasDomainTypes.DomainTypeDomainRoleId, newMetaModel);
		}
		/// <summary>
		/// MetaModelDomainRoleId domain role id.
		/// Description for Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/MetaModel.Description
		/// </summary>
		public static readonly global::System.Guid MetaModelDomainRoleId = new global::System.Guid(0xfaee37a4, 0xcdca, 0x4b01, 136, 129, 220, 224, 212, 53, 76, 174);

		/// <summary>
		/// DomainType domain role name.
		/// Description for Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/DomainType.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="MetaModel", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/DomainType.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2d11c2a8-3256-474e-86a8-e0e729c2aaa2")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/DomainType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/DomainType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainType DomainType
		{
			// Mirror of the MetaModel property for the target end, keyed by DomainTypeDomainRoleId
			// instead of the source role id.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the child end of this link; as with the source end, an unset player comes
				// back as null through the cast.
				return ((global::Synedor.PDE.LanguageDSL.DomainType)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, MetaModelHasDomainTypes.DomainTypeDomainRoleId)));
			}
			// Replacing the target end moves this link onto another DomainType, which then counts
			// this link against its multiplicity of One.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, MetaModelHasDomainTypes.DomainTypeDomainRoleId, value);
			}
		}
		/// <summary>
		/// DomainTypeDomainRoleId domain role id.
		/// Description for Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes/DomainType.Description
		/// </summary>
		public static readonly global::System.Guid DomainTypeDomainRoleId = new global::System.Guid(0x2d11c2a8, 0x3256, 0x474e, 134, 168, 224, 231, 41, 194, 170, 162);

		#endregion
		#region Collection helpers

		/// <summary>
		/// Helper method to get all link instances on a one-to-many role
		/// of type 'MetaModel -&gt; DomainTypes'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType> GetDomainTypes(global::Synedor.PDE.LanguageDSL.MetaModel element)
		{
			// Returns the children themselves, not the links, as a typed collection keyed by the
			// source role id; it is obtained from the store for this call, so it reflects the
			// MetaModel's links at that time.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType>, global::Synedor.PDE.LanguageDSL.DomainType>(element, MetaModelHasDomainTypes.MetaModelDomainRoleId);
		}
		#endregion
		#region Role Navigation
		/// <summary>
		/// Navigate the 'MetaModel -&gt; DomainTypes' link
		/// type instances from a MetaModel instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes> GetLinksToDomainTypes(global::Synedor.PDE.LanguageDSL.MetaModel metaModelInstance)
		{
			// Unlike GetDomainTypes this yields the link objects, read-only, for callers that need
			// the relationship instance rather than the child element.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>(metaModelInstance, MetaModelHasDomainTypes.MetaModelDomainRoleId);
		}

		/// <summary>
		/// Navigate the 'DomainType' link
		/// type instances from a DomainType instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes GetLinkToMetaModel(global::Synedor.PDE.LanguageDSL.DomainType domainTypeInstance)
		{
			// Debug.Assert runs only in DEBUG builds; it counts the child's parent links to check
			// the multiplicity of One, so in release builds a second link would pass unnoticed and
			// the first one would win.
			global::System.Diagnostics.Debug.Assert(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>(domainTypeInstance, MetaModelHasDomainTypes.DomainTypeDomainRoleId).Count <= 1, "Multiplicity of DomainType not obeyed.");
			// The links are fetched again here, apart from the assertion, so release builds, where
			// the assertion call is removed, still get the list.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>(domainTypeInstance, MetaModelHasDomainTypes.DomainTypeDomainRoleId);
			// Zero links, as for a DomainType not yet embedded, gives null; otherwise the first
			// link is returned, which under the multiplicity rule is the only one.
			if (links.Count == 0) return null; 
			else return links[0];
		}
		#endregion
		#region LinkFactory methods

		/// <summary>
		/// Navigate from 'MetaModel' to 'DomainType' across
		/// a 'MetaModel -&gt; DomainTypes' link.
		/// </summary>
		/// <param name='source'>Source instance to filter on</param>
		/// <param name='target'>Target instance to filter on</param>
		/// <returns>
		/// <see cref="System.Collections.ObjectModel.ReadOnlyCollection"/>
		/// of <see cref="MetaModelHasDomainTypes"/> instances.
		/// </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes> GetLinks(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.DomainType target)
		{
			// Collects every link from source whose child equals target into a fresh local list,
			// so the result is empty rather than null when nothing matches.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes> list = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>();
			// Only the source's own links are scanned, so the work grows with the number of
			// children the MetaModel has, not with the size of the store.
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes link in global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>(source, MetaModelHasDomainTypes.MetaModelDomainRoleId))
			{
				// Equals is called on target, so a null target throws NullReferenceException once
				// source has a link, but yields an empty list when source has none. Example:
				// children A and B with target B skips A and adds B's link.
				if ((target.Equals(link.DomainType)))
				{
					list.Add(link);
				}
			}
			// The read-only wrapper stops callers from adding to the result; it is a view over the
			// local list, which nothing else holds, so later store changes do not show up in it.
			return list.AsReadOnly();
		}

		/// <summary>
		/// Retrieve link (if it exists) between the two given elements.
		/// </summary>
		/// <param name='source'>Source model element.</param>
		/// <param name='target'>Target model element.</param>
		/// <returns>
		/// <see cref="MetaModelHasDomainTypes"/>,
		/// <see langword="null"/> if not found.
		/// </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes GetLink(global::Synedor.PDE.LanguageDSL.MetaModel source, global::Synedor.PDE.LanguageDSL.DomainType target)
		{
			// Same scan as GetLinks, but it stops at the first match, so at most one link comes
			// back even if several were to match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes>(source, MetaModelHasDomainTypes.MetaModelDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes link in links)
			{
				// The null-target rule of GetLinks holds here as well. Example: children A and B
				// with target B returns on the second pass; target C runs through both and falls
				// out of the loop.
				if ((target.Equals(link.DomainType)))
				{
					// Returning inside the loop ends the scan at the first match in the order
					// GetElementLinks lists the links.
					return link;
				}
			}
			// No match, including a MetaModel with no children, gives null rather than an
			// exception.
			return null;
		}
		#endregion
	}
	#endregion
	#region DomainEnumerationHasLiterals domain relationship

	/// <summary>
	/// LanguageDSL domain relationship.
	/// Description for Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8f8f4505-99ac-4081-b0a9-cc5956012fff")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding=true)]
	[global::System.CLSCompliant(true)]
	public class DomainEnumerationHasLiterals : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructors, etc.
		/// <summary>
		/// DomainEnumerationHasLiterals domain relationship constructor.
		/// </summary>
		public DomainEnumerationHasLiterals(global::Synedor.PDE.LanguageDSL.DomainEnumeration source, global::Synedor.PDE.LanguageDSL.EnumerationLiteral target)
			: base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId, target) },null)
		{
		}

		/// <summary>
		/// DomainEnumerationHasLiterals domain relationship constructor
		/// </summary>
		public DomainEnumerationHasLiterals(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}

		/// <summary>
		/// DomainEnumerationHasLiterals domain relationship constructor.
		/// </summary>
		public DomainEnumerationHasLiterals(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainEnumerationHasLiterals.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainEnumerationHasLiterals domain relationship constructor
		/// </summary>
		public DomainEnumerationHasLiterals(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// DomainEnumerationHasLiterals domain relationship constructor.
		/// </summary>
		public DomainEnumerationHasLiterals(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// The Id of this domain relationship.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x8f8f4505, 0x99ac, 0x4081, 176, 169, 204, 89, 86, 1, 47, 255);
		#endregion
		#region Domain roles
		/// <summary>
		/// DomainEnumeration domain role name.
		/// Description for Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/DomainEnumeration.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="Literals", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/DomainEnumeration.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("cadec460-46d8-422a-8ac6-fec13f3961b5")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/DomainEnumeration.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/DomainEnumeration.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainEnumeration DomainEnumeration
		{
			// Same pattern as the MetaModel property of the first relationship: both accessors go
			// straight to the store through DomainEnumerationDomainRoleId, so the value is never
			// stale.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A null role player passes through the cast, so a link whose source end is unset
				// reads as null here.
				return ((global::Synedor.PDE.LanguageDSL.DomainEnumeration)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId)));
			}
			// Assigning a different DomainEnumeration reattaches this link, and with it the
			// literal, to that enumeration; the change needs an open store transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The source role id keeps this setter on the enumeration end; the literal end is
				// changed only through EnumerationLiteralDomainRoleId.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId, value);
			}
		}
		/// <summary>
		/// GetDomainEnumeration method.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainEnumeration GetDomainEnumeration(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
		{
			// Follows the literal's EnumerationLiteral role to its owning enumeration; the as-cast
			// makes the result null when the literal has no link or the element found is not a
			// DomainEnumeration.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainEnumeration);
		}

		/// <summary>
		/// SetDomainEnumeration method.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDomainEnumeration(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, global::Synedor.PDE.LanguageDSL.DomainEnumeration newDomainEnumeration)
		{
			// Because a literal may have only one parent link, this replaces the literal's current
			// enumeration instead of adding a second owner.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId, newDomainEnumeration);
		}
		/// <summary>
		/// DomainEnumerationDomainRoleId domain role id.
		/// Description for Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/DomainEnumeration.Description
		/// </summary>
		public static readonly global::System.Guid DomainEnumerationDomainRoleId = new global::System.Guid(0xcadec460, 0x46d8, 0x422a, 138, 198, 254, 193, 63, 57, 97, 181);

		/// <summary>
		/// EnumerationLiteral domain role name.
		/// Description for Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/EnumerationLiteral.Description
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DomainEnumeration", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/EnumerationLiteral.PropertyDisplayName", Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One, PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a9c39750-864d-4381-958c-c90b5cd7151c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/EnumerationLiteral.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/EnumerationLiteral.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.EnumerationLiteral EnumerationLiteral
		{
			// Target-end counterpart of the DomainEnumeration property, read and written through
			// EnumerationLiteralDomainRoleId.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Returns the literal held by this link, or null when that end is unset.
				return ((global::Synedor.PDE.LanguageDSL.EnumerationLiteral)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId)));
			}
			// Moving the target end hands this link to another literal, which then counts it
			// against its multiplicity of One.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId, value);
			}
		}
		/// <summary>
		/// EnumerationLiteralDomainRoleId domain role id.
		/// Description for Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals/EnumerationLiteral.Description
		/// </summary>
		public static readonly global::System.Guid EnumerationLiteralDomainRoleId = new global::System.Guid(0xa9c39750, 0x864d, 0x4381, 149, 140, 201, 11, 92, 215, 21, 28);

		#endregion
		#region Collection helpers

		/// <summary>
		/// Helper method to get all link instances on a one-to-many role
		/// of type 'DomainEnumeration -&gt; Literals'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EnumerationLiteral> GetLiterals(global::Synedor.PDE.LanguageDSL.DomainEnumeration element)
		{
			// Gives the enumeration's literals as elements rather than links, keyed by the source
			// role id and obtained from the store for this call.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EnumerationLiteral>, global::Synedor.PDE.LanguageDSL.EnumerationLiteral>(element, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId);
		}
		#endregion
		#region Role Navigation
		/// <summary>
		/// Navigate the 'DomainEnumeration -&gt; Literals' link
		/// type instances from a DomainEnumeration instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals> GetLinksToLiterals(global::Synedor.PDE.LanguageDSL.DomainEnumeration domainEnumerationInstance)
		{
			// Returns the link objects on the enumeration side, read-only, for callers that need
			// the relationship itself rather than each literal.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>(domainEnumerationInstance, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId);
		}

		/// <summary>
		/// Navigate the 'EnumerationLiteral' link
		/// type instances from a EnumerationLiteral instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals GetLinkToDomainEnumeration(global::Synedor.PDE.LanguageDSL.EnumerationLiteral enumerationLiteralInstance)
		{
			// Checked only in DEBUG builds: the literal should have no more than one parent link;
			// in release builds an extra link is not reported and the first one is used.
			global::System.Diagnostics.Debug.Assert(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>(enumerationLiteralInstance, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId).Count <= 1, "Multiplicity of EnumerationLiteral not obeyed.");
			// Fetches the links a second time, separately from the assertion, so the lookup still
			// works when the assertion call is removed.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>(enumerationLiteralInstance, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId);
			// A literal not yet attached to any enumeration gives null; otherwise the single
			// expected link at index 0 is returned.
			if (links.Count == 0) return null; 
			else return links[0];
		}
		#endregion
		#region LinkFactory methods

		/// <summary>
		/// Navigate from 'DomainEnumeration' to 'EnumerationLiteral' across
		/// a 'DomainEnumeration -&gt; Literals' link.
		/// </summary>
		/// <param name='source'>Source instance to filter on</param>
		/// <param name='target'>Target instance to filter on</param>
		/// <returns>
		/// <see cref="System.Collections.ObjectModel.ReadOnlyCollection"/>
		/// of <see cref="DomainEnumerationHasLiterals"/> instances.
		/// </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals> GetLinks(global::Synedor.PDE.LanguageDSL.DomainEnumeration source, global::Synedor.PDE.LanguageDSL.EnumerationLiteral target)
		{
			// Builds a new list of every link from the enumeration to the given literal; with no
			// match the list simply stays empty.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals> list = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>();
			// Scans only the enumeration's own literal links, so the cost follows the number of
			// literals it owns.
			foreach (global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals link in global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>(source, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId))
			{
				// A null target throws on this Equals call only when the enumeration has at least
				// one literal. Example: literals Red and Green with target Green skips Red and
				// keeps Green's link.
				if ((target.Equals(link.EnumerationLiteral)))
				{
					// Each match is kept, so the result would list every link to the same literal
					// if more than one existed.
					list.Add(link);
				}
			}
			// The read-only view stops callers from changing the result; it wraps a local list and
			// does not follow later changes to the store.
			return list.AsReadOnly();
		}

		/// <summary>
		/// Retrieve link (if it exists) between the two given elements.
		/// </summary>
		/// <param name='source'>Source model element.</param>
		/// <param name='target'>Target model element.</param>
		/// <returns>
		/// <see cref="DomainEnumerationHasLiterals"/>,
		/// <see langword="null"/> if not found.
		/// </returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals GetLink(global::Synedor.PDE.LanguageDSL.DomainEnumeration source, global::Synedor.PDE.LanguageDSL.EnumerationLiteral target)
		{
			// Single-result form of GetLinks over the same links of the source enumeration.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals>(source, DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId);
			// Iterates in the order GetElementLinks supplies, so when several links match, the
			// earliest listed one is the one returned.
			foreach (global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals link in links)
			{
				// Same null-target behaviour as in GetLinks. Example: literals Red and Green with
				// target Blue checks both, matches neither, and falls out of the loop.
				if ((target.Equals(link.EnumerationLiteral)))
				{
					// Leaves at the first match without looking at the remaining links.
					return link;
				}
			}
			// Reached when no link matches or the enumeration has no literals at all; callers get
			// null rather than an exception.
			return null;
		}
		#endregion
	}
	#endregion
}
