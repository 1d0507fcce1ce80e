using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A base class that provides dependencies for the MetaModelLibrary elements and its derived classes
    /// </summary>
    public abstract class MetaModelLibraryDependencyItemsProviderBase : DependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // This provider only validates its arguments; it adds no origin or active
            // dependencies.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            // With valid arguments dependenciesData comes back unchanged.
            if (categories == null) throw new ArgumentNullException("categories");
        }
    }

    /// <summary>
    /// A class that provides dependencies for MetaModelLibrary element
    /// </summary>
    public class MetaModelLibraryDependencyItemsProvider : MetaModelLibraryDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Lazily created single instance for MetaModelLibrary elements.
        /// </summary>
        private static MetaModelLibraryDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MetaModelLibraryDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Built on first read and reused afterwards; not thread safe.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new MetaModelLibraryDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected MetaModelLibraryDependencyItemsProvider()
        {
        }
    }
}
