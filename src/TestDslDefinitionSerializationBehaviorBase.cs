/*
 * Builds, on first request, the lists the Modeling SDK's XML serialization uses for this language:
 * one maps each domain class id to its serializer type, and the other maps the model's XML
 * namespace to the domain model type. Both lists are kept in static fields, so each is built at
 * most once and every instance and subclass then reads the same cached data. When AllSerializers
 * is first read, it places 142 fixed entries in order and then appends whatever a subclass returns
 * from CustomSerializerTypes. Later reads of either property skip construction and return a
 * read-only view over the cached list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Declare serialization behaviors to supplement the ones that DslDefinition can infer about serialization.
	/// </summary>
	public abstract class TestDslDefinitionSerializationBehaviorBase : DomainXmlSerializationBehavior
	{
		/// <summary>
		/// Namespace URI for xml serialization of domain model elements.
		/// </summary>
		public const string DomainModelXmlNamespace = "http://schemas.microsoft.com/dsltools/LanguageDSL";

		/// <summary>
		/// Stays null until AllSerializers is first read, and is then filled once. Because it is a
		/// static field of a non-generic class, one copy is shared by every instance of every
		/// subclass. That means the CustomSerializerTypes of whichever object reads AllSerializers
		/// first decides which extra entries are cached for all later readers.
		/// </summary>
		private static List<DomainXmlSerializerDirectoryEntry> serializerTypes;

		/// <summary>
		/// Specify serializers specialized for serialization of
		/// instances of particular classes.
		/// If there is no serializer provided for a class, the usual rules
		/// about serializationn are applied.
		/// </summary>
		/// <remarks>
		/// If a domain class serializes by writing its properties as attributes
		/// and its roles as elements (which is the default behavior), these serializers are
		/// redundant (because of how DomainXmlSerializerDirectory.BuildSerializerDirectory() implements
		/// default behavior.  Those generated serializers are in the DomainModelSerializers class.
		/// DomainClasses serialized via explicit code have write serializers in this class.
		/// There is no need for generation or explicit code to provide a read serializer because they are always
		/// resolved from the domainmodel.xml specification directly.
		///
		/// See the documentation af the Load() method for more details of how this works.
		/// </remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected virtual ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> CustomSerializerTypes
		{
			// The base getter returns null, meaning no extra entries; AllSerializers treats null
			// the same as an empty collection. Subclasses override this property to add entries,
			// and it is read only during the first build of the cached list.
			[DebuggerStepThrough]
			get { return null; }
		}

		/// <summary>
		/// Specify what serializers should be used for serialization of
		/// instances of particular classes.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers
		{
			// Builds the cached list on first use and returns a read-only view of it. On later
			// calls only the null check and the wrapping run, so a subclass's custom entries are
			// read once per process and never again.
			get
			{
				// The null check is the only guard around construction, so the code below runs
				// only while the static list has not yet been assigned.
				if (serializerTypes == null)
				{
					// The property is read into a local once, so the count and the later AddRange
					// use the same collection even if the virtual getter would return a new one on
					// each call.
					ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> overrides = this.CustomSerializerTypes;
					// A null result counts as zero overrides; for example, the base class returns
					// null, so overridesCount is 0 and the AddRange step below is skipped.
					int overridesCount = (overrides == null) ? 0 : overrides.Count;
					// 142 is exactly the number of fixed entries added below, so the capacity is
					// the final size; for example, three custom entries give a capacity of 145 and
					// no reallocation while filling. If the number does not match after editing,
					// only the preallocation changes, because List grows on its own.
					serializerTypes = new List<DomainXmlSerializerDirectoryEntry>(142 + overridesCount);
					// Each entry pairs a class's static DomainClassId with the serializer type
					// registered for it. This is the first of 69 entries for classes whose names
					// do not join two other class names with Has or References; the rest of the
					// file follows the same pattern.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelBase.DomainClassId, typeof(MetaModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainElement.DomainClassId, typeof(DomainElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(NamedDomainElement.DomainClassId, typeof(NamedDomainElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AttributedDomainElement.DomainClassId, typeof(AttributedDomainElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainProperty.DomainClassId, typeof(DomainPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRelationship.DomainClassId, typeof(DomainRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainClass.DomainClassId, typeof(DomainClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRole.DomainClassId, typeof(DomainRoleSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingRelationship.DomainClassId, typeof(EmbeddingRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceRelationship.DomainClassId, typeof(ReferenceRelationshipSerializer)));
					// As with MetaModelBase above, a class whose name ends in Base is paired with
					// a serializer named without that suffix. The pairing comes from the id passed
					// in, not from any matching of names, so the two names need not line up.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainModelTreeViewBase.DomainClassId, typeof(DomainModelTreeViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(RootNode.DomainClassId, typeof(RootNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeBase.DomainClassId, typeof(TreeNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingRSNodeBase.DomainClassId, typeof(EmbeddingRSNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingNode.DomainClassId, typeof(EmbeddingNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InheritanceNode.DomainClassId, typeof(InheritanceNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceRSNodeBase.DomainClassId, typeof(ReferenceRSNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceNode.DomainClassId, typeof(ReferenceNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeClassNodeBase.DomainClassId, typeof(ShapeClassNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeRelationshipNode.DomainClassId, typeof(ShapeRelationshipNodeSerializer)));
					// DomainTypeBase, ExternalTypeBase and DomainEnumerationBase follow the same
					// Base-suffix pattern. EnumerationLiteral and most other classes keep the
					// class name unchanged in the serializer name.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainTypeBase.DomainClassId, typeof(DomainTypeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ExternalTypeBase.DomainClassId, typeof(ExternalTypeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainEnumerationBase.DomainClassId, typeof(DomainEnumerationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EnumerationLiteral.DomainClassId, typeof(EnumerationLiteralSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramClass.DomainClassId, typeof(DiagramClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramClassView.DomainClassId, typeof(DiagramClassViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PresentationElementClass.DomainClassId, typeof(PresentationElementClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeClass.DomainClassId, typeof(ShapeClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(RelationshipShapeClass.DomainClassId, typeof(RelationshipShapeClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(GeneratedDomainElement.DomainClassId, typeof(GeneratedDomainElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(RootDiagramNode.DomainClassId, typeof(RootDiagramNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingDiagramNodeBase.DomainClassId, typeof(EmbeddingDiagramNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramTreeNode.DomainClassId, typeof(DiagramTreeNodeSerializer)));
					// SerializationModelBase is another Base-suffixed class whose serializer drops
					// the suffix. The entries that follow pair the Serialized and Serialization
					// classes with serializers of the same name.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationModelBase.DomainClassId, typeof(SerializationModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainModel.DomainClassId, typeof(SerializedDomainModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationElement.DomainClassId, typeof(SerializationElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainClass.DomainClassId, typeof(SerializedDomainClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedEmbeddingRelationship.DomainClassId, typeof(SerializedEmbeddingRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedReferenceRelationship.DomainClassId, typeof(SerializedReferenceRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainProperty.DomainClassId, typeof(SerializedDomainPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationClass.DomainClassId, typeof(SerializationClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedIdProperty.DomainClassId, typeof(SerializedIdPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainRole.DomainClassId, typeof(SerializedDomainRoleSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationAttributeElement.DomainClassId, typeof(SerializationAttributeElementSerializer)));
					// The class is referred to simply as Validation, and the serializer as
					// ValidationSerializer; the entry is built in the same way as its neighbours
					// and keyed only by the class id.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(Validation.DomainClassId, typeof(ValidationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MappingRelationshipShapeClass.DomainClassId, typeof(MappingRelationshipShapeClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramViewBase.DomainClassId, typeof(DiagramViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DesignerDiagramClass.DomainClassId, typeof(DesignerDiagramClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PresentationDomainClassElement.DomainClassId, typeof(PresentationDomainClassElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelTreeNode.DomainClassId, typeof(ModelTreeNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedRelationship.DomainClassId, typeof(SerializedRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(Credits.DomainClassId, typeof(CreditsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(CreditItem.DomainClassId, typeof(CreditItemSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AdditionalInformation.DomainClassId, typeof(AdditionalInformationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FurtherInformation.DomainClassId, typeof(FurtherInformationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(InformationItem.DomainClassId, typeof(InformationItemSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LinkItem.DomainClassId, typeof(LinkItemSerializer)));
					// MetaModelLibraryBase, PropertyGridEditorBase and DiagramViewBase, further
					// up, also drop Base in their serializer names.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelLibraryBase.DomainClassId, typeof(MetaModelLibrarySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(BaseMetaModel.DomainClassId, typeof(BaseMetaModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewContext.DomainClassId, typeof(ViewContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LibraryModelContext.DomainClassId, typeof(LibraryModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(View.DomainClassId, typeof(ViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(PropertyGridEditorBase.DomainClassId, typeof(PropertyGridEditorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(BaseModelContext.DomainClassId, typeof(BaseModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ExternModelContext.DomainClassId, typeof(ExternModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(BaseViewContext.DomainClassId, typeof(BaseViewContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ExternViewContext.DomainClassId, typeof(ExternViewContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelContext.DomainClassId, typeof(ModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ModelTree.DomainClassId, typeof(ModelTreeSerializer)));
					// Here begin the 73 entries for classes whose names join two class names with
					// Has or References, such as AttributedDomainElementHasProperties. Adding them
					// to the same list means lookups treat them no differently from the entries
					// above.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AttributedDomainElementHasProperties.DomainClassId, typeof(AttributedDomainElementHasPropertiesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRelationshipHasRoles.DomainClassId, typeof(DomainRelationshipHasRolesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRelationshipReferencesSource.DomainClassId, typeof(DomainRelationshipReferencesSourceSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRelationshipReferencesTarget.DomainClassId, typeof(DomainRelationshipReferencesTargetSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceRSNodeReferencesReferenceRelationship.DomainClassId, typeof(ReferenceRSNodeReferencesReferenceRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasDomainTypes.DomainClassId, typeof(MetaModelHasDomainTypesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainEnumerationHasLiterals.DomainClassId, typeof(DomainEnumerationHasLiteralsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainPropertyReferencesType.DomainClassId, typeof(DomainPropertyReferencesTypeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramClassViewReferencesDiagramClass.DomainClassId, typeof(DiagramClassViewReferencesDiagramClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramClassHasPresentationElements.DomainClassId, typeof(DiagramClassHasPresentationElementsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainClassReferencesBaseClass.DomainClassId, typeof(DomainClassReferencesBaseClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRelationshipReferencesBaseRelationship.DomainClassId, typeof(DomainRelationshipReferencesBaseRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRoleReferencesOpposite.DomainClassId, typeof(DomainRoleReferencesOppositeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingRSNodeReferencesRelationship.DomainClassId, typeof(EmbeddingRSNodeReferencesRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRoleReferencesRolePlayer.DomainClassId, typeof(DomainRoleReferencesRolePlayerSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeReferencesDomainElement.DomainClassId, typeof(TreeNodeReferencesDomainElementSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeClassReferencesChildren.DomainClassId, typeof(ShapeClassReferencesChildrenSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramClassViewHasRootDiagramNodes.DomainClassId, typeof(DiagramClassViewHasRootDiagramNodesSerializer)));
					// Several names repeat with different owners, such as
					// ShapeClassReferencesChildren and SerializationClassReferencesChildren. Each
					// is a separate class with its own DomainClassId, so the two entries do not
					// collide.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationClassReferencesChildren.DomainClassId, typeof(SerializationClassReferencesChildrenSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainRoleReferencesDomainRole.DomainClassId, typeof(SerializedDomainRoleReferencesDomainRoleSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationClassReferencesAttributes.DomainClassId, typeof(SerializationClassReferencesAttributesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasValidation.DomainClassId, typeof(MetaModelHasValidationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainModelTreeViewReferencesRootNodes.DomainClassId, typeof(DomainModelTreeViewReferencesRootNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeReferencesEmbeddingRSNodes.DomainClassId, typeof(TreeNodeReferencesEmbeddingRSNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId, typeof(EmbeddingRSNodeReferencesEmbeddingNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeReferencesInheritanceNodes.DomainClassId, typeof(TreeNodeReferencesInheritanceNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeReferencesReferenceRSNodes.DomainClassId, typeof(TreeNodeReferencesReferenceRSNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceRSNodeReferencesReferenceNode.DomainClassId, typeof(ReferenceRSNodeReferencesReferenceNodeSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(TreeNodeReferencesShapeClassNodes.DomainClassId, typeof(TreeNodeReferencesShapeClassNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramViewHasDiagramClassViews.DomainClassId, typeof(DiagramViewHasDiagramClassViewsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DiagramTreeNodeReferencesPresentationElementClass.DomainClassId, typeof(DiagramTreeNodeReferencesPresentationElementClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(EmbeddingDiagramNodeHasEmbeddingDiagramNodes.DomainClassId, typeof(EmbeddingDiagramNodeHasEmbeddingDiagramNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MappingRelationshipShapeClassReferencesSource.DomainClassId, typeof(MappingRelationshipShapeClassReferencesSourceSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MappingRelationshipShapeClassReferencesTarget.DomainClassId, typeof(MappingRelationshipShapeClassReferencesTargetSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, typeof(ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(RelationshipShapeClassReferencesReferenceRelationship.DomainClassId, typeof(RelationshipShapeClassReferencesReferenceRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainModelTreeViewHasModelTreeNodes.DomainClassId, typeof(DomainModelTreeViewHasModelTreeNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ReferenceRSNodeReferencesShapeRelationshipNodes.DomainClassId, typeof(ReferenceRSNodeReferencesShapeRelationshipNodesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeClassReferencesDomainClass.DomainClassId, typeof(ShapeClassReferencesDomainClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ShapeClassNodeReferencesShapeClass.DomainClassId, typeof(ShapeClassNodeReferencesShapeClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationModelHasSerializedDomainModel.DomainClassId, typeof(SerializationModelHasSerializedDomainModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationClassHasIdProperty.DomainClassId, typeof(SerializationClassHasIdPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedRelationshipHasSerializedDomainRoles.DomainClassId, typeof(SerializedRelationshipHasSerializedDomainRolesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainClassReferencesDomainClass.DomainClassId, typeof(SerializedDomainClassReferencesDomainClassSerializer)));
					// Long names are written out in full in both the class and the serializer.
					// When renaming a class, both the id reference and the typeof target on its
					// line need updating together.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.DomainClassId, typeof(SerializedEmbeddingRelationshipReferencesEmbeddingRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedReferenceRelationshipReferencesReferenceRelationship.DomainClassId, typeof(SerializedReferenceRelationshipReferencesReferenceRelationshipSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainPropertyReferencesDomainProperty.DomainClassId, typeof(SerializedDomainPropertyReferencesDomainPropertySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializedDomainRoleReferencesSerializationClass.DomainClassId, typeof(SerializedDomainRoleReferencesSerializationClassSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationModelHasChildren.DomainClassId, typeof(SerializationModelHasChildrenSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(SerializationClassHasProperties.DomainClassId, typeof(SerializationClassHasPropertiesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(CreditsHasCreditItems.DomainClassId, typeof(CreditsHasCreditItemsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasAdditionalInformation.DomainClassId, typeof(MetaModelHasAdditionalInformationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AdditionalInformationHasCredits.DomainClassId, typeof(AdditionalInformationHasCreditsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(AdditionalInformationHasFurtherInformation.DomainClassId, typeof(AdditionalInformationHasFurtherInformationSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(FurtherInformationHasInformationItems.DomainClassId, typeof(FurtherInformationHasInformationItemsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasMetaModelLibraries.DomainClassId, typeof(MetaModelHasMetaModelLibrariesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelLibraryHasImportedLibrary.DomainClassId, typeof(MetaModelLibraryHasImportedLibrarySerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewContextHasDomainModelTreeView.DomainClassId, typeof(ViewContextHasDomainModelTreeViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewContextHasDiagramView.DomainClassId, typeof(ViewContextHasDiagramViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LibraryModelContextHasClasses.DomainClassId, typeof(LibraryModelContextHasClassesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LibraryModelContextHasDiagramClasses.DomainClassId, typeof(LibraryModelContextHasDiagramClassesSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LibraryModelContextHasRelationships.DomainClassId, typeof(LibraryModelContextHasRelationshipsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewContextReferencesModelContext.DomainClassId, typeof(ViewContextReferencesModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasView.DomainClassId, typeof(MetaModelHasViewSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainTypeReferencesPropertyGridEditor.DomainClassId, typeof(DomainTypeReferencesPropertyGridEditorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(DomainRoleReferencesCustomPropertyGridEditor.DomainClassId, typeof(DomainRoleReferencesCustomPropertyGridEditorSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasModelContexts.DomainClassId, typeof(MetaModelHasModelContextsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewHasViewContexts.DomainClassId, typeof(ViewHasViewContextsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ExternViewContextReferencesExternModelContext.DomainClassId, typeof(ExternViewContextReferencesExternModelContextSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(LibraryModelContextHasSerializationModel.DomainClassId, typeof(LibraryModelContextHasSerializationModelSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(MetaModelHasPropertyGridEditors.DomainClassId, typeof(MetaModelHasPropertyGridEditorsSerializer)));
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ViewHasModelTree.DomainClassId, typeof(ViewHasModelTreeSerializer)));
					// Last of the 142 fixed entries. Any entry added or removed above changes the
					// total that the capacity expression assumes.
					serializerTypes.Add(new DomainXmlSerializerDirectoryEntry(ExternModelContextReferencesModelContext.DomainClassId, typeof(ExternModelContextReferencesModelContextSerializer)));
					// The guard also covers null, since a null collection gives a count of 0;
					// without it, AddRange would be passed null, which List.AddRange rejects with
					// an ArgumentNullException.
					if (overridesCount > 0)
					{
						// Custom entries are appended after all fixed entries, in the order the
						// subclass supplies them, so they are always the last items in the list.
						// Nothing here removes a fixed entry that has the same class id as a
						// custom one.
						serializerTypes.AddRange(overrides);
					}
				}
				// AsReadOnly wraps the same cached list on every call, so callers cannot add or
				// remove entries through the returned collection. Every caller also sees the one
				// shared list.
				return serializerTypes.AsReadOnly();
			}
		}

		/// <summary>
		/// Cache for AllNamespaces, built on first read and shared by all instances and subclasses
		/// in the same way as serializerTypes. Unlike the serializer list, it has no virtual hook
		/// for extra entries.
		/// </summary>
		private static List<DomainXmlSerializerNamespaceEntry> namespaceEntries;

		/// <summary>
		/// Specifies which namespaces to use for xml serialization related to particular CLR objects
		/// implmemented in particular assemblies.
		///
		/// Depending on whether XML namespace collision check is passed to Load or Save methods of DomainXmlSerializer,
		/// specyfying the same namespace within two different entries may cause a conflict between
		/// two assemblies if these assemblies are attempted to be loaded together.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override ReadOnlyCollection<DomainXmlSerializerNamespaceEntry> AllNamespaces
		{
			// Returns the single namespace entry, building the list the first time the property is
			// read.
			get
			{
				// As with serializerTypes, the null check is the only guard around construction,
				// so the list is built on the first read only.
				if (namespaceEntries == null)
				{
					// No capacity is given, since the list only ever holds one entry.
					namespaceEntries = new List<DomainXmlSerializerNamespaceEntry>();
					// Pairs the DomainModelXmlNamespace constant with LanguageDSLDomainModel. The
					// summary above notes that giving the same namespace to two entries can cause
					// a conflict when assemblies are loaded together, depending on the collision
					// check passed to Load or Save.
					namespaceEntries.Add(new DomainXmlSerializerNamespaceEntry(DomainModelXmlNamespace, typeof(LanguageDSLDomainModel)));
				}
				// Returns a read-only view over the cached list on every call, the same way
				// AllSerializers does.
				return namespaceEntries.AsReadOnly();
			}
		}

	}
}
