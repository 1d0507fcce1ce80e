using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class that provides dependencies for the InformationItem element
    /// </summary>
    public class InformationItemDependencyItemsProvider : LinkItemDependencyItemsProvider
    {
        #region Singelton
        /// <summary>
        /// Holds the single provider created by Instance; it stays null until Instance is first
        /// read.
        /// </summary>
        private static InformationItemDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static InformationItemDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Lazy creation on first access; two threads reaching this at once could each
                // create an instance.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new InformationItemDependencyItemsProvider();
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
            // Validation comes first so a null argument is reported before the base provider runs.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");


            // All dependency gathering is left to the LinkItem base provider; this override adds
            // nothing beyond the checks.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }
}
