using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
    #region DomainModel ClassType descriptors
    /// <summary>
    /// Type description provider for SerializedDomainClass.
    /// Implements class scope property descriptors
    /// </summary>
    internal abstract class DomainClassTypeDescriptionProviderBase : ElementTypeDescriptionProvider
    {
        /// <summary>
        /// Each provider pairs with exactly one descriptor type. The empty sealed subclass is what
        /// gets registered, so changing the descriptor here changes it for every element of that
        /// kind.
        /// </summary>
        protected override ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
        {
            return new DomainClassTypeDescriptor(parent, element);
        }
    }

    /// <summary>
    /// Type description provider for SerializedDomainClass.
    /// Implements class scope property descriptors
    /// </summary>
    internal sealed class DomainClassTypeDescriptionProvider : DomainClassTypeDescriptionProviderBase {}

    /// <summary>
    /// Type description provider for SerializedTypeBaseElement.
    /// Implements class scope property descriptors
    /// </summary>
    internal abstract class DomainTypeBaseTypeDescriptionProviderBase : ElementTypeDescriptionProvider
    {
        /// <summary>
        /// Builds the descriptor that supplies property-grid entries for type-base elements.
        /// </summary>
        protected override ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
        {
            return new DomainTypeBaseTypeDescriptor(parent, element);
        }
    }

    /// <summary>
    /// Type description provider for SerializedTypeBaseElement.
    /// Implements class scope property descriptors
    /// </summary>
    internal sealed class DomainTypeBaseTypeDescriptionProvider : DomainTypeBaseTypeDescriptionProviderBase {}

    /// <summary>
    /// Type description provider for SerializedDomainProperty.
    /// Implements class scope property descriptors
    /// </summary>
    internal abstract class DomainPropertyTypeDescriptionProviderBase : ElementTypeDescriptionProvider
    {
        /// <summary>
        /// Builds the descriptor that supplies property-grid entries for serialized domain
        /// properties.
        /// </summary>
        protected override ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
        {
            return new DomainPropertyTypeDescriptor(parent, element);
        }
    }

    /// <summary>
    /// Type description provider for SerializedDomainProperty.
    /// Implements class scope property descriptors
    /// </summary>
    internal sealed class DomainPropertyTypeDescriptionProvider : DomainPropertyTypeDescriptionProviderBase { }

    /// <summary>
    /// Type description provider for SerializedDomainRelationship.
    /// Implements class scope property descriptors
    /// </summary>
    internal abstract class DomainRelationshipTypeDescriptionProviderBase : ElementTypeDescriptionProvider
    {
        /// <summary>
        /// Builds the descriptor that supplies property-grid entries for serialized relationships.
        /// </summary>
        protected override ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
        {
            return new DomainRelationshipTypeDescriptor(parent, element);
        }
    }

    /// <summary>
    /// Type description provider for SerializedDomainRelationship.
    /// Implements class scope property descriptors
    /// </summary>
    internal sealed class DomainRelationshipTypeDescriptionProvider : DomainRelationshipTypeDescriptionProviderBase { }
    #endregion

    #region ModelContext ClassType descriptors
    /// <summary>
    /// Type description provider for ModelContext.
    /// Implements class scope property descriptors
    /// </summary>
    internal abstract class BaseModelContextTypeDescriptionProviderBase : ElementTypeDescriptionProvider
    {
        /// <summary>
        /// Every element handled by this provider gets the BaseModelContextTypeDescriptor.
        /// </summary>
        protected override ElementTypeDescriptor CreateTypeDescriptor(ICustomTypeDescriptor parent, ModelElement element)
        {
            return new BaseModelContextTypeDescriptor(parent, element);
        }
    }

    /// <summary>
    /// Type description provider for ModelContext.
    /// Implements class scope property descriptors
    /// </summary>
    internal sealed class BaseModelContextTypeDescriptionProvider : BaseModelContextTypeDescriptionProviderBase {}
    #endregion
}
