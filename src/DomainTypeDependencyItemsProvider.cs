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
    /// A base class that provides dependencies for the DomainType elements and its derived classes
    /// </summary>
    public abstract class DomainTypeDependencyItemsProviderBase : DependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // All four arguments must be non-null; an empty categories array is allowed and simply
            // adds nothing.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // Reset for every link, so one excluded link never hides the links after it.
            bool isExcluded = false;
            foreach (DependencyItemCategory category in categories)
            {
                // Referencing collects the property grid editor links on the DomainType role of
                // DomainTypeReferencesPropertyGridEditor.
                if (category == DependencyItemCategory.Referencing)
                {
                    DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainTypeReferencesPropertyGridEditor.DomainClassId);
                    DomainRoleInfo ownerRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId);

                    // The origin entry is added even when no links exist, so the relationship is
                    // recorded as checked with an empty result.
                    dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, ownerRoleInfo));

                    // Only links where this element plays the DomainType role are returned; a
                    // category listed twice adds the origin and every item twice.
                    ReadOnlyCollection<DomainTypeReferencesPropertyGridEditor> elementLinksOnRoleA = DomainRoleInfo.GetElementLinks<DomainTypeReferencesPropertyGridEditor>(modelElement, DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId);
                    if (elementLinksOnRoleA.Count > 0)
                    {
                        foreach (DomainTypeReferencesPropertyGridEditor elementLink in elementLinksOnRoleA)
                        {
                            isExcluded = false;

                            // With no excluded models the embedding-model lookup is skipped and
                            // every link is kept.
                            if (excludedDomainModels.Count > 0)
                            {
                                // Exclusion is decided by the model that embeds the editor at the
                                // far end of the link, not by this element's own model.
                                ModelElement embeddingModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(elementLink.PropertyGridEditor);

                                if (excludedDomainModels.Contains(embeddingModel)) isExcluded = true;
                            }
                            if (isExcluded == false)
                            {
                                // The item keeps the link together with the category, relationship
                                // and role it was found through.
                                DependencyItem dependencyItem = new DependencyItem(elementLink, category, relationshipInfo, ownerRoleInfo);

                                dependenciesData.ActiveDependencies.Add(dependencyItem);
                            }
                        }
                    }
                }
                // Referenced collects DomainPropertyReferencesType links, the domain properties
                // that use this type.
                if (category == DependencyItemCategory.Referenced)
                {
                    DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainPropertyReferencesType.DomainClassId);
                    DomainRoleInfo ownerRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainPropertyReferencesType.DomainTypeDomainRoleId);

                    // Recorded before the link scan so the origin list shows the relationship even
                    // when every link is excluded.
                    dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, ownerRoleInfo));

                    ReadOnlyCollection<DomainPropertyReferencesType> elementLinksOnRoleA = DomainRoleInfo.GetElementLinks<DomainPropertyReferencesType>(modelElement, DomainPropertyReferencesType.DomainTypeDomainRoleId);
                    if (elementLinksOnRoleA.Count > 0)
                    {
                        foreach (DomainPropertyReferencesType elementLink in elementLinksOnRoleA)
                        {
                            isExcluded = false;

                            if (excludedDomainModels.Count > 0)
                            {
                                // A link is dropped when the domain property at the other end
                                // belongs to an excluded model.
                                ModelElement embeddingModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(elementLink.DomainProperty);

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
    /// A class that provides dependencies for the DomainType element
    /// </summary>
    public class DomainTypeDependencyItemsProvider : DomainTypeDependencyItemsProviderBase
    {
    }

    /// <summary>
    /// A base class that provides dependencies for the ExternalType element and its derived classes
    /// </summary>
    public abstract class ExternalTypeDependencyItemsProviderBase : DomainTypeDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Checked again before delegating so the error names this caller's argument.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // ExternalType uses exactly the DomainType logic for both categories.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for ExternalType element
    /// </summary>
    public class ExternalTypeDependencyItemsProvider : ExternalTypeDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Lazily created single instance; the protected constructor only stops code outside the
        /// hierarchy from creating others.
        /// </summary>
        private static ExternalTypeDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static ExternalTypeDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // Created on first read of Instance and reused from then on.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new ExternalTypeDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected ExternalTypeDependencyItemsProvider()
        {
        }
    }

    /// <summary>
    /// A base class that provides dependencies for the DomainEnumeration elements and its derived classes
    /// </summary>
    public abstract class DomainEnumerationDependencyItemsProviderBase : DomainTypeDependencyItemsProvider
    {
        /// <summary>
        /// Gets the current dependencies
        /// </summary>
        /// <param name="dependenciesData">The dependencies data object to update with the new dependencies</param>
        /// <param name="modelElement">The instance of the model element that expose the depenencies</param>
        /// <param name="excludedDomainModels">List of domain models from which no dependencies should be provided</param>
        public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
        {
            // Same argument rules as the DomainType provider, enforced before delegation.
            if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");

            if (modelElement == null) throw new ArgumentNullException("modelElement");
            if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
            if (categories == null) throw new ArgumentNullException("categories");

            // DomainEnumeration gets the DomainType Referencing and Referenced results with no
            // additions.
            base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
        }
    }

    /// <summary>
    /// A class that provides dependencies for DomainEnumeration element
    /// </summary>
    public class DomainEnumerationDependencyItemsProvider : DomainEnumerationDependencyItemsProviderBase
    {
        #region Singelton
        /// <summary>
        /// Single lazily created instance, only reachable through Instance.
        /// </summary>
        private static DomainEnumerationDependencyItemsProvider dependenciesProvider = null;
        /// <summary>
        /// Gets the current dependencies provider
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DomainEnumerationDependencyItemsProvider Instance
        {
            [DebuggerStepThrough]
            get
            {
                // First access creates the instance; this check is not thread safe.
                if (dependenciesProvider == null)
                {
                    dependenciesProvider = new DomainEnumerationDependencyItemsProvider();
                }
                return dependenciesProvider;
            }
        }
        #endregion //Singelton

        /// <summary>
        /// Constructor
        /// </summary>
        protected DomainEnumerationDependencyItemsProvider()
        {
        }
    }
}
