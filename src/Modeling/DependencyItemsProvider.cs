using System.Collections.Generic;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL.Modeling
{
	/// <summary>
	/// Base of the per-class dependency providers. Each provider overrides the full overload and
	/// calls the base up its chain, so one call on the provider of an element's own class collects
	/// the dependencies of that class and of all its base classes.
	/// </summary>
	public abstract class DependencyItemsProvider : IDependencyItemsProvider
	{
		/// <summary>
		/// Collects the dependencies of all categories, with no domain model excluded.
		/// </summary>
		/// <param name="dependenciesData">Container for aggregating results of all providers</param>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		public void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement)
		{
			this.GetDependencies(dependenciesData, modelElement, new List<ModelElement>());
		}

		/// <summary>
		/// Collects the dependencies of the given categories, with no domain model excluded.
		/// </summary>
		/// <param name="dependenciesData">Container for aggregating results of all providers</param>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="categories">Dependency categories to be collected</param>
		public void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, params DependencyItemCategory[] categories)
		{
			this.GetDependencies(dependenciesData, modelElement, new List<ModelElement>(), categories);
		}

		/// <summary>
		/// Collects the dependencies of all categories.
		/// </summary>
		/// <param name="dependenciesData">Container for aggregating results of all providers</param>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		public void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels)
		{
			this.GetDependencies(dependenciesData, modelElement, excludedDomainModels, DependencyItemCategory.Embedding, DependencyItemCategory.Embedded, DependencyItemCategory.Referencing, DependencyItemCategory.Referenced);
		}

		/// <summary>
		/// Collects all elements that are connected through embedding or reference relationships to the given element.
		/// </summary>
		/// <param name="dependenciesData">Container for aggregating results of all providers</param>
		/// <param name="modelElement">Element for which the active dependencies are to be collected</param>
		/// <param name="excludedDomainModels">Domain models considered non-dependent</param>
		/// <param name="categories">Dependency categories to be collected</param>
		public abstract void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories);
	}
}
