using System;
using System.Collections.Generic;
using System.Linq;

using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class that provides dependencies for ShapeRelationshipNode element
    /// </summary>
    public class ShapeRelationshipNodeDependencyItemsProvider: ModelTreeNodeDependencyItemsProvider
    {
        #region Singelton
        /// <summary>
        /// Lazily created on first Instance access and never replaced afterwards.
        /// </summary>
        private static ShapeRelationshipNodeDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ShapeRelationshipNodeDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The check and the assignment are not atomic across threads.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new ShapeRelationshipNodeDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Validation runs before delegation, so a null never reaches the base provider.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // Only the model tree node dependencies are reported for this element.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }
}
