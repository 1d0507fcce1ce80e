#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region DependencyItemsProvider classes

	// Dependency items providers
	public class ViewDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// Each provider only checks its arguments and adds nothing to dependenciesData. The
			// checks still enforce the base contract: every argument must be non-null, but an
			// empty categories array or an empty exclusion list is accepted.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			// When the method is called with no trailing arguments, categories is an empty array
			// rather than null, so this throws only when null is passed explicitly.
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the ViewDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.ViewDependencyItemsProvider Instance
		{
			// Stepping into Instance does not stop in this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance is created lazily on first access and then reused; the field is
				// never reset, so every later call returns the same object.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.ViewDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.ViewDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class ModelTreeDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// The same null checks as the other providers. Nothing is added for any element, so
			// callers see no dependencies from this provider.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the ModelTreeDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.ModelTreeDependencyItemsProvider Instance
		{
			// Stepping into Instance skips this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance is created on first use and cached in the static field for the rest
				// of the process.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.ModelTreeDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.ModelTreeDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class EnumerationLiteralDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// The arguments are only checked here; an empty categories array passes and nothing is
			// collected.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the EnumerationLiteralDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.EnumerationLiteralDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The provider is built lazily on first access, and every call after that returns
				// the cached object.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.EnumerationLiteralDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.EnumerationLiteralDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class ValidationDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// The checks run in parameter order, so when several arguments are null the exception
			// names the first one, dependenciesData.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the ValidationDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.ValidationDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The singleton is created on first access and kept in the static field.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.ValidationDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.ValidationDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public abstract class SerializationModelDependencyItemsProviderBase : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// This base class carries the argument checks for its subclass. A subclass that
			// overrides GetDependencies keeps these checks only if it calls the base method.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}
	}

	// Dependency items providers
	public class SerializationModelDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.SerializationModelDependencyItemsProviderBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected SerializationModelDependencyItemsProvider()
		{
		}

		/// <summary>
		/// Returns the singleton instance of the SerializationModelDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.SerializationModelDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The constructor is protected, so this getter is the only place outside
				// subclasses that can create the provider. The instance is built once and reused.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.SerializationModelDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.SerializationModelDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class DiagramClassViewDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// The same argument checks as the other providers; nothing is gathered.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the DiagramClassViewDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassViewDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The singleton is created lazily on first access and cached from then on.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.DiagramClassViewDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.DiagramClassViewDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public abstract class DiagramViewDependencyItemsProviderBase : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// The shared checks for the derived diagram-view provider; a null argument throws
			// before any subclass logic could run.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}
	}

	// Dependency items providers
	public class DiagramViewDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.DiagramViewDependencyItemsProviderBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected DiagramViewDependencyItemsProvider()
		{
		}

		/// <summary>
		/// Returns the singleton instance of the DiagramViewDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.DiagramViewDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The protected constructor means instances are obtained only through this lazily
				// created singleton.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.DiagramViewDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.DiagramViewDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class AdditionalInformationDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// Only null checks; empty inputs pass and nothing is added to dependenciesData.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the AdditionalInformationDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.AdditionalInformationDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance is created on first use and then returned unchanged.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.AdditionalInformationDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.AdditionalInformationDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class FurtherInformationDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// Arguments are checked in declaration order, and the first null one is named in the
			// exception.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the FurtherInformationDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.FurtherInformationDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The singleton is created lazily and stays cached in the static field.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.FurtherInformationDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.FurtherInformationDependencyItemsProvider dependenciesProvider = null;
	}

	// Dependency items providers
	public class CreditsDependencyItemsProvider : global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemsProvider
	{
		/// <summary>
		/// Retrieves the dependencies for the specified model element.
		/// </summary>
		/// <param name="dependenciesData">DependenciesData object for which the dependencies are to be added.</param>
		/// <param name="modelElement">ModelElement for which to get the dependencies.</param>
		/// <param name="excludedDomainModels">List of domain models for which need not search the dependencies.</param>
		/// <param name="categories">Dependencies belonging to the specified categories will be fetched.</param>
		public override void GetDependencies(global::Synedor.PDE.LanguageDSL.Modeling.DependenciesData dependenciesData, global::Microsoft.VisualStudio.Modeling.ModelElement modelElement, global::System.Collections.Generic.List<global::Microsoft.VisualStudio.Modeling.ModelElement> excludedDomainModels, params global::Synedor.PDE.LanguageDSL.Modeling.DependencyItemCategory[] categories)
		{
			// Null checks only; this provider adds no dependencies for any element.
			if (dependenciesData == null)
			{
				throw new global::System.ArgumentNullException("dependenciesData");
			}
			if (modelElement == null)
			{
				throw new global::System.ArgumentNullException("modelElement");
			}
			if (excludedDomainModels == null)
			{
				throw new global::System.ArgumentNullException("excludedDomainModels");
			}
			if (categories == null)
			{
				throw new global::System.ArgumentNullException("categories");
			}
		}

		/// <summary>
		/// Returns the singleton instance of the CreditsDependencyItemsProvider class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static global::Synedor.PDE.LanguageDSL.CreditsDependencyItemsProvider Instance
		{
			// This getter is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The instance is built on first access and reused on every later call.
				if (dependenciesProvider == null)
				{
					dependenciesProvider = new global::Synedor.PDE.LanguageDSL.CreditsDependencyItemsProvider();
				}
				return dependenciesProvider;
			}
		}

		// Static field holding the singleton instance.
		private static global::Synedor.PDE.LanguageDSL.CreditsDependencyItemsProvider dependenciesProvider = null;
	}
	#endregion

}
#pragma warning restore 1591
