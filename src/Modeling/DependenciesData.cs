/*
 * Holds the result of a dependency lookup as two lists, one of active dependency items and one of
 * origin items, which callers fill and read in place.
 */
using System.Collections.Generic;

namespace Synedor.PDE.LanguageDSL.Modeling
{
    public class DependenciesData
    {
        private List<DependencyItem> activeDependencies;
        private List<DependencyOriginItem> originDependencies;

        /// <summary>
        /// Both lists start empty, and their private setters keep outside code from replacing them,
        /// so providers can add items without null checks.
        /// </summary>
        public DependenciesData()
        {
            ActiveDependencies = new List<DependencyItem>();
            OriginDependencies = new List<DependencyOriginItem>();
        }

        public List<DependencyItem> ActiveDependencies
        {
            get { return activeDependencies; }
            private set { activeDependencies = value; }
        }

        public List<DependencyOriginItem> OriginDependencies
        {
            get { return originDependencies; }
            private set { originDependencies = value; }
        }
    }
}
