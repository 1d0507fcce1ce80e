/*
 * Checks that the LanguageDSL file format round-trips. The sample file and a model built in code
 * are each saved to a temp file and loaded into a fresh store. The two stores are then compared
 * through a sorted text description of every element and link. The model built in code has every
 * concrete domain class and relationship, with every property moved off its default. A third test
 * plants faults in a copy of the sample file. It checks that the load reports them at their line
 * and column, fails, and leaves the store empty. Temp files are deleted in finally blocks, so a
 * failing assert still cleans up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class SerializationTests
	{
		/// <summary>
		/// The sample is read from the test assembly's base directory, so it must be copied to the
		/// build output.
		/// </summary>
		private static readonly string SampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.lngdsl");

		private static string TempFile()
		{
			// The "N" format gives 32 hex digits with no hyphens, so every call yields a new name
			// and tests running side by side never share a file.
			return Path.Combine(Path.GetTempPath(), "lngdsl-" + Guid.NewGuid().ToString("N") + ".lngdsl");
		}

		private static MetaModel Load(Store store, string file, SerializationResult result)
		{
			// Messages go into result, which callers assert on; the fault test expects a null
			// model when the load fails.
			return LanguageDSLSerializationHelper.Instance.LoadModel(result, store, file, null, null, null);
		}

		/// <summary>The element's id; a PropertyGridEditor is written without one (monikers name it), so it is known by its name.</summary>
		private static string Key(ModelElement element)
		{
			// For Describe lines to match, the ids of all other elements must survive the save and
			// load; an editor's id is not written, so its name is compared instead.
			PropertyGridEditor editor = element as PropertyGridEditor;
			return editor != null ? editor.Name : element.Id.ToString();
		}

		/// <summary>Every element (class, id, property values) and every link (relationship, role players, property values), sorted.</summary>
		private static List<string> Describe(Store store)
		{
			List<string> lines = new List<string>();
			foreach (ModelElement element in store.ElementDirectory.AllElements)
			{
				DomainClassInfo domainClass = element.GetDomainClass();
				string line = domainClass.Name;
				ElementLink link = element as ElementLink;
				// A plain element is described by its key, but a link by the key of each role
				// player. A link therefore matches by what it connects, and its own id never
				// enters the comparison.
				if (link == null)
					line += " " + Key(element);
				else
					foreach (DomainRoleInfo role in ((DomainRelationshipInfo)domainClass).DomainRoles)
						line += " " + role.Name + "=" + Key(DomainRoleInfo.GetRolePlayer(link, role.Id));
				// AllDomainProperties includes inherited properties. The invariant culture keeps
				// doubles and other values formatted the same on any machine.
				foreach (DomainPropertyInfo property in domainClass.AllDomainProperties)
					line += " " + property.Name + "=" + Convert.ToString(property.GetValue(element), CultureInfo.InvariantCulture);
				lines.Add(line);
			}
			// Ordinal sorting removes any dependence on the order in which each store's directory
			// enumerates its elements, which need not match between a built store and a loaded
			// one.
			lines.Sort(StringComparer.Ordinal);
			return lines;
		}

		/// <summary>Saves the model, loads the file into a new store and checks both stores hold the same.</summary>
		private static void AssertSavesAndLoadsBack(MetaModel model)
		{
			string file = TempFile();
			try
			{
				SerializationResult saveResult = new SerializationResult();
				LanguageDSLSerializationHelper.Instance.SaveModel(saveResult, model, file);
				// Empty means the save produced no messages at all, warnings included.
				Assert.Empty(saveResult);
				using (Store loaded = new Store(typeof(LanguageDSLDomainModel)))
				{
					SerializationResult loadResult = new SerializationResult();
					Assert.NotNull(Load(loaded, file, loadResult));
					Assert.Empty(loadResult);
					List<string> saved = Describe(model.Store), read = Describe(loaded);
					// What differs first (saved only, then read only), then the whole lists.
					Assert.Equal(saved.Except(read), read.Except(saved));
					// Except works on sets, so equal differences can still hide a duplicated or
					// missing repeat line; comparing the full lists catches counts as well.
					Assert.Equal(saved, read);
				}
			}
			finally
			{
				// File.Delete does not throw for a missing file, so this also works when the save
				// never created it.
				File.Delete(file);
			}
		}

		[Fact]
		public void SampleLoadsWithoutMessagesAndSavesToAFileThatLoadsBackTheSame()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				SerializationResult result = new SerializationResult();
				// The sample is expected to hold the LibraryLanguage model with exactly one model
				// context.
				MetaModel model = Load(store, SampleFile, result);
				Assert.Empty(result);
				Assert.Equal("LibraryLanguage", model.Name);
				// IsType checks the exact type, so a subclass of ModelContext in this place would
				// fail the test.
				ModelContext context = Assert.IsType<ModelContext>(Assert.Single(model.ModelContexts));
				Assert.Equal(new[] { "Library", "Book", "Author" }, context.Classes.Select(c => c.Name));
				// Index 1 is Book, given the order asserted just above. Book's second property is
				// expected to be typed by the Genre enumeration with three literals.
				DomainClass book = context.Classes[1];
				Assert.Equal("Genre", book.Properties[1].Type.Name);
				Assert.Equal(3, ((DomainEnumeration)book.Properties[1].Type).Literals.Count);
				// Both checks compare against the same Book instance, which proves that references
				// read from the file resolve to elements already loaded.
				Assert.Equal(book, context.Relationships.OfType<EmbeddingRelationship>().Single().Target.RolePlayer);
				Assert.Equal(book, context.Relationships.OfType<ReferenceRelationship>().Single().Source.RolePlayer);
				Assert.Same(context, context.ViewContext.ModelContext);
				// Once its content is checked, the loaded sample goes through the same save and
				// load as the built model.
				AssertSavesAndLoadsBack(model);
			}
		}

		/// <summary>Gives every domain property of the element a value other than its default (strings unique).</summary>
		private static void SetEveryProperty(ModelElement element, ref int counter)
		{
			foreach (DomainPropertyInfo property in element.GetDomainClass().AllDomainProperties)
			{
				Type type = property.PropertyType;
				// The current value is read first so that bool, double and enum values can be
				// moved away from it.
				object value = property.GetValue(element);
				// The prefix increment makes every string unique across all elements: with counter
				// at 0, a property called Name becomes "Name1" and the next string property ends
				// in 2.
				if (type == typeof(string)) value = property.Name + ++counter;
				else if (type == typeof(bool)) value = !(bool)value;
				else if (type == typeof(Guid)) value = Guid.NewGuid();
				else if (type == typeof(double)) value = (double)value + 1.5;
				else if (type.IsEnum) value = Enum.GetValues(type).Cast<object>().First(v => !v.Equals(value));
				else throw new NotSupportedException(type.Name);
				property.SetValue(element, value);
			}
		}

		[Fact]
		public void AModelWithEveryClassAndLinkKindSavesAndLoadsBackTheSame()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model;
				// A serializing transaction keeps the rules quiet, so the store holds just what is built here.
				using (Transaction t = store.TransactionManager.BeginTransaction("build", true))
				{
					// Elements are attached only by constructing their links; most link objects
					// are not kept in variables, since the store holds them.
					model = new MetaModel(store);
					View view = new View(store);
					new MetaModelHasView(model, view);
					new ViewHasModelTree(view, new ModelTree(store));
					new MetaModelHasValidation(model, new Validation(store));
					AdditionalInformation information = new AdditionalInformation(store);
					new MetaModelHasAdditionalInformation(model, information);
					Credits credits = new Credits(store);
					new AdditionalInformationHasCredits(information, credits);
					new CreditsHasCreditItems(credits, new CreditItem(store));
					FurtherInformation further = new FurtherInformation(store);
					new AdditionalInformationHasFurtherInformation(information, further);
					new FurtherInformationHasInformationItems(further, new InformationItem(store));
					PropertyGridEditor editor = new PropertyGridEditor(store);
					new MetaModelHasPropertyGridEditors(model, editor);
					ExternalType stringType = new ExternalType(store);
					DomainEnumeration enumeration = new DomainEnumeration(store);
					new MetaModelHasDomainTypes(model, stringType);
					new MetaModelHasDomainTypes(model, enumeration);
					// This reference makes the editor the target of a moniker, which is why Key
					// identifies editors by name.
					new DomainTypeReferencesPropertyGridEditor(stringType, editor);
					new DomainEnumerationHasLiterals(enumeration, new EnumerationLiteral(store));

					// An imported library (with a model context an extern model context refers to, and a library model context).
					MetaModelLibrary library = new MetaModelLibrary(store);
					new MetaModelHasMetaModelLibraries(model, library);
					MetaModel imported = new MetaModel(store);
					new MetaModelLibraryHasImportedLibrary(library, imported);
					ModelContext importedContext = new ModelContext(store);
					new MetaModelHasModelContexts(imported, importedContext);
					LibraryModelContext libraryContext = new LibraryModelContext(store);
					new MetaModelHasModelContexts(imported, libraryContext);
					new LibraryModelContextHasDiagramClasses(libraryContext, new DiagramClass(store));
					ExternModelContext externContext = new ExternModelContext(store);
					new MetaModelHasModelContexts(model, externContext);
					// The extern context points into the imported library's content, so loading
					// must resolve a reference that crosses into an imported model.
					new ExternModelContextReferencesModelContext(externContext, importedContext);
					ExternViewContext externViewContext = new ExternViewContext(store);
					new ViewHasViewContexts(view, externViewContext);
					new ExternViewContextReferencesExternModelContext(externViewContext, externContext);

					// Classes A, B and C : B; a property; the embedding AHasB and the reference BRefC with a derived BRefC2.
					ModelContext context = new ModelContext(store);
					new MetaModelHasModelContexts(model, context);
					DomainClass a = new DomainClass(store), b = new DomainClass(store), c = new DomainClass(store);
					foreach (DomainClass domainClass in new[] { a, b, c })
						new LibraryModelContextHasClasses(context, domainClass);
					// C derives from B, giving the inheritance node below a real base class
					// relation.
					new DomainClassReferencesBaseClass(c, b);
					DomainProperty property = new DomainProperty(store);
					new AttributedDomainElementHasProperties(a, property);
					new DomainPropertyReferencesType(property, stringType);
					EmbeddingRelationship aHasB = new EmbeddingRelationship(store);
					ReferenceRelationship bRefC = new ReferenceRelationship(store), bRefC2 = new ReferenceRelationship(store);
					new DomainRelationshipReferencesBaseRelationship(bRefC2, bRefC);
					List<DomainRole> roles = new List<DomainRole>();
					// Each relationship gets a source and a target role, with opposites linked
					// both ways. aHasB joins A to B, and both references join B to C.
					foreach (DomainRelationship relationship in new DomainRelationship[] { aHasB, bRefC, bRefC2 })
					{
						new LibraryModelContextHasRelationships(context, relationship);
						DomainRole source = new DomainRole(store), target = new DomainRole(store);
						new DomainRelationshipHasRoles(relationship, source);
						new DomainRelationshipHasRoles(relationship, target);
						new DomainRelationshipReferencesSource(relationship, source);
						new DomainRelationshipReferencesTarget(relationship, target);
						new DomainRoleReferencesOpposite(source, target);
						new DomainRoleReferencesOpposite(target, source);
						new DomainRoleReferencesRolePlayer(source, relationship == aHasB ? a : b);
						new DomainRoleReferencesRolePlayer(target, relationship == aHasB ? b : c);
						// Only source roles are collected: roles[0] is A's role in aHasB and
						// roles[1] is B's role in bRefC.
						roles.Add(source);
					}
					new DomainRoleReferencesCustomPropertyGridEditor(roles[1], editor);

					// Diagram classes: shapes for A and B (B a child of A), a relationship shape and a mapping shape for BRefC.
					DesignerDiagramClass diagramClass = new DesignerDiagramClass(store);
					new LibraryModelContextHasDiagramClasses(context, diagramClass);
					ShapeClass shapeA = new ShapeClass(store), shapeB = new ShapeClass(store);
					RelationshipShapeClass relationshipShape = new RelationshipShapeClass(store);
					MappingRelationshipShapeClass mappingShape = new MappingRelationshipShapeClass(store);
					foreach (PresentationElementClass shape in new PresentationElementClass[] { shapeA, shapeB, relationshipShape, mappingShape })
						new DiagramClassHasPresentationElements(diagramClass, shape);
					new ShapeClassReferencesDomainClass(shapeA, a);
					new ShapeClassReferencesDomainClass(shapeB, b);
					new ShapeClassReferencesDomainClass(mappingShape, b);
					new ShapeClassReferencesChildren(shapeA, shapeB);
					new RelationshipShapeClassReferencesReferenceRelationship(relationshipShape, bRefC);
					// Using bRefC as both the source and the target is enough to create one link
					// of each mapping kind.
					new MappingRelationshipShapeClassReferencesSource(mappingShape, bRefC);
					new MappingRelationshipShapeClassReferencesTarget(mappingShape, bRefC);

					// Serialization model: A's serialized domain model with its property, B and C, both relationships with their roles.
					SerializationModel serializationModel = new SerializationModel(store);
					new LibraryModelContextHasSerializationModel(context, serializationModel);
					SerializedDomainModel serializedA = new SerializedDomainModel(store);
					new SerializationModelHasSerializedDomainModel(serializationModel, serializedA);
					new SerializedDomainClassReferencesDomainClass(serializedA, a);
					new SerializationClassHasIdProperty(serializedA, new SerializedIdProperty(store));
					SerializedDomainProperty serializedProperty = new SerializedDomainProperty(store);
					new SerializationClassHasProperties(serializedA, serializedProperty);
					new SerializedDomainPropertyReferencesDomainProperty(serializedProperty, property);
					new SerializationClassReferencesAttributes(serializedA, serializedProperty);
					foreach (DomainClass domainClass in new[] { b, c })
					{
						SerializedDomainClass serializedClass = new SerializedDomainClass(store);
						new SerializationModelHasChildren(serializationModel, serializedClass);
						new SerializedDomainClassReferencesDomainClass(serializedClass, domainClass);
					}
					SerializedEmbeddingRelationship serializedAHasB = new SerializedEmbeddingRelationship(store);
					new SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(serializedAHasB, aHasB);
					SerializedReferenceRelationship serializedBRefC = new SerializedReferenceRelationship(store);
					new SerializedReferenceRelationshipReferencesReferenceRelationship(serializedBRefC, bRefC);
					// With i = 0 the loop handles aHasB, and with i = 1 it handles bRefC. roles[i]
					// is that relationship's source role. The role's serialization class is
					// serializedA for the embedding and the relationship itself for the reference.
					for (int i = 0; i < 2; i++)
					{
						SerializedRelationship serializedRelationship = i == 0 ? (SerializedRelationship)serializedAHasB : serializedBRefC;
						new SerializationModelHasChildren(serializationModel, serializedRelationship);
						SerializedDomainRole serializedRole = new SerializedDomainRole(store);
						new SerializedRelationshipHasSerializedDomainRoles(serializedRelationship, serializedRole);
						new SerializedDomainRoleReferencesDomainRole(serializedRole, roles[i]);
						new SerializedDomainRoleReferencesSerializationClass(serializedRole, i == 0 ? (SerializationClass)serializedA : serializedRelationship);
						new SerializationClassReferencesChildren(serializedA, serializedRole);
					}

					// The view context of the model context: its tree view with a node of each kind, and its diagram view.
					ViewContext viewContext = new ViewContext(store);
					new ViewHasViewContexts(view, viewContext);
					new ViewContextReferencesModelContext(viewContext, context);
					DomainModelTreeView treeView = new DomainModelTreeView(store);
					new ViewContextHasDomainModelTreeView(viewContext, treeView);
					RootNode rootNode = new RootNode(store);
					EmbeddingRSNode embeddingRSNode = new EmbeddingRSNode(store);
					EmbeddingNode embeddingNode = new EmbeddingNode(store);
					InheritanceNode inheritanceNode = new InheritanceNode(store);
					ReferenceRSNode referenceRSNode = new ReferenceRSNode(store);
					ReferenceNode referenceNode = new ReferenceNode(store);
					ShapeClassNode shapeClassNode = new ShapeClassNode(store);
					ShapeRelationshipNode shapeRelationshipNode = new ShapeRelationshipNode(store);
					foreach (ModelTreeNode node in new ModelTreeNode[] { rootNode, embeddingRSNode, embeddingNode, inheritanceNode, referenceRSNode, referenceNode, shapeClassNode, shapeRelationshipNode })
						new DomainModelTreeViewHasModelTreeNodes(treeView, node);
					// Every node is embedded in the tree view, but only rootNode is a root; the
					// others hang from it through the reference links below.
					new DomainModelTreeViewReferencesRootNodes(treeView, rootNode);
					new TreeNodeReferencesDomainElement(rootNode, a);
					new TreeNodeReferencesDomainElement(embeddingNode, b);
					new TreeNodeReferencesDomainElement(inheritanceNode, c);
					new TreeNodeReferencesDomainElement(referenceNode, c);
					new TreeNodeReferencesEmbeddingRSNodes(rootNode, embeddingRSNode);
					new EmbeddingRSNodeReferencesRelationship(embeddingRSNode, aHasB);
					new EmbeddingRSNodeReferencesEmbeddingNode(embeddingRSNode, embeddingNode);
					new TreeNodeReferencesInheritanceNodes(embeddingNode, inheritanceNode);
					new TreeNodeReferencesReferenceRSNodes(embeddingNode, referenceRSNode);
					new ReferenceRSNodeReferencesReferenceRelationship(referenceRSNode, bRefC);
					new ReferenceRSNodeReferencesReferenceNode(referenceRSNode, referenceNode);
					new ReferenceRSNodeReferencesShapeRelationshipNodes(referenceRSNode, shapeRelationshipNode);
					new ShapeRelationshipNodeReferencesRelationshipShapeClass(shapeRelationshipNode, relationshipShape);
					new TreeNodeReferencesShapeClassNodes(rootNode, shapeClassNode);
					new ShapeClassNodeReferencesShapeClass(shapeClassNode, shapeA);
					DiagramView diagramView = new DiagramView(store);
					new ViewContextHasDiagramView(viewContext, diagramView);
					DiagramClassView diagramClassView = new DiagramClassView(store);
					new DiagramViewHasDiagramClassViews(diagramView, diagramClassView);
					new DiagramClassViewReferencesDiagramClass(diagramClassView, diagramClass);
					RootDiagramNode rootDiagramNode = new RootDiagramNode(store);
					new DiagramClassViewHasRootDiagramNodes(diagramClassView, rootDiagramNode);
					new DiagramTreeNodeReferencesPresentationElementClass(rootDiagramNode, shapeA);
					EmbeddingDiagramNode embeddingDiagramNode = new EmbeddingDiagramNode(store);
					new EmbeddingDiagramNodeHasEmbeddingDiagramNodes(rootDiagramNode, embeddingDiagramNode);
					new DiagramTreeNodeReferencesPresentationElementClass(embeddingDiagramNode, shapeB);

					// One counter is shared by all elements, so string values are unique across
					// the whole store.
					int counter = 0;
					// AllElements includes links, so link properties also get non-default values
					// before the commit.
					foreach (ModelElement element in store.ElementDirectory.AllElements)
						SetEveryProperty(element, ref counter);
					t.Commit();
				}
				// Every concrete class and relationship of the domain model has an instance.
				Assert.Empty(store.DomainDataDirectory.DomainClasses.Where(c => !c.ImplementationClass.IsAbstract && store.ElementDirectory.FindElements(c, true).Count == 0).Select(c => c.Name));
				// The coverage check above passes true to FindElements, so it counts instances of
				// derived classes. A concrete base class therefore counts as covered when only a
				// subclass of it has an instance.
				AssertSavesAndLoadsBack(model);
			}
		}

		[Fact]
		public void FaultsInTheFileAreReportedAtTheirPlaceWithoutThrowing()
		{
			// The faults are planted in a copy of the sample's lines, and the sample itself is
			// left unchanged.
			string[] lines = File.ReadAllLines(SampleFile);
			// A wrong boolean, an element no serializer knows, and a moniker naming no element.
			int wrongValue = Array.FindIndex(lines, l => l.Contains("isDomainModel=\"true\""));
			lines[wrongValue] = lines[wrongValue].Replace("isDomainModel=\"true\"", "isDomainModel=\"maybe\"");
			// The unknown element goes at the very start of the line after the first model
			// context's opening tag.
			int unknown = Array.FindIndex(lines, l => l.Contains("<modelContext ")) + 1;
			lines[unknown] = "<unknownThing />" + lines[unknown];
			int dangling = Array.FindIndex(lines, l => l.Contains("<domainClassMoniker"));
			// The whole first domainClassMoniker line, indentation included, is replaced by one
			// naming a fresh Guid that no element has.
			lines[dangling] = "<domainClassMoniker Id=\"" + Guid.NewGuid() + "\" />";
			string file = TempFile();
			File.WriteAllLines(file, lines);
			try
			{
				using (Store store = new Store(typeof(LanguageDSLDomainModel)))
				{
					SerializationResult result = new SerializationResult();
					MetaModel model = Load(store, file, result);

					// The unknown element and the bad boolean only warn; the dangling moniker is
					// the error that fails the load.
					Assert.True(result.Failed);
					Assert.Null(model);
					Assert.Empty(store.ElementDirectory.AllElements);
					// Lines are reported 1-based, hence index + 1. The column points just past the
					// '<': a tag at the start of a line gives 2. Messages are sorted by line
					// because their order is not asserted.
					Assert.Equal(new[]
						{
							Tuple.Create(SerializationMessageKind.Warning, unknown + 1, 2),
							Tuple.Create(SerializationMessageKind.Warning, wrongValue + 1, lines[wrongValue].IndexOf('<') + 2),
							Tuple.Create(SerializationMessageKind.Error, dangling + 1, 2),
						},
						result.Select(m => Tuple.Create(m.Kind, m.Line, m.Column)).OrderBy(t => t.Item2));
					Assert.All(result, m => Assert.Equal(file, m.Location));
					// The wrong value's message quotes the bad text.
					Assert.Contains("maybe", result.First(m => m.Line == wrongValue + 1).Message);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
