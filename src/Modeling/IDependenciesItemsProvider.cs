using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL.Modeling {
    /// <summary>
    /// Modeling helper interface.
    /// Provides the API for getting dependencies of model elements.
    /// </summary>
    public interface IDependenciesItemsProvider {
        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element.
        /// </summary>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(ModelElement modelElement);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element. 
        /// </summary>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="categories">Types of dependency items to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(ModelElement modelElement, params DependencyItemCategory[] categories);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element. 
        /// </summary>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(ModelElement modelElement, List<ModelElement> excludedDomainModels);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element. 
        /// </summary>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        /// <param name="categories">Types of dependency items to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given elements. 
        /// </summary>
        /// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(List<ModelElement> modelElements);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given elements. 
        /// </summary>
        /// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
        /// <param name="categories">Types of dependency items to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(List<ModelElement> modelElements, params DependencyItemCategory[] categories);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given elements.
        /// </summary>
        /// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(List<ModelElement> modelElements, List<ModelElement> excludedDomainModels);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element. 
        /// </summary>
        /// <param name="modelElements">Elements for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        /// <param name="categories">Types of dependency items to be collected</param>
        /// <returns>Active dependencies data container</returns>
        DependenciesData GetDependencies(List<ModelElement> modelElements, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories);
    }

    /// <summary>
    /// Modeling helper interface for generic dependencies providers.
    /// </summary>
    public interface IDependencyItemsProvider {
        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element.
        /// </summary>
        /// <param name="dependenciesData">Container for aggregating results of all providers</param>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element.
        /// </summary>
        /// <param name="dependenciesData">Container for aggregating results of all providers</param>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="categories">Dependency categories to be collected</param>
        void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, params DependencyItemCategory[] categories);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element.
        /// </summary>
        /// <param name="dependenciesData">Container for aggregating results of all providers</param>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels);

        /// <summary>
        /// Collects all elements that are connected through embedding or reference relationships to the given element.
        /// </summary>
        /// <param name="dependenciesData">Container for aggregating results of all providers</param>
        /// <param name="modelElement">Element for which the active dependencies are to be collected</param>
        /// <param name="excludedDomainModels">Domain models considered non-dependent</param>
        /// <param name="categories">Dependency categories to be collected</param>
        void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories);
    }
}
