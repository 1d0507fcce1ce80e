// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the display-name, description and category attributes that read their text from a resource.
using System;
using System.ComponentModel;
using System.Resources;

namespace Microsoft.VisualStudio.Modeling.Design
{
	/// <summary>Display name read from the resource (key, type, baseName): ResourceManager(baseName, type.Assembly).GetString(key).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public partial class DisplayNameResourceAttribute : DisplayNameAttribute
	{
		private readonly string key;
		private readonly ResourceManager resourceManager;
		private string text;

		public DisplayNameResourceAttribute(string resourceKey, Type resourceType, string baseName)
		{
			this.key = resourceKey;
			this.resourceManager = new ResourceManager(baseName, resourceType.Assembly);
		}

		public override string DisplayName
		{
			get { return this.text ?? (this.text = this.resourceManager.GetString(this.key)); }
		}
	}

	/// <summary>Description read from the resource (key, type, baseName).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public partial class DescriptionResourceAttribute : DescriptionAttribute
	{
		private readonly string key;
		private readonly ResourceManager resourceManager;
		private string text;

		public DescriptionResourceAttribute(string resourceKey, Type resourceType, string baseName)
		{
			this.key = resourceKey;
			this.resourceManager = new ResourceManager(baseName, resourceType.Assembly);
		}

		public override string Description
		{
			get { return this.text ?? (this.text = this.resourceManager.GetString(this.key)); }
		}
	}

	/// <summary>Category read from the resource (key, type, baseName); CategoryAttribute asks GetLocalizedString(key) once.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public partial class CategoryResourceAttribute : CategoryAttribute
	{
		private readonly ResourceManager resourceManager;

		public CategoryResourceAttribute(string resourceKey, Type resourceType, string baseName)
			: base(resourceKey)
		{
			this.resourceManager = new ResourceManager(baseName, resourceType.Assembly);
		}

		protected override string GetLocalizedString(string value)
		{
			return this.resourceManager.GetString(value);
		}
	}
}
