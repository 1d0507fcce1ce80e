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
    /// A base class that provides dependencies for the ReferenceRSNode elements and its derived classes
    /// </summary>
    public abstract class ReferenceRSNodeDependencyItemsProviderBase : ModelTreeNodeDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // All arguments must be non-null; the checks run before the tree node base provider
            // does any work.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // ReferenceRSNode has no dependencies of its own; everything comes from the model tree
            // node provider.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for ReferenceRSNode element
    /// </summary>
    public class ReferenceRSNodeDependencyItemsProvider : ReferenceRSNodeDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Single instance built lazily by Instance; the constructor is protected so other code
        /// must use Instance.
        /// </summary>
        private static ReferenceRSNodeDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ReferenceRSNodeDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Not synchronized, so concurrent first calls could create more than one instance.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new ReferenceRSNodeDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected ReferenceRSNodeDependencyItemsProvider()
        {
        }
    }
}
