namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Linq;
	using Microsoft.VisualStudio.Modeling;

	using Synedor.PDE.LanguageDSL.Modeling;
	#region DomainElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of DomainElement or inherited from it types
	/// </summary>
	public class DomainElementDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized DomainElement type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			// Arguments are checked again at every level of the hierarchy, so a null is reported
			// by the most derived override before any base work starts. This level neither calls
			// DependencyItemsProvider.GetDependencies nor adds entries, so it ends the chain for
			// every domain-element provider.
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
		}
	}

	#endregion //DomainElementDependencyItemsProvider class

	#region NamedDomainElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of NamedDomainElement or inherited from it types
	/// </summary>
	public class NamedDomainElementDependencyItemsProvider : DomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized NamedDomainElement type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
			// This level adds nothing of its own, and the DomainElement level adds nothing either,
			// so this call only repeats the argument checks.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //NamedDomainElementDependencyItemsProvider class

	#region GeneratedDomainElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of GeneratedDomainElement or inherited from it types
	/// </summary>
	public class GeneratedDomainElementDependencyItemsProvider : NamedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized GeneratedDomainElement type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
			// This level adds nothing of its own, and the levels above it add nothing either.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //GeneratedDomainElementDependencyItemsProvider class

	#region AttributedDomainElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of AttributedDomainElement or inherited from it types
	/// </summary>
	public class AttributedDomainElementDependencyItemsProvider : GeneratedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized AttributedDomainElement type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
			// The base call runs first, so any entries gathered by ancestor levels come before the
			// Referenced entries added below in both OriginDependencies and ActiveDependencies.
			// The ancestor levels in this chain validate arguments and add nothing of their own.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
			#region Referenced dependencies
			bool removeDependency = false;
			// Each occurrence of Referenced in categories repeats the whole block. Passing it
			// twice adds the origin entry twice and adds every surviving link item twice. An empty
			// array adds nothing at this level.
			foreach (DependencyItemCategory category in categories)
			{
				// Only the Referenced category is handled here. Any other value is skipped without
				// error, so a call that passes only other categories leaves dependenciesData
				// untouched at this level.
				if (category != DependencyItemCategory.Referenced)
				{
					continue;
				}
				//dependencies from 'DomainRoleReferencesRolePlayer' to 'attributedDomainElement' element exists
				DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainRoleReferencesRolePlayer.DomainClassId);
				// Both descriptors come from the store of modelElement, which is the same store
				// the links below are read from. The same two descriptors are shared by the origin
				// entry and by every active item.
				DomainRoleInfo sourceRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainRoleReferencesRolePlayer.AttributedDomainElementDomainRoleId);
				// The origin entry is added once per Referenced category before any link is
				// examined. It is therefore recorded even when there are no links or every link is
				// excluded, and callers can see that this relationship was checked although no
				// active item follows.
				dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, sourceRoleInfo));
				// Only links in which modelElement plays the AttributedDomainElement role are
				// returned, that is, links where this element is the one being referenced.
				ReadOnlyCollection<DomainRoleReferencesRolePlayer> links = DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(modelElement, DomainRoleReferencesRolePlayer.AttributedDomainElementDomainRoleId);
				// With no links, only the origin entry remains for this category.
				if (links.Count > 0)
				{
					foreach (DomainRoleReferencesRolePlayer link in links)
					{
						// The flag is reset for every link, so an exclusion found for one link
						// never carries over to the next link in the same category.
						removeDependency = false;
						// When no models are excluded, the embedding-model lookup is skipped
						// altogether and every link is kept.
						if (excludedDomainModels.Count > 0)
						{
							// Exclusion is judged by the domain model that embeds the link's
							// DomainRole end, not by the model that holds modelElement. A link is
							// dropped when that other end lives in an excluded model, even if
							// modelElement itself does not.
							ModelElement parentModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(link.DomainRole);
							// List.Contains compares with the default equality for ModelElement.
							// If the lookup yields null, the link is dropped only when the
							// excluded list itself holds null.
							if (excludedDomainModels.Contains(parentModel))
							{
								removeDependency = true;
							}
						}
						if (removeDependency == false)
						{
							// Each item keeps the link itself together with the category and the
							// same relationship and role descriptors that were used for the origin
							// entry.
							DependencyItem item = new DependencyItem(link, category, relationshipInfo, sourceRoleInfo);
							dependenciesData.ActiveDependencies.Add(item);
						}
					}
				}
			}
			#endregion //Referenced dependencies
		}
	}

	#endregion //AttributedDomainElementDependencyItemsProvider class

	#region PresentationElementClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized PresentationElement or inherited from it types
	/// </summary>
	public class PresentationElementClassDependencyItemsProvider : AttributedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for serialized PresentationElement or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The only entries collected come from the
			// Referenced block in AttributedDomainElementDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //PresentationElementClassDependencyItemsProvider class

	#region PresentationDomainClassElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized PresentationDomainClassElement or inherited from it types
	/// </summary>
	public class PresentationDomainClassElementDependencyItemsProvider : PresentationElementClassDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for serialized PresentationDomainClassElement or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //PresentationDomainClassElementDependencyItemsProvider class

	#region MappingRelationshipShapeClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized MappingRelationshipShape or inherited from it types
	/// </summary>
	public class MappingRelationshipShapeClassDependencyItemsProvider : PresentationDomainClassElementDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// constructor remains public, so other instances of this class can still be created
		/// alongside it.
		/// </summary>
		private static MappingRelationshipShapeClassDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs MappingRelationshipShapeClassDependencyItemsProvider class instance
		/// </summary>
		public MappingRelationshipShapeClassDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static MappingRelationshipShapeClassDependencyItemsProvider Instance
		{
			// The debugger steps over this getter rather than into it.
			[DebuggerStepThrough]
			get
			{
				// The instance is created on the first read and returned unchanged on every later
				// read.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new MappingRelationshipShapeClassDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized MappingRelationshipShape or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider through the presentation levels.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //MappingRelationshipShapeClassDependencyItemsProvider class

	#region ShapeClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized ShapeClass or inherited from it types
	/// </summary>
	public class ShapeClassDependencyItemsProvider : PresentationDomainClassElementDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static ShapeClassDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs ShapeClassDependencyItemsProvider class instance
		/// </summary>
		public ShapeClassDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static ShapeClassDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ShapeClassDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized ShapeClass or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider through the presentation levels.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //ShapeClassDependencyItemsProvider class

	#region DomainRelationshipDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized DomainRelationship or inherited from it types
	/// </summary>
	public class DomainRelationshipDependencyItemsProvider : AttributedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for serialized DomainRelationship element or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
	#endregion //DomainRelationshipDependencyItemsProvider class

	#region EmbeddingRelationshipDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized EmbeddingRelationship or inherited from it types
	/// </summary>
	public class EmbeddingRelationshipDependencyItemsProvider : DomainRelationshipDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static EmbeddingRelationshipDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs EmbeddingRelationshipDependencyItemsProvider class instance
		/// </summary>
		public EmbeddingRelationshipDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static EmbeddingRelationshipDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new EmbeddingRelationshipDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized EmbeddingRelationship element or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider through
			// DomainRelationshipDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //EmbeddingRelationshipDependencyItemsProvider class

	#region RelationshipShapeClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized RelationshipShape or inherited from it types
	/// </summary>
	public class RelationshipShapeClassDependencyItemsProvider : PresentationElementClassDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static RelationshipShapeClassDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs RelationshipShapeClassDependencyItemsProvider class instance
		/// </summary>
		public RelationshipShapeClassDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static RelationshipShapeClassDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new RelationshipShapeClassDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized RelationshipShape or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider through
			// PresentationElementClassDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //RelationshipShapeClassDependencyItemsProvider class

	#region ReferenceRelationshipDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized ReferenceRelationship or inherited from it types
	/// </summary>
	public class ReferenceRelationshipDependencyItemsProvider : DomainRelationshipDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static ReferenceRelationshipDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs ReferenceRelationshipDependencyItemsProvider class instance
		/// </summary>
		public ReferenceRelationshipDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static ReferenceRelationshipDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ReferenceRelationshipDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized ReferenceRelationship element or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider through
			// DomainRelationshipDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //ReferenceRelationshipDependencyItemsProvider class

	#region DomainClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized DomainClass or inherited from it types
	/// </summary>
	public class DomainClassDependencyItemsProvider : AttributedDomainElementDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static DomainClassDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs DomainClassDependencyItemsProvider class instance
		/// </summary>
		public DomainClassDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static DomainClassDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new DomainClassDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized DomainClass or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. The entries come from
			// AttributedDomainElementDependencyItemsProvider.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //DomainClassDependencyItemsProvider class

	#region BaseModelContextDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of BaseModelContext or inherited from it types
	/// </summary>
	public class BaseModelContextDependencyItemsProvider : NamedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized BaseModelContext type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
			// This level adds nothing of its own, and the NamedDomainElement and DomainElement
			// levels add nothing either.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //BaseModelContextDependencyItemsProvider class

	#region LibraryModelContextDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized LibraryModelContext or inherited from it types
	/// </summary>
	public class LibraryModelContextDependencyItemsProvider : BaseModelContextDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static LibraryModelContextDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs LibraryModelContextDependencyItemsProvider class instance
		/// </summary>
		public LibraryModelContextDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static LibraryModelContextDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new LibraryModelContextDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized LibraryModelContext or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// This level adds nothing of its own. None of the levels above it add entries, so an
			// element handled here gets no dependency items.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //LibraryModelContextDependencyItemsProvider class

	#region ModelContextDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized ModelContext or inherited from it types
	/// </summary>
	public class ModelContextDependencyItemsProvider : LibraryModelContextDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field is separate from the one in LibraryModelContextDependencyItemsProvider, so
		/// each Instance property caches an object of its own type.
		/// </summary>
		private static ModelContextDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs ModelContextDependencyItemsProvider class instance
		/// </summary>
		public ModelContextDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static ModelContextDependencyItemsProvider Instance
		{
			// This property hides LibraryModelContextDependencyItemsProvider.Instance. Reaching
			// Instance through the base class name returns a
			// LibraryModelContextDependencyItemsProvider, which does not add the
			// ExternModelContextReferencesModelContext links collected here.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ModelContextDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized ModelContext or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
			// The base call runs first. The LibraryModelContext, BaseModelContext,
			// NamedDomainElement and DomainElement levels add no entries, so everything this call
			// contributes comes from the Referenced block below.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
			#region Referenced dependencies
			bool removeDependency = false;
			// Each occurrence of Referenced in categories repeats the whole block, so a duplicate
			// entry adds the origin entry and every surviving link item again. An empty array adds
			// nothing here.
			foreach (DependencyItemCategory category in categories)
			{
				// Only the Referenced category is handled here. Other values are skipped without
				// error.
				if (category != DependencyItemCategory.Referenced)
				{
					continue;
				}
				//dependencies from 'ExternModelContextReferencesModelContext' to 'modelContext' element exists
				DomainRelationshipInfo relationshipInfo = modelElement.Store.DomainDataDirectory.GetDomainRelationship(ExternModelContextReferencesModelContext.DomainClassId);
				// Both descriptors come from the store of modelElement and are shared by the
				// origin entry and by every active item added below.
				DomainRoleInfo sourceRoleInfo = modelElement.Store.DomainDataDirectory.GetDomainRole(ExternModelContextReferencesModelContext.ModelContextDomainRoleId);
				// The origin entry is added before any link is examined, so it is recorded even
				// when there are no links or when every link is excluded.
				dependenciesData.OriginDependencies.Add(new DependencyOriginItem(relationshipInfo, sourceRoleInfo));
				// Only links in which modelElement plays the ModelContext role are returned, that
				// is, links where this context is the one being referenced.
				ReadOnlyCollection<ExternModelContextReferencesModelContext> links = DomainRoleInfo.GetElementLinks<ExternModelContextReferencesModelContext>(modelElement, ExternModelContextReferencesModelContext.ModelContextDomainRoleId);
				// With no links, only the origin entry remains for this category.
				if (links.Count > 0)
				{
					foreach (ExternModelContextReferencesModelContext link in links)
					{
						// The flag is reset for every link, so an exclusion found for one link
						// never carries over to the next link in the same category.
						removeDependency = false;
						// When no models are excluded, the embedding-model lookup is skipped and
						// every link is kept.
						if (excludedDomainModels.Count > 0)
						{
							// Exclusion is judged by the domain model that embeds the link's
							// ExternModelContext end, not by the model that holds modelElement. A
							// link is dropped when the referencing context lives in an excluded
							// model, even if this context does not.
							ModelElement parentModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(link.ExternModelContext);
							// List.Contains uses the default equality for ModelElement. A null
							// lookup result excludes the link only when the list holds null.
							if (excludedDomainModels.Contains(parentModel))
							{
								removeDependency = true;
							}
						}
						if (removeDependency == false)
						{
							// Each item keeps the link together with the category and the
							// descriptors that were used for the origin entry.
							DependencyItem item = new DependencyItem(link, category, relationshipInfo, sourceRoleInfo);
							dependenciesData.ActiveDependencies.Add(item);
						}
					}
				}
			}
			#endregion //Referenced dependencies
		}
	}

	#endregion //ModelContextDependencyItemsProvider class

	#region SerializationElementDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of SerializationElement or inherited from it types
	/// </summary>
	public class SerializationElementDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for element, which type inherits from the serialized SerializationElement type
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			// This level neither calls DependencyItemsProvider.GetDependencies nor adds entries.
			// Every serialization provider derived from it therefore only validates its arguments
			// and collects nothing.
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");
		}
	}

	#endregion //SerializationElementDependencyItemsProvider class

	#region SerializationClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized SerializationClass or inherited from it types
	/// </summary>
	public class SerializationClassDependencyItemsProvider : SerializationElementDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for serialized SerializationClass or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// The chain down to SerializationElementDependencyItemsProvider adds nothing, so this
			// call leaves dependenciesData unchanged.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //SerializationClassDependencyItemsProvider class

	#region SerializedDomainClassDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized SerializedDomainClass or inherited from it types
	/// </summary>
	public class SerializedDomainClassDependencyItemsProvider : SerializationClassDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static SerializedDomainClassDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs SerializedDomainClassDependencyItemsProvider class instance
		/// </summary>
		public SerializedDomainClassDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SerializedDomainClassDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedDomainClassDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized SerializedDomainClass or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// The levels above add nothing, so this call leaves dependenciesData unchanged.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //SerializedDomainClassDependencyItemsProvider class

	#region SerializedDomainModelDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized SerializedDomainModel or inherited from it types
	/// </summary>
	public class SerializedDomainModelDependencyItemsProvider : SerializedDomainClassDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field is separate from the field of the same name in
		/// SerializedDomainClassDependencyItemsProvider. Private static fields belong to their
		/// declaring class, so each Instance property caches an object of its own type.
		/// </summary>
		private static SerializedDomainModelDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs SerializedDomainModelDependencyItemsProvider class instance
		/// </summary>
		public SerializedDomainModelDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new SerializedDomainModelDependencyItemsProvider Instance
		{
			// The new modifier hides SerializedDomainClassDependencyItemsProvider.Instance.
			// Reaching Instance through the base class name returns the base-class object, a
			// separate instance whose type is SerializedDomainClassDependencyItemsProvider.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedDomainModelDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized SerializedDomainModel or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// The levels above add nothing, so this call leaves dependenciesData unchanged.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //SerializedDomainModelDependencyItemsProvider class

	#region SerializedRelationshipDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized SerializedRelationship or inherited from it types
	/// </summary>
	public class SerializedRelationshipDependencyItemsProvider : SerializationClassDependencyItemsProvider
	{
		/// <summary>
		/// Fills dependency items for serialized SerializedRelationship or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// The levels above add nothing, so this call leaves dependenciesData unchanged.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //SerializedRelationshipDependencyItemsProvider class

	#region SerializedReferenceRelationshipDependencyItemsProvider class

	/// <summary>
	/// Provides dependencies of serialized SerializedReferenceRelationship or inherited from it types
	/// </summary>
	public class SerializedReferenceRelationshipDependencyItemsProvider : SerializedRelationshipDependencyItemsProvider
	{
		#region Fields

		/// <summary>
		/// This field holds the shared instance and stays null until Instance is first read. The
		/// public constructor still allows separate instances.
		/// </summary>
		private static SerializedReferenceRelationshipDependencyItemsProvider dependenciesProvider = null;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Constructs SerializedReferenceRelationshipDependencyItemsProvider class instance
		/// </summary>
		public SerializedReferenceRelationshipDependencyItemsProvider()
		{
		}
		#endregion //Constructors
		#region Instance property
		/// <summary>
		/// Gets static instance of a dependency provider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SerializedReferenceRelationshipDependencyItemsProvider Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedReferenceRelationshipDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}
		#endregion //Instance property

		/// <summary>
		/// Fills dependency items for serialized SerializedReferenceRelationship or inherited from it types
		/// </summary>
		/// <param name="dependenciesData">Dependencies data of model element</param>
		/// <param name="modelElement">Model element for which dependencies are calculated</param>
		/// <param name="excludedDomainModels">List of domain models which should be excluded from dependencies</param>
		/// <param name="categories">Optional dependency categories. Only Referenced category is supported in the generated code segment</param>
		public override void GetDependencies(DependenciesData/*!*/ dependenciesData, ModelElement/*!*/ modelElement, List<ModelElement>/*!*/ excludedDomainModels, params DependencyItemCategory[]/*!*/ categories)
		{
			if (dependenciesData == null) throw new ArgumentNullException("dependenciesData");
			if (modelElement == null) throw new ArgumentNullException("modelElement");
			if (excludedDomainModels == null) throw new ArgumentNullException("excludedDomainModels");
			if (categories == null) throw new ArgumentNullException("categories");

			// The levels above add nothing, so this call leaves dependenciesData unchanged.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	#endregion //SerializedReferenceRelationshipDependencyItemsProvider class
}
