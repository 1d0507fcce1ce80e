using System;
using System.Diagnostics;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Represents the DslDefinition sub-model.
	/// </summary>
	[DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[CLSCompliant(true)]
	[DomainObjectId("069a8f33-3e79-4a97-906a-baf6c3754a2a")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[ValidationState(ValidationState.Enabled)]
	public abstract class MetaModelBase : global::Synedor.PDE.LanguageDSL.BaseMetaModel
	{
		#region Constructor, domain class info
	
		/// <summary>
		/// Initializes a new instance of <see cref="MetaModelBase"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain properties and their values to be set when the element is created.</param>
		protected MetaModelBase(Partition partition, params PropertyAssignment[] propertyAssignments)
			: 
				base(partition, propertyAssignments)
		{
		}


		/// <summary>
		/// DomainClass Id for MetaModel.
		/// </summary>
		public new static readonly global::System.Guid DomainClassId = new global::System.Guid(0x069a8f33,0x3e79,0x4a97,0x90,0x6a,0xba,0xf6,0xc3,0x75,0x4a,0x2a);
		#endregion
		#region Domain Properties
		#region Name

		/// <summary>
		/// DomainProperty Id for <see cref = "Name"/>.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x4404d1f6,0xc147,0x4719,0xb0,0x41,0x54,0xa5,0xf3,0x8b,0x7b,0x1a);

		/// <summary>
		/// Storage for <see cref = "Name" />.
		/// </summary>
		private string namePropertyStorage = "DslEditor";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Name" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/Name.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("DslEditor")]
		[ElementName]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/Name.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/Name.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("4404d1f6-c147-4719-b041-54a5f38b7b1a")]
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
				// All writes go through the handler, so change notification and undo apply to
				// them. Writing namePropertyStorage directly would bypass both.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.Name domain property.
		/// </summary>
		internal sealed class NamePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			/// <summary>
			/// The private constructor keeps Instance as the only handler, which the setter relies
			/// on.
			/// </summary>
			private NamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.Name domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.NamePropertyHandler Instance = new MetaModelBase.NamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.Name domain property.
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
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				// Reference or ordinal comparison of strings: setting the current value again
				// raises no change events and records nothing. null and the empty string count as
				// different values.
				if (newValue != oldValue)
				{
					// ValueChanging comes before the store write and ValueChanged after it.
					// Handlers must see the old value in storage during Changing and the new value
					// during Changed.
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region CompanyName

		/// <summary>
		/// DomainProperty Id for <see cref = "CompanyName"/>.
		/// </summary>
		public static readonly global::System.Guid CompanyNameDomainPropertyId = new global::System.Guid(0x00e062c0,0x9ce2,0x4c54,0x9b,0xb1,0xe6,0xd2,0x6a,0x37,0xeb,0x3b);

		/// <summary>
		/// Storage for <see cref = "CompanyName" />.
		/// </summary>
		private string companyNamePropertyStorage = "Synedor";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "CompanyName" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/CompanyName.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("Synedor")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/CompanyName.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/CompanyName.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("00e062c0-9ce2-4c54-9bb1-e6d26a37eb3b")]
		public string CompanyName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.companyNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CompanyNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.CompanyName domain property.
		/// </summary>
		internal sealed class CompanyNamePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private CompanyNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.CompanyName domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.CompanyNamePropertyHandler Instance = new MetaModelBase.CompanyNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.CompanyName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return CompanyNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.companyNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.companyNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Namespace

		/// <summary>
		/// DomainProperty Id for <see cref = "Namespace"/>.
		/// </summary>
		public static readonly global::System.Guid NamespaceDomainPropertyId = new global::System.Guid(0xbb2dfdf6,0x58f6,0x4570,0xbf,0x2b,0x5f,0x5c,0x28,0x3a,0x7d,0x3a);

		/// <summary>
		/// Storage for <see cref = "Namespace" />.
		/// </summary>
		private string namespacePropertyStorage = "DslEditor.Model";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Namespace" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/Namespace.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("DslEditor.Model")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/Namespace.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/Namespace.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("bb2dfdf6-58f6-4570-bf2b-5f5c283a7d3a")]
		public string Namespace
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.namespacePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				NamespacePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.Namespace domain property.
		/// </summary>
		internal sealed class NamespacePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private NamespacePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.Namespace domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.NamespacePropertyHandler Instance = new MetaModelBase.NamespacePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.Namespace domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return NamespaceDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.namespacePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.namespacePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ProductName

		/// <summary>
		/// DomainProperty Id for <see cref = "ProductName"/>.
		/// </summary>
		public static readonly global::System.Guid ProductNameDomainPropertyId = new global::System.Guid(0x96871066,0x0f5f,0x429d,0xb7,0xcc,0x2a,0x95,0xce,0xc4,0xfc,0x5c);

		/// <summary>
		/// Storage for <see cref = "ProductName" />.
		/// </summary>
		private string productNamePropertyStorage = "DslEditor";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "ProductName" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/ProductName.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("DslEditor")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/ProductName.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/ProductName.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("96871066-0f5f-429d-b7cc-2a95cec4fc5c")]
		public string ProductName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.productNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ProductNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.ProductName domain property.
		/// </summary>
		internal sealed class ProductNamePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private ProductNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.ProductName domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.ProductNamePropertyHandler Instance = new MetaModelBase.ProductNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.ProductName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ProductNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.productNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.productNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Description

		/// <summary>
		/// DomainProperty Id for <see cref = "Description"/>.
		/// </summary>
		public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0xe3790368,0x9d95,0x474b,0x8d,0x29,0x5d,0x69,0xc0,0x2b,0x7d,0xf6);

		/// <summary>
		/// Storage for <see cref = "Description" />.
		/// </summary>
		private string descriptionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Description" />. 
		/// </summary>
		/// <value>String with a maximum length of 2147483647 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/Description.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/Description.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/Description.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e3790368-9d95-474b-8d29-5d69c02b7df6")]
		public string Description
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.descriptionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DescriptionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.Description domain property.
		/// </summary>
		internal sealed class DescriptionPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private DescriptionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.Description domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.DescriptionPropertyHandler Instance = new MetaModelBase.DescriptionPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.Description domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DescriptionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.descriptionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.descriptionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Build

		/// <summary>
		/// DomainProperty Id for <see cref = "Build"/>.
		/// </summary>
		public static readonly global::System.Guid BuildDomainPropertyId = new global::System.Guid(0xdd9da2be,0xb61b,0x49b9,0x94,0xc2,0xa4,0x81,0x2f,0xb0,0x5a,0x24);

		/// <summary>
		/// Storage for <see cref = "Build" />.
		/// </summary>
		private string buildPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Build" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/Build.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/Build.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/Build.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("dd9da2be-b61b-49b9-94c2-a4812fb05a24")]
		public string Build
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.buildPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				BuildPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.Build domain property.
		/// </summary>
		internal sealed class BuildPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private BuildPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.Build domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.BuildPropertyHandler Instance = new MetaModelBase.BuildPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.Build domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return BuildDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.buildPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.buildPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MajorVersion

		/// <summary>
		/// DomainProperty Id for <see cref = "MajorVersion"/>.
		/// </summary>
		public static readonly global::System.Guid MajorVersionDomainPropertyId = new global::System.Guid(0x9b83379e,0xcf19,0x4ad8,0x85,0x1f,0xb2,0x04,0xb3,0x3c,0x7f,0x59);

		/// <summary>
		/// Storage for <see cref = "MajorVersion" />.
		/// </summary>
		private string majorVersionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "MajorVersion" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/MajorVersion.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/MajorVersion.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/MajorVersion.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9b83379e-cf19-4ad8-851f-b204b33c7f59")]
		public string MajorVersion
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.majorVersionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MajorVersionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.MajorVersion domain property.
		/// </summary>
		internal sealed class MajorVersionPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private MajorVersionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.MajorVersion domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.MajorVersionPropertyHandler Instance = new MetaModelBase.MajorVersionPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.MajorVersion domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return MajorVersionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.majorVersionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.majorVersionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MinorVersion

		/// <summary>
		/// DomainProperty Id for <see cref = "MinorVersion"/>.
		/// </summary>
		public static readonly global::System.Guid MinorVersionDomainPropertyId = new global::System.Guid(0xb747472e,0xeffe,0x42a9,0xa5,0x39,0xe1,0x87,0x54,0x7f,0x7d,0x87);

		/// <summary>
		/// Storage for <see cref = "MinorVersion" />.
		/// </summary>
		private string minorVersionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "MinorVersion" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/MinorVersion.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/MinorVersion.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/MinorVersion.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("b747472e-effe-42a9-a539-e187547f7d87")]
		public string MinorVersion
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.minorVersionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MinorVersionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.MinorVersion domain property.
		/// </summary>
		internal sealed class MinorVersionPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private MinorVersionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.MinorVersion domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.MinorVersionPropertyHandler Instance = new MetaModelBase.MinorVersionPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.MinorVersion domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return MinorVersionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.minorVersionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.minorVersionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region Revision

		/// <summary>
		/// DomainProperty Id for <see cref = "Revision"/>.
		/// </summary>
		public static readonly global::System.Guid RevisionDomainPropertyId = new global::System.Guid(0x0416f14c,0x5315,0x479a,0x88,0x01,0xba,0x18,0x4a,0x5e,0x44,0x93);

		/// <summary>
		/// Storage for <see cref = "Revision" />.
		/// </summary>
		private string revisionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "Revision" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/Revision.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/Revision.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/Revision.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("0416f14c-5315-479a-8801-ba184a5e4493")]
		public string Revision
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.revisionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				RevisionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.Revision domain property.
		/// </summary>
		internal sealed class RevisionPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private RevisionPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.Revision domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.RevisionPropertyHandler Instance = new MetaModelBase.RevisionPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.Revision domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return RevisionDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.revisionPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.revisionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region DisplayName

		/// <summary>
		/// DomainProperty Id for <see cref = "DisplayName"/>.
		/// </summary>
		public static readonly global::System.Guid DisplayNameDomainPropertyId = new global::System.Guid(0x6d531740,0x99b0,0x4090,0xb7,0x81,0x4e,0x05,0x37,0xb5,0x05,0x82);

		/// <summary>
		/// Storage for <see cref = "DisplayName" />.
		/// </summary>
		private string displayNamePropertyStorage = "Meta Model DSL";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "DisplayName" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/DisplayName.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("Meta Model DSL")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/DisplayName.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/DisplayName.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("6d531740-99b0-4090-b781-4e0537b50582")]
		public string DisplayName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.displayNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DisplayNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.DisplayName domain property.
		/// </summary>
		internal sealed class DisplayNamePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private DisplayNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.DisplayName domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.DisplayNamePropertyHandler Instance = new MetaModelBase.DisplayNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.DisplayName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return DisplayNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.displayNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.displayNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region ApplicationName

		/// <summary>
		/// DomainProperty Id for <see cref = "ApplicationName"/>.
		/// </summary>
		public static readonly global::System.Guid ApplicationNameDomainPropertyId = new global::System.Guid(0xff755c86,0x1b30,0x4f70,0xac,0xcd,0x5c,0xe9,0xb0,0xf5,0xcb,0x32);

		/// <summary>
		/// Storage for <see cref = "ApplicationName" />.
		/// </summary>
		private string applicationNamePropertyStorage = "DslEditor";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "ApplicationName" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/ApplicationName.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("DslEditor")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/ApplicationName.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/ApplicationName.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("ff755c86-1b30-4f70-accd-5ce9b0f5cb32")]
		public string ApplicationName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.applicationNamePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				ApplicationNamePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.ApplicationName domain property.
		/// </summary>
		internal sealed class ApplicationNamePropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private ApplicationNamePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.ApplicationName domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.ApplicationNamePropertyHandler Instance = new MetaModelBase.ApplicationNamePropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.ApplicationName domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return ApplicationNameDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.applicationNamePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.applicationNamePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region LayoutEmbeddedPath

		/// <summary>
		/// DomainProperty Id for <see cref = "LayoutEmbeddedPath"/>.
		/// </summary>
		public static readonly global::System.Guid LayoutEmbeddedPathDomainPropertyId = new global::System.Guid(0xe23ab9af,0x5d11,0x41da,0xb4,0x7f,0x43,0x71,0x1f,0xb1,0x1b,0x3e);

		/// <summary>
		/// Storage for <see cref = "LayoutEmbeddedPath" />.
		/// </summary>
		private string layoutEmbeddedPathPropertyStorage = "GeneratedCode.ViewModel.WPFApplication.LayoutManagerLayout.xml";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "LayoutEmbeddedPath" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutEmbeddedPath.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("GeneratedCode.ViewModel.WPFApplication.LayoutManagerLayout.xml")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutEmbeddedPath.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutEmbeddedPath.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e23ab9af-5d11-41da-b47f-43711fb11b3e")]
		public string LayoutEmbeddedPath
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.layoutEmbeddedPathPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				LayoutEmbeddedPathPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.LayoutEmbeddedPath domain property.
		/// </summary>
		internal sealed class LayoutEmbeddedPathPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private LayoutEmbeddedPathPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.LayoutEmbeddedPath domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.LayoutEmbeddedPathPropertyHandler Instance = new MetaModelBase.LayoutEmbeddedPathPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.LayoutEmbeddedPath domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LayoutEmbeddedPathDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.layoutEmbeddedPathPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.layoutEmbeddedPathPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region LayoutDVEmbeddedPath

		/// <summary>
		/// DomainProperty Id for <see cref = "LayoutDVEmbeddedPath"/>.
		/// </summary>
		public static readonly global::System.Guid LayoutDVEmbeddedPathDomainPropertyId = new global::System.Guid(0x4c489cb6,0x965b,0x4405,0x9f,0xff,0x78,0x6e,0xb7,0x5e,0xa6,0xb0);

		/// <summary>
		/// Storage for <see cref = "LayoutDVEmbeddedPath" />.
		/// </summary>
		private string layoutDVEmbeddedPathPropertyStorage = "GeneratedCode.ViewModel.WPFApplication.LayoutManagerDV.txt";

		/// <summary>
		/// Gets or sets the value of domain property <see cref = "LayoutDVEmbeddedPath" />. 
		/// </summary>
		/// <value>String with a maximum length of 256 characters</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutDVEmbeddedPath.DisplayName", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue("GeneratedCode.ViewModel.WPFApplication.LayoutManagerDV.txt")]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutDVEmbeddedPath.Category", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MetaModel/LayoutDVEmbeddedPath.Description", typeof(LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DomainObjectId("4c489cb6-965b-4405-9fff-786eb75ea6b0")]
		public string LayoutDVEmbeddedPath
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.layoutDVEmbeddedPathPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				LayoutDVEmbeddedPathPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the MetaModel.LayoutDVEmbeddedPath domain property.
		/// </summary>
		internal sealed class LayoutDVEmbeddedPathPropertyHandler : DomainPropertyValueHandler<MetaModelBase, string>
		{
			private LayoutDVEmbeddedPathPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the MetaModel.LayoutDVEmbeddedPath domain property value handler.
			/// </summary>
			public static readonly MetaModelBase.LayoutDVEmbeddedPathPropertyHandler Instance = new MetaModelBase.LayoutDVEmbeddedPathPropertyHandler();

			/// <summary>
			/// Gets the Id of the MetaModel.LayoutDVEmbeddedPath domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return LayoutDVEmbeddedPathDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			public sealed override string GetValue(MetaModelBase element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.layoutDVEmbeddedPathPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			public sealed override void SetValue(MetaModelBase element, string newValue)
			{
				if (element == null) throw new ArgumentNullException("element");

				string oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.layoutDVEmbeddedPathPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#endregion
		
		#region Microsoft defined properties and methods

		#region Domain Relationships

		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.DomainType"/> instances targeted by all <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.MetaModelDomainRoleId"/> relationships in which this element participates as source.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType> DomainTypes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The collection is live and backed by the links, so adding or removing items
				// creates or deletes relationship instances.
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainType>, global::Synedor.PDE.LanguageDSL.DomainType>(global::Synedor.PDE.LanguageDSL.MetaModelHasDomainTypes.MetaModelDomainRoleId);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.Validation"/> instance targeted by the <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId"/> relationship in which this element participates as source.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.Validation Validation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The result is null when no link exists, and also when the linked element is not
				// a Validation.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.Validation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Setting null removes the existing link. Setting another element replaces it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasValidation.MetaModelDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.AdditionalInformation"/> instance targeted by the <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId"/> relationship in which this element participates as source.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.AdditionalInformation AdditionalInformation
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.AdditionalInformation;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasAdditionalInformation.MetaModelDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.MetaModelLibrary"/> instances targeted by all <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId"/> relationships in which this element participates as source.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MetaModelLibrary> MetaModelLibraries
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MetaModelLibrary>, global::Synedor.PDE.LanguageDSL.MetaModelLibrary>(global::Synedor.PDE.LanguageDSL.MetaModelHasMetaModelLibraries.MetaModelDomainRoleId);
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.View"/> instance targeted by the <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId"/> relationship in which this element participates as source.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.View View
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.View;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelHasView.MetaModelDomainRoleId, value);
			}
		}
		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.BaseModelContext"/> instances targeted by all <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.MetaModelDomainRoleId"/> relationships in which this element participates as source.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.BaseModelContext> ModelContexts
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.BaseModelContext>, global::Synedor.PDE.LanguageDSL.BaseModelContext>(global::Synedor.PDE.LanguageDSL.MetaModelHasModelContexts.MetaModelDomainRoleId);
			}
		}
		/// <summary>
		/// Gets the collection of <see cref="global::Synedor.PDE.LanguageDSL.PropertyGridEditor"/> instances targeted by all <see cref="global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.MetaModelDomainRoleId"/> relationships in which this element participates as source.
		/// </summary>
		/// <value>The collection of related elements, or an empty collection if no related elements exist.</value>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PropertyGridEditor> PropertyGridEditors
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return base.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PropertyGridEditor>, global::Synedor.PDE.LanguageDSL.PropertyGridEditor>(global::Synedor.PDE.LanguageDSL.MetaModelHasPropertyGridEditors.MetaModelDomainRoleId);
			}
		}
		#endregion

		/// <summary>
		/// Determines if the given <paramref name="rootElement"/> can be 
		/// merged with this <see cref="ElementGroup"/>.
		/// </summary>
		/// <param name="rootElement">The root element of the element group to merge.</param>
		/// <param name="elementGroupPrototype">The element group to merge.</param>
		/// <returns>True if the given element group can be merged with 
		/// this, false if not.</returns>
		protected override bool CanMerge(
			ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even when rootElement is null, because it is always
			// forwarded to base.CanMerge.
			if (elementGroupPrototype == null)
			{
				throw new System.ArgumentNullException("elementGroupPrototype");
			}
			// A null root skips every type test and leaves the decision to the base class.
			if (rootElement != null)
			{
				// The domain class is looked up from the prototype's class id, not from an
				// instance, because the element does not exist yet when the merge is being
				// checked.
				DomainClassInfo rootClass = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Each test uses IsDerivedFrom, so subclasses are accepted as well. The first
				// matching test decides the result, so the order of these checks matters if one
				// class ever derives from two of these bases.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.BaseModelContext.DomainClassId)) return true;
				// View is a single-valued role. A second View is refused while one is already
				// linked, so a merge cannot silently replace the existing view.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.View.DomainClassId)) return (this.View == null);
				// This test is on PropertyGridEditorBase, but MergeRelate casts to
				// PropertyGridEditor. A root that derives only from the base class passes here but
				// is not related to this root there; it falls through to base.MergeRelate instead.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.PropertyGridEditorBase.DomainClassId)) return true;
				// This test is on MetaModelLibraryBase, while MergeRelate casts to
				// MetaModelLibrary. Roots that pass here but fail that cast are handled by
				// base.MergeRelate.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.MetaModelLibraryBase.DomainClassId)) return true;
				// This test is on DomainTypeBase, while MergeRelate casts to DomainType. Roots
				// that pass here but fail that cast are handled by base.MergeRelate.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.DomainTypeBase.DomainClassId)) return true;
				// Validation is single-valued, so it can be merged only while no Validation is
				// linked.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.Validation.DomainClassId)) return (this.Validation == null);
				// AdditionalInformation is single-valued, so it can be merged only while none is
				// linked.
				if (rootClass.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.AdditionalInformation.DomainClassId)) return (this.AdditionalInformation == null);
				
			}
			// call the base class for default processing
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		/// <summary>
		/// Processes elements to be merged into a View Diagram or the surface of a Diagram.
		/// </summary>
		/// <param name="sourceElement">The merge source element.</param>
		/// <param name="elementGroup">The <see cref="ElementGroup"/> builder for the merge.</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			// Each type test returns once it has linked the element, so an element is related
			// through at most one relationship. The order of the tests must follow the CanMerge
			// checks so that an element accepted there is linked here.
			BaseModelContext baseModelContext = sourceElement as BaseModelContext;
			if (baseModelContext != null)
			{
				this.ModelContexts.Add(baseModelContext);
				return;
			}
			View view = sourceElement as View;
			if (view != null)
			{
				// Assigning the property replaces any existing link. CanMerge refuses a second
				// View beforehand, but a direct call to MergeRelate would not be guarded by that
				// check.
				this.View = view;
				return;
			}
			PropertyGridEditor propertyGridEditor = sourceElement as PropertyGridEditor;
			if (propertyGridEditor != null)
			{
				this.PropertyGridEditors.Add(propertyGridEditor);
				return;
			}
			MetaModelLibrary metaModelLibrary = sourceElement as MetaModelLibrary;
			if (metaModelLibrary != null)
			{
				this.MetaModelLibraries.Add(metaModelLibrary);
				return;
			}
			DomainType domainType = sourceElement as DomainType;
			if (domainType != null)
			{
				this.DomainTypes.Add(domainType);
				return;
			}
			Validation validation = sourceElement as Validation;
			if (validation != null)
			{
				// This replaces any existing Validation link; the single-instance guard is in
				// CanMerge only.
				this.Validation = validation;
				return;
			}
			AdditionalInformation additionalInformation = sourceElement as AdditionalInformation;
			if (additionalInformation != null)
			{
				// This replaces any existing AdditionalInformation link; the single-instance guard
				// is in CanMerge only.
				this.AdditionalInformation = additionalInformation;
				return;
			}

			//if we aren't doing a full merge with the explorer, we might be creating or updating a domain model
			//with a diagram in this case we create Extension elements which we don't want to include in the merge
			//to determine this we look for the token we put in the store at the start of the merge
			if(sourceElement is ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
				return;

			// call the base class for default processing
			base.MergeRelate(sourceElement, elementGroup);
		}
		/// <summary>
		/// Disconnects an element that has been merged into a View Diagram or the surface of a Diagram.
		/// </summary>
		/// <param name="sourceElement">The merge source element.</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			// Unlike MergeRelate there is no check for ExtensionElement, so such elements reach
			// base.MergeDisconnect.
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			BaseModelContext baseModelContext = sourceElement as BaseModelContext;
			if (baseModelContext != null)
			{
				//get all links to this MetaModel and the given baseModelContext and delete it
				foreach (ElementLink link in MetaModelHasModelContexts.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, baseModelContext))
				{
					// Both role ids are passed so that deletion does not propagate through either
					// end. Only the link goes; the context element itself stays in the store.
					link.Delete(MetaModelHasModelContexts.MetaModelDomainRoleId, MetaModelHasModelContexts.BaseModelContextDomainRoleId);
				}
				
				return;
			}
			View view = sourceElement as View;
			if (view != null)
			{
				//get all links to this MetaModel and the view and delete it
				foreach (ElementLink link in MetaModelHasView.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, view))
				{
					// Only the link is deleted. The View element survives, and the View property
					// becomes null afterwards.
					link.Delete(MetaModelHasView.MetaModelDomainRoleId, MetaModelHasView.ViewDomainRoleId);
				}
				
				return;
			}
			PropertyGridEditor propertyGridEditor = sourceElement as PropertyGridEditor;
			if (propertyGridEditor != null)
			{
				//get all links to this MetaModel and the given propertyGridEditor and delete it
				foreach (ElementLink link in MetaModelHasPropertyGridEditors.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, propertyGridEditor))
				{
					// Only the link is deleted; the editor element survives.
					link.Delete(MetaModelHasPropertyGridEditors.MetaModelDomainRoleId, MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId);
				}
				
				return;
			}
			MetaModelLibrary metaModelLibrary = sourceElement as MetaModelLibrary;
			if (metaModelLibrary != null)
			{
				//get all links to this MetaModel and the given metaModelLibrary and delete it
				foreach (ElementLink link in MetaModelHasMetaModelLibraries.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, metaModelLibrary))
				{
					// Only the link is deleted; the library element survives.
					link.Delete(MetaModelHasMetaModelLibraries.MetaModelDomainRoleId, MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId);
				}
				
				return;
			}
			DomainType domainType = sourceElement as DomainType;
			if (domainType != null)
			{
				//get all links to this MetaModel and the given domainType and delete it
				foreach (ElementLink link in MetaModelHasDomainTypes.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, domainType))
				{
					// Only the link is deleted; the DomainType element survives.
					link.Delete(MetaModelHasDomainTypes.MetaModelDomainRoleId, MetaModelHasDomainTypes.DomainTypeDomainRoleId);
				}
				
				return;
			}
			Validation validation = sourceElement as Validation;
			if (validation != null)
			{
				//get all links to this MetaModel and the given validation and delete it
				foreach (ElementLink link in MetaModelHasValidation.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, validation))
				{
					// Only the link is deleted. The Validation element survives, and the
					// Validation property becomes null afterwards.
					link.Delete(MetaModelHasValidation.MetaModelDomainRoleId, MetaModelHasValidation.ValidationDomainRoleId);
				}
				
				return;
			}
			AdditionalInformation additionalInformation = sourceElement as AdditionalInformation;
			if (additionalInformation != null)
			{
				//get all links to this MetaModel and the given additionalInformation and delete it
				foreach (ElementLink link in MetaModelHasAdditionalInformation.GetLinks(this as global::Synedor.PDE.LanguageDSL.MetaModel, additionalInformation))
				{
					// Only the link is deleted; the AdditionalInformation element survives.
					link.Delete(MetaModelHasAdditionalInformation.MetaModelDomainRoleId, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId);
				}
				
				return;
			}
			// call the base class for default processing
			base.MergeDisconnect( sourceElement);
		}
		#endregion

		#region Custom Code
		/// <summary>
		/// Validate that there is no ambiguity in identifiers. This prevents serialization errors that would otherwise occur.
		/// </summary>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Menu | ValidationCategories.Load)]
		protected virtual void ValidateMonikerAmbiguity(ValidationContext context)
		{
			// Skipped while the store is loading or saving, because resolvers are still being
			// filled then and every element would look like a new, possibly clashing identifier.
			// Running it here would report false ambiguities, or disturb the resolver state that
			// serialization depends on.
			if (Store.InSerializationTransaction)
			{
				return;
			}
			// The map is keyed by domain model id. Each element is later routed to the resolver of
			// the domain model that defines its class, so elements of different domain models are
			// never compared against each other.
			global::System.Collections.Generic.IDictionary<global::System.Guid, global::Microsoft.VisualStudio.Modeling.IMonikerResolver> resolvers = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.GetMonikerResolvers(Store);
			foreach (global::Microsoft.VisualStudio.Modeling.ModelElement element in Store.ElementDirectory.AllElements)
			{
				// The key is the id of the element's domain model, not of its class. All classes
				// of one domain model therefore share a single resolver, and two elements of
				// different classes in the same model can still clash.
				global::System.Guid guid = element.GetDomainClass().DomainModel.Id;
				global::Microsoft.VisualStudio.Modeling.IMonikerResolver resolver = null;
				// A missing entry and a null entry are treated the same way: the element is not
				// checked. Elements of a domain model that has no resolver are never reported.
				if (resolvers.TryGetValue(guid, out resolver) && resolver != null)
				{
					// Only SimpleMonikerResolver is checked. It is the only type shown here that
					// exposes ProcessAddedElement and Reset, so any other resolver type in the map
					// is passed over silently.
					global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver simpleMonikerResolver = resolver as global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver;
					if (simpleMonikerResolver != null)
					{
						try
						{
							// Feeding every element through the resolver registers its identifier.
							// The second element that claims an identifier already taken raises
							// AmbiguousMonikerException, and that exception is the only signal of
							// a clash.
							simpleMonikerResolver.ProcessAddedElement(element);
						}
						catch (global::Microsoft.VisualStudio.Modeling.AmbiguousMonikerException amex)
						{
							// The error is logged and the loop goes on, so a single run reports
							// every clash rather than stopping at the first. The message is built
							// from three placeholder values: the identifier, the name of the
							// element being added, and the name of the element that already holds
							// the identifier. The two elements passed as context tie the error to
							// both this root and the other element.
							context.LogError(
								string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Synedor.PDE.LanguageDSL.LanguageDSLDomainModel.SingletonResourceManager.GetString("AmbiguousMoniker"), amex.Moniker, global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetElementName(element), global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetElementName(amex.Element)),
								"AmbiguousMoniker",
								this,
								amex.Element);
						}
					}
				}
			}
			// Clean up
			foreach (global::Microsoft.VisualStudio.Modeling.IMonikerResolver resolver in resolvers.Values)
			{
				// Reset clears what the validation pass registered. Without it, every element
				// would stay registered, and the next validation run, or a later load, would see
				// each identifier twice and report false ambiguities.
				global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver simpleMonikerResolver = resolver as global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver;
				if (simpleMonikerResolver != null)
					simpleMonikerResolver.Reset();
			}
			// This clears the dictionary returned by GetMonikerResolvers. Whether that dictionary
			// is shared with the serialization helper is not visible here, so the call must stay
			// after the Reset loop, which still needs the entries.
			resolvers.Clear();
		}

		#endregion
	}
}
