/*
 * Drives the domain model's rules by editing elements in transactions and checking what the rules
 * change: name tracking between roles, relationships and types, serialization names mirrored
 * between model and serialized elements, serialized roles moving with inheritance, and views and
 * tree nodes made or deleted with their elements. The constructor leaves Library and Book, the
 * embedding LibraryHasBook and the reference BookReferencesLibrary, each with roles and serialized
 * mirrors. Edit wraps one change in a transaction, with serializing set to true for extra set-up
 * that must not fire rules. NewClass, Relate and AddSerialized build the fixture and are reused by
 * some tests.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	/// <summary>
	/// The consistency rules the domain model registers, fired by edits in transactions.
	/// The model is set up in a serializing transaction, as a load sets it up, so no rule fires
	/// meanwhile and every tracking flag keeps its default (True).
	/// </summary>
	public class RuleTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test edits its own store.
		/// </summary>
		private readonly Store store = new Store(typeof(LanguageDSLDomainModel));
		private readonly MetaModel model;
		private readonly ModelContext context;
		private readonly DomainClass library, book;
		private readonly EmbeddingRelationship has;
		private readonly ReferenceRelationship refs;

		/// <summary>
		/// A model context made by ModelContextAddRule, then (as loaded) the classes Library and Book,
		/// LibraryHasBook and BookReferencesLibrary with their roles, and their serialization elements.
		/// </summary>
		public RuleTests()
		{
			this.model = StoreTests.NewMetaModel(store);
			// Unlike the later set-up, this edit is not serializing, so the context's
			// serialization model and views exist before NewClass and AddSerialized use them.
			this.Edit(() => this.model.ModelContexts.Add(new ModelContext(store)));
			this.context = (ModelContext)this.model.ModelContexts[0];
			using (Transaction t = store.TransactionManager.BeginTransaction("load", true))
			{
				this.library = this.NewClass("Library");
				this.book = this.NewClass("Book");
				this.has = this.Relate(new EmbeddingRelationship(store, Name("LibraryHasBook")), this.library, this.book);
				SerializedEmbeddingRelationship hasMirror = new SerializedEmbeddingRelationship(store);
				// The mirror is linked to its relationship before AddSerialized reads the
				// relationship's roles and source.
				hasMirror.EmbeddingRelationship = this.has;
				this.AddSerialized(hasMirror, this.has);
				// Points the other way, from Book to Library.
				this.refs = this.Relate(new ReferenceRelationship(store, Name("BookReferencesLibrary")), this.book, this.library);
				SerializedReferenceRelationship refsMirror = new SerializedReferenceRelationship(store);
				refsMirror.ReferenceRelationship = this.refs;
				this.AddSerialized(refsMirror, this.refs);
				t.Commit();
			}
		}

		public void Dispose()
		{
			this.store.Dispose();
		}

		private void Edit(Action edit, bool serializing = false)
		{
			// serializing defaults to false, so ordinary edits fire the rules, and their effects
			// are in place once Commit returns.
			using (Transaction t = this.store.TransactionManager.BeginTransaction("edit", serializing))
			{
				edit();
				t.Commit();
			}
		}

		private static PropertyAssignment Name(string name)
		{
			// Assigns the Name property declared on NamedDomainElement at construction, which
			// works for any subclass.
			return new PropertyAssignment(NamedDomainElement.NameDomainPropertyId, name);
		}

		private DomainClass NewClass(string name)
		{
			DomainClass domainClass = new DomainClass(store, Name(name));
			this.context.Classes.Add(domainClass);
			SerializedDomainClass serialized = new SerializedDomainClass(store);
			// Each class is linked to its own SerializedDomainClass, which AddSerialized and
			// several tests reach through DomainClass.SerializedDomainClass.
			serialized.DomainClass = domainClass;
			this.context.SerializationModel.Children.Add(serialized);
			return domainClass;
		}

		/// <summary>A relationship from source to target with two opposite roles named after their players.</summary>
		private T Relate<T>(T relationship, AttributedDomainElement source, AttributedDomainElement target) where T : DomainRelationship
		{
			// Roles take their players' names, so LibraryHasBook gets the roles Library and Book.
			DomainRole s = new DomainRole(store, Name(source.Name));
			DomainRole t = new DomainRole(store, Name(target.Name));
			relationship.Roles.Add(s);
			relationship.Roles.Add(t);
			relationship.Source = s;
			relationship.Target = t;
			s.RolePlayer = source;
			t.RolePlayer = target;
			// Each role names the other as its opposite; the tests below see a rename of one role
			// reach the property name of the other.
			s.Opposite = t;
			t.Opposite = s;
			this.context.Relationships.Add(relationship);
			return relationship;
		}

		/// <summary>A relationship's mirror with a serialized role for each role, the source one listed by the source class.</summary>
		private void AddSerialized(SerializedRelationship mirror, DomainRelationship relationship)
		{
			this.context.SerializationModel.Children.Add(mirror);
			foreach (DomainRole role in relationship.Roles)
			{
				// One serialized role for each role, in the relationship's role order.
				SerializedDomainRole serializedRole = new SerializedDomainRole(store);
				mirror.SerializedDomainRoles.Add(serializedRole);
				serializedRole.DomainRole = role;
			}
			((DomainClass)relationship.Source.RolePlayer).SerializedDomainClass.Children.Add(relationship.Source.SerializedDomainRoles[0]);
		}

		[Fact]
		public void RenamedRoleUpdatesOppositePropertyNameAndRelationshipNameWhileTheyTrack()
		{
			// Renaming the target role of LibraryHasBook to Volume updates the source role's
			// property names and rebuilds the relationship name as Library + Has + Volume.
			this.Edit(() => this.has.Target.Name = "Volume");
			Assert.Equal("Volume", this.has.Source.PropertyName);
			Assert.Equal("Volume", this.has.Source.PropertyDisplayName);
			Assert.Equal("LibraryHasVolume", this.has.Name);
			Assert.Equal(TrackingEnum.True, this.has.IsNameTracking);
			Assert.Equal(TrackingEnum.True, this.has.Source.IsPropertyNameTracking);
			// The renamed role itself stops tracking because its name was set directly.
			Assert.Equal(TrackingEnum.False, this.has.Target.IsNameTracking);

			// Edited by hand, the property name and the relationship name stop tracking.
			this.Edit(() => { this.has.Source.PropertyName = "BooksOfLibrary"; this.has.Name = "Holds"; });
			// The display name is still derived by splitting at capitals: BooksOfLibrary gives
			// "Books Of Library".
			Assert.Equal("Books Of Library", this.has.Source.PropertyDisplayName);
			// A further rename of the role changes nothing that was set by hand.
			this.Edit(() => this.has.Target.Name = "Tome");
			Assert.Equal("BooksOfLibrary", this.has.Source.PropertyName);
			Assert.Equal("Holds", this.has.Name);
			Assert.Equal(TrackingEnum.False, this.has.IsNameTracking);
			Assert.Equal(TrackingEnum.False, this.has.Source.IsPropertyNameTracking);
		}

		[Fact]
		public void DomainTypeDisplayNameFollowsNameWhileItTracks()
		{
			ExternalType type = null;
			// Created serializing, so the type starts with display-name tracking on.
			this.Edit(() => { type = new ExternalType(store); this.model.DomainTypes.Add(type); }, true);
			this.Edit(() => type.Name = "DateTimeOffset");
			// The name DateTimeOffset is split at capitals into the display name.
			Assert.Equal("Date Time Offset", type.DisplayName);
			Assert.Equal(TrackingEnum.True, type.IsDisplayNameTracking);
			// A hand-set display name stops tracking, so the later rename to Instant leaves it at
			// Moment.
			this.Edit(() => type.DisplayName = "Moment");
			this.Edit(() => type.Name = "Instant");
			Assert.Equal("Moment", type.DisplayName);
			Assert.Equal(TrackingEnum.False, type.IsDisplayNameTracking);
		}

		[Fact]
		public void SerializationNamesAreMirroredToTheSerializedRelationships()
		{
			// Names set on the relationships are copied to their serialized mirrors, which keep
			// tracking.
			this.Edit(() => { this.has.SerializationName = "LibBooks"; this.refs.SerializationName = "BookLib"; });
			Assert.Equal("LibBooks", this.has.SerializedEmbeddingRelationship.SerializationName);
			Assert.Equal("BookLib", this.refs.SerializedReferenceRelationship.SerializationName);
			Assert.Equal(TrackingEnum.True, this.refs.SerializedReferenceRelationship.IsSerializationNameTracking);

			// Set on the mirror instead, the name flows back and the relationship side stops
			// tracking.
			this.Edit(() => this.refs.SerializedReferenceRelationship.SerializationName = "Lent");
			Assert.Equal("Lent", this.refs.SerializationName);
			Assert.Equal(TrackingEnum.False, this.refs.IsSerializationNameTracking);

			this.Edit(() =>
			{
				// The attribute name reaches every serialized role; the source and target names
				// reach the serialized role of the matching role only.
				this.refs.SerializationAttributeName = "ref";
				this.refs.SerializationSourceName = "from";
				this.refs.SerializationTargetName = "to";
			});
			Assert.All(this.refs.SerializedReferenceRelationship.SerializedDomainRoles, r => Assert.Equal("ref", r.SerializationAttributeName));
			Assert.Equal("from", this.refs.Source.SerializedDomainRoles[0].SerializationName);
			Assert.Equal("to", this.refs.Target.SerializedDomainRoles[0].SerializationName);
		}

		[Fact]
		public void RenamedRelationshipRenamesTheTrackingRolesItPlays()
		{
			ReferenceRelationship annotates = null;
			// The source player is the relationship LibraryHasBook itself, so the source role is
			// named LibraryHasBook and still tracks.
			this.Edit(() => annotates = this.Relate(new ReferenceRelationship(store, Name("LibraryHasBookReferencesBook")), this.has, this.book), true);
			// The hand rename stops the relationship's tracking but renames the tracking role that
			// it plays.
			this.Edit(() => this.has.Name = "Holds");
			Assert.Equal(TrackingEnum.False, this.has.IsNameTracking);
			Assert.Equal("Holds", annotates.Source.Name);
			Assert.Equal(TrackingEnum.True, annotates.Source.IsNameTracking);
			// The role's own rule carries the new name on.
			Assert.Equal("Holds", annotates.Target.PropertyName);
			// The reference name is rebuilt from its roles as Holds + References + Book.
			Assert.Equal("HoldsReferencesBook", annotates.Name);
		}

		[Fact]
		public void SerializedRolesFollowAbstractRelationshipsAndBaseClassSwaps()
		{
			SerializedDomainRole hasSource = this.has.Source.SerializedDomainRoles[0];
			SerializedDomainRole refsSource = this.refs.Source.SerializedDomainRoles[0];
			// Making LibraryHasBook abstract removes its source serialized role from Library's
			// serialized children; setting it back to None restores it.
			this.Edit(() => this.has.InheritanceModifier = InheritanceModifier.Abstract);
			Assert.DoesNotContain(hasSource, this.library.SerializedDomainClass.Children);
			this.Edit(() => this.has.InheritanceModifier = InheritanceModifier.None);
			Assert.Contains(hasSource, this.library.SerializedDomainClass.Children);

			DomainClass novel = null;
			// Novel starts as a subclass of Book with the source serialized role of
			// BookReferencesLibrary among its children.
			this.Edit(() =>
			{
				novel = this.NewClass("Novel");
				novel.BaseClass = this.book;
				novel.SerializedDomainClass.Children.Add(refsSource);
			}, true);
			// After the base class swap to Library, Novel holds LibraryHasBook's source role and
			// no longer holds the role it had for Book.
			this.Edit(() => novel.BaseClass = this.library);
			Assert.Equal(new[] { hasSource }, novel.SerializedDomainClass.Children.ToArray());
		}

		[Fact]
		public void SerializedDomainPropertyPassesNameAndRepresentationToItsProperty()
		{
			DomainProperty title = null;
			this.Edit(() =>
			{
				title = new DomainProperty(store, new PropertyAssignment(DomainProperty.NameDomainPropertyId, "Title"));
				this.library.Properties.Add(title);
				// Creates the serialized domain property for title, read back after this edit.
				SerializationHelper.AddSerializationDomainProperties(store, this.library);
			}, true);
			SerializedDomainProperty serialized = title.SerializedDomainProperty;
			SerializedDomainClass owner = this.library.SerializedDomainClass;
			// Editing the name on the serialized side copies it to the property and ends the
			// property's tracking.
			this.Edit(() => serialized.SerializationName = "caption");
			Assert.Equal("caption", title.SerializationName);
			Assert.Equal(TrackingEnum.False, title.IsSerializationNameTracking);

			// Element places the serialized property among the owner's children and Attribute
			// among its attributes; each time it is in exactly one of the two lists.
			this.Edit(() => serialized.SerializationRepresentationType = SerializationRepresentationType.Element);
			Assert.Equal(SerializationRepresentationType.Element, title.SerializationRepresentationType);
			Assert.Contains(serialized, owner.Children);
			Assert.DoesNotContain(serialized, owner.Attributes);
			this.Edit(() => serialized.SerializationRepresentationType = SerializationRepresentationType.Attribute);
			Assert.Contains(serialized, owner.Attributes);
			Assert.DoesNotContain(serialized, owner.Children);
		}

		[Fact]
		public void NewDomainPropertyGetsTheStringTypeAndItsNameAsSerializationName()
		{
			ExternalType text = null;
			// A String type exists beforehand, named at construction in a serializing edit.
			this.Edit(() => { text = new ExternalType(store, new PropertyAssignment(DomainTypeBase.NameDomainPropertyId, "String")); this.model.DomainTypes.Add(text); }, true);
			DomainProperty title = null;
			// An ordinary transaction, so the rules give the new property the model's String type
			// and copy its name into the serialization name.
			this.Edit(() =>
			{
				title = new DomainProperty(store);
				title.Name = "Title";
				this.library.Properties.Add(title);
			});
			Assert.Same(text, title.Type);
			Assert.Equal("Title", title.SerializationName);
		}

		[Fact]
		public void SerializedIdAttributeNameSpreadsOverTheSerializationModel()
		{
			SerializationModel serialization = this.context.SerializationModel;
			this.Edit(() =>
			{
				// Every serialization class and the serialized domain model get an id property in
				// a serializing edit before the rename.
				foreach (SerializationClass c in serialization.Children) c.IdProperty = new SerializedIdProperty(store);
				serialization.SerializedDomainModel.IdProperty = new SerializedIdProperty(store);
			}, true);
			// Setting the id attribute name on the serialized domain model spreads to the
			// serialization model and to the id property of every class and of the domain model.
			this.Edit(() => serialization.SerializedDomainModel.SerializedIdAttributeName = "Key");
			Assert.Equal("Key", serialization.SerializedIdAttributeName);
			Assert.All(serialization.Children, c => Assert.Equal("Key", c.IdProperty.SerializationName));
			Assert.Equal("Key", serialization.SerializedDomainModel.IdProperty.SerializationName);
		}

		[Fact]
		public void DeletedDiagramClassTakesItsViewAlong()
		{
			// The context has exactly one diagram class view, made together with the context.
			DiagramClassView view = this.context.ViewContext.DiagramView.DiagramClassViews.Single();
			this.Edit(() => this.context.DiagramClasses[0].Delete());
			Assert.True(view.IsDeleted);
			Assert.Empty(this.context.ViewContext.DiagramView.DiagramClassViews);
		}

		[Fact]
		public void ShapeClassMappedToADomainClassGetsATreeNodeUntilTheMappingGoes()
		{
			RootNode node = null;
			ShapeClass shape = null;
			this.Edit(() =>
			{
				node = new RootNode(store);
				// The root node is mapped to Library, and the shape is not mapped yet.
				node.DomainElement = this.library;
				this.context.ViewContext.DomainModelTreeView.ModelTreeNodes.Add(node);
				shape = new ShapeClass(store);
				this.context.DiagramClasses[0].PresentationElements.Add(shape);
			}, true);
			ShapeClassReferencesDomainClass mapping = null;
			// Linking the shape to Library adds a ShapeClassNode under the root node and into the
			// tree view.
			this.Edit(() => mapping = new ShapeClassReferencesDomainClass(shape, this.library));
			ShapeClassNode shapeNode = Assert.Single(node.ShapeClassNodes);
			Assert.Same(shape, shapeNode.ShapeClass);
			Assert.Contains(shapeNode, this.context.ViewContext.DomainModelTreeView.ModelTreeNodes);

			// Deleting the link, while the shape stays, removes the node.
			this.Edit(() => mapping.Delete());
			Assert.True(shapeNode.IsDeleted);
			Assert.Empty(node.ShapeClassNodes);
		}

		[Fact]
		public void RelationshipShapeClassGetsANodeUnderTheRelationshipNodeThatGoesWithIt()
		{
			ReferenceRSNode relationshipNode = null;
			RelationshipShapeClass shape = null;
			this.Edit(() =>
			{
				relationshipNode = new ReferenceRSNode(store);
				// The reference relationship gets its tree node before the shape is linked to it.
				this.refs.ReferenceRSNode = relationshipNode;
				this.context.ViewContext.DomainModelTreeView.ModelTreeNodes.Add(relationshipNode);
				shape = new RelationshipShapeClass(store);
				this.context.DiagramClasses[0].PresentationElements.Add(shape);
			}, true);
			// Linking the shape to the reference adds a ShapeRelationshipNode under that node and
			// into the tree view.
			this.Edit(() => shape.ReferenceRelationship = this.refs);
			ShapeRelationshipNode shapeNode = Assert.Single(relationshipNode.ShapeRelationshipNodes);
			Assert.Same(shape, shapeNode.RelationshipShapeClass);
			Assert.Contains(shapeNode, this.context.ViewContext.DomainModelTreeView.ModelTreeNodes);

			this.Edit(() => relationshipNode.Delete());
			Assert.True(shapeNode.IsDeleted);
		}

		[Fact]
		public void NewLibraryModelContextGetsItsViewsAndSerializationModel()
		{
			LibraryModelContext library = null;
			// Added in an ordinary transaction, so the rules give it a view context with tree and
			// diagram views, register that view context in the model's view, and add a
			// serialization model, but unlike a ModelContext they create no class.
			this.Edit(() => { library = new LibraryModelContext(store); this.model.ModelContexts.Add(library); });
			Assert.NotNull(library.ViewContext.DomainModelTreeView);
			Assert.NotNull(library.ViewContext.DiagramView);
			Assert.Contains(library.ViewContext, this.model.View.ViewContexts);
			Assert.NotNull(library.SerializationModel);
			Assert.Empty(library.Classes);
		}
	}
}
