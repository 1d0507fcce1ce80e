using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using System.Windows.Forms;

using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A base class that provides dependencies for the EmbeddingRSNode elements and its derived classes
    /// </summary>
    public abstract class EmbeddingRSNodeDependencyItemsProviderBase : ModelTreeNodeDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // A null argument throws here before any dependency data is gathered.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // EmbeddingRSNode relies fully on the model tree node provider for its results.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for EmbeddingRSNode element
    /// </summary>
    public class EmbeddingRSNodeDependencyItemsProvider : EmbeddingRSNodeDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Holds the one instance handed out by Instance; it stays null until first requested.
        /// </summary>
        private static EmbeddingRSNodeDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static EmbeddingRSNodeDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The first read creates the provider; every later read returns the same one.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new EmbeddingRSNodeDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected EmbeddingRSNodeDependencyItemsProvider()
        {
        }
    }
}
