// Stand-in for the Visual Studio TextTemplating Modeling assembly (not served by any registry): ModelingTextTransformation, the base class of templates that load a model through a DSL directive processor.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.VisualStudio.TextTemplating.VSHost
{
	/// <summary>
	/// Template base class holding a Store. The code a directive processor emits registers its
	/// domain models with AddDomainModel, loads the model into Store and may call ValidateStore.
	/// </summary>
	public abstract partial class ModelingTextTransformation : TextTransformation
	{
		private readonly List<Type> domainModelTypes = new List<Type>();
		private Store store;

		/// <summary>The store, created on first use from the domain models added so far.</summary>
		public Store Store
		{
			get { return this.store ?? (this.store = new Store(this.domainModelTypes.ToArray())); }
		}

		/// <summary>Registers a domain model type for the store.</summary>
		public void AddDomainModel(Type domainModelType)
		{
			if (!this.domainModelTypes.Contains(domainModelType))
				this.domainModelTypes.Add(domainModelType);
		}

		/// <summary>
		/// Validates the store for the categories named in <paramref name="categories"/> (names of
		/// ValidationCategories separated by ',' or '|') and adds every message to <paramref name="errors"/>;
		/// warnings and informational messages are added as warnings.
		/// </summary>
		public void ValidateStore(string categories, CompilerErrorCollection errors)
		{
			ValidationCategories validationCategories = (ValidationCategories)Enum.Parse(typeof(ValidationCategories), categories.Replace('|', ','), true);
			ValidationController controller = new ValidationController();
			controller.Validate(this.Store, validationCategories);
			foreach (ValidationMessage message in controller.ValidationMessages)
				errors.Add(new CompilerError(string.Empty, 0, 0, message.Code, message.Description) { IsWarning = message.Type != ViolationType.Error });
		}

		/// <summary>
		/// Turns <paramref name="path"/>, relative to the folder of the model file, into a path relative
		/// to the folder of the template file.
		/// </summary>
		public static string ConvertModelRelativePathToTemplateRelativePath(string modelPath, string templatePath, string path)
		{
			string absolute = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(modelPath)), path));
			Uri templateFolder = new Uri(Path.GetDirectoryName(Path.GetFullPath(templatePath)) + Path.DirectorySeparatorChar);
			Uri relative = templateFolder.MakeRelativeUri(new Uri(absolute));
			if (relative.IsAbsoluteUri)
				return absolute;
			return Uri.UnescapeDataString(relative.ToString()).Replace('/', Path.DirectorySeparatorChar);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.store != null)
			{
				this.store.Dispose();
				this.store = null;
			}
			base.Dispose(disposing);
		}
	}
}
