/*
 * Checks that a store built from the domain model knows its classes. It also checks that adding a
 * model context scaffolds its view and root class, and that deleting the context removes all of
 * it. NewMetaModel creates a meta model with its view in one committed transaction.
 */
using Microsoft.VisualStudio.Modeling;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class StoreTests
	{
		internal static MetaModel NewMetaModel(Store store)
		{
			using (Transaction t = store.TransactionManager.BeginTransaction("meta model"))
			{
				MetaModel model = new MetaModel(store);
				// The view must exist before a context is added, because the test expects the
				// scaffolded view context to appear in model.View.ViewContexts.
				model.View = new View(store);
				t.Commit();
				return model;
			}
		}

		[Fact]
		public void StoreKnowsTheModelAndANewModelContextIsScaffoldedAndDeletedWhole()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				// Looking a class up by its id proves that the domain model was registered when
				// the store was built.
				Assert.Equal("DomainClass", store.DomainDataDirectory.GetDomainClass(DomainClass.DomainClassId).Name);
				MetaModel model = NewMetaModel(store);
				ModelContext context;
				using (Transaction t = store.TransactionManager.BeginTransaction("context"))
				{
					context = new ModelContext(store);
					model.ModelContexts.Add(context);
					t.Commit();
				}
				// ModelContextAddRule fires at the top-level commit.
				Assert.NotNull(context.ViewContext.DomainModelTreeView);
				Assert.Single(model.View.ViewContexts);
				DomainClass root = Assert.Single(context.Classes);
				Assert.True(root.IsDomainModel);
				Assert.Equal("DomainClass1", root.Name);
				Assert.NotNull(root.SerializedDomainClass);

				using (Transaction t = store.TransactionManager.BeginTransaction("delete"))
				{
					context.Delete();
					t.Commit();
				}
				// The delete propagates along the embeddings, and SerializationDomainClassDeleteRule
				// takes the SerializedDomainClass along.
				Assert.True(root.IsDeleted);
				// FindElements returns every SerializedDomainClass left in the store, so an empty
				// result shows that none survived the delete.
				Assert.Empty(store.ElementDirectory.FindElements<SerializedDomainClass>());
			}
		}
	}
}
