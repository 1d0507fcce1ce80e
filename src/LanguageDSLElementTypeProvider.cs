/*
 * Builds four static lookup tables over the LanguageDSL domain classes once per process, and
 * answers type, name and display-name queries from them. The Instance property creates the single
 * object on first read. Its constructor runs Initialize, which fills every table with
 * Dictionary.Add calls, so the tables stay empty until Instance has been read once. Lookups by id
 * go straight to a table. Lookups by ModelElement first take the id from GetDomainClass, and
 * lookups by Type first map the type back to an id through the reverse table. Display names are
 * stored as resource keys and are turned into text through
 * LanguageDSLDomainModel.SingletonResourceManager only when a caller asks for one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Resources;

using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Holds no per-instance data: all state lives in the static dictionaries, and the single
	/// instance exists to run Initialize once. The tables are static but are filled in an instance
	/// constructor, so running the private constructor a second time would call Dictionary.Add with
	/// keys already present and throw ArgumentException. Reaching the object only through Instance
	/// keeps construction to one run.
	/// </summary>
	public class LanguageDSLElementTypeProvider
	{
		#region Singleton implementation

		/// <summary>
		/// Starts null and is assigned only inside the Instance getter. Nothing in this class
		/// resets it, so the tables built by the first construction serve every later call for the
		/// life of the process.
		/// </summary>
		private static LanguageDSLElementTypeProvider elementTypeProvider = null;

		/// <summary>
		/// Singleton instance of LanguageDSLElementTypeProvider class.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static LanguageDSLElementTypeProvider Instance
		{
			// DebuggerStepThrough makes the debugger step over this getter, and the
			// DebuggerBrowsable attribute on the property keeps it out of debugger variable
			// windows. Neither attribute changes behaviour at run time.
			[DebuggerStepThrough]
			get
			{

				// On the first read the field is null, so a new instance is built and its
				// constructor fills the static tables. Every later read skips this branch and
				// returns the stored object without touching the tables again.
				if (elementTypeProvider == null)
				{
					// Constructing the instance here is what populates all four dictionaries. Any
					// lookup made through Instance therefore sees them already filled, while a
					// static dictionary read before this point would still be empty.
					elementTypeProvider = new LanguageDSLElementTypeProvider();
				}

				// The same object is returned on every read, so all callers share one set of
				// tables.
				return elementTypeProvider;

			}
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="LanguageDSLElementTypeProvider"/> class.
		/// </summary>
		private LanguageDSLElementTypeProvider()
		{
			// The tables are filled in the constructor, so they are populated exactly when the
			// singleton is created. The static fields are set by their initialisers before any
			// instance constructor runs, which is why Initialize can add to them even though they
			// are declared further down the class.
			Initialize();
		}


		/// <summary>
		/// initialize the dictionaries
		/// </summary>
		private void Initialize()
		{
			//create the dictionary for creation purposes
			domainClassToTypeDictionary.Add(MappingRelationshipShapeClass.DomainClassId, typeof(MappingRelationshipShapeClass));
			// Each entry keys a class's DomainClassId to the CLR type that GetTypeOfElement
			// returns for it. Dictionary.Add throws ArgumentException on a repeated key, so two
			// entries with the same id would abort Initialize and, with it, the first read of
			// Instance.
			domainClassToTypeDictionary.Add(ShapeClass.DomainClassId, typeof(ShapeClass));
			// Keyed by this class's own id and mapped to its own type. A lookup with the id of any
			// class derived from it does not fall back to this entry, because every method here
			// matches ids exactly.
			domainClassToTypeDictionary.Add(PresentationDomainClassElement.DomainClassId, typeof(PresentationDomainClassElement));
			// Worked lookup: GetTypeOfElement(EmbeddingRelationship.DomainClassId) finds this
			// entry and returns typeof(EmbeddingRelationship). A Guid with no entry leaves the out
			// value null, and null is returned instead of an exception.
			domainClassToTypeDictionary.Add(EmbeddingRelationship.DomainClassId, typeof(EmbeddingRelationship));
			domainClassToTypeDictionary.Add(RelationshipShapeClass.DomainClassId, typeof(RelationshipShapeClass));
			domainClassToTypeDictionary.Add(ReferenceRelationship.DomainClassId, typeof(ReferenceRelationship));
			// Worked lookup: GetTypeOfElement(DomainClass.DomainClassId) returns
			// typeof(DomainClass), GetTypeName gives "DomainClass", and GetTypeDisplayName asks
			// the resource manager for the key ending in ".DomainClass.DisplayName".
			domainClassToTypeDictionary.Add(DomainClass.DomainClassId, typeof(DomainClass));
			domainClassToTypeDictionary.Add(ModelContext.DomainClassId, typeof(ModelContext));
			domainClassToTypeDictionary.Add(PresentationElementClass.DomainClassId, typeof(PresentationElementClass));
			domainClassToTypeDictionary.Add(DomainRelationship.DomainClassId, typeof(DomainRelationship));
			domainClassToTypeDictionary.Add(LibraryModelContext.DomainClassId, typeof(LibraryModelContext));
			domainClassToTypeDictionary.Add(SerializedDomainModel.DomainClassId, typeof(SerializedDomainModel));
			domainClassToTypeDictionary.Add(SerializedReferenceRelationship.DomainClassId, typeof(SerializedReferenceRelationship));
			domainClassToTypeDictionary.Add(ExternModelContext.DomainClassId, typeof(ExternModelContext));
			// AttributedDomainElement is keyed by its own id only. The lookups use the exact id
			// they are given and never search parent classes, so this entry matches only elements
			// whose own domain class id is this one.
			domainClassToTypeDictionary.Add(AttributedDomainElement.DomainClassId, typeof(AttributedDomainElement));
			domainClassToTypeDictionary.Add(SerializedEmbeddingRelationship.DomainClassId, typeof(SerializedEmbeddingRelationship));
			domainClassToTypeDictionary.Add(SerializedDomainClass.DomainClassId, typeof(SerializedDomainClass));
			domainClassToTypeDictionary.Add(SerializedIdProperty.DomainClassId, typeof(SerializedIdProperty));
			domainClassToTypeDictionary.Add(RootDiagramNode.DomainClassId, typeof(RootDiagramNode));
			// Like the other plain entries, the key and the stored type come from the same class,
			// so a forward lookup followed by a reverse lookup returns the id that was started
			// with.
			domainClassToTypeDictionary.Add(GeneratedDomainElement.DomainClassId, typeof(GeneratedDomainElement));
			domainClassToTypeDictionary.Add(SerializedDomainProperty.DomainClassId, typeof(SerializedDomainProperty));
			domainClassToTypeDictionary.Add(ReferenceNode.DomainClassId, typeof(ReferenceNode));
			domainClassToTypeDictionary.Add(BaseModelContext.DomainClassId, typeof(BaseModelContext));
			domainClassToTypeDictionary.Add(EmbeddingNode.DomainClassId, typeof(EmbeddingNode));
			domainClassToTypeDictionary.Add(RootNode.DomainClassId, typeof(RootNode));
			domainClassToTypeDictionary.Add(SerializedRelationship.DomainClassId, typeof(SerializedRelationship));
			domainClassToTypeDictionary.Add(InheritanceNode.DomainClassId, typeof(InheritanceNode));
			domainClassToTypeDictionary.Add(DomainRole.DomainClassId, typeof(DomainRole));
			domainClassToTypeDictionary.Add(ExternViewContext.DomainClassId, typeof(ExternViewContext));
			domainClassToTypeDictionary.Add(SerializationClass.DomainClassId, typeof(SerializationClass));
			domainClassToTypeDictionary.Add(ViewContext.DomainClassId, typeof(ViewContext));
			domainClassToTypeDictionary.Add(SerializedDomainRole.DomainClassId, typeof(SerializedDomainRole));
			domainClassToTypeDictionary.Add(SerializationAttributeElement.DomainClassId, typeof(SerializationAttributeElement));
			domainClassToTypeDictionary.Add(CreditItem.DomainClassId, typeof(CreditItem));
			domainClassToTypeDictionary.Add(DesignerDiagramClass.DomainClassId, typeof(DesignerDiagramClass));
			domainClassToTypeDictionary.Add(InformationItem.DomainClassId, typeof(InformationItem));
			// First entry where the key and the value come from different classes. The key is the
			// id read from ExternalTypeBase, while the stored type is ExternalType.
			// GetTypeOfElement(ExternalTypeBase.DomainClassId) therefore returns
			// typeof(ExternalType).
			domainClassToTypeDictionary.Add(ExternalTypeBase.DomainClassId, typeof(ExternalType));
			// Same split as the entry above: DomainEnumerationBase supplies the id and
			// DomainEnumeration is the type returned for it. typeof(DomainEnumerationBase) gets no
			// entry in the reverse table, so GetTypeDisplayName(Type) returns null for it.
			domainClassToTypeDictionary.Add(DomainEnumerationBase.DomainClassId, typeof(DomainEnumeration));
			domainClassToTypeDictionary.Add(DomainProperty.DomainClassId, typeof(DomainProperty));
			// The id comes from TreeNodeBase and the type stored is TreeNode. Code that creates or
			// casts from this result gets TreeNode, not the class that declared the id.
			domainClassToTypeDictionary.Add(TreeNodeBase.DomainClassId, typeof(TreeNode));
			// ReferenceRSNodeBase supplies the id and ReferenceRSNode the type. The name table and
			// the resource-key table also use the ReferenceRSNode spelling for this id, so all
			// three answers for it agree.
			domainClassToTypeDictionary.Add(ReferenceRSNodeBase.DomainClassId, typeof(ReferenceRSNode));
			// EmbeddingRSNodeBase supplies the id and EmbeddingRSNode is returned. If a separate
			// id ever had to map to EmbeddingRSNode as well, the reverse table could hold only one
			// of them, because Add rejects a repeated type key.
			domainClassToTypeDictionary.Add(EmbeddingRSNodeBase.DomainClassId, typeof(EmbeddingRSNode));
			domainClassToTypeDictionary.Add(ShapeRelationshipNode.DomainClassId, typeof(ShapeRelationshipNode));
			// MetaModelBase supplies the id and MetaModel is the stored type. BaseMetaModel
			// further down is a separate entry with its own id and its own type, so neither one
			// stands in for the other in any table.
			domainClassToTypeDictionary.Add(MetaModelBase.DomainClassId, typeof(MetaModel));
			// The id is read from EmbeddingDiagramNodeBase and the value is EmbeddingDiagramNode,
			// following the same id-from-base, type-from-derived pattern as the entries above.
			domainClassToTypeDictionary.Add(EmbeddingDiagramNodeBase.DomainClassId, typeof(EmbeddingDiagramNode));
			domainClassToTypeDictionary.Add(NamedDomainElement.DomainClassId, typeof(NamedDomainElement));
			// ShapeClassNodeBase gives the id and ShapeClassNode the type. A caller holding
			// ShapeClassNodeBase.DomainClassId and expecting typeof(ShapeClassNodeBase) back would
			// get ShapeClassNode instead.
			domainClassToTypeDictionary.Add(ShapeClassNodeBase.DomainClassId, typeof(ShapeClassNode));
			// Keyed by BaseMetaModel's own id and mapped to itself, which is independent of the
			// MetaModelBase entry above despite the similar name.
			domainClassToTypeDictionary.Add(BaseMetaModel.DomainClassId, typeof(BaseMetaModel));
			domainClassToTypeDictionary.Add(LinkItem.DomainClassId, typeof(LinkItem));
			domainClassToTypeDictionary.Add(BaseViewContext.DomainClassId, typeof(BaseViewContext));
			// MetaModelLibraryBase supplies the id and MetaModelLibrary the type. GetTypeName for
			// this id gives "MetaModelLibrary", the derived spelling.
			domainClassToTypeDictionary.Add(MetaModelLibraryBase.DomainClassId, typeof(MetaModelLibrary));
			// PropertyGridEditorBase supplies the id and PropertyGridEditor the type. The reverse
			// entry keys typeof(PropertyGridEditor) back to the same id, so display-name lookups
			// by that type succeed.
			domainClassToTypeDictionary.Add(PropertyGridEditorBase.DomainClassId, typeof(PropertyGridEditor));
			// DomainModelTreeViewBase gives the id and DomainModelTreeView the type, in the same
			// split as the other entries whose key class ends in Base.
			domainClassToTypeDictionary.Add(DomainModelTreeViewBase.DomainClassId, typeof(DomainModelTreeView));
			// View is a plain entry: its own id maps to typeof(View), and typeof(View) maps back
			// to that same id in the reverse table.
			domainClassToTypeDictionary.Add(View.DomainClassId, typeof(View));
			domainClassToTypeDictionary.Add(ModelTree.DomainClassId, typeof(ModelTree));
			// DomainElement is keyed by its own id, so it answers only for elements whose domain
			// class is exactly DomainElement. An element of a derived class is reported under that
			// class's id instead.
			domainClassToTypeDictionary.Add(DomainElement.DomainClassId, typeof(DomainElement));
			domainClassToTypeDictionary.Add(DiagramClass.DomainClassId, typeof(DiagramClass));
			domainClassToTypeDictionary.Add(EnumerationLiteral.DomainClassId, typeof(EnumerationLiteral));
			domainClassToTypeDictionary.Add(Validation.DomainClassId, typeof(Validation));
			// SerializationModelBase supplies the id and SerializationModel is returned. The
			// matching name is "SerializationModel" and the resource key contains
			// ".SerializationModel.DisplayName".
			domainClassToTypeDictionary.Add(SerializationModelBase.DomainClassId, typeof(SerializationModel));
			domainClassToTypeDictionary.Add(DiagramTreeNode.DomainClassId, typeof(DiagramTreeNode));
			domainClassToTypeDictionary.Add(DiagramClassView.DomainClassId, typeof(DiagramClassView));
			// DiagramViewBase supplies the id and DiagramView the type. It is kept apart from
			// DiagramClassView just above, which is a plain self-keyed entry.
			domainClassToTypeDictionary.Add(DiagramViewBase.DomainClassId, typeof(DiagramView));
			domainClassToTypeDictionary.Add(SerializationElement.DomainClassId, typeof(SerializationElement));
			domainClassToTypeDictionary.Add(AdditionalInformation.DomainClassId, typeof(AdditionalInformation));
			domainClassToTypeDictionary.Add(FurtherInformation.DomainClassId, typeof(FurtherInformation));
			// DomainTypeBase supplies the id and DomainType the type. Worked case:
			// GetTypeOfElement(DomainTypeBase.DomainClassId) gives typeof(DomainType), but
			// GetTypeDisplayName(typeof(DomainTypeBase)) gives null, because only DomainType is a
			// key in the reverse table.
			domainClassToTypeDictionary.Add(DomainTypeBase.DomainClassId, typeof(DomainType));
			domainClassToTypeDictionary.Add(ModelTreeNode.DomainClassId, typeof(ModelTreeNode));
			domainClassToTypeDictionary.Add(Credits.DomainClassId, typeof(Credits));
			// Relationship kinds go through the same lookups as element classes. For a link
			// instance of this kind, GetTypeName(ModelElement) reads its id through GetDomainClass
			// and returns "SerializationModelHasChildren".
			domainClassToTypeDictionary.Add(SerializationModelHasChildren.DomainClassId, typeof(SerializationModelHasChildren));
			domainClassToTypeDictionary.Add(SerializationClassHasProperties.DomainClassId, typeof(SerializationClassHasProperties));
			domainClassToTypeDictionary.Add(SerializedDomainPropertyReferencesDomainProperty.DomainClassId, typeof(SerializedDomainPropertyReferencesDomainProperty));
			domainClassToTypeDictionary.Add(SerializedDomainRoleReferencesSerializationClass.DomainClassId, typeof(SerializedDomainRoleReferencesSerializationClass));
			domainClassToTypeDictionary.Add(CreditsHasCreditItems.DomainClassId, typeof(CreditsHasCreditItems));
			domainClassToTypeDictionary.Add(AdditionalInformationHasFurtherInformation.DomainClassId, typeof(AdditionalInformationHasFurtherInformation));
			domainClassToTypeDictionary.Add(FurtherInformationHasInformationItems.DomainClassId, typeof(FurtherInformationHasInformationItems));
			domainClassToTypeDictionary.Add(MetaModelHasAdditionalInformation.DomainClassId, typeof(MetaModelHasAdditionalInformation));
			domainClassToTypeDictionary.Add(AdditionalInformationHasCredits.DomainClassId, typeof(AdditionalInformationHasCredits));
			domainClassToTypeDictionary.Add(ShapeClassNodeReferencesShapeClass.DomainClassId, typeof(ShapeClassNodeReferencesShapeClass));
			domainClassToTypeDictionary.Add(SerializationModelHasSerializedDomainModel.DomainClassId, typeof(SerializationModelHasSerializedDomainModel));
			domainClassToTypeDictionary.Add(ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, typeof(ReferenceRSNodeReferencesShapeRelationshipNodes));
			domainClassToTypeDictionary.Add(ShapeClassReferencesDomainClass.DomainClassId, typeof(ShapeClassReferencesDomainClass));
			domainClassToTypeDictionary.Add(SerializationClassHasIdProperty.DomainClassId, typeof(SerializationClassHasIdProperty));
			// The long relationship names are used unchanged as the key class, the stored type and
			// the name string. Editing any one of them means editing the matching line in the
			// other three tables.
			domainClassToTypeDictionary.Add(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId, typeof(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship));
			domainClassToTypeDictionary.Add(SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId, typeof(SerializedReferenceRelationshipReferencesReferenceRelationship));
			domainClassToTypeDictionary.Add(SerializedRelationshipHasSerializedDomainRoles.DomainClassId, typeof(SerializedRelationshipHasSerializedDomainRoles));
			domainClassToTypeDictionary.Add(SerializedDomainClassReferencesDomainClass.DomainClassId, typeof(SerializedDomainClassReferencesDomainClass));
			domainClassToTypeDictionary.Add(MetaModelHasModelContexts.DomainClassId, typeof(MetaModelHasModelContexts));
			domainClassToTypeDictionary.Add(ViewHasViewContexts.DomainClassId, typeof(ViewHasViewContexts));
			domainClassToTypeDictionary.Add(DomainTypeReferencesPropertyGridEditor.DomainClassId, typeof(DomainTypeReferencesPropertyGridEditor));
			domainClassToTypeDictionary.Add(DomainRoleReferencesCustomPropertyGridEditor.DomainClassId, typeof(DomainRoleReferencesCustomPropertyGridEditor));
			domainClassToTypeDictionary.Add(ExternViewContextReferencesExternModelContext.DomainClassId, typeof(ExternViewContextReferencesExternModelContext));
			domainClassToTypeDictionary.Add(ViewHasModelTree.DomainClassId, typeof(ViewHasModelTree));
			domainClassToTypeDictionary.Add(ExternModelContextReferencesModelContext.DomainClassId, typeof(ExternModelContextReferencesModelContext));
			domainClassToTypeDictionary.Add(LibraryModelContextHasSerializationModel.DomainClassId, typeof(LibraryModelContextHasSerializationModel));
			domainClassToTypeDictionary.Add(MetaModelHasPropertyGridEditors.DomainClassId, typeof(MetaModelHasPropertyGridEditors));
			domainClassToTypeDictionary.Add(ViewContextHasDomainModelTreeView.DomainClassId, typeof(ViewContextHasDomainModelTreeView));
			domainClassToTypeDictionary.Add(ViewContextHasDiagramView.DomainClassId, typeof(ViewContextHasDiagramView));
			domainClassToTypeDictionary.Add(MetaModelHasMetaModelLibraries.DomainClassId, typeof(MetaModelHasMetaModelLibraries));
			domainClassToTypeDictionary.Add(MetaModelLibraryHasImportedLibrary.DomainClassId, typeof(MetaModelLibraryHasImportedLibrary));
			domainClassToTypeDictionary.Add(LibraryModelContextHasClasses.DomainClassId, typeof(LibraryModelContextHasClasses));
			domainClassToTypeDictionary.Add(ViewContextReferencesModelContext.DomainClassId, typeof(ViewContextReferencesModelContext));
			domainClassToTypeDictionary.Add(MetaModelHasView.DomainClassId, typeof(MetaModelHasView));
			domainClassToTypeDictionary.Add(LibraryModelContextHasDiagramClasses.DomainClassId, typeof(LibraryModelContextHasDiagramClasses));
			domainClassToTypeDictionary.Add(LibraryModelContextHasRelationships.DomainClassId, typeof(LibraryModelContextHasRelationships));
			domainClassToTypeDictionary.Add(DomainModelTreeViewHasModelTreeNodes.DomainClassId, typeof(DomainModelTreeViewHasModelTreeNodes));
			domainClassToTypeDictionary.Add(DomainRelationshipReferencesBaseRelationship.DomainClassId, typeof(DomainRelationshipReferencesBaseRelationship));
			// DomainRoleReferencesOpposite is keyed by its own id. Like every relationship entry
			// here, it maps to the relationship class itself and not to either role player.
			domainClassToTypeDictionary.Add(DomainRoleReferencesOpposite.DomainClassId, typeof(DomainRoleReferencesOpposite));
			domainClassToTypeDictionary.Add(DiagramClassHasPresentationElements.DomainClassId, typeof(DiagramClassHasPresentationElements));
			domainClassToTypeDictionary.Add(DomainClassReferencesBaseClass.DomainClassId, typeof(DomainClassReferencesBaseClass));
			domainClassToTypeDictionary.Add(EmbeddingRSNodeReferencesRelationship.DomainClassId, typeof(EmbeddingRSNodeReferencesRelationship));
			domainClassToTypeDictionary.Add(ShapeClassReferencesChildren.DomainClassId, typeof(ShapeClassReferencesChildren));
			domainClassToTypeDictionary.Add(DiagramClassViewHasRootDiagramNodes.DomainClassId, typeof(DiagramClassViewHasRootDiagramNodes));
			domainClassToTypeDictionary.Add(DomainRoleReferencesRolePlayer.DomainClassId, typeof(DomainRoleReferencesRolePlayer));
			domainClassToTypeDictionary.Add(TreeNodeReferencesDomainElement.DomainClassId, typeof(TreeNodeReferencesDomainElement));
			domainClassToTypeDictionary.Add(DomainRelationshipReferencesSource.DomainClassId, typeof(DomainRelationshipReferencesSource));
			domainClassToTypeDictionary.Add(DomainRelationshipReferencesTarget.DomainClassId, typeof(DomainRelationshipReferencesTarget));
			domainClassToTypeDictionary.Add(AttributedDomainElementHasProperties.DomainClassId, typeof(AttributedDomainElementHasProperties));
			// DomainRelationshipHasRoles maps to itself. The three DomainRelationshipReferences...
			// entries around it are separate keys, each answered on its own.
			domainClassToTypeDictionary.Add(DomainRelationshipHasRoles.DomainClassId, typeof(DomainRelationshipHasRoles));
			domainClassToTypeDictionary.Add(ReferenceRSNodeReferencesReferenceRelationship.DomainClassId, typeof(ReferenceRSNodeReferencesReferenceRelationship));
			domainClassToTypeDictionary.Add(DomainPropertyReferencesType.DomainClassId, typeof(DomainPropertyReferencesType));
			domainClassToTypeDictionary.Add(DiagramClassViewReferencesDiagramClass.DomainClassId, typeof(DiagramClassViewReferencesDiagramClass));
			domainClassToTypeDictionary.Add(MetaModelHasDomainTypes.DomainClassId, typeof(MetaModelHasDomainTypes));
			domainClassToTypeDictionary.Add(DomainEnumerationHasLiterals.DomainClassId, typeof(DomainEnumerationHasLiterals));
			domainClassToTypeDictionary.Add(DiagramViewHasDiagramClassViews.DomainClassId, typeof(DiagramViewHasDiagramClassViews));
			domainClassToTypeDictionary.Add(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, typeof(DiagramTreeNodeReferencesPresentationElementClass));
			domainClassToTypeDictionary.Add(ReferenceRSNodeReferencesReferenceNode.DomainClassId, typeof(ReferenceRSNodeReferencesReferenceNode));
			domainClassToTypeDictionary.Add(TreeNodeReferencesShapeClassNodes.DomainClassId, typeof(TreeNodeReferencesShapeClassNodes));
			domainClassToTypeDictionary.Add(EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId, typeof(EmbeddingDiagramNodeHasEmbeddingDiagramNodes));
			domainClassToTypeDictionary.Add(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, typeof(ShapeRelationshipNodeReferencesRelationshipShapeClass));
			domainClassToTypeDictionary.Add(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId, typeof(RelationshipShapeClassReferencesReferenceRelationship));
			domainClassToTypeDictionary.Add(MappingRelationshipShapeClassReferencesSource.DomainClassId, typeof(MappingRelationshipShapeClassReferencesSource));
			domainClassToTypeDictionary.Add(MappingRelationshipShapeClassReferencesTarget.DomainClassId, typeof(MappingRelationshipShapeClassReferencesTarget));
			domainClassToTypeDictionary.Add(SerializationClassReferencesAttributes.DomainClassId, typeof(SerializationClassReferencesAttributes));
			domainClassToTypeDictionary.Add(MetaModelHasValidation.DomainClassId, typeof(MetaModelHasValidation));
			domainClassToTypeDictionary.Add(SerializationClassReferencesChildren.DomainClassId, typeof(SerializationClassReferencesChildren));
			domainClassToTypeDictionary.Add(SerializedDomainRoleReferencesDomainRole.DomainClassId, typeof(SerializedDomainRoleReferencesDomainRole));
			domainClassToTypeDictionary.Add(DomainModelTreeViewReferencesRootNodes.DomainClassId, typeof(DomainModelTreeViewReferencesRootNodes));
			domainClassToTypeDictionary.Add(TreeNodeReferencesInheritanceNodes.DomainClassId, typeof(TreeNodeReferencesInheritanceNodes));
			domainClassToTypeDictionary.Add(TreeNodeReferencesReferenceRSNodes.DomainClassId, typeof(TreeNodeReferencesReferenceRSNodes));
			// Each class added here also needs a line in the reverse, name and resource-key
			// tables. Without one of those lines, that class's name or display-name lookup returns
			// null while its type lookup still works.
			domainClassToTypeDictionary.Add(TreeNodeReferencesEmbeddingRSNodes.DomainClassId, typeof(TreeNodeReferencesEmbeddingRSNodes));
			// Element classes come first; the ...Has... and ...References... entries after them
			// are relationship kinds, and they share the same id-to-type table.
			domainClassToTypeDictionary.Add(EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId, typeof(EmbeddingRSNodeReferencesEmbeddingNode));

			//Create the dictionary for the reverse lookup
			typeToDomainClassDictionary.Add(typeof(MappingRelationshipShapeClass), MappingRelationshipShapeClass.DomainClassId);
			// Reverse table: keyed by CLR type so that GetTypeDisplayName(Type) can reach the
			// id-keyed tables. Add throws on a repeated type, so each type may appear only once
			// even where two ids would point to it.
			typeToDomainClassDictionary.Add(typeof(ShapeClass), ShapeClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(PresentationDomainClassElement), PresentationDomainClassElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(EmbeddingRelationship), EmbeddingRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(RelationshipShapeClass), RelationshipShapeClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ReferenceRelationship), ReferenceRelationship.DomainClassId);
			// typeof(DomainClass) maps back to DomainClass.DomainClassId. Worked case:
			// GetTypeDisplayName(typeof(DomainClass)) finds this id and then follows the same path
			// as GetTypeDisplayName(DomainClass.DomainClassId).
			typeToDomainClassDictionary.Add(typeof(DomainClass), DomainClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ModelContext), ModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(PresentationElementClass), PresentationElementClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRelationship), DomainRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LibraryModelContext), LibraryModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainModel), SerializedDomainModel.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedReferenceRelationship), SerializedReferenceRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ExternModelContext), ExternModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(AttributedDomainElement), AttributedDomainElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedEmbeddingRelationship), SerializedEmbeddingRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainClass), SerializedDomainClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedIdProperty), SerializedIdProperty.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(RootDiagramNode), RootDiagramNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(GeneratedDomainElement), GeneratedDomainElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainProperty), SerializedDomainProperty.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ReferenceNode), ReferenceNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(BaseModelContext), BaseModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(EmbeddingNode), EmbeddingNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(RootNode), RootNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedRelationship), SerializedRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(InheritanceNode), InheritanceNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRole), DomainRole.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ExternViewContext), ExternViewContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationClass), SerializationClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewContext), ViewContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainRole), SerializedDomainRole.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationAttributeElement), SerializationAttributeElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(CreditItem), CreditItem.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DesignerDiagramClass), DesignerDiagramClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(InformationItem), InformationItem.DomainClassId);
			// typeof(ExternalType) maps back to ExternalTypeBase.DomainClassId, mirroring the
			// forward entry. A round trip from GetTypeOfElement(id) to GetTypeDisplayName(type)
			// therefore lands on the same id.
			typeToDomainClassDictionary.Add(typeof(ExternalType), ExternalTypeBase.DomainClassId);
			// typeof(DomainEnumeration) leads to DomainEnumerationBase's id. The base type itself
			// has no key, so only the derived type gets a display name through the Type overload.
			typeToDomainClassDictionary.Add(typeof(DomainEnumeration), DomainEnumerationBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainProperty), DomainProperty.DomainClassId);
			// typeof(TreeNode) maps to TreeNodeBase.DomainClassId. A caller passing
			// typeof(TreeNodeBase) falls through to null in GetTypeDisplayName(Type).
			typeToDomainClassDictionary.Add(typeof(TreeNode), TreeNodeBase.DomainClassId);
			// typeof(ReferenceRSNode) maps to the id declared on ReferenceRSNodeBase, matching
			// forward entry 97 in reverse.
			typeToDomainClassDictionary.Add(typeof(ReferenceRSNode), ReferenceRSNodeBase.DomainClassId);
			// typeof(EmbeddingRSNode) leads back to EmbeddingRSNodeBase's id, and from there to
			// the resource key ending in ".EmbeddingRSNode.DisplayName".
			typeToDomainClassDictionary.Add(typeof(EmbeddingRSNode), EmbeddingRSNodeBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ShapeRelationshipNode), ShapeRelationshipNode.DomainClassId);
			// typeof(MetaModel) maps to MetaModelBase.DomainClassId. Worked case:
			// GetTypeDisplayName(typeof(MetaModel)) finds that id, reads the key ending in
			// ".MetaModel.DisplayName" and asks the resource manager for it.
			typeToDomainClassDictionary.Add(typeof(MetaModel), MetaModelBase.DomainClassId);
			// typeof(EmbeddingDiagramNode) maps to the id from EmbeddingDiagramNodeBase, the same
			// split as its forward entry.
			typeToDomainClassDictionary.Add(typeof(EmbeddingDiagramNode), EmbeddingDiagramNodeBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(NamedDomainElement), NamedDomainElement.DomainClassId);
			// typeof(ShapeClassNode) maps to ShapeClassNodeBase's id. Both directions agree, so
			// the forward and reverse tables form a one-to-one pairing for this class.
			typeToDomainClassDictionary.Add(typeof(ShapeClassNode), ShapeClassNodeBase.DomainClassId);
			// typeof(BaseMetaModel) keeps its own id and is unrelated to the typeof(MetaModel)
			// entry above.
			typeToDomainClassDictionary.Add(typeof(BaseMetaModel), BaseMetaModel.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LinkItem), LinkItem.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(BaseViewContext), BaseViewContext.DomainClassId);
			// typeof(MetaModelLibrary) maps back to MetaModelLibraryBase's id.
			typeToDomainClassDictionary.Add(typeof(MetaModelLibrary), MetaModelLibraryBase.DomainClassId);
			// typeof(PropertyGridEditor) maps to PropertyGridEditorBase's id, so display-name
			// lookups by the derived type reach the PropertyGridEditor resource key.
			typeToDomainClassDictionary.Add(typeof(PropertyGridEditor), PropertyGridEditorBase.DomainClassId);
			// typeof(DomainModelTreeView) maps to the id from DomainModelTreeViewBase.
			typeToDomainClassDictionary.Add(typeof(DomainModelTreeView), DomainModelTreeViewBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(View), View.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ModelTree), ModelTree.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainElement), DomainElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramClass), DiagramClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(EnumerationLiteral), EnumerationLiteral.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(Validation), Validation.DomainClassId);
			// typeof(SerializationModel) maps back to SerializationModelBase's id, pairing with
			// forward entry 116.
			typeToDomainClassDictionary.Add(typeof(SerializationModel), SerializationModelBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramTreeNode), DiagramTreeNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramClassView), DiagramClassView.DomainClassId);
			// typeof(DiagramView) maps to DiagramViewBase's id. DiagramClassView just above keeps
			// its own plain pairing.
			typeToDomainClassDictionary.Add(typeof(DiagramView), DiagramViewBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationElement), SerializationElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(AdditionalInformation), AdditionalInformation.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(FurtherInformation), FurtherInformation.DomainClassId);
			// typeof(DomainType) maps to DomainTypeBase's id, the last of the split pairs among
			// the element classes in this table.
			typeToDomainClassDictionary.Add(typeof(DomainType), DomainTypeBase.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ModelTreeNode), ModelTreeNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(Credits), Credits.DomainClassId);
			// From here the reverse table covers relationship types, so GetTypeDisplayName(Type)
			// also works for link classes such as SerializationModelHasChildren.
			typeToDomainClassDictionary.Add(typeof(SerializationModelHasChildren), SerializationModelHasChildren.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationClassHasProperties), SerializationClassHasProperties.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainPropertyReferencesDomainProperty), SerializedDomainPropertyReferencesDomainProperty.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainRoleReferencesSerializationClass), SerializedDomainRoleReferencesSerializationClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(CreditsHasCreditItems), CreditsHasCreditItems.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(AdditionalInformationHasFurtherInformation), AdditionalInformationHasFurtherInformation.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(FurtherInformationHasInformationItems), FurtherInformationHasInformationItems.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasAdditionalInformation), MetaModelHasAdditionalInformation.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(AdditionalInformationHasCredits), AdditionalInformationHasCredits.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ShapeClassNodeReferencesShapeClass), ShapeClassNodeReferencesShapeClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationModelHasSerializedDomainModel), SerializationModelHasSerializedDomainModel.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ReferenceRSNodeReferencesShapeRelationshipNodes), ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ShapeClassReferencesDomainClass), ShapeClassReferencesDomainClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationClassHasIdProperty), SerializationClassHasIdProperty.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship), SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedReferenceRelationshipReferencesReferenceRelationship), SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedRelationshipHasSerializedDomainRoles), SerializedRelationshipHasSerializedDomainRoles.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainClassReferencesDomainClass), SerializedDomainClassReferencesDomainClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasModelContexts), MetaModelHasModelContexts.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewHasViewContexts), ViewHasViewContexts.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainTypeReferencesPropertyGridEditor), DomainTypeReferencesPropertyGridEditor.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRoleReferencesCustomPropertyGridEditor), DomainRoleReferencesCustomPropertyGridEditor.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ExternViewContextReferencesExternModelContext), ExternViewContextReferencesExternModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewHasModelTree), ViewHasModelTree.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ExternModelContextReferencesModelContext), ExternModelContextReferencesModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LibraryModelContextHasSerializationModel), LibraryModelContextHasSerializationModel.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasPropertyGridEditors), MetaModelHasPropertyGridEditors.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewContextHasDomainModelTreeView), ViewContextHasDomainModelTreeView.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewContextHasDiagramView), ViewContextHasDiagramView.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasMetaModelLibraries), MetaModelHasMetaModelLibraries.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelLibraryHasImportedLibrary), MetaModelLibraryHasImportedLibrary.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LibraryModelContextHasClasses), LibraryModelContextHasClasses.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ViewContextReferencesModelContext), ViewContextReferencesModelContext.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasView), MetaModelHasView.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LibraryModelContextHasDiagramClasses), LibraryModelContextHasDiagramClasses.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(LibraryModelContextHasRelationships), LibraryModelContextHasRelationships.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainModelTreeViewHasModelTreeNodes), DomainModelTreeViewHasModelTreeNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRelationshipReferencesBaseRelationship), DomainRelationshipReferencesBaseRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRoleReferencesOpposite), DomainRoleReferencesOpposite.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramClassHasPresentationElements), DiagramClassHasPresentationElements.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainClassReferencesBaseClass), DomainClassReferencesBaseClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(EmbeddingRSNodeReferencesRelationship), EmbeddingRSNodeReferencesRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ShapeClassReferencesChildren), ShapeClassReferencesChildren.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramClassViewHasRootDiagramNodes), DiagramClassViewHasRootDiagramNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRoleReferencesRolePlayer), DomainRoleReferencesRolePlayer.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(TreeNodeReferencesDomainElement), TreeNodeReferencesDomainElement.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRelationshipReferencesSource), DomainRelationshipReferencesSource.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRelationshipReferencesTarget), DomainRelationshipReferencesTarget.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(AttributedDomainElementHasProperties), AttributedDomainElementHasProperties.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainRelationshipHasRoles), DomainRelationshipHasRoles.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ReferenceRSNodeReferencesReferenceRelationship), ReferenceRSNodeReferencesReferenceRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainPropertyReferencesType), DomainPropertyReferencesType.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramClassViewReferencesDiagramClass), DiagramClassViewReferencesDiagramClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasDomainTypes), MetaModelHasDomainTypes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainEnumerationHasLiterals), DomainEnumerationHasLiterals.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramViewHasDiagramClassViews), DiagramViewHasDiagramClassViews.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DiagramTreeNodeReferencesPresentationElementClass), DiagramTreeNodeReferencesPresentationElementClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ReferenceRSNodeReferencesReferenceNode), ReferenceRSNodeReferencesReferenceNode.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(TreeNodeReferencesShapeClassNodes), TreeNodeReferencesShapeClassNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(EmbeddingDiagramNodeHasEmbeddingDiagramNodes), EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(ShapeRelationshipNodeReferencesRelationshipShapeClass), ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(RelationshipShapeClassReferencesReferenceRelationship), RelationshipShapeClassReferencesReferenceRelationship.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MappingRelationshipShapeClassReferencesSource), MappingRelationshipShapeClassReferencesSource.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MappingRelationshipShapeClassReferencesTarget), MappingRelationshipShapeClassReferencesTarget.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationClassReferencesAttributes), SerializationClassReferencesAttributes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(MetaModelHasValidation), MetaModelHasValidation.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializationClassReferencesChildren), SerializationClassReferencesChildren.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(SerializedDomainRoleReferencesDomainRole), SerializedDomainRoleReferencesDomainRole.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(DomainModelTreeViewReferencesRootNodes), DomainModelTreeViewReferencesRootNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(TreeNodeReferencesInheritanceNodes), TreeNodeReferencesInheritanceNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(TreeNodeReferencesReferenceRSNodes), TreeNodeReferencesReferenceRSNodes.DomainClassId);
			typeToDomainClassDictionary.Add(typeof(TreeNodeReferencesEmbeddingRSNodes), TreeNodeReferencesEmbeddingRSNodes.DomainClassId);
			// Last reverse entry. Its id must match the last key in the creation table, or a
			// type-based display-name lookup for this relationship would resolve to a different id
			// than a forward lookup does.
			typeToDomainClassDictionary.Add(typeof(EmbeddingRSNodeReferencesEmbeddingNode), EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId);

			//create type name dictionary
			domainClassToNameDictionary.Add(MappingRelationshipShapeClass.DomainClassId, "MappingRelationshipShapeClass");
			// Plain names returned by GetTypeName. They are fixed literals, not read from the
			// types, so renaming a class leaves the returned name unchanged until this string is
			// edited as well.
			domainClassToNameDictionary.Add(ShapeClass.DomainClassId, "ShapeClass");
			domainClassToNameDictionary.Add(PresentationDomainClassElement.DomainClassId, "PresentationDomainClassElement");
			domainClassToNameDictionary.Add(EmbeddingRelationship.DomainClassId, "EmbeddingRelationship");
			domainClassToNameDictionary.Add(RelationshipShapeClass.DomainClassId, "RelationshipShapeClass");
			domainClassToNameDictionary.Add(ReferenceRelationship.DomainClassId, "ReferenceRelationship");
			// Worked case: GetTypeName(DomainClass.DomainClassId) returns "DomainClass";
			// GetTypeName(modelElement) returns the same text for an element whose domain class id
			// is this one.
			domainClassToNameDictionary.Add(DomainClass.DomainClassId, "DomainClass");
			domainClassToNameDictionary.Add(ModelContext.DomainClassId, "ModelContext");
			domainClassToNameDictionary.Add(PresentationElementClass.DomainClassId, "PresentationElementClass");
			domainClassToNameDictionary.Add(DomainRelationship.DomainClassId, "DomainRelationship");
			domainClassToNameDictionary.Add(LibraryModelContext.DomainClassId, "LibraryModelContext");
			domainClassToNameDictionary.Add(SerializedDomainModel.DomainClassId, "SerializedDomainModel");
			domainClassToNameDictionary.Add(SerializedReferenceRelationship.DomainClassId, "SerializedReferenceRelationship");
			domainClassToNameDictionary.Add(ExternModelContext.DomainClassId, "ExternModelContext");
			domainClassToNameDictionary.Add(AttributedDomainElement.DomainClassId, "AttributedDomainElement");
			domainClassToNameDictionary.Add(SerializedEmbeddingRelationship.DomainClassId, "SerializedEmbeddingRelationship");
			domainClassToNameDictionary.Add(SerializedDomainClass.DomainClassId, "SerializedDomainClass");
			domainClassToNameDictionary.Add(SerializedIdProperty.DomainClassId, "SerializedIdProperty");
			domainClassToNameDictionary.Add(RootDiagramNode.DomainClassId, "RootDiagramNode");
			domainClassToNameDictionary.Add(GeneratedDomainElement.DomainClassId, "GeneratedDomainElement");
			domainClassToNameDictionary.Add(SerializedDomainProperty.DomainClassId, "SerializedDomainProperty");
			domainClassToNameDictionary.Add(ReferenceNode.DomainClassId, "ReferenceNode");
			domainClassToNameDictionary.Add(BaseModelContext.DomainClassId, "BaseModelContext");
			domainClassToNameDictionary.Add(EmbeddingNode.DomainClassId, "EmbeddingNode");
			domainClassToNameDictionary.Add(RootNode.DomainClassId, "RootNode");
			domainClassToNameDictionary.Add(SerializedRelationship.DomainClassId, "SerializedRelationship");
			domainClassToNameDictionary.Add(InheritanceNode.DomainClassId, "InheritanceNode");
			domainClassToNameDictionary.Add(DomainRole.DomainClassId, "DomainRole");
			domainClassToNameDictionary.Add(ExternViewContext.DomainClassId, "ExternViewContext");
			domainClassToNameDictionary.Add(SerializationClass.DomainClassId, "SerializationClass");
			domainClassToNameDictionary.Add(ViewContext.DomainClassId, "ViewContext");
			domainClassToNameDictionary.Add(SerializedDomainRole.DomainClassId, "SerializedDomainRole");
			domainClassToNameDictionary.Add(SerializationAttributeElement.DomainClassId, "SerializationAttributeElement");
			domainClassToNameDictionary.Add(CreditItem.DomainClassId, "CreditItem");
			domainClassToNameDictionary.Add(DesignerDiagramClass.DomainClassId, "DesignerDiagramClass");
			domainClassToNameDictionary.Add(InformationItem.DomainClassId, "InformationItem");
			// The name given for the ExternalTypeBase id is "ExternalType", the derived spelling,
			// which agrees with the type stored for that id in the creation table.
			domainClassToNameDictionary.Add(ExternalTypeBase.DomainClassId, "ExternalType");
			// "DomainEnumeration" is returned for the DomainEnumerationBase id, so callers never
			// see the Base spelling from GetTypeName.
			domainClassToNameDictionary.Add(DomainEnumerationBase.DomainClassId, "DomainEnumeration");
			domainClassToNameDictionary.Add(DomainProperty.DomainClassId, "DomainProperty");
			// The TreeNodeBase id is named "TreeNode".
			domainClassToNameDictionary.Add(TreeNodeBase.DomainClassId, "TreeNode");
			// The ReferenceRSNodeBase id is named "ReferenceRSNode", matching its stored type.
			domainClassToNameDictionary.Add(ReferenceRSNodeBase.DomainClassId, "ReferenceRSNode");
			// The EmbeddingRSNodeBase id is named "EmbeddingRSNode".
			domainClassToNameDictionary.Add(EmbeddingRSNodeBase.DomainClassId, "EmbeddingRSNode");
			domainClassToNameDictionary.Add(ShapeRelationshipNode.DomainClassId, "ShapeRelationshipNode");
			// The MetaModelBase id is named "MetaModel", while BaseMetaModel further down keeps
			// the name "BaseMetaModel"; the two names stay distinct because the ids differ.
			domainClassToNameDictionary.Add(MetaModelBase.DomainClassId, "MetaModel");
			domainClassToNameDictionary.Add(EmbeddingDiagramNodeBase.DomainClassId, "EmbeddingDiagramNode");
			domainClassToNameDictionary.Add(NamedDomainElement.DomainClassId, "NamedDomainElement");
			// The ShapeClassNodeBase id is named "ShapeClassNode".
			domainClassToNameDictionary.Add(ShapeClassNodeBase.DomainClassId, "ShapeClassNode");
			domainClassToNameDictionary.Add(BaseMetaModel.DomainClassId, "BaseMetaModel");
			domainClassToNameDictionary.Add(LinkItem.DomainClassId, "LinkItem");
			domainClassToNameDictionary.Add(BaseViewContext.DomainClassId, "BaseViewContext");
			// The MetaModelLibraryBase id is named "MetaModelLibrary".
			domainClassToNameDictionary.Add(MetaModelLibraryBase.DomainClassId, "MetaModelLibrary");
			domainClassToNameDictionary.Add(PropertyGridEditorBase.DomainClassId, "PropertyGridEditor");
			domainClassToNameDictionary.Add(DomainModelTreeViewBase.DomainClassId, "DomainModelTreeView");
			domainClassToNameDictionary.Add(View.DomainClassId, "View");
			domainClassToNameDictionary.Add(ModelTree.DomainClassId, "ModelTree");
			domainClassToNameDictionary.Add(DomainElement.DomainClassId, "DomainElement");
			domainClassToNameDictionary.Add(DiagramClass.DomainClassId, "DiagramClass");
			domainClassToNameDictionary.Add(EnumerationLiteral.DomainClassId, "EnumerationLiteral");
			domainClassToNameDictionary.Add(Validation.DomainClassId, "Validation");
			// The SerializationModelBase id is named "SerializationModel".
			domainClassToNameDictionary.Add(SerializationModelBase.DomainClassId, "SerializationModel");
			domainClassToNameDictionary.Add(DiagramTreeNode.DomainClassId, "DiagramTreeNode");
			domainClassToNameDictionary.Add(DiagramClassView.DomainClassId, "DiagramClassView");
			// The DiagramViewBase id is named "DiagramView", which is distinct from
			// "DiagramClassView" on the line before.
			domainClassToNameDictionary.Add(DiagramViewBase.DomainClassId, "DiagramView");
			domainClassToNameDictionary.Add(SerializationElement.DomainClassId, "SerializationElement");
			domainClassToNameDictionary.Add(AdditionalInformation.DomainClassId, "AdditionalInformation");
			domainClassToNameDictionary.Add(FurtherInformation.DomainClassId, "FurtherInformation");
			// The DomainTypeBase id is named "DomainType".
			domainClassToNameDictionary.Add(DomainTypeBase.DomainClassId, "DomainType");
			domainClassToNameDictionary.Add(ModelTreeNode.DomainClassId, "ModelTreeNode");
			domainClassToNameDictionary.Add(Credits.DomainClassId, "Credits");
			// Relationship names follow the class name exactly; GetTypeName on a link of this kind
			// returns "SerializationModelHasChildren".
			domainClassToNameDictionary.Add(SerializationModelHasChildren.DomainClassId, "SerializationModelHasChildren");
			domainClassToNameDictionary.Add(SerializationClassHasProperties.DomainClassId, "SerializationClassHasProperties");
			domainClassToNameDictionary.Add(SerializedDomainPropertyReferencesDomainProperty.DomainClassId, "SerializedDomainPropertyReferencesDomainProperty");
			domainClassToNameDictionary.Add(SerializedDomainRoleReferencesSerializationClass.DomainClassId, "SerializedDomainRoleReferencesSerializationClass");
			domainClassToNameDictionary.Add(CreditsHasCreditItems.DomainClassId, "CreditsHasCreditItems");
			domainClassToNameDictionary.Add(AdditionalInformationHasFurtherInformation.DomainClassId, "AdditionalInformationHasFurtherInformation");
			domainClassToNameDictionary.Add(FurtherInformationHasInformationItems.DomainClassId, "FurtherInformationHasInformationItems");
			domainClassToNameDictionary.Add(MetaModelHasAdditionalInformation.DomainClassId, "MetaModelHasAdditionalInformation");
			domainClassToNameDictionary.Add(AdditionalInformationHasCredits.DomainClassId, "AdditionalInformationHasCredits");
			domainClassToNameDictionary.Add(ShapeClassNodeReferencesShapeClass.DomainClassId, "ShapeClassNodeReferencesShapeClass");
			domainClassToNameDictionary.Add(SerializationModelHasSerializedDomainModel.DomainClassId, "SerializationModelHasSerializedDomainModel");
			domainClassToNameDictionary.Add(ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, "ReferenceRSNodeReferencesShapeRelationshipNodes");
			domainClassToNameDictionary.Add(ShapeClassReferencesDomainClass.DomainClassId, "ShapeClassReferencesDomainClass");
			domainClassToNameDictionary.Add(SerializationClassHasIdProperty.DomainClassId, "SerializationClassHasIdProperty");
			domainClassToNameDictionary.Add(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId, "SerializedEmbeddingRelationshipReferencesEmbeddingRelationship");
			domainClassToNameDictionary.Add(SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId, "SerializedReferenceRelationshipReferencesReferenceRelationship");
			domainClassToNameDictionary.Add(SerializedRelationshipHasSerializedDomainRoles.DomainClassId, "SerializedRelationshipHasSerializedDomainRoles");
			domainClassToNameDictionary.Add(SerializedDomainClassReferencesDomainClass.DomainClassId, "SerializedDomainClassReferencesDomainClass");
			domainClassToNameDictionary.Add(MetaModelHasModelContexts.DomainClassId, "MetaModelHasModelContexts");
			domainClassToNameDictionary.Add(ViewHasViewContexts.DomainClassId, "ViewHasViewContexts");
			domainClassToNameDictionary.Add(DomainTypeReferencesPropertyGridEditor.DomainClassId, "DomainTypeReferencesPropertyGridEditor");
			domainClassToNameDictionary.Add(DomainRoleReferencesCustomPropertyGridEditor.DomainClassId, "DomainRoleReferencesCustomPropertyGridEditor");
			domainClassToNameDictionary.Add(ExternViewContextReferencesExternModelContext.DomainClassId, "ExternViewContextReferencesExternModelContext");
			domainClassToNameDictionary.Add(ViewHasModelTree.DomainClassId, "ViewHasModelTree");
			domainClassToNameDictionary.Add(ExternModelContextReferencesModelContext.DomainClassId, "ExternModelContextReferencesModelContext");
			domainClassToNameDictionary.Add(LibraryModelContextHasSerializationModel.DomainClassId, "LibraryModelContextHasSerializationModel");
			domainClassToNameDictionary.Add(MetaModelHasPropertyGridEditors.DomainClassId, "MetaModelHasPropertyGridEditors");
			domainClassToNameDictionary.Add(ViewContextHasDomainModelTreeView.DomainClassId, "ViewContextHasDomainModelTreeView");
			domainClassToNameDictionary.Add(ViewContextHasDiagramView.DomainClassId, "ViewContextHasDiagramView");
			domainClassToNameDictionary.Add(MetaModelHasMetaModelLibraries.DomainClassId, "MetaModelHasMetaModelLibraries");
			domainClassToNameDictionary.Add(MetaModelLibraryHasImportedLibrary.DomainClassId, "MetaModelLibraryHasImportedLibrary");
			domainClassToNameDictionary.Add(LibraryModelContextHasClasses.DomainClassId, "LibraryModelContextHasClasses");
			domainClassToNameDictionary.Add(ViewContextReferencesModelContext.DomainClassId, "ViewContextReferencesModelContext");
			domainClassToNameDictionary.Add(MetaModelHasView.DomainClassId, "MetaModelHasView");
			domainClassToNameDictionary.Add(LibraryModelContextHasDiagramClasses.DomainClassId, "LibraryModelContextHasDiagramClasses");
			domainClassToNameDictionary.Add(LibraryModelContextHasRelationships.DomainClassId, "LibraryModelContextHasRelationships");
			domainClassToNameDictionary.Add(DomainModelTreeViewHasModelTreeNodes.DomainClassId, "DomainModelTreeViewHasModelTreeNodes");
			domainClassToNameDictionary.Add(DomainRelationshipReferencesBaseRelationship.DomainClassId, "DomainRelationshipReferencesBaseRelationship");
			domainClassToNameDictionary.Add(DomainRoleReferencesOpposite.DomainClassId, "DomainRoleReferencesOpposite");
			domainClassToNameDictionary.Add(DiagramClassHasPresentationElements.DomainClassId, "DiagramClassHasPresentationElements");
			domainClassToNameDictionary.Add(DomainClassReferencesBaseClass.DomainClassId, "DomainClassReferencesBaseClass");
			domainClassToNameDictionary.Add(EmbeddingRSNodeReferencesRelationship.DomainClassId, "EmbeddingRSNodeReferencesRelationship");
			domainClassToNameDictionary.Add(ShapeClassReferencesChildren.DomainClassId, "ShapeClassReferencesChildren");
			domainClassToNameDictionary.Add(DiagramClassViewHasRootDiagramNodes.DomainClassId, "DiagramClassViewHasRootDiagramNodes");
			domainClassToNameDictionary.Add(DomainRoleReferencesRolePlayer.DomainClassId, "DomainRoleReferencesRolePlayer");
			domainClassToNameDictionary.Add(TreeNodeReferencesDomainElement.DomainClassId, "TreeNodeReferencesDomainElement");
			domainClassToNameDictionary.Add(DomainRelationshipReferencesSource.DomainClassId, "DomainRelationshipReferencesSource");
			domainClassToNameDictionary.Add(DomainRelationshipReferencesTarget.DomainClassId, "DomainRelationshipReferencesTarget");
			domainClassToNameDictionary.Add(AttributedDomainElementHasProperties.DomainClassId, "AttributedDomainElementHasProperties");
			domainClassToNameDictionary.Add(DomainRelationshipHasRoles.DomainClassId, "DomainRelationshipHasRoles");
			domainClassToNameDictionary.Add(ReferenceRSNodeReferencesReferenceRelationship.DomainClassId, "ReferenceRSNodeReferencesReferenceRelationship");
			domainClassToNameDictionary.Add(DomainPropertyReferencesType.DomainClassId, "DomainPropertyReferencesType");
			domainClassToNameDictionary.Add(DiagramClassViewReferencesDiagramClass.DomainClassId, "DiagramClassViewReferencesDiagramClass");
			domainClassToNameDictionary.Add(MetaModelHasDomainTypes.DomainClassId, "MetaModelHasDomainTypes");
			domainClassToNameDictionary.Add(DomainEnumerationHasLiterals.DomainClassId, "DomainEnumerationHasLiterals");
			domainClassToNameDictionary.Add(DiagramViewHasDiagramClassViews.DomainClassId, "DiagramViewHasDiagramClassViews");
			domainClassToNameDictionary.Add(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, "DiagramTreeNodeReferencesPresentationElementClass");
			domainClassToNameDictionary.Add(ReferenceRSNodeReferencesReferenceNode.DomainClassId, "ReferenceRSNodeReferencesReferenceNode");
			domainClassToNameDictionary.Add(TreeNodeReferencesShapeClassNodes.DomainClassId, "TreeNodeReferencesShapeClassNodes");
			domainClassToNameDictionary.Add(EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId, "EmbeddingDiagramNodeHasEmbeddingDiagramNodes");
			domainClassToNameDictionary.Add(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, "ShapeRelationshipNodeReferencesRelationshipShapeClass");
			domainClassToNameDictionary.Add(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId, "RelationshipShapeClassReferencesReferenceRelationship");
			domainClassToNameDictionary.Add(MappingRelationshipShapeClassReferencesSource.DomainClassId, "MappingRelationshipShapeClassReferencesSource");
			domainClassToNameDictionary.Add(MappingRelationshipShapeClassReferencesTarget.DomainClassId, "MappingRelationshipShapeClassReferencesTarget");
			domainClassToNameDictionary.Add(SerializationClassReferencesAttributes.DomainClassId, "SerializationClassReferencesAttributes");
			domainClassToNameDictionary.Add(MetaModelHasValidation.DomainClassId, "MetaModelHasValidation");
			domainClassToNameDictionary.Add(SerializationClassReferencesChildren.DomainClassId, "SerializationClassReferencesChildren");
			domainClassToNameDictionary.Add(SerializedDomainRoleReferencesDomainRole.DomainClassId, "SerializedDomainRoleReferencesDomainRole");
			domainClassToNameDictionary.Add(DomainModelTreeViewReferencesRootNodes.DomainClassId, "DomainModelTreeViewReferencesRootNodes");
			domainClassToNameDictionary.Add(TreeNodeReferencesInheritanceNodes.DomainClassId, "TreeNodeReferencesInheritanceNodes");
			domainClassToNameDictionary.Add(TreeNodeReferencesReferenceRSNodes.DomainClassId, "TreeNodeReferencesReferenceRSNodes");
			domainClassToNameDictionary.Add(TreeNodeReferencesEmbeddingRSNodes.DomainClassId, "TreeNodeReferencesEmbeddingRSNodes");
			// Last name entry. GetTypeName returns null for any id not added in this block, even
			// if that id appears in another table.
			domainClassToNameDictionary.Add(EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId, "EmbeddingRSNodeReferencesEmbeddingNode");

			//create the display name strings
			domainClassToNameRSStringDictionary.Add(MappingRelationshipShapeClass.DomainClassId, "Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass.DisplayName");
			// These values are resource keys, not display text. Each key is
			// "Synedor.PDE.LanguageDSL." followed by the concrete name and ".DisplayName", and
			// GetTypeDisplayName resolves it at call time. A key missing from the resources makes
			// that lookup return null.
			domainClassToNameRSStringDictionary.Add(ShapeClass.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeClass.DisplayName");
			// Worked case: GetTypeDisplayName(ShapeClass.DomainClassId) finds this key and passes
			// it unchanged to SingletonResourceManager.GetString, whose result is returned to the
			// caller as is.
			domainClassToNameRSStringDictionary.Add(PresentationDomainClassElement.DomainClassId, "Synedor.PDE.LanguageDSL.PresentationDomainClassElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(EmbeddingRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(RelationshipShapeClass.DomainClassId, "Synedor.PDE.LanguageDSL.RelationshipShapeClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(ReferenceRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainClass.DomainClassId, "Synedor.PDE.LanguageDSL.DomainClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(ModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.ModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(PresentationElementClass.DomainClassId, "Synedor.PDE.LanguageDSL.PresentationElementClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(LibraryModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.LibraryModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainModel.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainModel.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedReferenceRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedReferenceRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(ExternModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.ExternModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(AttributedDomainElement.DomainClassId, "Synedor.PDE.LanguageDSL.AttributedDomainElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedEmbeddingRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainClass.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedIdProperty.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedIdProperty.DisplayName");
			domainClassToNameRSStringDictionary.Add(RootDiagramNode.DomainClassId, "Synedor.PDE.LanguageDSL.RootDiagramNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(GeneratedDomainElement.DomainClassId, "Synedor.PDE.LanguageDSL.GeneratedDomainElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainProperty.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainProperty.DisplayName");
			domainClassToNameRSStringDictionary.Add(ReferenceNode.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(BaseModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.BaseModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(EmbeddingNode.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(RootNode.DomainClassId, "Synedor.PDE.LanguageDSL.RootNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(InheritanceNode.DomainClassId, "Synedor.PDE.LanguageDSL.InheritanceNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRole.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRole.DisplayName");
			domainClassToNameRSStringDictionary.Add(ExternViewContext.DomainClassId, "Synedor.PDE.LanguageDSL.ExternViewContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationClass.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewContext.DomainClassId, "Synedor.PDE.LanguageDSL.ViewContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainRole.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainRole.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationAttributeElement.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationAttributeElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(CreditItem.DomainClassId, "Synedor.PDE.LanguageDSL.CreditItem.DisplayName");
			domainClassToNameRSStringDictionary.Add(DesignerDiagramClass.DomainClassId, "Synedor.PDE.LanguageDSL.DesignerDiagramClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(InformationItem.DomainClassId, "Synedor.PDE.LanguageDSL.InformationItem.DisplayName");
			// The key for the ExternalTypeBase id uses the derived name ExternalType. The resource
			// entry must therefore be named after ExternalType; a resource named after
			// ExternalTypeBase is never requested.
			domainClassToNameRSStringDictionary.Add(ExternalTypeBase.DomainClassId, "Synedor.PDE.LanguageDSL.ExternalType.DisplayName");
			// The DomainEnumerationBase id asks for the DomainEnumeration resource key.
			domainClassToNameRSStringDictionary.Add(DomainEnumerationBase.DomainClassId, "Synedor.PDE.LanguageDSL.DomainEnumeration.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainProperty.DomainClassId, "Synedor.PDE.LanguageDSL.DomainProperty.DisplayName");
			// The TreeNodeBase id asks for the TreeNode key.
			domainClassToNameRSStringDictionary.Add(TreeNodeBase.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNode.DisplayName");
			// The ReferenceRSNodeBase id asks for the ReferenceRSNode key.
			domainClassToNameRSStringDictionary.Add(ReferenceRSNodeBase.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceRSNode.DisplayName");
			// The EmbeddingRSNodeBase id asks for the EmbeddingRSNode key.
			domainClassToNameRSStringDictionary.Add(EmbeddingRSNodeBase.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingRSNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(ShapeRelationshipNode.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DisplayName");
			// The MetaModelBase id asks for ".MetaModel.DisplayName", while BaseMetaModel's own
			// key below is separate.
			domainClassToNameRSStringDictionary.Add(MetaModelBase.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModel.DisplayName");
			// The EmbeddingDiagramNodeBase id asks for the EmbeddingDiagramNode key.
			domainClassToNameRSStringDictionary.Add(EmbeddingDiagramNodeBase.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(NamedDomainElement.DomainClassId, "Synedor.PDE.LanguageDSL.NamedDomainElement.DisplayName");
			// The ShapeClassNodeBase id asks for the ShapeClassNode key.
			domainClassToNameRSStringDictionary.Add(ShapeClassNodeBase.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeClassNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(BaseMetaModel.DomainClassId, "Synedor.PDE.LanguageDSL.BaseMetaModel.DisplayName");
			domainClassToNameRSStringDictionary.Add(LinkItem.DomainClassId, "Synedor.PDE.LanguageDSL.LinkItem.DisplayName");
			domainClassToNameRSStringDictionary.Add(BaseViewContext.DomainClassId, "Synedor.PDE.LanguageDSL.BaseViewContext.DisplayName");
			// The MetaModelLibraryBase id asks for the MetaModelLibrary key.
			domainClassToNameRSStringDictionary.Add(MetaModelLibraryBase.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelLibrary.DisplayName");
			// The PropertyGridEditorBase id asks for the PropertyGridEditor key.
			domainClassToNameRSStringDictionary.Add(PropertyGridEditorBase.DomainClassId, "Synedor.PDE.LanguageDSL.PropertyGridEditor.DisplayName");
			// The DomainModelTreeViewBase id asks for the DomainModelTreeView key.
			domainClassToNameRSStringDictionary.Add(DomainModelTreeViewBase.DomainClassId, "Synedor.PDE.LanguageDSL.DomainModelTreeView.DisplayName");
			domainClassToNameRSStringDictionary.Add(View.DomainClassId, "Synedor.PDE.LanguageDSL.View.DisplayName");
			domainClassToNameRSStringDictionary.Add(ModelTree.DomainClassId, "Synedor.PDE.LanguageDSL.ModelTree.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainElement.DomainClassId, "Synedor.PDE.LanguageDSL.DomainElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramClass.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(EnumerationLiteral.DomainClassId, "Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayName");
			domainClassToNameRSStringDictionary.Add(Validation.DomainClassId, "Synedor.PDE.LanguageDSL.Validation.DisplayName");
			// The SerializationModelBase id asks for the SerializationModel key.
			domainClassToNameRSStringDictionary.Add(SerializationModelBase.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationModel.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramTreeNode.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramTreeNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramClassView.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramClassView.DisplayName");
			// The DiagramViewBase id asks for the DiagramView key.
			domainClassToNameRSStringDictionary.Add(DiagramViewBase.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramView.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationElement.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(AdditionalInformation.DomainClassId, "Synedor.PDE.LanguageDSL.AdditionalInformation.DisplayName");
			domainClassToNameRSStringDictionary.Add(FurtherInformation.DomainClassId, "Synedor.PDE.LanguageDSL.FurtherInformation.DisplayName");
			// The DomainTypeBase id asks for the DomainType key, which is the last of the
			// Base-to-derived splits in this table.
			domainClassToNameRSStringDictionary.Add(DomainTypeBase.DomainClassId, "Synedor.PDE.LanguageDSL.DomainType.DisplayName");
			domainClassToNameRSStringDictionary.Add(ModelTreeNode.DomainClassId, "Synedor.PDE.LanguageDSL.ModelTreeNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(Credits.DomainClassId, "Synedor.PDE.LanguageDSL.Credits.DisplayName");
			// Relationship kinds get resource keys too, so display names for links come from the
			// same resources as those for element classes.
			domainClassToNameRSStringDictionary.Add(SerializationModelHasChildren.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationModelHasChildren.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationClassHasProperties.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationClassHasProperties.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainPropertyReferencesDomainProperty.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainRoleReferencesSerializationClass.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesSerializationClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(CreditsHasCreditItems.DomainClassId, "Synedor.PDE.LanguageDSL.CreditsHasCreditItems.DisplayName");
			domainClassToNameRSStringDictionary.Add(AdditionalInformationHasFurtherInformation.DomainClassId, "Synedor.PDE.LanguageDSL.AdditionalInformationHasFurtherInformation.DisplayName");
			domainClassToNameRSStringDictionary.Add(FurtherInformationHasInformationItems.DomainClassId, "Synedor.PDE.LanguageDSL.FurtherInformationHasInformationItems.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasAdditionalInformation.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.DisplayName");
			domainClassToNameRSStringDictionary.Add(AdditionalInformationHasCredits.DomainClassId, "Synedor.PDE.LanguageDSL.AdditionalInformationHasCredits.DisplayName");
			domainClassToNameRSStringDictionary.Add(ShapeClassNodeReferencesShapeClass.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationModelHasSerializedDomainModel.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationModelHasSerializedDomainModel.DisplayName");
			domainClassToNameRSStringDictionary.Add(ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(ShapeClassReferencesDomainClass.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationClassHasIdProperty.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipReferencesReferenceRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedRelationshipHasSerializedDomainRoles.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedRelationshipHasSerializedDomainRoles.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainClassReferencesDomainClass.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainClassReferencesDomainClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasModelContexts.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewHasViewContexts.DomainClassId, "Synedor.PDE.LanguageDSL.ViewHasViewContexts.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainTypeReferencesPropertyGridEditor.DomainClassId, "Synedor.PDE.LanguageDSL.DomainTypeReferencesPropertyGridEditor.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRoleReferencesCustomPropertyGridEditor.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRoleReferencesCustomPropertyGridEditor.DisplayName");
			domainClassToNameRSStringDictionary.Add(ExternViewContextReferencesExternModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.ExternViewContextReferencesExternModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewHasModelTree.DomainClassId, "Synedor.PDE.LanguageDSL.ViewHasModelTree.DisplayName");
			domainClassToNameRSStringDictionary.Add(ExternModelContextReferencesModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.ExternModelContextReferencesModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(LibraryModelContextHasSerializationModel.DomainClassId, "Synedor.PDE.LanguageDSL.LibraryModelContextHasSerializationModel.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasPropertyGridEditors.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewContextHasDomainModelTreeView.DomainClassId, "Synedor.PDE.LanguageDSL.ViewContextHasDomainModelTreeView.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewContextHasDiagramView.DomainClassId, "Synedor.PDE.LanguageDSL.ViewContextHasDiagramView.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasMetaModelLibraries.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelLibraryHasImportedLibrary.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.DisplayName");
			domainClassToNameRSStringDictionary.Add(LibraryModelContextHasClasses.DomainClassId, "Synedor.PDE.LanguageDSL.LibraryModelContextHasClasses.DisplayName");
			domainClassToNameRSStringDictionary.Add(ViewContextReferencesModelContext.DomainClassId, "Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasView.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasView.DisplayName");
			domainClassToNameRSStringDictionary.Add(LibraryModelContextHasDiagramClasses.DomainClassId, "Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses.DisplayName");
			domainClassToNameRSStringDictionary.Add(LibraryModelContextHasRelationships.DomainClassId, "Synedor.PDE.LanguageDSL.LibraryModelContextHasRelationships.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainModelTreeViewHasModelTreeNodes.DomainClassId, "Synedor.PDE.LanguageDSL.DomainModelTreeViewHasModelTreeNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRelationshipReferencesBaseRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRelationshipReferencesBaseRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRoleReferencesOpposite.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRoleReferencesOpposite.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramClassHasPresentationElements.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainClassReferencesBaseClass.DomainClassId, "Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(EmbeddingRSNodeReferencesRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(ShapeClassReferencesChildren.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeClassReferencesChildren.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramClassViewHasRootDiagramNodes.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRoleReferencesRolePlayer.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRoleReferencesRolePlayer.DisplayName");
			domainClassToNameRSStringDictionary.Add(TreeNodeReferencesDomainElement.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNodeReferencesDomainElement.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRelationshipReferencesSource.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRelationshipReferencesSource.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRelationshipReferencesTarget.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRelationshipReferencesTarget.DisplayName");
			domainClassToNameRSStringDictionary.Add(AttributedDomainElementHasProperties.DomainClassId, "Synedor.PDE.LanguageDSL.AttributedDomainElementHasProperties.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainRelationshipHasRoles.DomainClassId, "Synedor.PDE.LanguageDSL.DomainRelationshipHasRoles.DisplayName");
			domainClassToNameRSStringDictionary.Add(ReferenceRSNodeReferencesReferenceRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainPropertyReferencesType.DomainClassId, "Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramClassViewReferencesDiagramClass.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasDomainTypes.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainEnumerationHasLiterals.DomainClassId, "Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramViewHasDiagramClassViews.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DisplayName");
			domainClassToNameRSStringDictionary.Add(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, "Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(ReferenceRSNodeReferencesReferenceNode.DomainClassId, "Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.DisplayName");
			domainClassToNameRSStringDictionary.Add(TreeNodeReferencesShapeClassNodes.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, "Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.DisplayName");
			domainClassToNameRSStringDictionary.Add(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId, "Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship.DisplayName");
			domainClassToNameRSStringDictionary.Add(MappingRelationshipShapeClassReferencesSource.DomainClassId, "Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.DisplayName");
			domainClassToNameRSStringDictionary.Add(MappingRelationshipShapeClassReferencesTarget.DomainClassId, "Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesTarget.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationClassReferencesAttributes.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.DisplayName");
			domainClassToNameRSStringDictionary.Add(MetaModelHasValidation.DomainClassId, "Synedor.PDE.LanguageDSL.MetaModelHasValidation.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializationClassReferencesChildren.DomainClassId, "Synedor.PDE.LanguageDSL.SerializationClassReferencesChildren.DisplayName");
			domainClassToNameRSStringDictionary.Add(SerializedDomainRoleReferencesDomainRole.DomainClassId, "Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.DisplayName");
			domainClassToNameRSStringDictionary.Add(DomainModelTreeViewReferencesRootNodes.DomainClassId, "Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(TreeNodeReferencesInheritanceNodes.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(TreeNodeReferencesReferenceRSNodes.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.DisplayName");
			domainClassToNameRSStringDictionary.Add(TreeNodeReferencesEmbeddingRSNodes.DomainClassId, "Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.DisplayName");
			// Last resource key. An id added to the other tables but not here makes
			// GetTypeDisplayName return null for it without reaching the resource manager.
			domainClassToNameRSStringDictionary.Add(EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId, "Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.DisplayName");
		}

		/// <summary>
		/// Private Dictionary
		/// </summary>
		static readonly Dictionary<Guid, Type> domainClassToTypeDictionary = new Dictionary<Guid, Type>();
		/// <summary>
		/// Keys are the types added in Initialize. None of them is a ...Base type, so
		/// typeof(DomainTypeBase), for example, finds nothing here and GetTypeDisplayName(Type)
		/// returns null for it.
		/// </summary>
		static readonly Dictionary<Type, Guid> typeToDomainClassDictionary = new Dictionary<Type, Guid>();
		/// <summary>
		/// Maps an id to the fixed name string that GetTypeName returns.
		/// </summary>
		static readonly Dictionary<Guid, string> domainClassToNameDictionary = new Dictionary<Guid, string>();
		/// <summary>
		/// Maps an id to a resource key, not to text. GetTypeDisplayName hands the key to the
		/// resource manager on every call, so the returned text follows the resources at call time.
		/// </summary>
		static readonly Dictionary<Guid, string> domainClassToNameRSStringDictionary = new Dictionary<Guid, string>();

		/// <summary>
		/// Gets the name of LanguageDSL elements.
		/// </summary>
		/// <param name="modelElement">The modelElement.</param>
		/// <returns>The type name</returns>
		public string GetTypeName(ModelElement modelElement)
		{
			// A null element short-circuits to an empty string, while the Guid overload returns
			// null for an unknown id, so callers of the two overloads receive different values
			// when nothing matches.
			if( modelElement == null  ) return "";
			// The id comes from the element's own domain class through GetDomainClass, and only
			// that exact id is looked up. An element whose class has no entry yields null, even if
			// a parent class has one.
			return GetTypeName(modelElement.GetDomainClass().Id);
		}

		/// <summary>
		/// Gets the name of LanguageDSL elements.
		/// </summary>
		/// <param name="domainClassId">The classID. (NOTE: NOT the classID of the lgsx element)</param>
		/// <returns>The type name</returns>
		public string GetTypeName(Guid domainClassId)
		{
			// TryGetValue also sets this to null when the id is missing, so an unknown id returns
			// null rather than throwing.
			string result = null;
			// The bool returned by TryGetValue is not used; the out value alone tells the caller
			// whether anything was found.
			domainClassToNameDictionary.TryGetValue(domainClassId, out result);
			return result;
		}

		/// <summary>
		/// Gets the type of a DSL element.
		/// </summary>
		/// <param name="domainClassId">Guid of DomainClassId of the model element.</param>
		/// <returns>Returns the type.</returns>
		public Type GetTypeOfElement(Guid domainClassId)
		{
			// Stays null for an unknown id, so callers must check the result before creating or
			// casting with it.
			Type result = null;
			// For ids declared on a ...Base class the value is the derived type. For example,
			// ExternalTypeBase.DomainClassId gives typeof(ExternalType).
			domainClassToTypeDictionary.TryGetValue(domainClassId, out result);
			return result;
		}

		/// <summary>
		/// Gets the name of LanguageDSL elements.
		/// </summary>
		/// <param name="modelElement">The modelElement.</param>
		/// <returns>The type name</returns>
		public string GetTypeDisplayName(ModelElement modelElement)
		{
			// Same null handling as GetTypeName(ModelElement): an empty string for a null element
			// and null for an element whose id has no resource key.
			if( modelElement == null  ) return "";
			// Takes the element's exact domain class id and resolves it through the Guid overload
			// below.
			return GetTypeDisplayName(modelElement.GetDomainClass().Id);
		}
		
		/// <summary>
		/// Gets the name of LanguageDSL elements.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>The type name</returns>
		public string GetTypeDisplayName(Type type)
		{
			// Two-step lookup: the type is mapped to an id through the reverse table, and then the
			// id is mapped to display text through the Guid overload.
			Guid domainClassGuid;
			// For a type not in the table, TryGetValue leaves the out value at Guid's default. A
			// null type makes Dictionary throw ArgumentNullException.
			typeToDomainClassDictionary.TryGetValue(type, out domainClassGuid);
			// Only a found id goes on to the Guid overload, and the comparison treats the default
			// value as not found. Example: typeof(MetaModel) yields MetaModelBase.DomainClassId,
			// whose key ends in ".MetaModel.DisplayName".
			if( domainClassGuid != Guid.Empty ) return GetTypeDisplayName(domainClassGuid);
			// Reached for types with no reverse entry, including every ...Base type.
			return null;
		}
		
		/// <summary>
		/// Gets the name of LanguageDSL elements.
		/// </summary>
		/// <param name="domainClassId">The classID. (NOTE: NOT the classID of the lgsx element)</param>
		/// <returns>The type name</returns>
		public string GetTypeDisplayName(Guid domainClassId)
		{
			// Holds the resource key, not the display text.
			string displayName = null;
			// A missing id leaves displayName null, and the next test turns that into a null
			// result without touching the resource manager.
			domainClassToNameRSStringDictionary.TryGetValue(domainClassId, out displayName);
			
			// The indexer reads the same key that TryGetValue just found, so it cannot throw here.
			// GetString then looks the key up in the shared resource manager for the current UI
			// culture.
			if(displayName != null) return LanguageDSLDomainModel.SingletonResourceManager.GetString(domainClassToNameRSStringDictionary[domainClassId]);
			// Unknown ids return null, just as a key that is found but absent from the resources
			// does, so callers cannot tell the two cases apart from the result.
			return null;
		}

	}
}
