using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// AddRule that syncs a LibraryModelContext to other elements of the store.
	/// This rule is fired inside the same transaction as the user's change.
	/// </summary>
	/// <remarks>
	/// Rules are methods with the [RuleOn] attribute that are executed when a
	/// domain event, such as ElementAdded, occurs.
	/// There are three categories of rules: ChangeRule, AddRule and DeleteRule.
	/// See http://msdn.microsoft.com/en-us/library/cc303069.aspx
	/// </remarks>
	[RuleOn(typeof(global::Synedor.PDE.LanguageDSL.LibraryModelContext), FireTime = TimeToFire.LocalCommit)]
	public class LibraryModelContextAddRule : AddRule
	{
		/// <summary>
		/// Called after a new element has been added
		/// </summary>
		/// <param name="e">Event args.</param>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// Elements created while a file is loading already come with their views and
			// serialization model, so nothing extra is built here.
			if ((null != e.ModelElement) && (null != e.ModelElement.Store.TransactionManager.CurrentTransaction) && (e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;

			if ((e.ModelElement == null) || (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None))
				return;

            global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContext = e.ModelElement as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
            // A plain ModelContext is excluded, so only other library contexts get their own new
            // view context and serialization model here.
            if (libraryModelContext != null && !(libraryModelContext is ModelContext))
            {
                var viewContext = new ViewContext(libraryModelContext.Store);
                viewContext.DomainModelTreeView = new DomainModelTreeView(libraryModelContext.Store);
                viewContext.DiagramView = new DiagramView(libraryModelContext.Store);
                libraryModelContext.ViewContext = viewContext;
                // The view context is set on the library context and also registered in the
                // metamodel's view collection; both steps are needed.
                libraryModelContext.MetaModel.View.ViewContexts.Add(viewContext);

                libraryModelContext.SerializationModel = new SerializationModel(libraryModelContext.Store);
            }
		}
    }
}
