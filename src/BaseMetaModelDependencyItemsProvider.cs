using System;
using System.Collections.Generic;
using System.Linq;

using Synedor.PDE.LanguageDSL.Modeling;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class that provides dependencies for BaseMetaModel element
    /// </summary>
    public class BaseMetaModelDependencyItemsProvider: DependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Validates the arguments and adds nothing; derived MetaModel providers inherit this
            // empty result.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            // With every argument valid, dependenciesData is left exactly as it was passed in.
            if (categories == null) throw new ArgumentNullException("categories");
        }
    }
}
