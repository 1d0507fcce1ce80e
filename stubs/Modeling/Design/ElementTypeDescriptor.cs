// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the property-grid type descriptors of model elements (domain properties and role-player pickers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling.Design
{
	/// <summary>
	/// Type description provider for model elements: gives each element the descriptor made by
	/// CreateTypeDescriptor. Attach it with [TypeDescriptionProvider] on a domain class.
	/// </summary>
	public partial class ElementTypeDescriptionProvider : TypeDescriptionProvider
	{
		public ElementTypeDescriptionProvider()
			: base(TypeDescriptor.GetProvider(typeof(object)))
		{
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			ICustomTypeDescriptor parent = base.GetTypeDescriptor(objectType, instance);
			ModelElement element = instance as ModelElement;
			return element == null ? parent : this.CreateTypeDescriptor(parent, element);
		}

		/// <summary>Creates the descriptor of one element.</summary>
		protected virtual ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
		{
			return new ElementTypeDescriptor(parent, element);
		}
	}

	/// <summary>
	/// Descriptor of one element: its properties are the domain properties of its class plus, for every
	/// reference role the element plays with multiplicity One or ZeroOne, a picker of the opposite role player.
	/// </summary>
	public partial class ElementTypeDescriptor : CustomTypeDescriptor
	{
		public ElementTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent)
		{
			this.ModelElement = selectedElement;
		}

		/// <summary>The element described.</summary>
		public ModelElement ModelElement { get; }

		public override PropertyDescriptorCollection GetProperties()
		{
			return this.GetProperties(null);
		}

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
			DomainClassInfo domainClass = this.ModelElement.GetDomainClass();
			foreach (DomainPropertyInfo property in domainClass.AllDomainProperties)
				properties.Add(new ElementPropertyDescriptor(this.ModelElement, property));
			foreach (DomainRoleInfo role in domainClass.AllDomainRolesPlayed)
			{
				if (role.DomainRelationship.IsEmbedding || (role.Multiplicity != Multiplicity.One && role.Multiplicity != Multiplicity.ZeroOne))
					continue;
				properties.Add(this.CreateRolePlayerPropertyDescriptor(this.ModelElement, role.OppositeDomainRole, GetAttributes(role.PropertyInfo)));
			}
			return new PropertyDescriptorCollection(properties.Where(p => Matches(p, attributes)).ToArray());
		}

		/// <summary>Creates the picker for the opposite role <paramref name="targetRoleInfo"/> of a role <paramref name="sourceRolePlayer"/> plays.</summary>
		protected virtual RolePlayerPropertyDescriptor CreateRolePlayerPropertyDescriptor(ModelElement sourceRolePlayer, DomainRoleInfo targetRoleInfo, Attribute[] sourceDomainRoleInfoAttributes)
		{
			return new RolePlayerPropertyDescriptor(sourceRolePlayer, targetRoleInfo, sourceDomainRoleInfoAttributes);
		}

		internal static Attribute[] GetAttributes(MemberInfo member)
		{
			return Attribute.GetCustomAttributes(member, true);
		}

		private static bool Matches(PropertyDescriptor property, Attribute[] filter)
		{
			return filter == null || filter.All(a => a.Match(property.Attributes[a.GetType()]));
		}
	}

	/// <summary>A domain property of an element, read and written through its value handler; a write runs in its own transaction.</summary>
	public partial class ElementPropertyDescriptor : PropertyDescriptor
	{
		public ElementPropertyDescriptor(ModelElement modelElement, DomainPropertyInfo domainProperty)
			: base(domainProperty.Name, ElementTypeDescriptor.GetAttributes(domainProperty.PropertyInfo))
		{
			this.ModelElement = modelElement;
			this.DomainPropertyInfo = domainProperty;
		}

		public ModelElement ModelElement { get; }

		public DomainPropertyInfo DomainPropertyInfo { get; }

		public override Type ComponentType
		{
			get { return this.ModelElement.GetType(); }
		}

		public override Type PropertyType
		{
			get { return this.DomainPropertyInfo.PropertyType; }
		}

		public override bool IsReadOnly
		{
			get { return this.DomainPropertyInfo.PropertyInfo.GetSetMethod() == null || this.Attributes.Contains(ReadOnlyAttribute.Yes); }
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override object GetValue(object component)
		{
			return this.DomainPropertyInfo.GetValue(RolePlayerPropertyDescriptor.ElementOf(component));
		}

		public override void SetValue(object component, object value)
		{
			ModelElement element = RolePlayerPropertyDescriptor.ElementOf(component);
			using (Transaction transaction = element.Store.TransactionManager.BeginTransaction("Set " + this.Name))
			{
				this.DomainPropertyInfo.SetValue(element, value);
				transaction.Commit();
			}
		}
	}

	/// <summary>
	/// Picker for the element at the other end of a role with multiplicity One or ZeroOne: the value is the
	/// linked element, the candidates come from BuildElementList, setting it relinks in a transaction.
	/// </summary>
	public partial class RolePlayerPropertyDescriptor : PropertyDescriptor
	{
		public RolePlayerPropertyDescriptor(ModelElement sourcePlayer, DomainRoleInfo domainRole, Attribute[] sourceDomainRoleInfoAttributes)
			: base(domainRole.OppositeDomainRole.PropertyName, WithoutDisplayName(sourceDomainRoleInfoAttributes))
		{
			this.SourcePlayer = sourcePlayer;
			this.DomainRoleInfo = domainRole;
		}

		/// <summary>The element whose property this is.</summary>
		public ModelElement SourcePlayer { get; }

		/// <summary>The role whose player is picked (the opposite of the role the element plays).</summary>
		public DomainRoleInfo DomainRoleInfo { get; }

		public override string DisplayName
		{
			get { return this.DomainRoleInfo.OppositeDomainRole.PropertyDisplayName; }
		}

		public override Type ComponentType
		{
			get { return this.SourcePlayer.GetType(); }
		}

		public override Type PropertyType
		{
			get { return this.DomainRoleInfo.RolePlayer.ImplementationClass; }
		}

		public override bool IsReadOnly
		{
			get { return this.Attributes.Contains(ReadOnlyAttribute.Yes); }
		}

		public override TypeConverter Converter
		{
			get { return new RolePlayerConverter(this); }
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override object GetValue(object component)
		{
			return DomainRoleInfo.GetLinkedElement(ElementOf(component), this.DomainRoleInfo.OppositeDomainRole.Id);
		}

		public override void SetValue(object component, object value)
		{
			ModelElement element = ElementOf(component);
			using (Transaction transaction = element.Store.TransactionManager.BeginTransaction("Set " + this.Name))
			{
				DomainRoleInfo.SetLinkedElement(element, this.DomainRoleInfo.OppositeDomainRole.Id, (ModelElement)value);
				transaction.Commit();
			}
		}

		/// <summary>The elements offered for <paramref name="component"/>: every element of the role player's class (subclasses included).</summary>
		protected virtual IList<ModelElement> BuildElementList(object component)
		{
			return this.GetStore(component).ElementDirectory.FindElements(this.DomainRoleInfo.RolePlayer, false);
		}

		/// <summary>The store of <paramref name="component"/> (an element, or a list of selected elements).</summary>
		protected Store GetStore(object component)
		{
			return ElementOf(component).Store;
		}

		/// <summary>The element a property grid passes: the component itself, or the first one of a multi-selection.</summary>
		internal static ModelElement ElementOf(object component)
		{
			IList list = component as IList;
			return (ModelElement)(list != null ? list[0] : component);
		}

		private static Attribute[] WithoutDisplayName(Attribute[] attributes)
		{
			return (attributes ?? new Attribute[0]).Where(a => !(a is DisplayNameAttribute)).ToArray();
		}

		/// <summary>Shows an element by its name and offers the candidates of BuildElementList.</summary>
		private sealed class RolePlayerConverter : TypeConverter
		{
			private readonly RolePlayerPropertyDescriptor descriptor;

			public RolePlayerConverter(RolePlayerPropertyDescriptor descriptor)
			{
				this.descriptor = descriptor;
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new StandardValuesCollection(this.Candidates(context).ToArray());
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				string name = value as string;
				if (name == null)
					return base.ConvertFrom(context, culture, value);
				return name.Length == 0 ? null : this.Candidates(context).First(e => NameOf(e) == name);
			}

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(string))
					return value == null ? string.Empty : NameOf((ModelElement)value);
				return base.ConvertTo(context, culture, value, destinationType);
			}

			private IList<ModelElement> Candidates(ITypeDescriptorContext context)
			{
				return this.descriptor.BuildElementList(context != null && context.Instance != null ? context.Instance : this.descriptor.SourcePlayer);
			}

			private static string NameOf(ModelElement element)
			{
				DomainPropertyInfo nameProperty = element.GetDomainClass().NameDomainProperty;
				return nameProperty != null ? (string)nameProperty.GetValue(element) : element.ToString();
			}
		}
	}
}
