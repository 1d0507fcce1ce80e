using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class that provides dependencies for the DiagramClass element
    /// </summary>
    public class DiagramClassDependencyItemsProvider: DependencyItemsProvider
    {
        #region Singelton
        /// <summary>
        /// Created lazily by Instance on first use and kept for the life of the process; the null
        /// check is not synchronized, so concurrent first calls may each construct one.
        /// </summary>
        private static DiagramClassDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DiagramClassDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The first call builds the single instance; later calls return the same object.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new DiagramClassDependencyItemsProvider();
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
            // Every argument is checked before anything else, so a null argument throws and
            // dependenciesData is never touched.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            // After validation nothing is added: this provider contributes no origin or active
            // dependencies of its own.
            if (categories == null) throw new ArgumentNullException("categories");
        }
    }
}
