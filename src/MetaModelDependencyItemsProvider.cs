using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A base class that provides dependencies for the MetaModel  elements and its derived classes
    /// </summary>
    public abstract class MetaModelDependencyItemsProviderBase : BaseMetaModelDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Arguments are checked before delegating to the BaseMetaModel provider.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // The base only validates, so no dependencies are produced for MetaModel elements.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for the MetaModel element
    /// </summary>
    public class MetaModelDependencyItemsProvider : MetaModelDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Single instance, created on first use through Instance.
        /// </summary>
        private static MetaModelDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MetaModelDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The first call constructs the provider; the check is not guarded against
                // concurrent callers.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new MetaModelDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected MetaModelDependencyItemsProvider()
        {
        }
    }
}
