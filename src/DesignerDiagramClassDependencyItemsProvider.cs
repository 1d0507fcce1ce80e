using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class thay provides dependencies for DesignerDiagram elements
    /// </summary>
    public class DesignerDiagramClassDependencyItemsProvider : DiagramClassDependencyItemsProvider
    {
        #region Singelton
        /// <summary>
        /// Separate from the base class field, so this Instance and the base Instance return
        /// different objects.
        /// </summary>
        private static DesignerDiagramClassDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Get the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static new DesignerDiagramClassDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Built on first request and reused afterwards; not guarded against concurrent
                // first calls.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new DesignerDiagramClassDependencyItemsProvider();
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
            // Arguments are checked here as well as in the base, so a null fails before any
            // derived work would run.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");


            // Delegates to the DiagramClass provider, which currently only validates, so no
            // dependencies are added for this element.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }
}
