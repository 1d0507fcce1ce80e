/*
 * Loads a sample model file into a DSL store, edits it inside a transaction, then runs the
 * validation controller and compares the sorted message codes with an expected list. Each test
 * owns its own store and loads it through the shared helper, which fails the test if
 * deserialization reports failure.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class ValidationTests
	{
		private static MetaModel LoadSample(Store store)
		{
			SerializationResult result = new SerializationResult();
			// The path is resolved against the test's base directory, so sample.lngdsl must be
			// present in the output folder.
			MetaModel model = LanguageDSLSerializationHelper.Instance.LoadModel(result, store, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.lngdsl"), null, null, null);
			Assert.False(result.Failed);
			return model;
		}

		private static string[] Codes(Store store, ValidationCategories categories)
		{
			ValidationController controller = new ValidationController();
			controller.Validate(store, categories);
			// Ordinal sorting makes the comparison independent of the order in which validation
			// methods report; duplicate codes are kept.
			return controller.ValidationMessages.Select(m => m.Code).OrderBy(c => c, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void TheValidationMethodsReportTheFaultsOfAnEditedModel()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = LoadSample(store);
				// A clean baseline means any codes after the edit come from the edit.
				Assert.Empty(Codes(store, ValidationCategories.Menu));

				LibraryModelContext context = model.ModelContexts.OfType<LibraryModelContext>().First();
				using (Transaction t = store.TransactionManager.BeginTransaction("break"))
				{
					context.Classes.SelectMany(c => c.Properties).First().Type = null;
					context.Relationships.OfType<ReferenceRelationship>().First().InheritanceModifier = InheritanceModifier.Abstract;
					t.Commit();
				}
				Assert.Equal(new[] { "MissingReferenceToDomainType", "NotAbstractSource", "NotAbstractTarget" }, Codes(store, ValidationCategories.Menu));
				// The Save category runs the same methods; Load runs only the moniker check.
				Assert.Empty(Codes(store, ValidationCategories.Load));
			}
		}

		[Fact]
		public void TwoDomainTypesWithOneMonikerAreAmbiguous()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = LoadSample(store);
				using (Transaction t = store.TransactionManager.BeginTransaction("clash"))
				{
					ExternalType copy = new ExternalType(store);
					// The copy gets the same namespace and name as an existing System.String type,
					// so the Load check sees one moniker for two types.
					model.DomainTypes.Add(copy);
					copy.Namespace = "System";
					copy.Name = "String";
					t.Commit();
				}
				Assert.Equal(new[] { "AmbiguousMoniker" }, Codes(store, ValidationCategories.Load));
			}
		}
	}
}
