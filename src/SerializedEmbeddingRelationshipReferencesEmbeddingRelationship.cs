/*
 * Defines a link type in the Visual Studio modeling store that ties one
 * SerializedEmbeddingRelationship (source role) to one EmbeddingRelationship (target role).
 * Constructors place the link either in the source element's partition or in the store's default
 * partition for DomainClassId, and bind the two ends through RoleAssignments keyed by the two role
 * ids declared at the end of the class. Static helpers start from either element and reach the
 * opposite element or the link itself through DomainRoleInfo, keyed by the role that the given
 * element plays. Instance properties read or rebind the ends of an existing link. Both roles
 * declare Multiplicity.One, and the single-link lookups check this only with a debug assertion.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship

	/// <summary>
	/// Relationship SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("af7e80d4-b14a-4917-ab68-a857899946bf")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	public partial class SerializedEmbeddingRelationshipReferencesEmbeddingRelationship : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship constructor.
		/// </summary>
		/// <param name="source">Source role player.</param>
		/// <param name="target">Target role player.</param>
		public SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship source, global::Synedor.PDE.LanguageDSL.EmbeddingRelationship target)
			: base(
			(source != null ? source.Partition : null), 
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(SerializedEmbeddingRelationshipDomainRoleId, source), 
			new global::Microsoft.VisualStudio.Modeling.RoleAssignment(EmbeddingRelationshipDomainRoleId, target), 
			null)
		{
		}

		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null) {}

		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship constructor.
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null ? store.DefaultPartitionForClass(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null) {}

		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship constructor.
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id and value pairs to set once the link is created.</param>
		public SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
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
		public static global::Synedor.PDE.LanguageDSL.EmbeddingRelationship GetEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship element)
		{
			// Passing the source role id tells the store that element plays the source role, so
			// the element at the opposite (target) end comes back; the "as" cast yields null when
			// no link exists instead of throwing.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, SerializedEmbeddingRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingRelationship;
		}

		/// <summary>
		/// Sets the target element during initialization.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship element, global::Synedor.PDE.LanguageDSL.EmbeddingRelationship newEmbeddingRelationship)
		{
			// Setting through the source role id makes newEmbeddingRelationship the target of this
			// element's link; this changes the store, so like every store change it must run
			// inside an open store transaction.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, SerializedEmbeddingRelationshipDomainRoleId, newEmbeddingRelationship);
		}

		/// <summary>
		/// Gets the source for the link.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship GetSerializedEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.EmbeddingRelationship element)
		{
			// Mirror of GetEmbeddingRelationship: the element plays the target role, so the source
			// at the other end is returned, or null when the element has no link of this type.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, EmbeddingRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship;
		}

		/// <summary>
		/// Sets the source element during initialization.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializedEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.EmbeddingRelationship element, global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship newSerializedEmbeddingRelationship)
		{
			// Mirror of SetEmbeddingRelationship from the target side. It also changes the store
			// and needs an open transaction.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, EmbeddingRelationshipDomainRoleId, newSerializedEmbeddingRelationship);
		}

		#endregion

		#region GetFirst methods for targets and sources

		/// <summary>
		/// Gets the source linked element from the ModelElement side as a single instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship GetLinkToEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship serializedEmbeddingRelationshipInstance)
		{
			// Collects every link of this relationship type in which the given element plays the
			// source role; the list holds the links themselves, not the elements at their other
			// ends.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>(serializedEmbeddingRelationshipInstance, global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId);
			// Source multiplicity is One, so more than one link means the model is inconsistent;
			// Debug.Assert runs only in debug builds, so a release build with two links silently
			// returns the first.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedEmbeddingRelationship not obeyed.");
			// No link yet is a normal state, for example while a model is still being built, so
			// null is returned rather than an exception thrown.
			if (links.Count == 0)
				return null;
			// With the multiplicity kept, index 0 is the only link; with one link L1, L1 is
			// returned.
			return links[0];
		}

		/// <summary>
		/// Gets the target linked element from the ModelElement side as a single instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship GetLinkToSerializedEmbeddingRelationship(global::Synedor.PDE.LanguageDSL.EmbeddingRelationship embeddingRelationshipInstance)
		{
			// Same lookup as GetLinkToEmbeddingRelationship, but keyed by the target role id, so
			// it finds links in which the given EmbeddingRelationship is the target.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>(embeddingRelationshipInstance, global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId);
			// Target multiplicity is also One; as above, the check exists only in debug builds.
			System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EmbeddingRelationship not obeyed.");
			// An EmbeddingRelationship that no serialized counterpart references yet gives null
			// here.
			if (links.Count == 0)
				return null;
			// The single link is returned; which source it points to can then be read through its
			// SerializedEmbeddingRelationship property.
			return links[0];
		}
		#endregion

		#region GetLink methods

		/// <summary>
		/// Finds existing links between SerializedEmbeddingRelationship and EmbeddingRelationship pairs.
		/// </summary>
		/// <returns>A read-only list of links, or empty list if no instance exists.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship source, global::Synedor.PDE.LanguageDSL.EmbeddingRelationship target)
		{
			// Results go into a fresh list, so later changes to the store's own link collection do
			// not alter what the caller gets back.
			System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> returnValue = new System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>();
			// Only links in which source plays the source role are scanned; links held by other
			// sources are never visited.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>(source, SerializedEmbeddingRelationshipDomainRoleId);
			// Each candidate is compared by its target end; a source with no links skips the loop
			// body and yields an empty list.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship link in links)
			{
				// target is dereferenced here, so it must be non-null whenever source has at least
				// one link. Example: source linked to E1 gives [L1] for GetLinks(source, E1) and
				// an empty list for GetLinks(source, E2).
				if (target.Equals(link.EmbeddingRelationship))
				{
					// Every match is kept, so the method still reports all duplicates even when
					// the One multiplicity is broken.
					returnValue.Add(link);
				}
			}
			// AsReadOnly wraps the list so callers can read but not add or remove entries.
			return returnValue.AsReadOnly();
		}

		/// <summary>
		/// Finds existing link between SerializedEmbeddingRelationship and EmbeddingRelationship pair.
		/// </summary>
		/// <returns>Link instance or null if no instance exists.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship GetLink(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship source, global::Synedor.PDE.LanguageDSL.EmbeddingRelationship target)
		{
			// Same scan as GetLinks, but it stops at the first match instead of gathering them
			// all.
			System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship>(source, SerializedEmbeddingRelationshipDomainRoleId);
			// Links are visited in the order the store returns them, which decides which link wins
			// if several point to the same target.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship link in links)
			{
				// As in GetLinks, target must be non-null whenever source has a link.
				if (target.Equals(link.EmbeddingRelationship))
				{
					// The first matching link is returned right away; later links are never
					// checked.
					return link;
				}
			}
			// Reached when source has no link or none of its links points to target.
			return null;
		}

		#endregion

		#endregion

		#region Public properties
		/// <summary>
		/// Gets SerializedEmbeddingRelationship value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="EmbeddingRelationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/SerializedEmbeddingRelationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("b4926cd6-a94a-4c74-8813-27e9917897ca")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/SerializedEmbeddingRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/SerializedEmbeddingRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship SerializedEmbeddingRelationship
		{
			// DebuggerStepThrough makes the debugger step over this accessor instead of into it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the element that plays the source role on this link; the cast assumes the
				// store holds a SerializedEmbeddingRelationship there, as the role declaration
				// requires.
				return (global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId);
			}
			// The setter changes the store, so it needs an open transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Rebinds the source end of this existing link to value; the link keeps its
				// identity while its source changes.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets EmbeddingRelationship value.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="SerializedEmbeddingRelationship", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/EmbeddingRelationship.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("055710e2-0d57-4cb9-8b51-62a68b7b0d80")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/EmbeddingRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship/EmbeddingRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRelationship EmbeddingRelationship
		{
			// Same debugger behaviour as the source accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target role player of this link, cast to EmbeddingRelationship.
				return (global::Synedor.PDE.LanguageDSL.EmbeddingRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId);
			}
			// Like the source setter, this one needs an open transaction.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Rebinds the target end of this link; because the target role also has
				// Multiplicity.One, the new target must not already be referenced by another link
				// of this type if the model is to stay consistent.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId, value);
			}
		}
		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xaf7e80d4, 0xb14a, 0x4917, 0xab, 0x68, 0xa8, 0x57, 0x89, 0x99, 0x46, 0xbf);
		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship source domain role id.
		/// </summary>
		public static readonly System.Guid SerializedEmbeddingRelationshipDomainRoleId = new System.Guid(0xb4926cd6, 0xa94a, 0x4c74, 0x88, 0x13, 0x27, 0xe9, 0x91, 0x78, 0x97, 0xca);
		/// <summary>
		/// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship domain relationship target domain role id.
		/// </summary>
		public static readonly System.Guid EmbeddingRelationshipDomainRoleId = new System.Guid(0x055710e2, 0x0d57, 0x4cb9, 0x8b, 0x51, 0x62, 0xa6, 0x8b, 0x7b, 0x0d, 0x80);
		#endregion
	}
	#endregion
}
