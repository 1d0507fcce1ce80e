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
    /// A base class that provides dependencies for the DomainModelTreeView elements and its derived classes
    /// </summary>
    public abstract class DomainModelTreeViewDependencyItemsProviderBase : DependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Only the arguments are checked; tree view elements report no dependencies.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            // With valid arguments nothing is added to dependenciesData.
            if (categories == null) throw new ArgumentNullException("categories");
        }
    }

    /// <summary>
    /// A class that provides dependencies for DomainModelTreeView element
    /// </summary>
    public class DomainModelTreeViewDependencyItemsProvider : DomainModelTreeViewDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Holds the lazily created provider that Instance hands out.
        /// </summary>
        private static DomainModelTreeViewDependencyItemsProvider dependenciesProvider = null;
		/// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DomainModelTreeViewDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Created on first read of Instance and reused afterwards; not synchronized.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new DomainModelTreeViewDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected DomainModelTreeViewDependencyItemsProvider()
        {
        }
    }
}
