/*
 * Registers one language with a modeling Store, and gives it shared resources and custom element
 * operations. A Store creates a LanguageDSLDomainModel with the fixed DomainModelId. The base
 * DomainModel then asks two methods for types: one for the generated domain classes and
 * relationship classes, and one for the rules written by hand. Localized text comes through two
 * steps: the ResourceManager instance property forwards to the static SingletonResourceManager,
 * which forwards to DomainModelResx. DomainModelResx builds a single ResourceManager the first
 * time it is read, from ResourceBaseName and its own assembly, and caches it in a static field.
 * CreateElementOperations returns a CustomElementOperations object for each partition that asks
 * for one.
 */
namespace Synedor.PDE.LanguageDSL
{
	#region LanguageDSL domain model

	/// <summary>
	/// DomainModel LanguageDSLDomainModel.
	/// The domain model the host hands to a new Store: it lists the domain classes and
	/// relationships of the language, the rules that keep a model consistent, and the
	/// resources that the display names, descriptions and categories come from.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("3c1c7b72-5c6e-4bd6-9b0e-0f1f5d6a8e21")]
	[global::System.CLSCompliant(true)]
	public partial class LanguageDSLDomainModel : global::Microsoft.VisualStudio.Modeling.DomainModel
	{
		#region Constructor, domain model Id

		/// <summary>
		/// LanguageDSLDomainModel domain model Id.
		/// </summary>
		public static readonly global::System.Guid DomainModelId = new global::System.Guid(0x3c1c7b72, 0x5c6e, 0x4bd6, 0x9b, 0x0e, 0x0f, 0x1f, 0x5d, 0x6a, 0x8e, 0x21);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="store">Store containing the domain model.</param>
		public LanguageDSLDomainModel(global::Microsoft.VisualStudio.Modeling.Store store)
			: base(store, DomainModelId)
		{
		}

		#endregion
		#region Domain model reflection

		/// <summary>
		/// Gets the list of generated domain model types (classes, rules, relationships).
		/// </summary>
		/// <returns>List of types.</returns>
		protected sealed override global::System.Type[] GetGeneratedDomainModelTypes()
		{
			// The array mixes domain classes such as InheritanceNode, DomainClass and MetaModel
			// with relationship classes whose names read Source-Has-Target or
			// Source-References-Target. The base DomainModel reflects over these types to register
			// their domain class and relationship data. A type left out of this array is therefore
			// not registered by this model, so a new domain class or relationship must get its
			// typeof entry here. Code that looks up a class by its DomainClassId in the
			// DomainDataDirectory depends on that registration. An example is a serializer that
			// walks the descendants of InheritanceNode. The order of entries is not grouped by
			// kind, and nothing in this method depends on it.
			return new global::System.Type[]
			{
				typeof(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClass),
				typeof(global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.RelationshipShapeClass),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.DomainClass),
				typeof(global::Synedor.PDE.LanguageDSL.ModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.PresentationElementClass),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainModel),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.ExternModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.AttributedDomainElement),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainClass),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedIdProperty),
				typeof(global::Synedor.PDE.LanguageDSL.RootDiagramNode),
				typeof(global::Synedor.PDE.LanguageDSL.GeneratedDomainElement),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceNode),
				typeof(global::Synedor.PDE.LanguageDSL.BaseModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingNode),
				typeof(global::Synedor.PDE.LanguageDSL.RootNode),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.InheritanceNode),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRole),
				typeof(global::Synedor.PDE.LanguageDSL.ExternViewContext),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationClass),
				typeof(global::Synedor.PDE.LanguageDSL.ViewContext),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainRole),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationAttributeElement),
				typeof(global::Synedor.PDE.LanguageDSL.CreditItem),
				typeof(global::Synedor.PDE.LanguageDSL.DesignerDiagramClass),
				typeof(global::Synedor.PDE.LanguageDSL.InformationItem),
				typeof(global::Synedor.PDE.LanguageDSL.ExternalType),
				typeof(global::Synedor.PDE.LanguageDSL.DomainEnumeration),
				typeof(global::Synedor.PDE.LanguageDSL.DomainProperty),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNode),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNode),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingRSNode),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModel),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode),
				typeof(global::Synedor.PDE.LanguageDSL.NamedDomainElement),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassNode),
				typeof(global::Synedor.PDE.LanguageDSL.BaseMetaModel),
				typeof(global::Synedor.PDE.LanguageDSL.LinkItem),
				typeof(global::Synedor.PDE.LanguageDSL.BaseViewContext),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelLibrary),
				typeof(global::Synedor.PDE.LanguageDSL.PropertyGridEditor),
				typeof(global::Synedor.PDE.LanguageDSL.DomainModelTreeView),
				typeof(global::Synedor.PDE.LanguageDSL.View),
				typeof(global::Synedor.PDE.LanguageDSL.ModelTree),
				typeof(global::Synedor.PDE.LanguageDSL.DomainElement),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClass),
				typeof(global::Synedor.PDE.LanguageDSL.EnumerationLiteral),
				typeof(global::Synedor.PDE.LanguageDSL.Validation),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationModel),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramTreeNode),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClassView),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramView),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationElement),
				typeof(global::Synedor.PDE.LanguageDSL.AdditionalInformation),
				typeof(global::Synedor.PDE.LanguageDSL.FurtherInformation),
				typeof(global::Synedor.PDE.LanguageDSL.DomainType),
				typeof(global::Synedor.PDE.LanguageDSL.ModelTreeNode),
				typeof(global::Synedor.PDE.LanguageDSL.Credits),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationModelHasChildren),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass),
				typeof(global::Synedor.PDE.LanguageDSL.CreditsHasCreditItems),
				typeof(global::Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation),
				typeof(global::Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation),
				typeof(global::Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasModelContexts),
				typeof(global::Synedor.PDE.LanguageDSL.ViewHasViewContexts),
				typeof(global::Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor),
				typeof(global::Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.ViewHasModelTree),
				typeof(global::Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors),
				typeof(global::Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView),
				typeof(global::Synedor.PDE.LanguageDSL.ViewContextHasDiagramView),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses),
				typeof(global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasView),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships),
				typeof(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements),
				typeof(global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget),
				typeof(global::Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes),
				typeof(global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews),
				typeof(global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass),
				typeof(global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship),
				typeof(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource),
				typeof(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes),
				typeof(global::Synedor.PDE.LanguageDSL.MetaModelHasValidation),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole),
				typeof(global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes),
				typeof(global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode)
			};
		}

		/// <summary>
		/// Gets the custom domain model types: the rules that keep a model consistent while it is edited.
		/// </summary>
		/// <returns>List of types.</returns>
		protected override global::System.Type[] GetCustomDomainModelTypes()
		{
			// These are kept apart from the generated types and are the rule classes named in this
			// model: add rules, delete rules and property-changed rules for domain properties,
			// relationships, roles, shape classes and serialization elements. Listing a rule here
			// is what registers it with the model. A rule class that exists in the assembly but is
			// not returned here is not registered through this domain model.
			return new global::System.Type[]
			{
				typeof(global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDCDeleteRule),
				typeof(global::Synedor.PDE.LanguageDSL.DomainPropertyAddRule),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRelationshipPropertyChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.DomainRolePropertyChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.DomainTypePropertyChangeRule),
				typeof(global::Synedor.PDE.LanguageDSL.EmbeddingRelationshipPropertyChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContextAddRule),
				typeof(global::Synedor.PDE.LanguageDSL.ModelContextAddRule),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesSRNodesDeleteRule),
				typeof(global::Synedor.PDE.LanguageDSL.ReferenceRelationshipPropertyChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesRRAddRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationDomainClassDeleteRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationDomainRelationshipChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializationModelPropertyChangeRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainModelChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipChangedRule),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClassAddRule),
				typeof(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClassDeleteRule)
			};
		}

		#endregion
		#region Resources and element operations

		/// <summary>
		/// The base name of this model's resources.
		/// </summary>
		public const string ResourceBaseName = "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx";

		/// <summary>
		/// Gets the DomainModel's ResourceManager. If the ResourceManager does not already exist, then it is created.
		/// </summary>
		public override global::System.Resources.ResourceManager ResourceManager
		{
			// DebuggerStepThrough makes the debugger step over this getter, so stepping into a
			// resource lookup lands in the ResourceManager code and not in this forwarding
			// property.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance property gives no manager of its own. It returns the static one, so
				// every LanguageDSLDomainModel in every Store shares the same ResourceManager and
				// its cache of loaded resource sets.
				return LanguageDSLDomainModel.SingletonResourceManager;
			}
		}

		/// <summary>
		/// Gets the Singleton ResourceManager for this domain model.
		/// </summary>
		public static global::System.Resources.ResourceManager SingletonResourceManager
		{
			// Also marked DebuggerStepThrough, so the debugger passes over this one-line forward
			// as well.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This static entry point lets code that holds no domain model instance, such as
				// attribute-driven display names or categories, reach the same resources. It
				// forwards to DomainModelResx, which creates the manager lazily. Reading this
				// property is what triggers that creation the first time.
				return global::Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx.ResourceManager;
			}
		}

		/// <summary>
		/// Creates the element operations of this model: the custom ones that support IMergeElements.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.ElementOperations CreateElementOperations(global::System.IServiceProvider serviceProvider, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// A new CustomElementOperations is built on every call from the given service provider
			// and partition, and nothing is cached here. The base type is ElementOperations, so
			// callers that cast to the merge interface get the custom behavior only because this
			// override replaces the default operations object.
			return new global::Synedor.PDE.LanguageDSL.CustomElementOperations(serviceProvider, partition);
		}

		#endregion
	}

	#endregion
}

namespace Synedor.PDE.LanguageDSL.GeneratedCode
{
	/// <summary>
	/// A strongly-typed resource class for the domain model resources.
	/// </summary>
	internal class DomainModelResx
	{
		/// <summary>
		/// Shared by all callers for the lifetime of the AppDomain. It stays null until the
		/// ResourceManager property is first read, and is then set once and reused.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			// Lazy creation means that no ResourceManager, and no probing for satellite
			// assemblies, happens until some display name, description or category is actually
			// requested.
			get
			{
				// ReferenceEquals tests for the unset field directly by reference. It is true only
				// on the first read, or on any read that happens before the field has been
				// assigned.
				if (object.ReferenceEquals(resourceMan, null))
				{
					// The base name is ResourceBaseName from the domain model, and the assembly is
					// the one that contains DomainModelResx. That pairing makes the manager look
					// for the embedded resource of that name in this assembly and in its
					// culture-specific satellites. If the embedded resource name does not match
					// the base name, creation still succeeds. The failure appears later, when a
					// string is requested, as a MissingManifestResourceException from the
					// ResourceManager.
					resourceMan = new global::System.Resources.ResourceManager(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel.ResourceBaseName, typeof(DomainModelResx).Assembly);
				}
				// Every read after the first returns the cached instance. That is why the domain
				// model's instance property and static property always hand out the same object.
				return resourceMan;
			}
		}
	}
}
