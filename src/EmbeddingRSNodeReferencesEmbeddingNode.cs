using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

#pragma warning disable 1591		// Ignore "Missing XML Comment" warning

namespace Synedor.PDE.LanguageDSL
{
	#region EmbeddingNodesEmbeddingRSNode
	#region EmbeddingNodesEmbeddingRSNode
	/// <summary>
	/// ReferenceTo EmbeddingNodesEmbeddingRSNode: EmbeddingRSNode.
	/// ReferencedBy EmbeddingNodesEmbeddingRSNode: EmbeddingNode.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[DomainObjectId("10be6552-ffbc-424d-8b86-5189ff3fc1ec")]
	[DomainRelationship]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Diagnostics.Debug.Assert(System.Boolean,System.String)", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Runtime.Serialization.DataContractSerializer.IsStartObject(System.Xml.XmlDictionaryReader)", Justification = "Generated code.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Generated code.")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class EmbeddingRSNodeReferencesEmbeddingNode : ElementLink
	{
		#region Constructor, domain class Id
		/// <summary>
		/// EmbeddingNodesEmbeddingRSNode domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x10be6552, 0xffbc, 0x424d, 0x8b, 0x86, 0x51, 0x89, 0xff, 0x3f, 0xc1, 0xec);
		/// <summary>
		/// EmbeddingNodesEmbeddingRSNode domain role Id.
		/// </summary>
		public static readonly Guid EmbeddingRSNodeDomainRoleId = new Guid(0x82218ca0, 0xe059, 0x4767, 0x9a, 0x52, 0x30, 0x39, 0x8f, 0x3d, 0x24, 0xce);
		/// <summary>
		/// EmbeddingNodesEmbeddingRSNode domain role Id.
		/// </summary>
		public static readonly Guid EmbeddingNodeDomainRoleId = new Guid(0x6fc773cf, 0x324b, 0x49af, 0xb3, 0xe7, 0x5a, 0x3c, 0xf9, 0xa3, 0x8b, 0x83);
		/// <summary>
		/// Constructor. Links source and target with an instance of a EmbeddingRSNodeReferencesEmbeddingNode link.
		/// </summary>
		public EmbeddingRSNodeReferencesEmbeddingNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode source, global::Synedor.PDE.LanguageDSL.EmbeddingNode target) : 
				base( (source != null) ? source.Partition : null, new RoleAssignment(EmbeddingRSNodeDomainRoleId, source), new RoleAssignment(EmbeddingNodeDomainRoleId, target))
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EmbeddingRSNodeReferencesEmbeddingNode(global::Microsoft.VisualStudio.Modeling.Store store, params RoleAssignment[] roleAssignments)
			: this(store, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created. Can be null.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Generated code.")]
		public EmbeddingRSNodeReferencesEmbeddingNode(global::Microsoft.VisualStudio.Modeling.Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public EmbeddingRSNodeReferencesEmbeddingNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created. Can be null.</param>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Generated code.")]
		public EmbeddingRSNodeReferencesEmbeddingNode(global::Microsoft.VisualStudio.Modeling.Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		#region Role/Property accessors
		/// <summary>
		/// Gets or sets EmbeddingNodesEmbeddingRSNode domain role EmbeddingRSNode.
		/// Reference to EmbeddingRSNode made by EmbeddingNode.
		/// </summary>
		[DomainRole(DomainRoleOrder.Source, PropertyName = "EmbeddingNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingRSNode.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingRSNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingRSNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("82218ca0-e059-4767-9a52-30398f3d24ce")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Generated code.")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRSNode EmbeddingRSNode
		{
			[DebuggerStepThrough]
			get
			{
				// A direct cast, so a player of another type throws. An unset player gives null.
				return (EmbeddingRSNode) DomainRoleInfo.GetRolePlayer(this, EmbeddingRSNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// This must run inside a store transaction, like every other change to the model.
				DomainRoleInfo.SetRolePlayer(this, EmbeddingRSNodeDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets EmbeddingNodesEmbeddingRSNode domain role EmbeddingNode.
		/// Reference to EmbeddingNode made by EmbeddingRSNode.
		/// </summary>
		[DomainRole(DomainRoleOrder.Target, PropertyName = "EmbeddingRSNode", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingNode.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode/EmbeddingNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("6fc773cf-324b-49af-b3e7-5a3cf9a38b83")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Generated code.")]
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingNode EmbeddingNode
		{
			[DebuggerStepThrough]
			get
			{
				// A direct cast, so a player of another type throws. An unset player gives null.
				return (EmbeddingNode) DomainRoleInfo.GetRolePlayer(this, EmbeddingNodeDomainRoleId);
			}
			[DebuggerStepThrough]
			set
			{
				// This must run inside a store transaction. Both roles of this relationship have
				// multiplicity One.
				DomainRoleInfo.SetRolePlayer(this, EmbeddingNodeDomainRoleId, value);
			}
		}
		#endregion
		#region Linked element accessors
		#region Static accessors
		/// <summary>
		/// Gets the related EmbeddingRSNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingRSNode GetEmbeddingRSNode(global::Synedor.PDE.LanguageDSL.EmbeddingNode element)
		{
			// The role id is the one the given EmbeddingNode plays, so the player at the other end
			// comes back. The result is null when there is no link or when the type differs.
			return DomainRoleInfo.GetLinkedElement(element, EmbeddingNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingRSNode;
		}
		/// <summary>
		/// Sets the related EmbeddingRSNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static void SetEmbeddingRSNode(global::Synedor.PDE.LanguageDSL.EmbeddingNode element, global::Synedor.PDE.LanguageDSL.EmbeddingRSNode newEmbeddingRSNode)
		{
			// newEmbeddingRSNode becomes the opposite player of the EmbeddingNode's role. This
			// requires an open store transaction.
			DomainRoleInfo.SetLinkedElement(element, EmbeddingNodeDomainRoleId, newEmbeddingRSNode);
		}
		/// <summary>
		/// Gets the related EmbeddingNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingNode GetEmbeddingNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode element)
		{
			// The role id is the one the given EmbeddingRSNode plays. The "as" cast gives null
			// when unlinked.
			return DomainRoleInfo.GetLinkedElement(element, EmbeddingRSNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingNode;
		}
		/// <summary>
		/// Sets the related EmbeddingNode instance.
		/// </summary>
        [DebuggerStepThrough]
		public static void SetEmbeddingNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode element, global::Synedor.PDE.LanguageDSL.EmbeddingNode newEmbeddingNode)
		{
			// newEmbeddingNode is set as the player opposite the EmbeddingRSNode's role. This
			// needs an open store transaction.
			DomainRoleInfo.SetLinkedElement(element, EmbeddingRSNodeDomainRoleId, newEmbeddingNode);
		}
		#endregion
		#endregion
		#region Element linking accessors
		#region Static accessors
		/// <summary>
		/// Gets a reference to the EmbeddingRSNodeReferencesEmbeddingNode link to which the given instance is related through a EmbeddingRSNodeReferencesEmbeddingNode relationship.
		/// Returns a null reference if no match was found.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode GetLinkToEmbeddingNode(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode embeddingRSNodeInstance)
		{
			// Both roles of this relationship are declared One, so each end expects at most one
			// link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode>(embeddingRSNodeInstance, EmbeddingRSNodeDomainRoleId);
			// The assert runs in debug builds only. A release build returns the first of several
			// links without complaint.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EmbeddingRSNode not obeyed.");
			// An unlinked EmbeddingRSNode gives null.
			if (links.Count == 0)
				return null;
			return links[0];
		}
		/// <summary>
		/// Gets a reference to the EmbeddingRSNodeReferencesEmbeddingNode link to which the given instance is related through a EmbeddingRSNodeReferencesEmbeddingNode relationship.
		/// Returns a null reference if no match was found.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode GetLinkToEmbeddingRSNode(global::Synedor.PDE.LanguageDSL.EmbeddingNode embeddingNodeInstance)
		{
			// The lookup runs from the EmbeddingNode side, using the role that end plays.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode>(embeddingNodeInstance, EmbeddingNodeDomainRoleId);
			// The assert is debug-only. With more than one link, the first one wins.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of EmbeddingNode not obeyed.");
			// An unlinked EmbeddingNode gives null.
			if (links.Count == 0)
				return null;
			return links[0];
		}
		/// <summary>
		/// Gets collection of EmbeddingRSNodeReferencesEmbeddingNode links created between the given source and target instances.
		/// </summary>
        [DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode> GetLinks(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode source, global::Synedor.PDE.LanguageDSL.EmbeddingNode target)
		{
			global::System.Collections.Generic.List<EmbeddingRSNodeReferencesEmbeddingNode> results = new global::System.Collections.Generic.List<EmbeddingRSNodeReferencesEmbeddingNode>();
			// Only the source's own links are scanned. With multiplicity One on the source role,
			// that is normally zero or one link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode>(source, EmbeddingRSNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode link in links)
			{
				// target must not be null, because Equals is called on it.
				if (target.Equals(link.EmbeddingNode))
				{
					results.Add(link);
				}
			}
			// The result is empty, never null, when the pair is not linked.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Gets a reference to the single EmbeddingRSNodeReferencesEmbeddingNode link created between the given source and target instances.
		/// Returns a null reference if no match was found.
		/// </summary>
        [DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode GetLink(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode source, global::Synedor.PDE.LanguageDSL.EmbeddingNode target)
		{
			// This is the same scan as GetLinks, but it returns the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode>(source, EmbeddingRSNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode link in links)
			{
				// target must not be null, because Equals is called on it.
				if (target.Equals(link.EmbeddingNode))
				{
					return link;
				}
			}
			// Null means no link joins this source and target.
			return null;
		}
		#endregion
		#endregion
	}
	#endregion
	#endregion
}
#pragma warning restore 1591
