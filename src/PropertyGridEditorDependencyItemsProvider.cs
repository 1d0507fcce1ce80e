/*
 * Collects, for a property grid editor element, the links by which domain types refer to it. The
 * abstract base does the work in GetDependencies: after the argument checks it handles only the
 * Referenced category. For that category it records the relationship and the editor role as an
 * origin item, then adds an active dependency for each link whose domain type is not embedded in
 * an excluded domain model. The concrete class adds only a shared instance with a protected
 * constructor.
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
    /// A base class that provides dependencies for the PropertyGridEditor elements and its derived classes
    /// </summary>
    public abstract class PropertyGridEditorDependencyItemsProviderBase : DependencyItemsProvider
    {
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

            // The base implementation is not called, so the only dependencies this method adds are
            // the ones built in this loop.
            bool isExcluded = false;
            foreach (DependencyItemCategory category in categories)
            {
                // Any other category, such as Referencing, is skipped and contributes neither an
                // origin item nor active items.
                if (category == DependencyItemCategory.Referenced)
                {
                    // Both lookups go through the store of the element being inspected; the role
                    // is the editor end of the link, the same role used to fetch the links below.
                    DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainTypeReferencesPropertyGridEditor.DomainClassId);
                    DomainRoleInfo ownerRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId);

                    // The origin item is added before the links are read, so it is present even
                    // when the element has no links.
                    dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, ownerRoleInfo));

                    // These are the links where this element fills the editor role; each link's
                    // DomainType is the element on the other end.
                    ReadOnlyCollection<DomainTypeReferencesPropertyGridEditor> elementLinksOnRoleB = DomainRoleInfo.GetElementLinks<DomainTypeReferencesPropertyGridEditor>(modelElement, DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId);
                    if (elementLinksOnRoleB.Count > 0)
                    {
                        foreach (DomainTypeReferencesPropertyGridEditor elementLink in elementLinksOnRoleB)
                        {
                            // Cleared for every link so an exclusion decided for one link does not
                            // carry over to the next.
                            isExcluded = false;

                            if (excludedDomainModels.Count > 0)
                            {
                                // Exclusion is judged by the domain model that embeds the
                                // referring domain type, not by the editor's own model; with one
                                // excluded model and two links, only the link whose domain type
                                // sits in that model is dropped.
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

    /// <summary>
    /// A class that provides dependencies for PropertyGridEditor element
    /// </summary>
    public class PropertyGridEditorDependencyItemsProvider : PropertyGridEditorDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Holds the single provider once Instance has been read; null until then.
        /// </summary>
        private static PropertyGridEditorDependencyItemsProvider dependenciesProvider = null;
		/// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static PropertyGridEditorDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // The first access creates the provider, and later reads return the same object.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new PropertyGridEditorDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected PropertyGridEditorDependencyItemsProvider()
        {
        }
	}
}
