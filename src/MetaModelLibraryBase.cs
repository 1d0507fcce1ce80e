namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelLibraryBase domain class

	/// <summary>
	/// MetaModelLibrary domain class: a reference from a meta model to another model file whose
	/// meta model is imported.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("7ec588ac-04ad-488f-b967-975024c0d5ec")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelLibrary.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelLibrary.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract partial class MetaModelLibraryBase : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// MetaModelLibrary domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected MetaModelLibraryBase(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// MetaModelLibrary domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x7ec588ac,0x04ad,0x488f,0xb9,0x67,0x97,0x50,0x24,0xc0,0xd5,0xec);
		#endregion
		#region Domain Properties
		#region Name

		/// <summary>
		/// DomainProperty Id for <see cref = "Name"/>.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x10a86f40,0xfe90,0x4c8b,0xb4,0xdd,0xe0,0xc3,0xe2,0x70,0xf8,0xa3);

		/// <summary>
		/// Storage for <see cref = "Name" />.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Name" />. 
		/// </summary>
		/// <value>Name of the library</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::Microsoft.VisualStudio.Modeling.ElementName]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("10a86f40-fe90-4c8b-b4dd-e0c3e270f8a3")]
		public string Name
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModelLibrary.Name domain property.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<MetaModelLibraryBase, string>
		{
			private NamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModelLibrary.Name domain property value handler.
			/// </summary>
			public static readonly MetaModelLibraryBase.NamePropertyHandler Instance = new MetaModelLibraryBase.NamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModelLibrary.Name domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return NameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelLibraryBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelLibraryBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region FilePath

		/// <summary>
		/// DomainProperty Id for <see cref = "FilePath"/>.
		/// </summary>
		public static readonly global::System.Guid FilePathDomainPropertyId = new global::System.Guid(0xbe5b9b46,0x4027,0x4eb6,0x90,0x86,0xd8,0xb0,0x4d,0xf3,0x68,0xfa);

		/// <summary>
		/// Storage for <see cref = "FilePath" />.
		/// </summary>
		private string filePathPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "FilePath" />. 
		/// </summary>
		/// <value>Path of the imported model file, relative to the folder of the model file</value>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/FilePath.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue("")]
		[global::System.ComponentModel.Editor(typeof(global::Synedor.PDE.LanguageDSL.Design.MetaModelLibraryImportEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/FilePath.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModelLibrary/FilePath.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("be5b9b46-4027-4eb6-9086-d8b04df368fa")]
		public string FilePath
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.filePathPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				FilePathPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModelLibrary.FilePath domain property.
		/// </summary>
		internal sealed class FilePathPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<MetaModelLibraryBase, string>
		{
			private FilePathPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModelLibrary.FilePath domain property value handler.
			/// </summary>
			public static readonly MetaModelLibraryBase.FilePathPropertyHandler Instance = new MetaModelLibraryBase.FilePathPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModelLibrary.FilePath domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return FilePathDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelLibraryBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.filePathPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelLibraryBase element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.filePathPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region Custom Code
		/// <summary>
		/// Gets or sets the full path of the model file being edited. Library file paths are
		/// stored relative to the folder of this file. The host sets it when it opens a model.
		/// </summary>
		public static string GlobalModelFilePath
		{
			get;
			set;
		}

		/// <summary>
		/// Makes a library file path absolute. A relative path is taken relative to the folder of
		/// <see cref="GlobalModelFilePath"/>; an absolute path is returned in its full form.
		/// </summary>
		/// <param name="filePath">The stored (relative) file path.</param>
		/// <returns>The absolute file path.</returns>
		public static string GetAbsoluteFilePathGlobally(string filePath)
		{
			string modelDirectory = global::System.IO.Path.GetDirectoryName(GlobalModelFilePath);
			return global::System.IO.Path.GetFullPath(global::System.IO.Path.Combine(modelDirectory, filePath));
		}

		/// <summary>
		/// Makes a library file path relative to the folder of <see cref="GlobalModelFilePath"/>,
		/// for example "..\Common\Types.lngdsl". A path that shares no folder with the model file
		/// (another drive) stays absolute.
		/// </summary>
		/// <param name="filePath">The absolute file path.</param>
		/// <returns>The relative file path.</returns>
		public static string GetRelativeFilePathGlobally(string filePath)
		{
			char[] separators = new char[] { global::System.IO.Path.DirectorySeparatorChar, global::System.IO.Path.AltDirectorySeparatorChar };
			string fullPath = global::System.IO.Path.GetFullPath(filePath);
			string[] fromParts = global::System.IO.Path.GetDirectoryName(global::System.IO.Path.GetFullPath(GlobalModelFilePath)).Split(separators, global::System.StringSplitOptions.RemoveEmptyEntries);
			string[] toParts = fullPath.Split(separators, global::System.StringSplitOptions.RemoveEmptyEntries);
			// File names compare without case where the file system does (Windows).
			global::System.StringComparison comparison = global::System.IO.Path.DirectorySeparatorChar == '\\' ? global::System.StringComparison.OrdinalIgnoreCase : global::System.StringComparison.Ordinal;

			int common = 0;
			while (common < fromParts.Length && common < toParts.Length - 1 && string.Equals(fromParts[common], toParts[common], comparison))
				common++;
			if (common == 0)
				return fullPath;

			global::System.Collections.Generic.List<string> parts = new global::System.Collections.Generic.List<string>();
			for (int i = common; i < fromParts.Length; i++)
				parts.Add("..");
			for (int i = common; i < toParts.Length; i++)
				parts.Add(toParts[i]);
			return string.Join(global::System.IO.Path.DirectorySeparatorChar.ToString(), parts.ToArray());
		}
		#endregion
	}
	#endregion
}
