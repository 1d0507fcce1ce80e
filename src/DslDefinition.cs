using System;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling.Design;

#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Enumeration used for settings of the editor boolean diagram setting
	/// </summary>
	[CLSCompliant(true)]
	public enum EditorBaseType
	{
		/// <summary>
		/// Boolean attribute value field
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/BooleanEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		BooleanEditorViewModel = 0,
		/// <summary>
		/// Enumeration attribute value field (constant list)
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/EnumerationEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		EnumerationEditorViewModel = 1,
		/// <summary>
		/// String attribute, shows standard text box
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/StringEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		StringEditorViewModel = 6,
		/// <summary>
		/// LookupList attribute value field 
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/LookupListEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		LookupListEditorViewModel = 2,
		/// <summary>
		/// No handling
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/PropertyEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		PropertyEditorViewModel = 4,
		/// <summary>
		/// Role editor for embedding relationships
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/RoleEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		RoleEditorViewModel = 5,
		/// <summary>
		/// Role sub editor for embedding relationships with multiplicity 1:n,0..n
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/MultipleRoleEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		MultipleRoleEditorViewModel = 3,
		/// <summary>
		/// Role sub editor fir embedding relationship with multiplicity 1:0..1
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.EditorBaseType/UnaryRoleEditorViewModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		UnaryRoleEditorViewModel = 7
	}

	/// <summary>
	/// Enumeration used for settings of the editor multiplicity
	/// </summary>
	[CLSCompliant(true)]
	[TypeConverter(typeof(global::Synedor.PDE.LanguageDSL.Design.MultiplicityConverter))]
	public enum Multiplicity
	{
		/// <summary>
		/// Zero to many
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.Multiplicity/ZeroMany.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		ZeroMany,
		/// <summary>
		/// One to one
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.Multiplicity/One.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		One,
		/// <summary>
		/// Zero(or one) to one
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.Multiplicity/ZeroOne.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		ZeroOne,
		/// <summary>
		/// One to many
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.Multiplicity/OneMany.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		OneMany
	}

	/// <summary>
	/// Property generation modes allows automatic or custom property generation.
	/// </summary>
	[CLSCompliant(true)]
	public enum PropertyGeneration
	{
        /// <summary>
        /// Triggers automatic generation of properties
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGeneration/Automatic.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Automatic,
        /// <summary>
        /// Disables automatic generation of properties
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.PropertyGeneration/Manual.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Manual
	}

	/// <summary>
	/// Property kind defines how the value for the property is retrieved. As normal
	/// property, it has a storage, calculated property does not, which only means
	/// that its value is calculated from other properties, where as the completely
	/// domain specific language can both.
	/// If custom storage is implemented, the generation of the properties is
	/// automatically turned to manual to allow that the user can implement them.
	/// </summary>
	[CLSCompliant(true)]
	public enum PropertyKind
	{
        /// <summary>
        /// A property with traditional storage
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.PropertyKind/Normal.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Normal,
        /// <summary>
        /// A property with calculated value, no storage
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.PropertyKind/Calculated.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Calculated,
        /// <summary>
        /// A property with a user defined storage
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.PropertyKind/CustomStorage.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		CustomStorage
	}

	/// <summary>
	/// Access modifier for the generated property in the code.
	/// </summary>
    [CLSCompliant(true)]
    [TypeConverter(typeof(global::Synedor.PDE.LanguageDSL.Design.AccessModifierConverter))]
    public enum AccessModifier
    {
        /// <summary>
        /// Public accessible.
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.AccessModifier/Public.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Public,
        /// <summary>
        /// Internal and friend assembly accessible.
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.AccessModifier/Assembly.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Assembly,
        /// <summary>
        /// Private accessible.
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.AccessModifier/Private.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Private,
        /// <summary>
        /// For inheriting classes.
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.AccessModifier/Family.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		Family,
        /// <summary>
        /// Family and assembly accessible.
        /// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.AccessModifier/FamilyOrAssembly.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		FamilyOrAssembly
	}

    /// <summary>
    /// Loaded class modifier.
    /// </summary>
    [CLSCompliant(true)]
    [TypeConverter(typeof(global::Synedor.PDE.LanguageDSL.Design.InheritanceModifierConverter))]
    public enum InheritanceModifier
    {
        /// <summary>
        /// Can be inherited.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.InheritanceModifier/None.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        None = 0,
        /// <summary>
        /// Cannot be instantiated and must be inherited.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.InheritanceModifier/Abstract.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Abstract = 1,
        /// <summary>
        /// Cannot be inherited.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.InheritanceModifier/Sealed.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Sealed = 2
    }

    /// <summary>
    /// Serialization element type.
    /// </summary>
    [CLSCompliant(true)]
    public enum SerializationElementType
    {
        /// <summary>
        /// Root element.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/DomainModel.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        DomainModel,
        /// <summary>
        /// Domain classes.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/DomainClass.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        DomainClass,
        /// <summary>
        /// Embedding relationships.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/EmbeddingRelationship.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        EmbeddingRelationship,
        /// <summary>
        /// Reference relationships.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/ReferenceRelationship.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        ReferenceRelationship,
        /// <summary>
        /// Domain properties.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/DomainProperty.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        DomainProperty,
        /// <summary>
        /// Id properties.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/IdProperty.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        IdProperty,
        /// <summary>
        /// Domain roles.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationElementType/DomainRole.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        DomainRole
    }

    /// <summary>
    /// Serialization representation type.
    /// </summary>
    [CLSCompliant(true)]
    public enum SerializationRepresentationType
    {
        /// <summary>
        /// XMLserialization attribute.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationRepresentationType/Attribute.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Attribute,
        /// <summary>
        /// XMLserialization element.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationRepresentationType/Element.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Element,
        /// <summary>
        /// XMLserialization inner value.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationRepresentationType/InnerValue.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        InnerValue
    }

    /// <summary>
    /// Serialization style for string properties.
    /// </summary>
    [CLSCompliant(true)]
    public enum SerializationStyle
    {
        /// <summary>
        /// Normal xml serization.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationStyle/Normal.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Normal,
        /// <summary>
        /// Insertion of content inside a CDATA section inside the xml file.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SerializationStyle/CDATA.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        CDATA
    }

    /// <summary>
    /// Tracking enums
    /// </summary>
    [CLSCompliant(true)]
    public enum TrackingEnum
    {
        /// <summary>
        /// Tracking true.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.TrackingEnum/True.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        True,
        /// <summary>
        /// Tracking false.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.TrackingEnum/False.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        False,
        /// <summary>
        /// Tracking ignore once.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.TrackingEnum/IgnoreOnce.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        IgnoreOnce
    }

    /// <summary>
    /// Sorting behavior for the generation of entities into generated code.
    /// </summary>
    [CLSCompliant(true)]
    public enum SortingBehavior
    {
        /// <summary>
        /// Sort using no sorting.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SortingBehavior/None.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        None,
        /// <summary>
        /// Sort using alphabetical sorting.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.SortingBehavior/Alphabetical.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        Alphabetical
    }

    /// <summary>
    /// Relative child behaviour modes allows child element containment.
    /// </summary>
    [CLSCompliant(true)]
    public enum RelativeChildBehaviour
    {
        /// <summary>
        /// No relative behaviour.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.RelativeChildBehaviour/None.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        None,
        /// <summary>
        /// Ensure the child remains in the same location relative to the parent.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.RelativeChildBehaviour/PositionRelativeToParent.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        PositionRelativeToParent,
        /// <summary>
        /// Ensure the child remains on the edge of the parent shape.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.RelativeChildBehaviour/PositionOnEdgeOfParent.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        PositionOnEdgeOfParent
    }
    
#pragma warning restore 1591    
}
