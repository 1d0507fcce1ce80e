namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    
    /// <summary>
    /// DomainModel LanguageDSL
    /// </summary>
    [System.CLSCompliant(true)]
    [DomainObjectId("ac6e7bf0-0b2b-4764-a333-0d7f229bde43")]
    [DisplayNameResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Synedor.PDE.LanguageDSL.ShapeRelationshipNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    public class ShapeRelationshipNode : global::Synedor.PDE.LanguageDSL.ModelTreeNode
    {
        #region Constructor, domain class Id
    
        /// <summary>
        /// Domain Class Id for ShapeRelationshipNode. Note: this could just be a call to GetDomainClassId but it cannot - the domain class Id is required for the
        /// attempt to retrieve a DomainClassInfo from the store which is then needed to create the default partition which is used in
        /// the construction of the element. Hence it cannot use DomainClassInfo.GetDomainClassId directly otherwise it attempts to
        /// create the DomainClassInfo before it has been added to the store).
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xac6e7bf0, 0x0b2b, 0x4764, 0xa3, 0x33, 0x0d, 0x7f, 0x22, 0x9b, 0xde, 0x43); 

        // User code should use the following constructors: 
        // public ShapeRelationshipNode(Partition partition, params PropertyAssignment[] propertyAssignments) 
        // public ShapeRelationshipNode(Store store, params PropertyAssignment[] propertyAssignments) 
        
        #region Constructor
        
        /// <summary>
        /// LanguageDSL domain model: ShapeRelationshipNode domain class constructor.
        /// </summary>
        /// <param name="store">Store where the element is to be created.</param>
        /// <param name="propertyAssignments">New ShapeRelationshipNode instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public ShapeRelationshipNode(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            :
                this((store == null ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode.DomainClassId)), propertyAssignments)
        {
        }
        
        /// <summary>
        /// LanguageDSL domain model: ShapeRelationshipNode domain class constructor.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">New ShapeRelationshipNode instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public ShapeRelationshipNode(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : base(partition, propertyAssignments)
        {
        }
        #endregion
        #endregion
        #region Domain roles
        
        /// <summary>
        /// Domain role RelationshipShapeClassID. 
        /// </summary>
        public virtual global::Synedor.PDE.LanguageDSL.RelationshipShapeClass RelationshipShapeClass
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The as-cast yields null when no link exists or when the linked element is not a
                // RelationshipShapeClass.
                return DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.RelationshipShapeClass;
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Assigning through the role replaces any existing link for this role; assigning
                // null removes it.
                DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId, value);
            }
        }
        /// <summary>
        /// Domain role ReferenceRSNodeID. 
        /// </summary>
        public virtual global::Synedor.PDE.LanguageDSL.ReferenceRSNode ReferenceRSNode
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The as-cast yields null when no ReferenceRSNode is linked through this role.
                return DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRSNode;
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Assigning through the role replaces any existing link for this role; assigning
                // null removes it.
                DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesShapeRelationshipNodes.ShapeRelationshipNodeDomainRoleId, value);
            }
        }

        #endregion
    }
}
namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    
    /// <summary>
    /// Abstract domain class ExternalType.
    /// </summary>
    [System.CLSCompliant(true)]
    [DomainObjectId("b438e655-8a4e-458f-87e4-4c1ba55b8483")]
    [DisplayNameResource("Synedor.PDE.LanguageDSL.ExternalType.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Synedor.PDE.LanguageDSL.ExternalType.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    public abstract class ExternalTypeBase : global::Synedor.PDE.LanguageDSL.DomainType
    {
        
        #region Constructor, domain class Id
    
        /// <summary>
        /// Domain Class Id for ExternalType. Note: this could just be a call to GetDomainClassId but it cannot - the domain class Id is required for the
        /// attempt to retrieve a DomainClassInfo from the store which is then needed to create the default partition which is used in
        /// the construction of the element. Hence it cannot use DomainClassInfo.GetDomainClassId directly otherwise it attempts to
        /// create the DomainClassInfo before it has been added to the store).
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xb438e655, 0x8a4e, 0x458f, 0x87, 0xe4, 0x4c, 0x1b, 0xa5, 0x5b, 0x84, 0x83); 

        #region Constructor
    
        /// <summary>
        /// LanguageDSL domain model: ExternalType domain class Constructor.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">New ExternalType instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        protected ExternalTypeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }
        #endregion
        #endregion
    }
}
namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    
    /// <summary>
    /// DomainModel LanguageDSL
    /// </summary>
    [System.CLSCompliant(true)]
    public class ExternalType : global::Synedor.PDE.LanguageDSL.ExternalTypeBase
    {
        #region Constructor
    
        /// <summary>
        /// LanguageDSL domain model: ExternalType domain class Constructor.
        /// </summary>
        /// <param name="store">Store where the element is to be created.</param>
        /// <param name="propertyAssignments">New ExternalType instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public ExternalType(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
                this((store == null ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ExternalType.DomainClassId)), propertyAssignments)
        {
        }
        
        /// <summary>
        /// LanguageDSL domain model: ExternalType domain class Constructor.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">New ExternalType instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public ExternalType(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
                base(partition, propertyAssignments)
        {
        }
        #endregion
    }
}
namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    
    /// <summary>
    /// DomainModel LanguageDSL
    /// </summary>
    [System.CLSCompliant(true)]
    [DomainObjectId("21eb35bf-2b56-4fee-8f44-872eaef72259")]
    [DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumeration.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumeration.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    public abstract class DomainEnumerationBase : global::Synedor.PDE.LanguageDSL.DomainType
    {
        
        #region Constructor, domain class Id
    
        /// <summary>
        /// Domain Class Id for DomainEnumeration. Note: this could just be a call to GetDomainClassId but it cannot - the domain class Id is required for the
        /// attempt to retrieve a DomainClassInfo from the store which is then needed to create the default partition which is used in
        /// the construction of the element. Hence it cannot use DomainClassInfo.GetDomainClassId directly otherwise it attempts to
        /// create the DomainClassInfo before it has been added to the store).
        /// </summary>
        public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x21eb35bf, 0x2b56, 0x4fee, 0x8f, 0x44, 0x87, 0x2e, 0xae, 0xf7, 0x22, 0x59); 

        /// <summary>
        /// DomainProperty Id for AccessModifier.
        /// </summary>
        public static readonly global::System.Guid AccessModifierDomainPropertyId = new global::System.Guid(0x6b6bd2a1, 0xd780, 0x4280, 0xbb, 0xde, 0x3f, 0x69, 0xc9, 0x94, 0xdf, 0xe2); 

        /// <summary>
        /// DomainProperty Id for IsFlags.
        /// </summary>
        public static readonly global::System.Guid IsFlagsDomainPropertyId = new global::System.Guid(0xae314cb0, 0x488e, 0x4144, 0x95, 0x48, 0xa9, 0x93, 0x1d, 0x0e, 0xe5, 0x39); 

        #region Attribute storage
    
        /// <summary>
        /// The initial value must match the DefaultValue attribute on AccessModifier (Public) so
        /// that an untouched property reads as its default.
        /// </summary>
        private global::Synedor.PDE.LanguageDSL.AccessModifier accessModifierPropertyStorage = global::Synedor.PDE.LanguageDSL.AccessModifier.Public;
        /// <summary>
        /// Enumerations start with IsFlags true; this must stay in step with DefaultValue(true) on
        /// the IsFlags property.
        /// </summary>
        private bool isFlagsPropertyStorage = true;
        #endregion
        #region Constructor
    
        /// <summary>
        /// LanguageDSL domain model: DomainEnumeration domain class constructor.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">New DomainEnumeration instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        protected DomainEnumerationBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
                base(partition, propertyAssignments)
        {
        }
        #endregion
        #endregion
        #region Domain properties
        #region AccessModifier
        /// <summary>
        /// Handler for AccessModifier domain property.
        /// </summary>
        internal sealed class AccessModifierPropertyHandler : DomainPropertyValueHandler<DomainEnumerationBase, global::Synedor.PDE.LanguageDSL.AccessModifier>
        {
            /// <summary>
            /// Private constructor for singleton pattern.
            /// </summary>
            private AccessModifierPropertyHandler()
                : base()
            {
            }

            /// <summary>
            /// Singleton instance.
            /// </summary>
            public static readonly AccessModifierPropertyHandler Instance = new AccessModifierPropertyHandler();

            /// <summary>
            /// Return the property Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // This id ties the handler to the AccessModifier domain property and must
                    // equal the DomainObjectId on that property.
                    return DomainEnumerationBase.AccessModifierDomainPropertyId;
                }
            }
        
            /// <summary>
            /// Get the value of the property.
            /// </summary>
            /// <param name="element">element to which the value belongs</param>
            /// <returns>The value of the property.</returns>
            public sealed override global::Synedor.PDE.LanguageDSL.AccessModifier GetValue(DomainEnumerationBase element)
            {
                // The handler is shared by all elements, so the target element must always be
                // supplied.
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }

                return element.accessModifierPropertyStorage;
            }
        
            /// <summary>
            /// Set the value of the property.
            /// </summary>
            /// <param name="element">element to which the value needs to be set </param>
            /// <param name="newValue">new value to be set</param>
            public sealed override void SetValue(DomainEnumerationBase element, global::Synedor.PDE.LanguageDSL.AccessModifier newValue)
            {
                // A null element is rejected before any old value is read or any event is raised.
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }

                // The current value is read through the handler so the comparison uses the same
                // storage the getter returns.
                global::Synedor.PDE.LanguageDSL.AccessModifier oldValue = this.GetValue(element);
                // When the new value equals the old one, no change events are raised and nothing
                // is written, so repeated assignments of the same value are silent.
                if (newValue != oldValue)
                {
                    // ValueChanging is raised before the field is written, so listeners still
                    // observe the old value.
                    base.ValueChanging(element, oldValue, newValue);
                    // The field is written only between the two notifications; writing it directly
                    // elsewhere would bypass change tracking.
                    element.accessModifierPropertyStorage = newValue;
                    // ValueChanged is raised after the write, with both values, once the element
                    // already holds the new value.
                    base.ValueChanged(element, oldValue, newValue);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the AccessModifier domain property.
        /// </summary>
        [DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumeration/AccessModifier.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [CategoryResource("Synedor.PDE.LanguageDSL.DomainEnumeration/AccessModifier.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumeration/AccessModifier.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DefaultValueAttribute(global::Synedor.PDE.LanguageDSL.AccessModifier.Public)]
        [DomainObjectId("6b6bd2a1-d780-4280-bbde-3f69c994dfe2")]
        public global::Synedor.PDE.LanguageDSL.AccessModifier AccessModifier
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reading bypasses the handler and returns the stored field directly.
                return accessModifierPropertyStorage;
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Setting goes through the singleton handler so the value is compared and change
                // events are raised; the getter reads the field directly.
                AccessModifierPropertyHandler.Instance.SetValue(this, value);
            }
        }
        #endregion
        #region IsFlags
        /// <summary>
        /// Handler for IsFlags domain property.
        /// </summary>
        internal sealed class IsFlagsPropertyHandler : DomainPropertyValueHandler<DomainEnumerationBase, bool>
        {
            /// <summary>
            /// Private constructor for singleton pattern.
            /// </summary>
            private IsFlagsPropertyHandler()
                : base()
            {
            }

            /// <summary>
            /// Singleton instance.
            /// </summary>
            public static readonly IsFlagsPropertyHandler Instance = new IsFlagsPropertyHandler();

            /// <summary>
            /// Return the property Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // This id ties the handler to the IsFlags domain property and must equal the
                    // DomainObjectId on that property.
                    return DomainEnumerationBase.IsFlagsDomainPropertyId;
                }
            }
        
            /// <summary>
            /// Get the value of the property.
            /// </summary>
            /// <param name="element">element to which the value belongs</param>
            /// <returns>The value of the property.</returns>
            public sealed override bool GetValue(DomainEnumerationBase element)
            {
                // The handler is shared by all elements, so the target element must always be
                // supplied.
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }

                return element.isFlagsPropertyStorage;
            }
        
            /// <summary>
            /// Set the value of the property.
            /// </summary>
            /// <param name="element">element to which the value needs to be set </param>
            /// <param name="newValue">new value to be set</param>
            public sealed override void SetValue(DomainEnumerationBase element, bool newValue)
            {
                // A null element is rejected before any old value is read or any event is raised.
                if (element == null)
                {
                    throw new global::System.ArgumentNullException("element");
                }

                // The old value is read through the handler so the comparison uses the same
                // storage the getter returns.
                bool oldValue = this.GetValue(element);
                // Setting IsFlags to its current value raises no events and changes nothing.
                if (newValue != oldValue)
                {
                    // The notifications surround the write in the same order as for
                    // AccessModifier: changing, store, changed.
                    base.ValueChanging(element, oldValue, newValue);
                    element.isFlagsPropertyStorage = newValue;
                    base.ValueChanged(element, oldValue, newValue);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the IsFlags domain property.
        /// </summary>
        [DefaultValueAttribute(true)]
        [DescriptionResource("Synedor.PDE.LanguageDSL.DomainEnumeration/IsFlags.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DisplayNameResource("Synedor.PDE.LanguageDSL.DomainEnumeration/IsFlags.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [DomainObjectId("ae314cb0-488e-4144-9548-a9931d0ee539")]
        public bool IsFlags
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reading bypasses the handler and returns the stored field directly.
                return isFlagsPropertyStorage;
            }
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Setting goes through the handler so the equality check and change notifications
                // always apply.
                IsFlagsPropertyHandler.Instance.SetValue(this, value);
            }
        }
        #endregion
        #endregion
        #region Domain roles
        
        /// <summary>
        /// Returns the collection of EnumerationLiteral associated with this DomainEnumeration via the DomainEnumerationHasLiterals relationship.
        /// </summary>
        public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.EnumerationLiteral> Literals
        {
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The returned collection is live: adding or removing items creates or deletes
                // DomainEnumerationHasLiterals links.
                return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<EnumerationLiteral>, EnumerationLiteral>(DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId);
            }
        }
    
        #endregion
        #region Custom merge mapping
        protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
        {
			 // The prototype is required even though only rootElement is inspected here, because
			 // the base check also receives it.
			 if (elementGroupPrototype == null)
				throw new ArgumentNullException("elementGroupPrototype");

			// A null root skips the literal shortcut and goes straight to the default checks.
			if (rootElement != null)
			{
				// The class info is resolved from the prototype's domain class id through this
				// partition's directory, so literal subclasses defined in the same model are found
				// as well.
				DomainClassInfo classInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Enumeration literals can always be merged in
				if (classInfo.IsDerivedFrom(EnumerationLiteral.DomainClassId))
				{
					return true;
				}
			}

            // Any other root element, or a null root, falls back to the default merge checks,
            // which may still accept or reject it.
            return base.CanMerge(rootElement, elementGroupPrototype);
        }
        /// <summary>
        /// Merge this element with the specified group of elements.
        ///
        /// Use MergeRelate to call this method.
        /// </summary>
        /// <remarks>
        /// Derived classes that sub-class this type should override this method to customize merging behavior for their object models.
        /// </remarks>
        /// <param name="sourceElement">The element connected by the specified mapping to this element.</param>
        /// <param name="elementGroup">The group of elements to be processed by this step in the merge.</param>
        protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
        {
            // A null source would otherwise fail later in the type test or in the base call, so it
            // is rejected up front.
            if (sourceElement == null)
                throw new global::System.ArgumentNullException("sourceElement");

			// An EnumerationLiteral is related to the literals; any other element is handled
			// by the default MergeRelate mechanism.
			EnumerationLiteral sourceEnumerationLiteral = sourceElement as EnumerationLiteral;
			// Literals are related directly through the Literals collection instead of the default
			// merge directives.
			if (sourceEnumerationLiteral != null)
			{
				// Adding to the collection creates a DomainEnumerationHasLiterals link with this
				// enumeration as the owner.
				Literals.Add(sourceEnumerationLiteral);
			}
			else
			{
				// extension elements are not merged while the built-in types merge context is active
				if (sourceElement is ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
					return;
				// Every non-literal source, and extension elements outside the built-in types
				// merge context, use the default relate behaviour.
				base.MergeRelate(sourceElement, elementGroup);
			}
        }

		/// <summary>
		/// Remove links as appropriate to effect a disconnect between the
		/// specified source element and this domain enumeration.
		/// </summary>
		/// <param name="sourceElement">The element connected by the specified mapping to this element.</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
            // Same precondition as MergeRelate: the element to disconnect must be given.
            if (sourceElement == null)
                throw new global::System.ArgumentNullException("sourceElement");

			// An EnumerationLiteral is disconnected from the literals; any other element is handled
			// by the default MergeDisconnect mechanism.
			EnumerationLiteral sourceEnumerationLiteral = sourceElement as EnumerationLiteral;
			// Literals are disconnected by deleting their links here, mirroring how MergeRelate
			// attaches them.
			if (sourceEnumerationLiteral != null)
			{
				// Disconnect the EnumerationLiteral from the DomainEnumeration by deleting the link.
				var links = DomainEnumerationHasLiterals.GetLinks((DomainEnumeration)this, sourceEnumerationLiteral);
				// Each link returned for this enumeration and literal pair is deleted, so after
				// this loop the literal no longer appears in Literals.
				foreach (ElementLink link in links)
				{
					// Passing both role ids to Delete limits deletion propagation to these roles,
					// so removing the link does not cascade through either end; the literal
					// element itself survives and can be reconnected elsewhere.
					link.Delete(DomainEnumerationHasLiterals.DomainEnumerationDomainRoleId,DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId);
				}
			}
			else
			{
				// Non-literal elements are disconnected by the default mechanism, matching the
				// base path taken in MergeRelate.
				base.MergeDisconnect(sourceElement);
			}
		}
        #endregion
    }
}
namespace Synedor.PDE.LanguageDSL
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    
    /// <summary>
    /// DomainModel LanguageDSL
    /// </summary>
    [System.CLSCompliant(true)]
    public class DomainEnumeration : global::Synedor.PDE.LanguageDSL.DomainEnumerationBase
    {
        #region Constructor
    
        /// <summary>
        /// LanguageDSL domain model: DomainEnumeration domain class constructor.
        /// </summary>
        /// <param name="store">Store where the element is to be created.</param>
        /// <param name="propertyAssignments">New DomainEnumeration instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public DomainEnumeration(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
                this((store == null ? null : store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DomainEnumeration.DomainClassId)), propertyAssignments)
        {
        }
        
        /// <summary>
        /// LanguageDSL domain model: DomainEnumeration domain class constructor.
        /// </summary>
        /// <param name="partition">Partition where the element is to be created.</param>
        /// <param name="propertyAssignments">New DomainEnumeration instance properties.</param>
        [global::System.CodeDom.Compiler.GeneratedCode("DSL Tools", "1.0.0.0")]
        public DomainEnumeration(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
                base(partition, propertyAssignments)
        {
        }
        #endregion
    }
}
