/*
 * Lists, for a domain property element, the links through which it refers to a domain type, on top
 * of whatever the inherited provider collects. GetDependencies checks its arguments, lets the base
 * class run first, then acts only on the Referencing category. For that category it records the
 * relationship and role as an origin item and turns each link not filtered out by the excluded
 * domain models into an active dependency item. One shared instance is reached through Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synedor.PDE.LanguageDSL.Modeling;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using System.Collections.ObjectModel;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// A class that provides dependencies for the DomainProperty element
    /// </summary>
    public class DomainPropertyDependencyItemsProvider : DomainElementDependencyItemsProvider
    {
        #region Singelton
        /// <summary>
        /// Backing field for Instance; null until first access, then holds the one provider reused
        /// for all later calls.
        /// </summary>
        private static DomainPropertyDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DomainPropertyDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The first read builds the provider, and every later read returns that same
                // object.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new DomainPropertyDependencyItemsProvider();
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
        public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // The inherited results are added before this class's own items, so the Referencing
            // items come after them in ActiveDependencies.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);

            bool isExcluded = false;
            // Each entry in categories is handled on its own, so a category listed twice adds its
            // origin item and its items twice; an empty array adds nothing beyond the base
            // results.
            foreach (DependencyItemCategory category in categories)
            {
                if (category == DependencyItemCategory.Referencing)
                {
                    DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainPropertyReferencesType.DomainClassId);
                    DomainRoleInfo ownerRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainPropertyReferencesType.DomainPropertyDomainRoleId);

                    dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, ownerRoleInfo));

                    ReadOnlyCollection<DomainPropertyReferencesType> elementLinksOnRoleA = DomainRoleInfo.GetElementLinks<DomainPropertyReferencesType>(modelElement, DomainPropertyReferencesType.DomainPropertyDomainRoleId);
                    if (elementLinksOnRoleA.Count > 0)
                    {
                        foreach (DomainPropertyReferencesType elementLink in elementLinksOnRoleA)
                        {
                            // Reset for each link so that one excluded link does not suppress the
                            // links after it.
                            isExcluded = false;

                            // With an empty exclusion list no embedding model is looked up and
                            // every link is kept; with one excluded model, three links where one
                            // domain type sits in that model yield two active items.
                            if (excludedDomainModels.Count > 0)
                            {
                                ModelElement embeddingModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(elementLink.DomainType);

                                if (excludedDomainModels.Contains(embeddingModel)) isExcluded = true;
                            }
                            if (isExcluded == false)
                            {
                                DependencyItem dependencyItem = new DependencyItem(elementLink, category, relationshipInfo, ownerRoleInfo);

                                dependenciesData.ActiveDependencies.Add(dependencyItem);
                            }
                        }
                    }
                }
            }
        }
    }
}
