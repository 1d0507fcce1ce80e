/*
 * Exercises the designer's provider singletons against real stores: the dependencies provider, the
 * element type, name and parent providers, the unique-name helper, and the help keyword and
 * toolbox helpers. TwoModels builds a pair of meta models with references running between them.
 * FullModel builds one model holding elements of many embedded classes, adding everything past the
 * context's rule-made scaffolding in a serializing transaction. Items and Origins flatten
 * DependenciesData into sorted strings, so the asserts do not depend on the order the provider
 * returns. Each test opens and disposes its own store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL.Modeling;
using Xunit;

// The library's singletons are made on first use without a lock, as in the designer's one UI thread;
// LanguageDSLElementTypeProvider fills static tables then, and two test classes starting at once
// would make it twice ("same key has already been added"). So the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class ProviderTests
	{
		/// <summary>
		/// Two meta models as a load would make them: A holds class cA with property pA and the type tA;
		/// B holds the property pB of type tA, the role rB played by cA, the extern context eB of A's
		/// context ctxA, and the editor gB of tA.
		/// </summary>
		private sealed class TwoModels
		{
			/// <summary>
			/// Public fields let the tests reach the elements directly; ctxB, cB and relB stay
			/// local because no test reads them.
			/// </summary>
			public MetaModel A, B;
			public ModelContext ctxA;
			public DomainClass cA;
			public DomainProperty pA, pB;
			public ExternalType tA;
			public DomainRole rB;
			public ExternModelContext eB;
			public PropertyGridEditor gB;

			public TwoModels(Store store)
			{
				// Serializing, so the elements hold exactly what is assigned here and no rule adds
				// or renames anything.
				using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
				{
					A = new MetaModel(store) { Name = "A" };
					B = new MetaModel(store) { Name = "B" };
					ctxA = new ModelContext(store) { Name = "ctxA" };
					A.ModelContexts.Add(ctxA);
					ModelContext ctxB = new ModelContext(store) { Name = "ctxB" };
					B.ModelContexts.Add(ctxB);
					cA = new DomainClass(store) { Name = "cA" };
					ctxA.Classes.Add(cA);
					DomainClass cB = new DomainClass(store) { Name = "cB" };
					ctxB.Classes.Add(cB);
					tA = new ExternalType(store) { Name = "tA" };
					A.DomainTypes.Add(tA);
					pA = new DomainProperty(store) { Name = "pA", Type = tA };
					cA.Properties.Add(pA);
					// pB in model B uses A's type tA, so tA is referenced from both models.
					pB = new DomainProperty(store) { Name = "pB", Type = tA };
					cB.Properties.Add(pB);
					ReferenceRelationship relB = new ReferenceRelationship(store) { Name = "relB" };
					ctxB.Relationships.Add(relB);
					// rB belongs to a relationship of B but is played by cA of A, giving a
					// reference from B into A.
					rB = new DomainRole(store) { Name = "rB", RolePlayer = cA };
					relB.Roles.Add(rB);
					// eB is a context of B that points at A's context ctxA.
					eB = new ExternModelContext(store) { Name = "eB", ModelContext = ctxA };
					B.ModelContexts.Add(eB);
					gB = new PropertyGridEditor(store) { Name = "gB" };
					B.PropertyGridEditors.Add(gB);
					// Constructing the link between the two elements connects tA to gB in the
					// store, so the instance needs no variable.
					new DomainTypeReferencesPropertyGridEditor(tA, gB);
					t.Commit();
				}
			}
		}

		private static string Name(ModelElement element)
		{
			// Names come from the same name provider the designer uses, so the asserts read as
			// they would appear there.
			return LanguageDSLElementNameProvider.Instance.GetName(element);
		}

		/// <summary>The items as "Category Source>Target", sorted.</summary>
		private static string[] Items(DependenciesData data)
		{
			// Each item becomes Category, source name and target name; pA pointing at tA gives
			// "Referencing pA>tA".
			return data.ActiveDependencies.Select(i => i.Category + " " + Name(i.SourceElement) + ">" + Name(i.TargetElement)).OrderBy(s => s).ToArray();
		}

		private static string[] Origins(DependenciesData data)
		{
			// Each origin is written as relationship name "/" role name, so one origin stands for
			// every item of that relationship seen from that role.
			return data.OriginDependencies.Select(o => o.RelationshipInfo.Name + "/" + o.RoleInfo.Name).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void DependenciesOfAPropertyAndOfItsTypeLeaveOutElementsOfAnExcludedModel()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				TwoModels m = new TwoModels(store);
				IDependenciesItemsProvider provider = new LanguageDSLDependenciesItemsProvider();

				DependenciesData ofProperty = provider.GetDependencies(m.pA);
				// From pA the only dependency is its type.
				Assert.Equal(new[] { "Referencing pA>tA" }, Items(ofProperty));
				Assert.Equal(new[] { "DomainPropertyReferencesType/DomainProperty" }, Origins(ofProperty));

				DependenciesData ofType = provider.GetDependencies(m.tA);
				// From tA there are two properties referencing it and its own reference to gB, but
				// only two origins, one per relationship and role.
				Assert.Equal(new[] { "Referenced pA>tA", "Referenced pB>tA", "Referencing tA>gB" }, Items(ofType));
				Assert.Equal(new[] { "DomainPropertyReferencesType/DomainType", "DomainTypeReferencesPropertyGridEditor/DomainType" }, Origins(ofType));

				// The property of B and the editor of B are left out; the origins stay.
				DependenciesData withoutB = provider.GetDependencies(m.tA, new List<ModelElement> { m.B });
				Assert.Equal(new[] { "Referenced pA>tA" }, Items(withoutB));
				Assert.Equal(2, withoutB.OriginDependencies.Count);
			}
		}

		[Fact]
		public void EveryReferenceIsSeenFromBothEndsAndExcludedByTheModelOfItsFarEnd()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				TwoModels m = new TwoModels(store);
				IDependenciesItemsProvider provider = new LanguageDSLDependenciesItemsProvider();
				// Referenced ends in A (the class through its AttributedDomainElement base provider), referencing ends in B.
				List<ModelElement> ofA = new List<ModelElement> { m.cA, m.ctxA, m.tA };
				List<ModelElement> ofB = new List<ModelElement> { m.rB, m.eB, m.pB, m.gB };

				// The five items are the four references from B into A, seen as Referenced, plus
				// tA's own reference to gB; pA>tA is the one reference inside A.
				Assert.Equal(new[] { "Referenced eB>ctxA", "Referenced pA>tA", "Referenced pB>tA", "Referenced rB>cA", "Referencing tA>gB" }, Items(provider.GetDependencies(ofA)));
				// From B's side the same cross references appear with the categories reversed, and
				// pA>tA is absent because no element of B takes part in it.
				Assert.Equal(new[] { "Referenced tA>gB", "Referencing eB>ctxA", "Referencing pB>tA", "Referencing rB>cA" }, Items(provider.GetDependencies(ofB)));

				List<ModelElement> a = new List<ModelElement> { m.A }, b = new List<ModelElement> { m.B };
				// Excluding A drops only the item whose far end lies in A, which is pA>tA; the far
				// ends eB, pB, rB and gB are all in B.
				Assert.Equal(new[] { "Referenced eB>ctxA", "Referenced pB>tA", "Referenced rB>cA", "Referencing tA>gB" }, Items(provider.GetDependencies(ofA, a)));
				// Excluding B leaves only pA>tA, whose far end pA is in A.
				Assert.Equal(new[] { "Referenced pA>tA" }, Items(provider.GetDependencies(ofA, b)));
				// Every far end of B's items (tA, ctxA, cA) lies in A, so excluding A leaves
				// nothing.
				Assert.Empty(Items(provider.GetDependencies(ofB, a)));
				// Excluding B removes nothing here although the asked elements are in B
				// themselves, because exclusion is decided by the far end only.
				Assert.Equal(new[] { "Referenced tA>gB", "Referencing eB>ctxA", "Referencing pB>tA", "Referencing rB>cA" }, Items(provider.GetDependencies(ofB, b)));

				// Only the asked categories are collected.
				DependenciesData referencing = provider.GetDependencies(ofA, DependencyItemCategory.Referencing);
				// Of A's items only tA>gB is in the Referencing category, and the origins shrink
				// to that relationship as well.
				Assert.Equal(new[] { "Referencing tA>gB" }, Items(referencing));
				Assert.Equal(new[] { "DomainTypeReferencesPropertyGridEditor/DomainType" }, Origins(referencing));
			}
		}

		[Fact]
		public void ElementTypeProviderAgreesWithTheStoreForEveryDomainClassAndRelationship()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				LanguageDSLElementTypeProvider types = LanguageDSLElementTypeProvider.Instance;
				// The count pins the number of domain classes and relationships in the domain
				// model, so it must be updated whenever one is added or removed.
				Assert.Equal(142, store.DomainDataDirectory.DomainClasses.Count);
				foreach (DomainClassInfo info in store.DomainDataDirectory.DomainClasses)
				{
					Assert.Equal(info.ImplementationClass, types.GetTypeOfElement(info.Id));
					Assert.Equal(info.Name, types.GetTypeName(info.Id));
					string displayName = types.GetTypeDisplayName(info.Id);
					// The display name must be non-empty and must not start with "Synedor.", which
					// would be a namespace-qualified type name.
					Assert.False(string.IsNullOrEmpty(displayName) || displayName.StartsWith("Synedor."), info.Name + ": " + displayName);
					// Asking by implementation Type must give the same display name as asking by
					// id.
					Assert.Equal(displayName, types.GetTypeDisplayName(info.ImplementationClass));
				}
				// An id that matches no domain class yields null instead of throwing.
				Assert.Null(types.GetTypeName(Guid.NewGuid()));
				// A Type the provider has no entry for, here ExternalTypeBase, also yields null.
				Assert.Null(types.GetTypeDisplayName(typeof(ExternalTypeBase)));
			}
		}

		/// <summary>A model with an element of every embedded class, the scaffolding made by the rules for a new context.</summary>
		private static MetaModel FullModel(Store store)
		{
			MetaModel model = StoreTests.NewMetaModel(store);
			ModelContext context;
			// This transaction is not serializing, so the rules build the context's root class,
			// diagram class, view context and serialization model, which the code below then uses.
			using (Transaction t = store.TransactionManager.BeginTransaction("context"))
			{
				context = new ModelContext(store);
				model.ModelContexts.Add(context);
				t.Commit();
			}
			// Everything else is added serializing, so no rule creates extra elements and the
			// element count in the parent test stays fixed.
			using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
			{
				DomainEnumeration enumeration = new DomainEnumeration(store);
				model.DomainTypes.Add(enumeration);
				enumeration.Literals.Add(new EnumerationLiteral(store));
				model.DomainTypes.Add(new ExternalType(store));
				model.PropertyGridEditors.Add(new PropertyGridEditor(store));
				MetaModelLibrary library = new MetaModelLibrary(store);
				model.MetaModelLibraries.Add(library);
				// The link embeds a second, unnamed meta model in the library; the parent test
				// checks this chain at its end.
				new MetaModelLibraryHasImportedLibrary(library, new MetaModel(store));
				model.AdditionalInformation = new AdditionalInformation(store);
				model.AdditionalInformation.Credits = new Credits(store);
				model.AdditionalInformation.Credits.CreditItems.Add(new CreditItem(store));
				model.AdditionalInformation.FurtherInformation = new FurtherInformation(store);
				model.AdditionalInformation.FurtherInformation.InformationItems.Add(new InformationItem(store));
				model.Validation = new Validation(store);
				model.ModelContexts.Add(new ExternModelContext(store));
				model.ModelContexts.Add(new LibraryModelContext(store));
				model.View.ViewContexts.Add(new ExternViewContext(store));
				model.View.ModelTree = new ModelTree(store);
				context.Classes[0].Properties.Add(new DomainProperty(store));
				ReferenceRelationship relationship = new ReferenceRelationship(store);
				context.Relationships.Add(relationship);
				relationship.Roles.Add(new DomainRole(store));
				context.Relationships.Add(new EmbeddingRelationship(store));
				DiagramClass diagramClass = context.DiagramClasses[0];
				diagramClass.PresentationElements.Add(new ShapeClass(store));
				diagramClass.PresentationElements.Add(new RelationshipShapeClass(store));
				diagramClass.PresentationElements.Add(new MappingRelationshipShapeClass(store));
				// A second diagram class next to the one the rules already made.
				context.DiagramClasses.Add(new DiagramClass(store));
				DomainModelTreeView tree = context.ViewContext.DomainModelTreeView;
				tree.ModelTreeNodes.Add(new RootNode(store));
				tree.ModelTreeNodes.Add(new EmbeddingNode(store));
				tree.ModelTreeNodes.Add(new ReferenceNode(store));
				tree.ModelTreeNodes.Add(new InheritanceNode(store));
				tree.ModelTreeNodes.Add(new EmbeddingRSNode(store));
				tree.ModelTreeNodes.Add(new ReferenceRSNode(store));
				tree.ModelTreeNodes.Add(new ShapeClassNode(store));
				tree.ModelTreeNodes.Add(new ShapeRelationshipNode(store));
				RootDiagramNode rootNode = new RootDiagramNode(store);
				// The first diagram class view already exists; under it a root node holds an
				// embedding node that holds another, forming a three-level chain.
				context.ViewContext.DiagramView.DiagramClassViews[0].RootDiagramNodes.Add(rootNode);
				EmbeddingDiagramNode node = new EmbeddingDiagramNode(store);
				rootNode.EmbeddingDiagramNodes.Add(node);
				node.EmbeddingDiagramNodes.Add(new EmbeddingDiagramNode(store));
				SerializedDomainClass serializedClass = new SerializedDomainClass(store);
				context.SerializationModel.Children.Add(serializedClass);
				serializedClass.Properties.Add(new SerializedDomainProperty(store));
				serializedClass.IdProperty = new SerializedIdProperty(store);
				SerializedReferenceRelationship serializedRelationship = new SerializedReferenceRelationship(store);
				context.SerializationModel.Children.Add(serializedRelationship);
				serializedRelationship.SerializedDomainRoles.Add(new SerializedDomainRole(store));
				context.SerializationModel.Children.Add(new SerializedEmbeddingRelationship(store));
				t.Commit();
			}
			return model;
		}

		[Fact]
		public void EveryElementOfAFullModelFindsItsParentsAndItsMetaModel()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = FullModel(store);
				LanguageDSLElementParentProvider parents = LanguageDSLElementParentProvider.Instance;
				// Links and the model itself are left out; the model is checked separately, as the
				// top of every chain.
				List<ModelElement> elements = store.ElementDirectory.AllElements.Where(e => !(e is ElementLink) && e != model).ToList();
				// Pins how many non-link elements FullModel and the rules create together; it
				// changes whenever either one does.
				Assert.Equal(51, elements.Count);
				Assert.Null(parents.GetEmbeddingParent(model));
				Assert.Null(parents.GetEmbeddingDomainModel(model));
				foreach (ModelElement element in elements)
				{
					// Assert.True is used with the element's type name as the message, so a
					// failure names the class that went wrong.
					Assert.True(model == parents.GetEmbeddingDomainModel(element), element.GetType().Name);
					// Asked for the class of any ancestor, the nearest ancestor of that class comes back.
					List<ModelElement> ancestors = new List<ModelElement>();
					for (ModelElement parent = parents.GetEmbeddingParent(element); parent != null; parent = parents.GetEmbeddingParent(parent))
						ancestors.Add(parent);
					// Every chain must end at the model, including the imported meta model's chain
					// through the library.
					Assert.Equal(model, ancestors.Last());
					foreach (ModelElement ancestor in ancestors)
					{
						// ancestors runs nearest first, so First picks the closest ancestor whose
						// class is the asked class or derives from it; for the inner
						// EmbeddingDiagramNode asked for EmbeddingDiagramNode, the outer node
						// comes back, not the root node.
						ModelElement nearest = ancestors.First(a => a.GetDomainClass().IsDerivedFrom(ancestor.GetDomainClass()));
						Assert.True(nearest == parents.GetEmbeddingParent(element, ancestor.GetDomainClass().Id), element.GetType().Name + " in " + ancestor.GetType().Name);
					}
				}
				// The library is embedded in the model, and the model it imports in the library.
				MetaModelLibrary library = model.MetaModelLibraries.Single();
				Assert.Same(model, parents.GetEmbeddingParent(library));
				// The meta model other than the main one is the one FullModel attached to the
				// library.
				Assert.Same(library, parents.GetEmbeddingParent(store.ElementDirectory.FindElements<MetaModel>().Single(m => m != model)));
			}
		}

		[Fact]
		public void UniqueNameTakesTheLowestFreeNumberOfTheClass()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = FullModel(store);
				using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
				{
					// DomainClass1 is the root class of the context; an unnamed class and "domainclass2" take no number.
					ModelContext context = model.ModelContexts.OfType<ModelContext>().Single();
					context.Classes.Add(new DomainClass(store) { Name = "DomainClass3" });
					context.Classes.Add(new DomainClass(store) { Name = "domainclass2" });
					context.Classes.Add(new DomainClass(store));
					t.Commit();
				}
				// With 1 and 3 taken, the answer fills the gap at 2 instead of counting on from
				// the highest number.
				Assert.Equal("DomainClass2", NameHelper.GetUniqueName(store, DomainClass.DomainClassId));
			}
		}

		/// <summary>
		/// Fills HelpKeywords with three keys of different shapes: a class full name, a
		/// relationship full name plus "/" plus role name, and a declaring class full name plus "/"
		/// plus property name.
		/// </summary>
		private sealed class KeywordHelper : LanguageDSLHelpKeywordHelper
		{
			protected override void Initialize()
			{
				base.Initialize();
				HelpKeywords[typeof(DomainClass).FullName] = "class";
				HelpKeywords[typeof(DomainRoleReferencesRolePlayer).FullName + "/AttributedDomainElement"] = "role player";
				// Keyed by NamedDomainElement because Name is declared there, which lets a
				// DomainClass's Name property find it.
				HelpKeywords[typeof(NamedDomainElement).FullName + "/Name"] = "name";
			}
		}

		private sealed class ToolboxHelper : LanguageDSLToolboxHelper
		{
			/// <summary>
			/// The base constructor is given an empty service container.
			/// </summary>
			public ToolboxHelper() : base(new System.ComponentModel.Design.ServiceContainer()) { }
			/// <summary>
			/// Makes the protected CreateElementToolPrototype callable from the test.
			/// </summary>
			public ElementGroupPrototype Prototype(Store store, Guid domainClassId) { return CreateElementToolPrototype(store, domainClassId); }
		}

		[Fact]
		public void HelpKeywordHelperAndToolboxHelperServeTheDesigner()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = FullModel(store);
				// FullModel's only DomainClass is the context's root class.
				DomainClass domainClass = store.ElementDirectory.FindElements<DomainClass>().Single();
				Assert.Same(LanguageDSLHelpKeywordHelper.Instance, LanguageDSLHelpKeywordHelper.Instance);
				// With no keywords registered, the shared instance answers an empty string, not
				// null.
				Assert.Equal("", LanguageDSLHelpKeywordHelper.Instance.GetHelpKeyword(domainClass));

				ToolboxHelper toolbox = new ToolboxHelper();
				// The helper yields no toolbox items, and a lookup by name finds none.
				Assert.Empty(toolbox.CreateToolboxItems());
				Assert.Null(toolbox.GetToolboxItem("DomainClass", store));
				ElementGroupPrototype prototype;
				// The prototype is built in a transaction that is never committed, so anything
				// made while building it is rolled back; the prototype itself is still merged
				// below.
				using (Transaction t = store.TransactionManager.BeginTransaction("prototype"))
				{
					prototype = toolbox.Prototype(store, DomainClass.DomainClassId);
				}
				Assert.Equal(DomainClass.DomainClassId, prototype.RootProtoElements.Single().DomainClassId);
				ModelContext context = model.ModelContexts.OfType<ModelContext>().Single();
				using (Transaction t = store.TransactionManager.BeginTransaction("drop"))
				{
					// Merging into the context the way a toolbox drop would adds one class next to
					// the root class, making two.
					store.ElementOperations.Merge(context, prototype);
					t.Commit();
				}
				Assert.Equal(2, context.Classes.Count);
			}
		}

		[Fact]
		public void HelpKeywordsAreFoundByTypeByRelationshipAndRoleAndByDeclaringClassAndProperty()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				TwoModels m = new TwoModels(store);
				KeywordHelper helper = new KeywordHelper();
				Assert.Equal("class", helper.GetHelpKeyword(m.cA));
				// pA is a DomainProperty, for which no class key was registered, so the answer is
				// empty.
				Assert.Equal("", helper.GetHelpKeyword(m.pA));
				DomainDataDirectory directory = store.DomainDataDirectory;
				Assert.Equal("role player", helper.GetDomainRoleHelpKeyword(directory.GetDomainRole(DomainRoleReferencesRolePlayer.AttributedDomainElementDomainRoleId)));
				// The other role of the same relationship has no key.
				Assert.Equal("", helper.GetDomainRoleHelpKeyword(directory.GetDomainRole(DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId)));
				// The Name property reached through cA's domain class is declared on
				// NamedDomainElement, so the declaring-class key matches.
				Assert.Equal("name", helper.GetDomainPropertyHelpKeyword(m.cA.GetDomainClass().NameDomainProperty));
			}
		}
	}
}
