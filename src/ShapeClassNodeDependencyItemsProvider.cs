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
    /// A base class that provides dependencies for the ShapeClassNode elements and its derived classes
    /// </summary>
    public abstract class ShapeClassNodeDependencyItemsProviderBase : ModelTreeNodeDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, Microsoft.VisualStudio.Modeling.ModelElement modelElement, List<Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // A null argument throws before the model tree node base provider is called.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // ShapeClassNode adds nothing beyond what the model tree node provider supplies.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for ShapeClassNode element
    /// </summary>
    public class ShapeClassNodeDependencyItemsProvider : ShapeClassNodeDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Created lazily and shared; the protected constructor keeps outside code using Instance.
        /// </summary>
        private static ShapeClassNodeDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ShapeClassNodeDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Created on first request; concurrent first calls are not serialized.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new ShapeClassNodeDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected ShapeClassNodeDependencyItemsProvider()
        {
        }
    }
}
