/*
 * Holds a family of dependency-item providers for a modeling store, each overriding
 * GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories). Most
 * overrides reject null arguments and then pass the same four arguments to their base, so one call
 * climbs the inheritance chain and repeats the null checks at every level. Only the
 * extern-model-context and domain-role providers add entries of their own, for the Referencing
 * category, after their base has run. Chains that end at the diagram-tree, model-tree,
 * base-view-context and link-item providers only validate and add nothing. Each class with an
 * Instance property caches one object in its own private static field, created on first read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL.Modeling;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Adds the Referencing dependencies that come from ExternModelContextReferencesModelContext
	/// links, on top of whatever BaseModelContextDependencyItemsProvider collects.
	/// </summary>
	public class ExternModelContextDependencyItemsProvider : BaseModelContextDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class ExternModelContextDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new ExternModelContextDependencyItemsProvider Instance
		{
			// The `new` modifier hides the base class's Instance, so code that reads Instance
			// through the base type gets the base's object, not this one.
			[DebuggerStepThrough]
			get
			{
				// The object is created on the first read and cached, so every later read returns
				// that same object. The constructor is public, so other instances can still be
				// made directly; they are not the cached one.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ExternModelContextDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Backing store for Instance; it stays null until the first read.
		/// </summary>
		private static ExternModelContextDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ExternModelContextDependencyItemsProvider() : base()
		{
		}

		/// <summary>
		/// Get incoming dependencies from extern model context.
		/// </summary>
		/// <param name="dependenciesData">Data structures containing the dependencies description.</param>
		/// <param name="modelElement">The model element on which the dependencies are resolved.</param>
		/// <param name="excludedDomainModels">The domain model list that will be excluded.</param>
		/// <param name="categories">The categories of dependencies to be resolved.</param>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			// Every argument must be non-null; categories may be empty, in which case the base
			// still runs and the loop below adds nothing.
			if(dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if(modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if(excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if(categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			// The base runs first, so its entries are added to dependenciesData before the ones
			// this override adds.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
			// Per-link flag; it is reset for each link inside the loop, so one excluded link never
			// hides the next.
			bool exclude = false;
			// Each occurrence of a category is handled on its own: if Referencing appears twice in
			// categories, the origin entry and all matching links are added twice.
			foreach(DependencyItemCategory category in categories)
			{
				// Categories other than Referencing are left entirely to the base.
				if(category == DependencyItemCategory.Referencing)
				{
					// Metadata for the relationship and for the role that modelElement plays in
					// it; both are stored with every item so a consumer can tell how the
					// dependency arose.
					DomainRelationshipInfo originRelationship = modelElement.Store.DomainDataDirectory.GetDomainRelationship(ExternModelContextReferencesModelContext.DomainClassId);
					DomainRoleInfo originRole = modelElement.Store.DomainDataDirectory.GetDomainRole(ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId);
					// The origin entry is recorded even when no links exist, so OriginDependencies
					// lists the relationship and role that were examined whatever the result.
					dependenciesData.OriginDependencies.Add(
							new DependencyOriginItem(originRelationship, originRole));
					// Fetches the links of this relationship type in which modelElement plays the
					// ExternModelContext role.
					System.Collections.ObjectModel.ReadOnlyCollection<ExternModelContextReferencesModelContext> linkedElements = DomainRoleInfo.GetElementLinks<ExternModelContextReferencesModelContext>(modelElement, ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId);
					// With no links the foreach would do nothing anyway, so this guard only skips
					// an empty loop.
					if(linkedElements.Count > 0)
					{
						foreach(ExternModelContextReferencesModelContext cur in linkedElements)
						{
							exclude = false;
							// With an empty exclusion list, the embedding-model lookup is skipped
							// and every link is kept.
							if(excludedDomainModels.Count > 0)
							{
								// The exclusion test looks at the model that embeds the link's
								// ModelContext, not the link itself. Example: with three links and
								// an exclusion list that holds the embedding model of one of their
								// ModelContexts, two items are added to ActiveDependencies.
								ModelElement embeddingModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(cur.ModelContext);
								// List.Contains compares with Equals, so a null embedding model
								// excludes a link only if the list itself holds null.
								if(excludedDomainModels.Contains(embeddingModel))
									exclude = true;
							}
							if(!exclude)
							{
								// The item keeps the link, the current category and the origin
								// metadata found above.
								DependencyItem item = new DependencyItem(cur, category, originRelationship, originRole);
								dependenciesData.ActiveDependencies.Add(item);
							}
						}
					}
				}
			}
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Adds only argument checks in front of SerializedRelationshipDependencyItemsProvider; the
	/// dependencies themselves come from that base.
	/// </summary>
	public class SerializedEmbeddingRelationshipDependencyItemsProvider : SerializedRelationshipDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class SerializedEmbeddingRelationshipDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new SerializedEmbeddingRelationshipDependencyItemsProvider Instance
		{
			// Lazily created on first read and cached; the `new` modifier hides the base class's
			// Instance.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedEmbeddingRelationshipDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static SerializedEmbeddingRelationshipDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SerializedEmbeddingRelationshipDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates the arguments and then leaves all collection to the base class.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Has no Instance of its own; it serves as the common base of the serialized id-property and
	/// domain-property providers and forwards to SerializationElementDependencyItemsProvider after
	/// validation.
	/// </summary>
	public class SerializationAttributeElementDependencyItemsProvider : SerializationElementDependencyItemsProvider
	{
		/// <summary>
		/// Rejects null arguments before the base sees them; an empty categories array is passed on
		/// unchanged.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion

			//Explicitly call the base
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Sits on SerializationAttributeElementDependencyItemsProvider, so a call runs the null checks
	/// twice before reaching SerializationElementDependencyItemsProvider.
	/// </summary>
	public class SerializedIdPropertyDependencyItemsProvider : SerializationAttributeElementDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class SerializedIdPropertyDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new SerializedIdPropertyDependencyItemsProvider Instance
		{
			// Same lazy caching as the other providers; the field below is separate from every
			// other class's field, so each subclass has its own cached object.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedIdPropertyDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static SerializedIdPropertyDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SerializedIdPropertyDependencyItemsProvider()
			: base()
		{
		}

		/// <summary>
		/// Adds nothing beyond validation; the result is whatever the base chain produces.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion

			//Explicitly call the base
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Root of the diagram-tree chain. Its override does not call
	/// DependencyItemsProvider.GetDependencies, so every provider that reaches it ends here with
	/// dependenciesData unchanged.
	/// </summary>
	public class DiagramTreeNodeDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Only checks the arguments; a call with valid arguments returns without adding any origin
		/// or active dependency.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Abstract, so it is used only through subclasses such as
	/// EmbeddingDiagramNodeDependencyItemsProvider.
	/// </summary>
	public abstract class EmbeddingDiagramNodeDependencyItemsProviderBase : DiagramTreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Validates and forwards to DiagramTreeNodeDependencyItemsProvider, which validates again
		/// and adds nothing.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion

			//Explicitly call base
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Has no GetDependencies of its own, so calls on it run the override of
	/// EmbeddingDiagramNodeDependencyItemsProviderBase.
	/// </summary>
	public class EmbeddingDiagramNodeDependencyItemsProvider : EmbeddingDiagramNodeDependencyItemsProviderBase
	{
		/// <summary>
		/// Singleton instance of the class EmbeddingDiagramNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new EmbeddingDiagramNodeDependencyItemsProvider Instance
		{
			// Cached on first read; the `new` modifier hides the inherited Instance.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new EmbeddingDiagramNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static EmbeddingDiagramNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Protected, unlike the other providers' constructors, so outside code can obtain this
		/// class only through Instance; subclasses such as RootDiagramNodeDependencyItemsProvider
		/// still call it through base().
		/// </summary>
		protected EmbeddingDiagramNodeDependencyItemsProvider() : base()
		{
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Its calls go through EmbeddingDiagramNodeDependencyItemsProviderBase to
	/// DiagramTreeNodeDependencyItemsProvider, so the arguments are checked three times and nothing
	/// is added.
	/// </summary>
	public class RootDiagramNodeDependencyItemsProvider : EmbeddingDiagramNodeDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class RootDiagramNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new RootDiagramNodeDependencyItemsProvider Instance
		{
			// Hides the Instance inherited from EmbeddingDiagramNodeDependencyItemsProvider; each
			// of the two classes keeps its own cached object.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new RootDiagramNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static RootDiagramNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RootDiagramNodeDependencyItemsProvider()
			: base()
		{
		}

		/// <summary>
		/// Validates and defers to the inherited chain; with valid arguments dependenciesData comes
		/// back exactly as it was passed in.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion

			//Explicitly call the base
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Second subclass of SerializationAttributeElementDependencyItemsProvider, alongside the
	/// id-property provider; both share the same base path.
	/// </summary>
	public class SerializedDomainPropertyDependencyItemsProvider : SerializationAttributeElementDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class SerializedDomainPropertyDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new SerializedDomainPropertyDependencyItemsProvider Instance
		{
			// Lazily created and cached in the field below on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedDomainPropertyDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static SerializedDomainPropertyDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SerializedDomainPropertyDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and then relies wholly on the base chain for the result.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Root of the tree-node chain. Like the diagram-tree root, its override does not call
	/// DependencyItemsProvider.GetDependencies, so anything reaching it adds nothing.
	/// </summary>
	public class ModelTreeNodeDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Only checks the arguments and returns.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Abstract layer between ModelTreeNodeDependencyItemsProvider and the concrete tree-node
	/// providers.
	/// </summary>
	public abstract class TreeNodeDependencyItemsProviderBase : ModelTreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Forwards to ModelTreeNodeDependencyItemsProvider after validation; that base only
		/// validates again.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion

			//Explicitly call base
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}

	/// <summary>
	/// Adds no members, so the reference, embedding, root and inheritance node providers below
	/// reach TreeNodeDependencyItemsProviderBase directly through it.
	/// </summary>
	public class TreeNodeDependencyItemsProvider : TreeNodeDependencyItemsProviderBase
	{
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Calls pass through TreeNodeDependencyItemsProvider and TreeNodeDependencyItemsProviderBase
	/// to ModelTreeNodeDependencyItemsProvider, so the result adds nothing to dependenciesData.
	/// </summary>
	public class ReferenceNodeDependencyItemsProvider : TreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class ReferenceNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new ReferenceNodeDependencyItemsProvider Instance
		{
			// Created on first read and cached; hides the Instance of any base class.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ReferenceNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static ReferenceNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ReferenceNodeDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to the tree-node chain.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Same chain as the reference-node provider: validation at each level and no entries added.
	/// </summary>
	public class EmbeddingNodeDependencyItemsProvider : TreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class EmbeddingNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new EmbeddingNodeDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new EmbeddingNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static EmbeddingNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EmbeddingNodeDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to the tree-node chain.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Shares the tree-node chain, so its GetDependencies validates and adds nothing.
	/// </summary>
	public class RootNodeDependencyItemsProvider : TreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class RootNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new RootNodeDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new RootNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static RootNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RootNodeDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to the tree-node chain.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Shares the tree-node chain; nothing is collected along it for inheritance nodes either.
	/// </summary>
	public class InheritanceNodeDependencyItemsProvider : TreeNodeDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class InheritanceNodeDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new InheritanceNodeDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new InheritanceNodeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static InheritanceNodeDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public InheritanceNodeDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to the tree-node chain.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Adds Referencing dependencies that come from DomainRoleReferencesRolePlayer links, after
	/// NamedDomainElementDependencyItemsProvider has added its own.
	/// </summary>
	public class DomainRoleDependencyItemsProvider : NamedDomainElementDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class DomainRoleDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new DomainRoleDependencyItemsProvider Instance
		{
			// Hides the base class's Instance; this class keeps its own lazily created object.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new DomainRoleDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static DomainRoleDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DomainRoleDependencyItemsProvider() : base()
		{
		}

		/// <summary>
		/// Get incoming dependencies from domain roles.
		/// </summary>
		/// <param name="dependenciesData">Data structures containing the dependencies description.</param>
		/// <param name="modelElement">The model element on which the dependencies are resolved.</param>
		/// <param name="excludedDomainModels">The domain model list that will be excluded.</param>
		/// <param name="categories">The categories of dependencies to be resolved.</param>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			// All four arguments must be non-null; an empty categories array adds nothing here.
			if(dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if(modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if(excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if(categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
			// The base runs first, so its entries come before this override's additions.
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
			// Reset for each link below, so the exclusion result of one link does not carry over
			// to the next.
			bool exclude = false;
			// Repeated Referencing entries in categories add the origin entry and the matching
			// items again for each occurrence.
			foreach(DependencyItemCategory category in categories)
			{
				if(category == DependencyItemCategory.Referencing)
				{
					// Metadata for the relationship and for the DomainRole role, attached to every
					// item added below.
					DomainRelationshipInfo originRelationship = modelElement.Store.DomainDataDirectory.GetDomainRelationship(DomainRoleReferencesRolePlayer.DomainClassId);
					DomainRoleInfo originRole = modelElement.Store.DomainDataDirectory.GetDomainRole(DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId);
					// The origin entry is added whether or not any links are found.
					dependenciesData.OriginDependencies.Add(
							new DependencyOriginItem(originRelationship, originRole));
					// Links of this relationship type in which modelElement plays the DomainRole
					// role.
					System.Collections.ObjectModel.ReadOnlyCollection<DomainRoleReferencesRolePlayer> linkedElements = DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(modelElement, DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId);
					if(linkedElements.Count > 0)
					{
						foreach(DomainRoleReferencesRolePlayer cur in linkedElements)
						{
							exclude = false;
							// An empty exclusion list keeps every link without looking up
							// embedding models.
							if(excludedDomainModels.Count > 0)
							{
								// Exclusion depends on the model that embeds the link's
								// AttributedDomainElement. Example: two links whose elements sit
								// in models A and B, with A excluded, leave one item in
								// ActiveDependencies.
								ModelElement embeddingModel = LanguageDSLElementParentProvider.Instance.GetEmbeddingDomainModel(cur.AttributedDomainElement);
								if(excludedDomainModels.Contains(embeddingModel))
									exclude = true;
							}
							if(!exclude)
							{
								// Each item records the link, the category and the origin
								// metadata.
								DependencyItem item = new DependencyItem(cur, category, originRelationship, originRole);
								dependenciesData.ActiveDependencies.Add(item);
							}
						}	
					}
				}
			}
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Root of the view-context chain. It does not call DependencyItemsProvider.GetDependencies, so
	/// the extern-view and view providers that reach it add nothing.
	/// </summary>
	public class BaseViewContextDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Only checks the arguments and returns.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Forwards to BaseViewContextDependencyItemsProvider, which only validates.
	/// </summary>
	public class ExternViewContextDependencyItemsProvider : BaseViewContextDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class ExternViewContextDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new ExternViewContextDependencyItemsProvider Instance
		{
			// Created on first read and cached; hides any inherited Instance.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ExternViewContextDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static ExternViewContextDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ExternViewContextDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to BaseViewContextDependencyItemsProvider, so dependenciesData is
		/// left unchanged.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Sibling of the extern-view provider with the same behaviour: validation, then a base that
	/// adds nothing.
	/// </summary>
	public class ViewContextDependencyItemsProvider : BaseViewContextDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class ViewContextDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new ViewContextDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new ViewContextDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static ViewContextDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ViewContextDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and defers to the view-context base.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Derives straight from SerializationElementDependencyItemsProvider, without the
	/// attribute-element layer the property providers use.
	/// </summary>
	public class SerializedDomainRoleDependencyItemsProvider : SerializationElementDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class SerializedDomainRoleDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new SerializedDomainRoleDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new SerializedDomainRoleDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static SerializedDomainRoleDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SerializedDomainRoleDependencyItemsProvider()
			: base()
		{
		}


		/// <summary>
		/// Validates and leaves all collection to SerializationElementDependencyItemsProvider.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Root of the link-item chain. It does not call DependencyItemsProvider.GetDependencies, so
	/// credit items end here with nothing added.
	/// </summary>
	public class LinkItemDependencyItemsProvider : DependencyItemsProvider
	{
		/// <summary>
		/// Only checks the arguments and returns.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Reaches LinkItemDependencyItemsProvider through its override, so a call validates twice and
	/// adds nothing.
	/// </summary>
	public class CreditItemDependencyItemsProvider : LinkItemDependencyItemsProvider
	{
		/// <summary>
		/// Singleton instance of the class CreditItemDependencyItemsProvider
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static new CreditItemDependencyItemsProvider Instance
		{
			// Lazily created and cached on the first read; hides any inherited Instance.
			[DebuggerStepThrough]
			get
			{
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new CreditItemDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static CreditItemDependencyItemsProvider dependenciesProvider = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public CreditItemDependencyItemsProvider() : base()
		{
		}

		/// <summary>
		/// Validates, then calls LinkItemDependencyItemsProvider, which validates again and
		/// returns.
		/// </summary>
		public override void GetDependencies(DependenciesData dependenciesData, ModelElement modelElement, System.Collections.Generic.List<ModelElement> excludedDomainModels, params DependencyItemCategory[] categories)
		{
			#region Argument validation
			if (dependenciesData == null)
				throw (new System.ArgumentNullException("dependenciesData"));
			if (modelElement == null)
				throw (new System.ArgumentNullException("modelElement"));
			if (excludedDomainModels == null)
				throw (new System.ArgumentNullException("excludedDomainModels"));
			if (categories == null)
				throw (new System.ArgumentNullException("categories"));
			#endregion
			base.GetDependencies(dependenciesData, modelElement, excludedDomainModels, categories);
		}
	}
}
