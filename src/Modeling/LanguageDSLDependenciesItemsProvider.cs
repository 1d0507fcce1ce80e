using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL.Modeling
{
	/// <summary>
	/// Collects the dependencies of LanguageDSL elements: each element is handed to the provider of
	/// its domain class, or, for a class without one, to the provider of its nearest base class that
	/// has one. That provider calls the providers of the base classes itself.
	/// </summary>
	public class LanguageDSLDependenciesItemsProvider : IDependenciesItemsProvider
	{
		/// <summary>
		/// The provider instance of each domain class that has one, by domain class id.
		/// </summary>
		private static readonly Dictionary<Guid, IDependencyItemsProvider> providers = new Dictionary<Guid, IDependencyItemsProvider>
		{
			{ global::Synedor.PDE.LanguageDSL.AdditionalInformation.DomainClassId, global::Synedor.PDE.LanguageDSL.AdditionalInformationDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.CreditItem.DomainClassId, global::Synedor.PDE.LanguageDSL.CreditItemDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.Credits.DomainClassId, global::Synedor.PDE.LanguageDSL.CreditsDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DesignerDiagramClass.DomainClassId, global::Synedor.PDE.LanguageDSL.DesignerDiagramClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DiagramClass.DomainClassId, global::Synedor.PDE.LanguageDSL.DiagramClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DiagramClassView.DomainClassId, global::Synedor.PDE.LanguageDSL.DiagramClassViewDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DiagramView.DomainClassId, global::Synedor.PDE.LanguageDSL.DiagramViewDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DomainClass.DomainClassId, global::Synedor.PDE.LanguageDSL.DomainClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DomainEnumeration.DomainClassId, global::Synedor.PDE.LanguageDSL.DomainEnumerationDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DomainModelTreeView.DomainClassId, global::Synedor.PDE.LanguageDSL.DomainModelTreeViewDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DomainProperty.DomainClassId, global::Synedor.PDE.LanguageDSL.DomainPropertyDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.DomainRole.DomainClassId, global::Synedor.PDE.LanguageDSL.DomainRoleDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode.DomainClassId, global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.EmbeddingNode.DomainClassId, global::Synedor.PDE.LanguageDSL.EmbeddingNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.EmbeddingRSNode.DomainClassId, global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.EmbeddingRelationship.DomainClassId, global::Synedor.PDE.LanguageDSL.EmbeddingRelationshipDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DomainClassId, global::Synedor.PDE.LanguageDSL.EnumerationLiteralDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ExternModelContext.DomainClassId, global::Synedor.PDE.LanguageDSL.ExternModelContextDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ExternViewContext.DomainClassId, global::Synedor.PDE.LanguageDSL.ExternViewContextDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ExternalType.DomainClassId, global::Synedor.PDE.LanguageDSL.ExternalTypeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.FurtherInformation.DomainClassId, global::Synedor.PDE.LanguageDSL.FurtherInformationDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.InformationItem.DomainClassId, global::Synedor.PDE.LanguageDSL.InformationItemDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.InheritanceNode.DomainClassId, global::Synedor.PDE.LanguageDSL.InheritanceNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.LibraryModelContext.DomainClassId, global::Synedor.PDE.LanguageDSL.LibraryModelContextDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass.DomainClassId, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.MetaModel.DomainClassId, global::Synedor.PDE.LanguageDSL.MetaModelDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.MetaModelLibrary.DomainClassId, global::Synedor.PDE.LanguageDSL.MetaModelLibraryDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ModelContext.DomainClassId, global::Synedor.PDE.LanguageDSL.ModelContextDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ModelTree.DomainClassId, global::Synedor.PDE.LanguageDSL.ModelTreeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.PropertyGridEditor.DomainClassId, global::Synedor.PDE.LanguageDSL.PropertyGridEditorDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ReferenceNode.DomainClassId, global::Synedor.PDE.LanguageDSL.ReferenceNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ReferenceRSNode.DomainClassId, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ReferenceRelationship.DomainClassId, global::Synedor.PDE.LanguageDSL.ReferenceRelationshipDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.RelationshipShapeClass.DomainClassId, global::Synedor.PDE.LanguageDSL.RelationshipShapeClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.RootDiagramNode.DomainClassId, global::Synedor.PDE.LanguageDSL.RootDiagramNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.RootNode.DomainClassId, global::Synedor.PDE.LanguageDSL.RootNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializationModel.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializationModelDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedDomainClass.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedDomainClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedDomainModel.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedDomainModelDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedDomainProperty.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedDomainRole.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedDomainRoleDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationshipDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedIdProperty.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedIdPropertyDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship.DomainClassId, global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationshipDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ShapeClass.DomainClassId, global::Synedor.PDE.LanguageDSL.ShapeClassDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ShapeClassNode.DomainClassId, global::Synedor.PDE.LanguageDSL.ShapeClassNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DomainClassId, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.Validation.DomainClassId, global::Synedor.PDE.LanguageDSL.ValidationDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.View.DomainClassId, global::Synedor.PDE.LanguageDSL.ViewDependencyItemsProvider.Instance },
			{ global::Synedor.PDE.LanguageDSL.ViewContext.DomainClassId, global::Synedor.PDE.LanguageDSL.ViewContextDependencyItemsProvider.Instance },
		};

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element.
		/// </summary>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(ModelElement modelElement)
		{
			return this.GetDependencies(new List<ModelElement> { modelElement });
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element. 
		/// </summary>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="categories">Types of dependency items to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(ModelElement modelElement, params DependencyItemCategory[] categories)
		{
			return this.GetDependencies(new List<ModelElement> { modelElement }, categories);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element. 
		/// </summary>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(ModelElement modelElement, List<ModelElement> excludedDomainModels)
		{
			return this.GetDependencies(new List<ModelElement> { modelElement }, excludedDomainModels);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element. 
		/// </summary>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		/// <param name="categories">Types of dependency items to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			return this.GetDependencies(new List<ModelElement> { modelElement }, excludedDomainModels, categories);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given elements. 
		/// </summary>
		/// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(List<ModelElement> modelElements)
		{
			return this.GetDependencies(modelElements, new List<ModelElement>());
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given elements. 
		/// </summary>
		/// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
		/// <param name="categories">Types of dependency items to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(List<ModelElement> modelElements, params DependencyItemCategory[] categories)
		{
			return this.GetDependencies(modelElements, new List<ModelElement>(), categories);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given elements.
		/// </summary>
		/// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(List<ModelElement> modelElements, List<ModelElement> excludedDomainModels)
		{
			return this.GetDependencies(modelElements, excludedDomainModels, DependencyItemCategory.Embedding, DependencyItemCategory.Embedded, DependencyItemCategory.Referencing, DependencyItemCategory.Referenced);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element. 
		/// </summary>
		/// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		/// <param name="categories">Types of dependency items to be collected</param>
		/// <returns>Active dependencies data container</returns>
		public DependenciesData GetDependencies(List<ModelElement> modelElements, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			DependenciesData dependenciesData = new DependenciesData();
			foreach (ModelElement modelElement in modelElements)
			{
				// The most-derived domain class that has a provider; elements of a class with none
				// in its chain add nothing.
				IDependencyItemsProvider provider = null;
				for (DomainClassInfo domainClass = modelElement.GetDomainClass(); domainClass != null && !providers.TryGetValue(domainClass.Id, out provider); domainClass = domainClass.BaseDomainClass)
				{
				}
				if (provider != null)
				{
					provider.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
				}
			}
			return dependenciesData;
		}
	}
}
