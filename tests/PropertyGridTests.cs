/*
 * Checks that the designer's property-grid descriptors and converters offer, convert and set the
 * right values for domain property types, base classes, enum fields and library import paths. Each
 * test gets a fresh Store holding a meta model with one context. The constructor adds that context
 * in an ordinary transaction, and later set-up goes through Load so nothing more is generated.
 * Offered runs a converter's GetStandardValues through the minimal Context, which supplies only
 * the edited instance, and maps each returned element back to the text the grid would show.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL.Design;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class PropertyGridTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new class instance for each test, so every test gets its own store and
		/// no element survives from one test to the next.
		/// </summary>
		private readonly Store store = new Store(typeof(LanguageDSLDomainModel));
		private readonly MetaModel model;
		private readonly ModelContext context;

		/// <summary>A model with a context (made by ModelContextAddRule) and its root class.</summary>
		public PropertyGridTests()
		{
			// The meta model comes from the helper shared with the other test classes; every
			// element built below is embedded under it.
			this.model = StoreTests.NewMetaModel(store);
			using (Transaction t = store.TransactionManager.BeginTransaction("context"))
			{
				this.model.ModelContexts.Add(new ModelContext(store));
				t.Commit();
			}
			// Read back from the collection after Commit, cast because ModelContexts also holds
			// other context kinds such as extern and library contexts.
			this.context = (ModelContext)this.model.ModelContexts[0];
		}

		public void Dispose()
		{
			this.store.Dispose();
		}

		/// <summary>Sets up part of the model as a load does, so that no rule fires.</summary>
		private T Load<T>(Func<T> make)
		{
			// Passing true makes this a serializing transaction; if make throws, the using block
			// disposes the transaction without Commit and its changes are rolled back.
			using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
			{
				T made = make();
				t.Commit();
				return made;
			}
		}

		/// <summary>The names a property's picker offers, as the property grid lists them.</summary>
		private static string[] Offered(PropertyDescriptor property, object component)
		{
			// The context carries the edited component to the converter; each returned element is
			// turned back into text by the same converter, so two types added as String then Int32
			// come back as { "String", "Int32" }.
			return property.Converter.GetStandardValues(new Context(component)).Cast<ModelElement>().Select(e => property.Converter.ConvertToString(e)).ToArray();
		}

		/// <summary>
		/// Only Instance carries data; there is no container, descriptor or service, and
		/// OnComponentChanging returns true so a change is never vetoed.
		/// </summary>
		private sealed class Context : ITypeDescriptorContext
		{
			public Context(object instance) { this.Instance = instance; }
			public object Instance { get; }
			public IContainer Container { get { return null; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public object GetService(Type serviceType) { return null; }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
		}

		[Fact]
		public void DomainPropertyTypeIsPickedAmongTheModelsDomainTypes()
		{
			DomainProperty property = Load(() =>
			{
				model.DomainTypes.Add(new ExternalType(store) { Name = "String", Namespace = "System" });
				model.DomainTypes.Add(new ExternalType(store) { Name = "Int32", Namespace = "System" });
				DomainProperty p = new DomainProperty(store) { Name = "Title" };
				context.Classes[0].Properties.Add(p);
				return p;
			});

			// Looked up through TypeDescriptor, so the test sees whichever descriptor the designer
			// registers for DomainProperty rather than the plain reflected one.
			PropertyDescriptor type = TypeDescriptor.GetProperties(property)["Type"];
			Assert.IsType<DomainPropertyTypeDescriptor.DomainTypeRolePlayerPropertyDescriptor>(type);
			// String was added to model.DomainTypes before Int32, and the picker lists them in
			// that order.
			Assert.Equal(new[] { "String", "Int32" }, Offered(type, property));
			// The text is converted to an element and then assigned; the next assert checks that
			// the second existing type was picked rather than a new one made.
			type.SetValue(property, type.Converter.ConvertFromString("Int32"));
			Assert.Same(model.DomainTypes[1], property.Type);
			// A fresh descriptor lookup must convert the stored type back to the same text.
			Assert.Equal("Int32", TypeDescriptor.GetProperties(property)["Type"].Converter.ConvertToString(property.Type));
		}

		/// <summary>
		/// After the model's own types the picker offers the other types in the store (of an imported
		/// library), leaving out one with the Name and Namespace of a type already offered; a multi-selection
		/// is answered for its first property.
		/// </summary>
		[Fact]
		public void TypePickerAddsTheStoresOtherTypesOnceByNameAndNamespace()
		{
			// Both properties are kept outside the lambda because the multi-selection check needs
			// the second one.
			DomainProperty property = null, other = null;
			Load(() =>
			{
				model.DomainTypes.Add(new ExternalType(store) { Name = "String", Namespace = "System" });
				MetaModel library = new MetaModel(store);
				// The library repeats the model's System.String exactly, adds a String that
				// differs only by namespace, and adds an enumeration.
				library.DomainTypes.Add(new ExternalType(store) { Name = "String", Namespace = "System" });
				library.DomainTypes.Add(new ExternalType(store) { Name = "String", Namespace = "Library" });
				library.DomainTypes.Add(new DomainEnumeration(store) { Name = "Colour", Namespace = "Library" });
				MetaModelLibrary import = new MetaModelLibrary(store) { FilePath = "Library.lngdsl" };
				model.MetaModelLibraries.Add(import);
				library.MetaModelLibrary = import;
				context.Classes[0].Properties.Add(property = new DomainProperty(store) { Name = "Title" });
				context.Classes[0].Properties.Add(other = new DomainProperty(store) { Name = "Subtitle" });
				return property;
			});

			PropertyDescriptor type = TypeDescriptor.GetProperties(property)["Type"];
			string[] offered = Offered(type, property);
			// The model's System.String comes first, then Library.String and Colour; the library's
			// System.String is dropped as a duplicate, so three entries appear, two of them with
			// the same text.
			Assert.Equal(new[] { "String", "String", "Colour" }, offered);
			// An object[] as the instance is how the grid reports a multi-selection; the answer
			// must equal the one for the first property alone.
			Assert.Equal(offered, Offered(type, new object[] { property, other }));
		}

		[Fact]
		public void BaseClassPickerLeavesOutTheClassAndItsSubclasses()
		{
			DomainClass root = context.Classes[0];
			DomainClass a = null, b = null, c = null;
			Load(() =>
			{
				// Hierarchy: A derives from root and B from A, while C has no base class.
				context.Classes.Add(a = new DomainClass(store) { Name = "A", BaseClass = root });
				context.Classes.Add(b = new DomainClass(store) { Name = "B", BaseClass = a });
				context.Classes.Add(c = new DomainClass(store) { Name = "C" });
				return a;
			});

			PropertyDescriptor baseClass = TypeDescriptor.GetProperties(a)["BaseClass"];
			Assert.IsType<DomainClassRolePlayerPropertyDescriptor>(baseClass);
			// A itself and its subclass B are dropped, leaving root and C.
			Assert.Equal(new[] { root.Name, "C" }, Offered(baseClass, a));
			// C has no subclasses, so every other class is offered.
			Assert.Equal(new[] { root.Name, "A", "B" }, Offered(TypeDescriptor.GetProperties(c)["BaseClass"], c));
			// SetValue takes the element itself here, without going through the converter.
			baseClass.SetValue(a, c);
			Assert.Same(c, a.BaseClass);
		}

		[Fact]
		public void EnumConvertersTurnEachValueToTextAndBack()
		{
			foreach (Type type in new[] { typeof(Multiplicity), typeof(AccessModifier), typeof(InheritanceModifier) })
			{
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				// Each enum's converter must be a class named after the enum with a Converter
				// suffix in the Design namespace.
				Assert.Equal("Synedor.PDE.LanguageDSL.Design." + type.Name + "Converter", converter.GetType().FullName);
				// The standard values must list every member in the order Enum.GetValues returns
				// them.
				Assert.Equal(Enum.GetValues(type).Cast<object>(), converter.GetStandardValues().Cast<object>());
				foreach (object value in Enum.GetValues(type))
				{
					string text = converter.ConvertToString(value);
					Assert.Equal(Enum.GetName(type, value), text);
					// Round trip: the member's name must parse back to the same value.
					Assert.Equal(value, converter.ConvertFromString(text));
				}
			}
		}

		/// <summary>
		/// The import editor's path helpers: a stored path is taken relative to the model file's folder and
		/// a chosen file made relative to it again; one that shares no folder with it stays absolute.
		/// (The editor's EditValue itself cannot run here: Mono's FileNameEditor.EditValue is not implemented.)
		/// </summary>
		[Fact]
		public void LibraryImportPathsAreRelativeToTheModelFile()
		{
			// The drive root of the temp folder is used below to build a path that shares no
			// folder with the model file.
			string root = Path.GetPathRoot(Path.GetTempPath());
			string folder = Path.Combine(Path.GetTempPath(), "models");
			// Seen from temp/models/Model.lngdsl, ../common/Types.lngdsl resolves to
			// temp/common/Types.lngdsl; the first two asserts check both directions.
			string relative = Path.Combine("..", "common", "Types.lngdsl");
			string absolute = Path.Combine(Path.GetTempPath(), "common", "Types.lngdsl");
			try
			{
				// GlobalModelFilePath is static, so it is reset to null in finally and does not
				// leak into other tests.
				MetaModelLibraryBase.GlobalModelFilePath = Path.Combine(folder, "Model.lngdsl");
				Assert.Equal(absolute, MetaModelLibraryBase.GetAbsoluteFilePathGlobally(relative));
				Assert.Equal(relative, MetaModelLibraryBase.GetRelativeFilePathGlobally(absolute));
				// A file below the model's folder becomes a relative path with no leading "..".
				Assert.Equal(Path.Combine("sub", "Types.lngdsl"), MetaModelLibraryBase.GetRelativeFilePathGlobally(Path.Combine(folder, "sub", "Types.lngdsl")));
				// A fresh GUID folder directly under the drive root guarantees a path that shares
				// only the root with the model folder, so it must come back unchanged.
				string elsewhere = Path.Combine(root, "elsewhere-" + Guid.NewGuid().ToString("N"), "Types.lngdsl");
				Assert.Equal(elsewhere, MetaModelLibraryBase.GetRelativeFilePathGlobally(elsewhere));
			}
			finally
			{
				MetaModelLibraryBase.GlobalModelFilePath = null;
			}
		}
	}
}
