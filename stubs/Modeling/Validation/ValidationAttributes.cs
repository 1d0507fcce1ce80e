// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the validation attributes and enums the domain classes carry.
using System;

namespace Microsoft.VisualStudio.Modeling.Validation
{
	/// <summary>When a validation method runs.</summary>
	[Flags]
	public enum ValidationCategories
	{
		Open = 1,
		Save = 2,
		Menu = 4,
		Load = 8,
	}

	/// <summary>Whether the validation methods of a class run.</summary>
	public enum ValidationState
	{
		Disabled,
		Enabled,
	}

	/// <summary>Kind of a logged validation message.</summary>
	public enum ViolationType
	{
		Error,
		Warning,
		Message,
	}

	/// <summary>Switches validation on or off for a domain class and the classes derived from it.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public partial class ValidationStateAttribute : Attribute
	{
		public ValidationStateAttribute(ValidationState state) { this.State = state; }
		public ValidationState State { get; }
	}

	/// <summary>Marks an instance method taking a ValidationContext as a validation method for the given categories.</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public partial class ValidationMethodAttribute : Attribute
	{
		public ValidationMethodAttribute(ValidationCategories categories) { this.Categories = categories; }
		public ValidationCategories Categories { get; }
	}
}
