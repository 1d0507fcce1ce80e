using System;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
    /// <summary>
    /// Custom class with a specialized IElementOperations service
    /// to support IMergeElements.  The designer registers this class
    /// to be used instead of an ElementOperations instance.
    /// You may change the code in this class to customize behavior;
    /// the newly generated designer code uses this custom class.
    /// </summary>
    public class CustomElementOperations : ElementOperations
    {
        /// <summary>
        /// The standard ElementOperations constructor.  Used by
        /// the generated default implementation of
        /// DomainModel.CreateElementOperations.
        /// </summary>
        /// <param name="p">A service provider</param>
        /// <param name="partition">A partition to register on</param>
        public CustomElementOperations(IServiceProvider p, Partition partition)
            : base(p, partition)
        {
        }
    }
}
