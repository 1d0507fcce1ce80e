using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL.Modeling
{
    /// <summary>
    /// Gets extensions dependencies.
    /// </summary>
    public enum DependencyItemCategory
    {
        /// <summary>
        /// Dependencies based on the embedding.
        /// </summary>
        Embedding,
        /// <summary>
        /// Dependencies on the embedded items.
        /// </summary>
        Embedded,
        /// <summary>
        /// Dependencies based on references.
        /// </summary>
        Referencing,
        /// <summary>
        /// Dependencies on referenced items.
        /// </summary>
        Referenced
    }
}
