/*
 * Checks how the language model is edited through the store: pasting toolbox prototypes and copies
 * through the custom element operations, what each merge target accepts into which role or single
 * slot, and what the relationship builders accept and connect. The private helpers share one
 * pattern. Copy builds a prototype inside a transaction that is never committed, so the source
 * element is rolled back and only the prototype survives. Paste and Make commit their transactions
 * so that their elements stay in the store. Each test works in its own Store.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	/// <summary>
	/// Every test builds its metamodel with StoreTests.NewMetaModel and disposes the store at the
	/// end.
	/// </summary>
	public class EditingTests
	{
		/// <summary>The toolbox helper with its prototype maker opened up, as the designer's toolbox calls it.</summary>
		private class ToolboxHelper : LanguageDSLToolboxHelper
		{
			public ToolboxHelper(IServiceProvider serviceProvider) : base(serviceProvider) { }
			/// <summary>
			/// Exposes the protected prototype factory so that a test can build the prototype the
			/// toolbox would hand to the designer.
			/// </summary>
			public ElementGroupPrototype Prototype(Store store, Guid domainClassId) { return this.CreateElementToolPrototype(store, domainClassId); }
		}

		/// <summary>A copy of element and what copying it takes along, made in a transaction that is then dropped (as copy does).</summary>
		private static ElementGroupPrototype Copy(Store store, Func<ModelElement> make)
		{
			using (store.TransactionManager.BeginTransaction("copy"))
			{
				// The group lives in the default partition, where the test elements are created.
				ElementGroup group = new ElementGroup(store.DefaultPartition);
				group.AddGraph(make(), true);
				return group.CreatePrototype();
			}
		}

		private static ModelElement Paste(ModelElement target, ElementGroupPrototype prototype)
		{
			using (Transaction t = target.Store.TransactionManager.BeginTransaction("paste"))
			{
				// Single throws unless the merge yields exactly one root element, so a prototype
				// that pastes as several roots fails the test here.
				ModelElement root = target.Store.ElementOperations.Merge(target, prototype).RootElements.Single();
				// Without the commit, disposing the transaction would roll the pasted element
				// back.
				t.Commit();
				return root;
			}
		}

		/// <summary>
		/// Runs the factory in a committed transaction, because elements made in the store need an
		/// open transaction and must outlast it.
		/// </summary>
		private static T Make<T>(Store store, Func<T> make)
		{
			using (Transaction t = store.TransactionManager.BeginTransaction("make"))
			{
				T made = make();
				t.Commit();
				return made;
			}
		}

		/// <summary>
		/// Each call adds a separate new library context to the model. It is called from inside the
		/// Make lambdas, so it runs within their transaction.
		/// </summary>
		private static LibraryModelContext Library(MetaModel model)
		{
			LibraryModelContext context = new LibraryModelContext(model.Store);
			model.ModelContexts.Add(context);
			return context;
		}

		[Fact]
		public void ToolboxPrototypeIsPastedThroughTheCustomElementOperations()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = StoreTests.NewMetaModel(store);
				// Confirms that the store was given the custom element operations, so that the
				// CanMerge and Merge calls below go through them.
				Assert.IsType<CustomElementOperations>(store.ElementOperations);
				ElementGroupPrototype prototype;
				// The toolbox prototype is made in a transaction that is never committed, as Copy
				// does.
				using (store.TransactionManager.BeginTransaction("toolbox"))
					prototype = new ToolboxHelper(store).Prototype(store, DomainEnumeration.DomainClassId);

				// The model's view refuses an enumeration, while the model itself accepts one into
				// its DomainTypes.
				Assert.False(store.ElementOperations.CanMerge(model.View, prototype));
				Assert.True(store.ElementOperations.CanMerge(model, prototype));
				DomainEnumeration pasted = Assert.IsType<DomainEnumeration>(Paste(model, prototype));
				Assert.Same(pasted, Assert.Single(model.DomainTypes));
			}
		}

		/// <summary>
		/// A pasted copy brings along what the roles propagate copy to: embedded children anew, and
		/// links to elements outside the copy (a role's player) to the same elements.
		/// </summary>
		[Fact]
		public void PastedCopyBringsAlongWhatItsRolesPropagate()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = StoreTests.NewMetaModel(store);
				// The Make wrapper just commits the added context; the returned model is not used.
				Make(store, () => { model.ModelContexts.Add(new ModelContext(store)); return model; });
				ModelContext context = (ModelContext)model.ModelContexts[0];
				DomainClass root = context.Classes[0];
				DomainEnumeration colours = null;
				ReferenceRelationship relationship = null;
				using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
				{
					colours = new DomainEnumeration(store) { Name = "Colour" };
					colours.Literals.Add(new EnumerationLiteral(store) { Name = "Red" });
					colours.Literals.Add(new EnumerationLiteral(store) { Name = "Green" });
					model.DomainTypes.Add(colours);
					relationship = new ReferenceRelationship(store) { Name = "RootReferencesRoot" };
					// Each assignment yields the new role, so one statement sets the Source or
					// Target property and also adds the role to Roles. Both roles are played by
					// root.
					relationship.Roles.Add(relationship.Source = new DomainRole(store) { Name = "Source", RolePlayer = root });
					relationship.Roles.Add(relationship.Target = new DomainRole(store) { Name = "Target", RolePlayer = root });
					context.Relationships.Add(relationship);
					t.Commit();
				}

				DomainEnumeration copy = (DomainEnumeration)Paste(model, Copy(store, () => colours));
				Assert.NotSame(colours, copy);
				Assert.Equal("Colour", copy.Name);
				Assert.Equal(new[] { "Red", "Green" }, copy.Literals.Select(l => l.Name));
				// No literal is shared with the original, so the literals were copied anew rather
				// than relinked.
				Assert.Empty(copy.Literals.Intersect(colours.Literals));
				Assert.Equal(2, model.DomainTypes.Count);

				ReferenceRelationship relCopy = (ReferenceRelationship)Paste(context, Copy(store, () => relationship));
				Assert.Equal(2, relCopy.Roles.Count);
				Assert.Empty(relCopy.Roles.Intersect(relationship.Roles));
				// The copy keeps the role order, and its Source property points at its own first
				// role.
				Assert.Same(relCopy.Roles[0], relCopy.Source);
				// The role player lies outside the copied graph, so the copy links to the same
				// root class and not to a copy of it.
				Assert.Same(root, relCopy.Source.RolePlayer);
				Assert.Equal(2, context.Relationships.Count);
			}
		}

		/// <summary>Each merge-capable class takes each kind it accepts into the right role, and refuses a kind it does not.</summary>
		[Fact]
		public void EachMergeTargetRelatesWhatItAcceptsUnderItsRole()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = StoreTests.NewMetaModel(store);
				// Every target is created inside this committed transaction. The child factories
				// run later, inside Copy's dropped transaction, so each child exists only as a
				// prototype.
				var cases = Make(store, () => new (ModelElement target, Func<ModelElement> child, Func<ModelElement, IList> role)[]
				{
					(new Credits(store), () => new CreditItem(store), t => ((Credits)t).CreditItems),
					(new DomainEnumeration(store), () => new EnumerationLiteral(store), t => ((DomainEnumeration)t).Literals),
					(new SerializedDomainClass(store), () => new SerializedDomainProperty(store), t => ((SerializationClass)t).Properties),
					(new EmbeddingDiagramNode(store), () => new RootDiagramNode(store), t => ((EmbeddingDiagramNode)t).EmbeddingDiagramNodes),
					(new SerializationModel(store), () => new SerializedReferenceRelationship(store), t => ((SerializationModel)t).Children),
					(new DiagramView(store), () => new DiagramClassView(store), t => ((DiagramView)t).DiagramClassViews),
					(new FurtherInformation(store), () => new InformationItem(store), t => ((FurtherInformation)t).InformationItems),
					(new DomainModelTreeView(store), () => new RootNode(store), t => ((DomainModelTreeView)t).ModelTreeNodes),
					(new ReferenceRelationship(store), () => new DomainRole(store), t => ((DomainRelationship)t).Roles),
					(Library(model), () => new EmbeddingRelationship(store), t => ((LibraryModelContext)t).Relationships),
					(Library(model), () => new DomainClass(store), t => ((LibraryModelContext)t).Classes),
					(Library(model), () => new DesignerDiagramClass(store), t => ((LibraryModelContext)t).DiagramClasses),
					(model.View, () => new ExternViewContext(store), t => ((View)t).ViewContexts),
					(model, () => new ExternModelContext(store), t => ((MetaModel)t).ModelContexts),
					(model, () => new PropertyGridEditor(store), t => ((MetaModel)t).PropertyGridEditors),
					(model, () => new MetaModelLibrary(store), t => ((MetaModel)t).MetaModelLibraries),
					(model, () => new ExternalType(store), t => ((MetaModel)t).DomainTypes),
					(new DesignerDiagramClass(store), () => new RelationshipShapeClass(store), t => ((DiagramClass)t).PresentationElements),
					(new DiagramClassView(store), () => new RootDiagramNode(store), t => ((DiagramClassView)t).RootDiagramNodes),
					(new SerializedEmbeddingRelationship(store), () => new SerializedDomainRole(store), t => ((SerializedRelationship)t).SerializedDomainRoles),
				});
				// A Validation is the kind every target should refuse. The model is left out of
				// that check at its use, because MetaModel takes a Validation into its Validation
				// slot, as the single-slot test shows.
				ElementGroupPrototype refused = Copy(store, () => new Validation(store));
				foreach (var c in cases)
				{
					ElementGroupPrototype prototype = Copy(store, c.child);
					// The failure message names the target and the domain class id of the
					// prototype's root.
					Assert.True(store.ElementOperations.CanMerge(c.target, prototype), c.target + " accepts " + prototype.RootProtoElements[0].DomainClassId);
					ModelElement pasted = Paste(c.target, prototype);
					// The role accessor returns the target's relationship list, boxed as IList so
					// that one tuple type fits every case.
					Assert.Contains(pasted, c.role(c.target).Cast<ModelElement>());
					if (c.target != model) Assert.False(store.ElementOperations.CanMerge(c.target, refused), c.target + " refuses a Validation");
				}
			}
		}

		/// <summary>A single-valued slot takes one item by merge and refuses a second; the class's other slots stay open.</summary>
		[Fact]
		public void SingleSlotsRefuseASecondItem()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = StoreTests.NewMetaModel(store);
				AdditionalInformation information = Make(store, () => new AdditionalInformation(store));
				ViewContext viewContext = Make(store, () => new ViewContext(store));
				// Same shape as the merge cases, but each accessor returns the one element the
				// slot holds, or null when the slot is empty.
				var cases = Make(store, () => new (ModelElement target, Func<ModelElement> child, Func<ModelElement, ModelElement> slot)[]
				{
					(information, () => new FurtherInformation(store), t => ((AdditionalInformation)t).FurtherInformation),
					(information, () => new Credits(store), t => ((AdditionalInformation)t).Credits),
					(new SerializedDomainClass(store), () => new SerializedIdProperty(store), t => ((SerializationClass)t).IdProperty),
					(new SerializationModel(store), () => new SerializedDomainModel(store), t => ((SerializationModel)t).SerializedDomainModel),
					(viewContext, () => new DiagramView(store), t => ((ViewContext)t).DiagramView),
					(viewContext, () => new DomainModelTreeView(store), t => ((ViewContext)t).DomainModelTreeView),
					(Library(model), () => new SerializationModel(store), t => ((LibraryModelContext)t).SerializationModel),
					(new View(store), () => new ModelTree(store), t => ((View)t).ModelTree),
					(new MetaModel(store), () => new View(store), t => ((MetaModel)t).View),
					(model, () => new Validation(store), t => ((MetaModel)t).Validation),
					(model, () => new AdditionalInformation(store), t => ((MetaModel)t).AdditionalInformation),
				});
				foreach (var c in cases)
				{
					ElementGroupPrototype prototype = Copy(store, c.child);
					// LibraryModelContextAddRule gives a new library context its SerializationModel.
					ModelElement first = c.slot(c.target);
					// When the slot is already filled, only the refusal below is checked.
					if (first == null)
					{
						Assert.True(store.ElementOperations.CanMerge(c.target, prototype), c.target + " takes a first " + prototype.RootProtoElements[0].DomainClassId);
						first = Paste(c.target, prototype);
						Assert.Same(first, c.slot(c.target));
					}
					// The same prototype is offered again, now against the filled slot.
					Assert.False(store.ElementOperations.CanMerge(c.target, prototype), c.target + " refuses a second " + first);
				}
			}
		}

		[Fact]
		public void BaseClassBuilderRefusesAClassThatAlreadyHasABase()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				MetaModel model = StoreTests.NewMetaModel(store);
				Make(store, () => { model.ModelContexts.Add(new ModelContext(store)); return model; });
				LibraryModelContext context = (LibraryModelContext)model.ModelContexts[0];
				DomainClass a = null, b = null, c = null;
				Make(store, () => { context.Classes.Add(a = new DomainClass(store)); context.Classes.Add(b = new DomainClass(store)); context.Classes.Add(c = new DomainClass(store)); return a; });

				// The target check is given the context rather than a class, and a context is not
				// a kind that can act as a base.
				Assert.True(DomainClassReferencesBaseClassBuilder.CanAcceptSource(a));
				Assert.False(DomainClassReferencesBaseClassBuilder.CanAcceptTarget(context));
				Assert.True(DomainClassReferencesBaseClassBuilder.CanAcceptSourceAndTarget(a, b));
				ElementLink link = Make(store, () => DomainClassReferencesBaseClassBuilder.Connect(a, b));
				Assert.IsType<DomainClassReferencesBaseClass>(link);
				Assert.Same(b, a.BaseClass);

				// Once a has base b, a refuses another base, while c can still take b; a base may
				// serve several derived classes.
				Assert.False(DomainClassReferencesBaseClassBuilder.CanAcceptSourceAndTarget(a, c));
				Assert.True(DomainClassReferencesBaseClassBuilder.CanAcceptSourceAndTarget(c, b));
				using (store.TransactionManager.BeginTransaction("connect"))
					Assert.Throws<InvalidOperationException>(() => DomainClassReferencesBaseClassBuilder.Connect(a, c));
				Assert.Same(b, a.BaseClass);
			}
		}

		/// <summary>
		/// Every connection builder: null arguments, a wrong kind at either end, and after one connection
		/// a duplicate and a second link at an end whose role holds one are refused (the model's multiplicities).
		/// </summary>
		[Fact]
		public void EveryBuilderFollowsTheMultiplicitiesOfItsRelationship()
		{
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				// Static classes (abstract and sealed in metadata) whose names end in "Builder"
				// are taken as the builders. The count is pinned, so adding or removing one fails
				// the test.
				var builders = typeof(DomainClassReferencesBaseClassBuilder).Assembly.GetTypes().Where(t => t.IsAbstract && t.IsSealed && t.Name.EndsWith("Builder")).ToList();
				Assert.Equal(31, builders.Count);
				foreach (Type builder in builders)
				{
					Func<string, object[], object> call = (name, args) =>
					{
						// Unwraps the reflection wrapper so that Assert.Throws sees the builder's
						// own exception type.
						try { return builder.GetMethod(name).Invoke(null, args); }
						catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
					};
					Func<ModelElement, ModelElement, bool> accepts = (s, t) => (bool)call("CanAcceptSourceAndTarget", new object[] { s, t });
					// The relationship class has the builder's full name without the "Builder"
					// suffix. For example, DomainClassReferencesBaseClassBuilder maps to
					// DomainClassReferencesBaseClass in the same assembly.
					DomainRelationshipInfo relationship = (DomainRelationshipInfo)store.DomainDataDirectory.GetDomainClass(builder.Assembly.GetType(builder.FullName.Substring(0, builder.FullName.Length - "Builder".Length)));
					DomainRoleInfo sourceRole = relationship.DomainRoles[0], targetRole = relationship.DomainRoles[1];
					// Creates the role player's class itself, or its first descendant that is not
					// abstract, so that abstract players still yield an instance.
					Func<DomainRoleInfo, ModelElement> player = role => store.ElementFactory.CreateElement(new[] { role.RolePlayer }.Concat(role.RolePlayer.AllDescendants).First(c => !c.ImplementationClass.IsAbstract));
					// Never committed: every element and link made for a builder is rolled back
					// when the transaction is disposed.
					using (Transaction t = store.TransactionManager.BeginTransaction("connect", true))
					{
						ModelElement s1 = player(sourceRole), s2 = player(sourceRole), t1 = player(targetRole), t2 = player(targetRole);
						ModelElement neither = new Validation(store);
						string name = builder.Name + ": ";
						// With no source at all the answer is false, but a target without a source
						// throws ArgumentNullException, and so does Connect with a null target.
						Assert.False(accepts(null, null), name + "no source");
						Assert.Throws<ArgumentNullException>(() => accepts(null, t1));
						Assert.Throws<ArgumentNullException>(() => call("Connect", new object[] { s1, null }));
						Assert.False((bool)call("CanAcceptSource", new object[] { neither }), name + "source kind");
						Assert.False((bool)call("CanAcceptTarget", new object[] { neither }), name + "target kind");
						// A source alone is accepted while the target is still null, as when a
						// connection is first started.
						Assert.True(accepts(s1, null), name + "source alone");
						Assert.False(accepts(neither, t1), name + "wrong source");
						Assert.False(accepts(s1, neither), name + "wrong target");
						Assert.True(accepts(s1, t1), name + "first link");

						ElementLink link = (ElementLink)call("Connect", new object[] { s1, t1 });
						Assert.Equal(relationship.ImplementationClass, link.GetType());
						Assert.Same(s1, DomainRoleInfo.GetSourceRolePlayer(link));
						Assert.Same(t1, DomainRoleInfo.GetTargetRolePlayer(link));
						// A second link between the same pair is refused once the first exists.
						Assert.False(accepts(s1, t1), name + "duplicate");
						// Expected acceptance is the negation of IsOne. If the source role holds
						// one link, s1 is already used and a second target is refused; otherwise
						// it is accepted. The base-class builder's refusal of (a, c) above is the
						// IsOne case.
						Assert.True(accepts(s1, t2) != sourceRole.IsOne, name + "second target");
						Assert.True(accepts(s2, t1) != targetRole.IsOne, name + "second source");
					}
				}
			}
		}
	}
}
