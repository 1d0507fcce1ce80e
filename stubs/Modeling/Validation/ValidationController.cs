// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the validation controller, its context and its messages.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.VisualStudio.Modeling.Validation
{
	/// <summary>
	/// Runs the [ValidationMethod]s of elements whose class has [ValidationState(Enabled)] (inherited
	/// methods included, non-public ones too) for the requested categories, and keeps what they log.
	/// </summary>
	public partial class ValidationController
	{
		private static readonly Dictionary<Type, KeyValuePair<MethodInfo, ValidationCategories>[]> methodsByType = new Dictionary<Type, KeyValuePair<MethodInfo, ValidationCategories>[]>();
		private readonly List<ValidationMessage> messages = new List<ValidationMessage>();

		/// <summary>Messages logged by the last Validate call.</summary>
		public ReadOnlyCollection<ValidationMessage> ValidationMessages
		{
			get { return this.messages.AsReadOnly(); }
		}

		/// <summary>Errors logged by the last Validate call.</summary>
		public IEnumerable<ValidationMessage> ErrorMessages
		{
			get { return this.messages.Where(m => m.Type == ViolationType.Error); }
		}

		/// <summary>Validates every element of the store. Returns true if no error was logged.</summary>
		public bool Validate(Store store, ValidationCategories categories)
		{
			return this.Validate(store.ElementDirectory.AllElements, categories);
		}

		/// <summary>Validates one element. Returns true if no error was logged.</summary>
		public bool Validate(ModelElement element, ValidationCategories categories)
		{
			return this.Validate(new ModelElement[] { element }, categories);
		}

		/// <summary>Validates the given elements. Returns true if no error was logged.</summary>
		public bool Validate(IEnumerable<ModelElement> elements, ValidationCategories categories)
		{
			this.messages.Clear();
			ValidationContext context = new ValidationContext(this.messages);
			foreach (ModelElement element in elements.ToList())
			{
				foreach (KeyValuePair<MethodInfo, ValidationCategories> method in GetValidationMethods(element.GetType()))
				{
					if ((method.Value & categories) == 0)
						continue;
					try
					{
						method.Key.Invoke(element, new object[] { context });
					}
					catch (TargetInvocationException ex)
					{
						ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
					}
				}
			}
			return !this.ErrorMessages.Any();
		}

		private static KeyValuePair<MethodInfo, ValidationCategories>[] GetValidationMethods(Type type)
		{
			lock (methodsByType)
			{
				KeyValuePair<MethodInfo, ValidationCategories>[] methods;
				if (!methodsByType.TryGetValue(type, out methods))
				{
					List<KeyValuePair<MethodInfo, ValidationCategories>> found = new List<KeyValuePair<MethodInfo, ValidationCategories>>();
					ValidationStateAttribute state = type.GetCustomAttribute<ValidationStateAttribute>(true);
					if (state != null && state.State == ValidationState.Enabled)
					{
						// Declared methods level by level, so private methods of base classes count too. A
						// virtual method is run once (Invoke dispatches to the most derived override).
						HashSet<MethodInfo> seen = new HashSet<MethodInfo>();
						for (Type t = type; t != null; t = t.BaseType)
							foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							{
								ValidationMethodAttribute attribute = m.GetCustomAttribute<ValidationMethodAttribute>(false);
								if (attribute != null && seen.Add(m.GetBaseDefinition()))
									found.Add(new KeyValuePair<MethodInfo, ValidationCategories>(m, attribute.Categories));
							}
					}
					methodsByType[type] = methods = found.ToArray();
				}
				return methods;
			}
		}
	}

	/// <summary>Passed to each validation method; collects what it logs.</summary>
	public partial class ValidationContext
	{
		private readonly IList<ValidationMessage> messages;

		internal ValidationContext(IList<ValidationMessage> messages)
		{
			this.messages = messages;
		}

		public void LogError(string description, string code, params ModelElement[] elements)
		{
			this.messages.Add(new ValidationMessage(description, code, ViolationType.Error, elements));
		}

		public void LogWarning(string description, string code, params ModelElement[] elements)
		{
			this.messages.Add(new ValidationMessage(description, code, ViolationType.Warning, elements));
		}

		public void LogMessage(string description, string code, params ModelElement[] elements)
		{
			this.messages.Add(new ValidationMessage(description, code, ViolationType.Message, elements));
		}
	}

	/// <summary>One logged message: text, code, kind and the elements it is about.</summary>
	public partial class ValidationMessage
	{
		public ValidationMessage(string description, string code, ViolationType type, IEnumerable<ModelElement> elements)
		{
			this.Description = description;
			this.Code = code;
			this.Type = type;
			this.ReferencedModelElements = (elements ?? Enumerable.Empty<ModelElement>()).Where(e => e != null).ToList().AsReadOnly();
		}

		public string Description { get; }
		public string Code { get; }
		public ViolationType Type { get; }
		public IList<ModelElement> ReferencedModelElements { get; }

		public override string ToString()
		{
			return this.Type + " " + this.Code + ": " + this.Description;
		}
	}
}
