/*
 * Defines a model element type for one literal of an enumeration in a domain-specific language
 * model, built on the Visual Studio modeling library's ModelElement. It stores seven domain
 * properties: five strings that start as empty strings and two TrackingEnum flags that start as
 * TrackingEnum.True. Each public property reads its private field directly, but every write goes
 * through a nested singleton handler. The handler compares old and new values and only on a
 * difference calls ValueChanging, assigns the field, then calls ValueChanged. The
 * DomainEnumeration property does not hold a field; it follows the DomainEnumerationHasLiterals
 * relationship from this literal's role to the enumeration that owns it.
 */
namespace Synedor.PDE.LanguageDSL
{
    #region EnumerationLiteral domain class
    /// <summary>
    /// DomainClass EnumerationLiteral.
    /// </summary>
    [Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
    [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("21833341-940d-4e08-917a-6f562772b29f")]
    [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [global::System.CLSCompliant(true)]
    [global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
    public class EnumerationLiteral : global::Microsoft.VisualStudio.Modeling.ModelElement
    {
        #region Constructor, domain class Id

        /// <summary>
        /// EnumerationLiteral domain class Id.
        /// </summary>
        public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x21833341, 0x940d, 0x4e08, 0x91, 0x7a, 0x6f, 0x56, 0x27, 0x72, 0xb2, 0x9f);
        /// <summary>
        /// EnumerationLiteral domain class constructor.
        /// </summary>
        /// <param name="store">Store in which this element is created.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public EnumerationLiteral(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            :
                this((store != null) ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
        {
        }
        /// <summary>
        /// EnumerationLiteral domain class constructor.
        /// </summary>
        /// <param name="partition">Partition in which to create the element.</param>
        /// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
        public EnumerationLiteral(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
            : 
                base(partition, propertyAssignments)
        {
        }
    #endregion
        #region Domain Properties

        #region NameDomainPropertyId
        /// <summary>
        /// Name property. 
        /// </summary>
        public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xa164078a, 0xadfe, 0x4528, 0xb6, 0xd6, 0x14, 0xf4, 0xb9, 0xc4, 0x4f, 0xb3);
        /// <summary>
        /// Storage for Name.
        /// </summary>
        private string namePropertyStorage = string.Empty;
        /// <summary>
        /// Returns string storage for Name.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a164078a-adfe-4528-b6d6-14f4b9c44fb3")]
        [Microsoft.VisualStudio.Modeling.ElementNameAttribute()]
        public string Name
        {
            // DebuggerStepThrough makes the debugger step over this accessor, so stepping through
            // code that reads Name does not stop inside the getter.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reads the backing field directly without going through NamePropertyHandler, so a
                // read raises no notification. Before any assignment it returns the empty string
                // from the field initializer, not null. Name is the only property here that
                // carries ElementNameAttribute, which marks it to the modeling library as the
                // property that holds the element's name.
                return this.namePropertyStorage;
            }
            // The setter is also marked to be stepped over, so a breakpoint belongs inside
            // NamePropertyHandler.SetValue if writes need to be traced.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Every write is routed through the shared handler rather than assigning
                // namePropertyStorage here. Assigning the field directly would store the value
                // without the ValueChanging and ValueChanged calls, so anything listening for
                // property changes would miss the edit. The handler receives this element as its
                // first argument, and one handler instance serves all literals.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.NamePropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// NamePropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property Name of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, string>
        {
            /// <summary>
            /// NamePropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.NamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.NamePropertyHandler();
            /// <summary>
            /// Handler for domain property Name.
            /// </summary>
            private NamePropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property Name Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger like the property accessors above.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Returns the same static NameDomainPropertyId field that identifies the Name
                    // property, so the handler and the property always report one identifier.
                    // Pointing this at another property's Guid would attach this handler's
                    // notifications to that property instead.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.NameDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for Name property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // A null element is rejected with ArgumentNullException naming "element" before
                // any field access, so the caller gets a clear argument error instead of a
                // NullReferenceException.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // A nested class may read the outer class's private fields, which is how the
                // handler reaches namePropertyStorage without a public setter on the field.
                return element.namePropertyStorage;
}
            /// <summary>
            /// Set value for Name property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, string newValue)
            {
                // Null is checked here before GetValue runs, so the exception is raised at the
                // entry point of the write path.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // The old value comes from GetValue, the same field the Name getter reads, so the
                // comparison below always uses what a reader would currently see.
                string oldValue = this.GetValue(element);
                // String != compares contents ordinally and case-sensitively. For example, writing
                // "Red" over "Red" does nothing and raises no notification, while writing "red"
                // over "Red" counts as a change. Writing null over the initial empty string also
                // counts as a change, because null and "" are unequal.
                if (newValue != oldValue)
                {
                    // ValueChanging is called while the field still holds the old value, so
                    // anything it triggers still sees the unchanged Name.
                    this.ValueChanging(element, oldValue, newValue);
                    // The assignment happens only between the two notifications and only when the
                    // value actually differs.
                    element.namePropertyStorage = newValue;
                    // ValueChanged is called after the field is updated and receives both values,
                    // so a listener can read the new Name from the element and still know the
                    // previous one.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region DescriptionDomainPropertyId
        /// <summary>
        /// Description property. 
        /// </summary>
        public static readonly global::System.Guid DescriptionDomainPropertyId = new global::System.Guid(0x235cde82, 0x6b28, 0x4a67, 0xa5, 0x38, 0x98, 0x99, 0xa2, 0x15, 0x22, 0x86);
        /// <summary>
        /// Storage for Description.
        /// </summary>
        private string descriptionPropertyStorage = string.Empty;
        /// <summary>
        /// Returns string storage for Description.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Description.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Description.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Description.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("235cde82-6b28-4a67-a538-9899a2152286")]
        public string Description
        {
            // Stepped over by the debugger, like the Name accessors.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Returns the backing field unchanged. It starts as an empty string, and
                // Description has no ElementNameAttribute, so it is an ordinary text property of
                // the literal.
                return this.descriptionPropertyStorage;
            }
            // Setter stepped over by the debugger; trace Description writes in
            // DescriptionPropertyHandler.SetValue instead.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Delegates to the Description handler singleton, so a write through this property
                // and a write made through the handler both raise the same change notifications.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DescriptionPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// DescriptionPropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property Description of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class DescriptionPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, string>
        {
            /// <summary>
            /// DescriptionPropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DescriptionPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DescriptionPropertyHandler();
            /// <summary>
            /// Handler for domain property Description.
            /// </summary>
            private DescriptionPropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property Description Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Ties this handler to DescriptionDomainPropertyId; keep the two in step if
                    // the property is ever renamed.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DescriptionDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for Description property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Throws ArgumentNullException for a null element before touching
                // descriptionPropertyStorage.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Reads the private field of the given element, not of any shared instance. The
                // handler itself keeps no per-element state, which is why one static instance is
                // enough for every literal.
                return element.descriptionPropertyStorage;
}
            /// <summary>
            /// Set value for Description property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, string newValue)
            {
                // Rejects a null element first, so no notification is started for a missing
                // element.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Captures the current Description to compare against and to pass to both
                // notifications.
                string oldValue = this.GetValue(element);
                // An unchanged value returns without notifying. For example, setting Description
                // to "Primary colour" twice raises the notifications only the first time.
                if (newValue != oldValue)
                {
                    // The "changing" call is made before the assignment, so observers still see
                    // the old Description in place.
                    this.ValueChanging(element, oldValue, newValue);
                    // Store the new text; this field is the only copy, and the getter returns
                    // exactly this reference.
                    element.descriptionPropertyStorage = newValue;
                    // The "changed" call comes last, once the field already holds the new
                    // Description.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region ValueDomainPropertyId
        /// <summary>
        /// Value property. 
        /// </summary>
        public static readonly global::System.Guid ValueDomainPropertyId = new global::System.Guid(0xbe07da5b, 0xebb7, 0x482d, 0xa7, 0xc9, 0xc3, 0x5d, 0xd2, 0xce, 0x01, 0xb2);
        /// <summary>
        /// Storage for Value.
        /// </summary>
        private string valuePropertyStorage = string.Empty;
        /// <summary>
        /// Returns string storage for Value.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Value.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Value.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/Value.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("be07da5b-ebb7-482d-a7c9-c35dd2ce01b2")]
        public string Value
        {
            // Stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Value is held as a string like the other text properties, so the class places no
                // numeric or format rule on it. For example, "3", "0x03" and "" are all stored
                // exactly as given.
                return this.valuePropertyStorage;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Goes through ValuePropertyHandler so that changes to the literal's value are
                // announced the same way as changes to its name.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.ValuePropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// ValuePropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property Value of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class ValuePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, string>
        {
            /// <summary>
            /// ValuePropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.ValuePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.ValuePropertyHandler();
            /// <summary>
            /// Handler for domain property Value.
            /// </summary>
            private ValuePropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property Value Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Reports ValueDomainPropertyId as the identity of the property this handler
                    // manages.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.ValueDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for Value property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Null element guard, as in the other handlers.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Returns the element's valuePropertyStorage, initially an empty string.
                return element.valuePropertyStorage;
}
            /// <summary>
            /// Set value for Value property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, string newValue)
            {
                // Null element guard, raised before any comparison or notification.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Old value read through GetValue for the comparison and the notifications.
                string oldValue = this.GetValue(element);
                // Ordinal string comparison, so leading zeros or spaces count. For example, "1"
                // and "01" differ and trigger a change, while "1" replaced by "1" does not.
                if (newValue != oldValue)
                {
                    // Notify before storing, while the old value is still in the field.
                    this.ValueChanging(element, oldValue, newValue);
                    // Only reached when the value differs, so repeated identical writes never
                    // touch the field.
                    element.valuePropertyStorage = newValue;
                    // Notify after storing, with old and new values passed explicitly.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region DisplayNameDomainPropertyId
        /// <summary>
        /// DisplayName property. 
        /// </summary>
        public static readonly global::System.Guid DisplayNameDomainPropertyId = new global::System.Guid(0x0ef6bd4d, 0x501e, 0x4833, 0xb9, 0xac, 0x7e, 0x4c, 0xf1, 0x55, 0x6b, 0x62);
        /// <summary>
        /// Storage for DisplayName.
        /// </summary>
        private string displayNamePropertyStorage = string.Empty;
        /// <summary>
        /// Returns string storage for DisplayName.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/DisplayName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/DisplayName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/DisplayName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("0ef6bd4d-501e-4833-b9ac-7e4cf1556b62")]
        public string DisplayName
        {
            // Stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Returns DisplayName as stored. Nothing in this class derives it from Name; it is
                // only an independent field that starts as an empty string.
                return this.displayNamePropertyStorage;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Writes go through DisplayNamePropertyHandler. The setter does not change
                // IsDisplayNameTracking; that flag is a separate property with its own handler.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayNamePropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// DisplayNamePropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property DisplayName of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class DisplayNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, string>
        {
            /// <summary>
            /// DisplayNamePropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayNamePropertyHandler();
            /// <summary>
            /// Handler for domain property DisplayName.
            /// </summary>
            private DisplayNamePropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property DisplayName Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Identifies this handler with DisplayNameDomainPropertyId.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DisplayNameDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for DisplayName property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Null element guard.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Returns the stored display name of the given element.
                return element.displayNamePropertyStorage;
}
            /// <summary>
            /// Set value for DisplayName property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, string newValue)
            {
                // Null element guard on the write path.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Read the current display name for the comparison below.
                string oldValue = this.GetValue(element);
                // No notification when the text is identical. For example, "Dark Red" replaced by
                // "Dark Red" is skipped, while "Dark red" counts as a change because the
                // comparison is case-sensitive.
                if (newValue != oldValue)
                {
                    // Pre-change notification while the old display name is still stored.
                    this.ValueChanging(element, oldValue, newValue);
                    // Store the new display name.
                    element.displayNamePropertyStorage = newValue;
                    // Post-change notification with both values.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region IsDisplayNameTrackingDomainPropertyId
        /// <summary>
        /// IsDisplayNameTracking property. 
        /// </summary>
        public static readonly global::System.Guid IsDisplayNameTrackingDomainPropertyId = new global::System.Guid(0x9bc33ccf, 0x2aec, 0x420d, 0xbb, 0x98, 0x2a, 0xda, 0x12, 0x04, 0xec, 0x36);
        /// <summary>
        /// Storage for IsDisplayNameTracking.
        /// </summary>
        private global::Synedor.PDE.LanguageDSL.TrackingEnum isDisplayNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;
        /// <summary>
        /// Returns TrackingEnum storage for IsDisplayNameTracking.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsDisplayNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsDisplayNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsDisplayNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.TrackingEnum.True)]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("9bc33ccf-2aec-420d-bb98-2ada1204ec36")]
        public global::Synedor.PDE.LanguageDSL.TrackingEnum IsDisplayNameTracking
        {
            // Stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Returns the stored flag, which starts as TrackingEnum.True from the field
                // initializer. The DefaultValue(True) attribute above names the same value, so
                // property tools treat a fresh literal's flag as being at its default.
                return this.isDisplayNameTrackingPropertyStorage;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // ReadOnly(true) on this property only marks it as read-only for component-model
                // tools such as property grids. This setter is still public, and code can assign
                // any TrackingEnum value through the handler.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsDisplayNameTrackingPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// IsDisplayNameTrackingPropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property IsDisplayNameTracking of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class IsDisplayNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, global::Synedor.PDE.LanguageDSL.TrackingEnum>
        {
            /// <summary>
            /// IsDisplayNameTrackingPropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsDisplayNameTrackingPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsDisplayNameTrackingPropertyHandler();
            /// <summary>
            /// Handler for domain property IsDisplayNameTracking.
            /// </summary>
            private IsDisplayNameTrackingPropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property IsDisplayNameTracking Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Ties this handler to IsDisplayNameTrackingDomainPropertyId.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsDisplayNameTrackingDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for IsDisplayNameTracking property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Null element guard.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Returns the element's tracking flag; as a value type it can never be null.
                return element.isDisplayNameTrackingPropertyStorage;
}
            /// <summary>
            /// Set value for IsDisplayNameTracking property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
            {
                // Null element guard before reading the old flag.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // The old flag is captured so the comparison and both notifications use the same
                // value.
                global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
                // Enum inequality compares the underlying values. Setting True over True is
                // skipped, and only a different member, or any other underlying value cast to
                // TrackingEnum, triggers the notifications.
                if ((newValue != oldValue))
                {
                    // Notify before the flag changes.
                    this.ValueChanging(element, oldValue, newValue);
                    // The handler stores whatever TrackingEnum value it is given; it does not
                    // check that the value is a defined member.
                    element.isDisplayNameTrackingPropertyStorage = newValue;
                    // Notify after the flag has changed.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region SerializationNameDomainPropertyId
        /// <summary>
        /// SerializationName property. 
        /// </summary>
        public static readonly global::System.Guid SerializationNameDomainPropertyId = new global::System.Guid(0x06d17f35, 0x3a86, 0x49ad, 0x8b, 0xfd, 0x4e, 0x64, 0x56, 0xb4, 0x2d, 0xda);
        /// <summary>
        /// Storage for SerializationName.
        /// </summary>
        private string serializationNamePropertyStorage = string.Empty;
        /// <summary>
        /// Returns string storage for SerializationName.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/SerializationName.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/SerializationName.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/SerializationName.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("06d17f35-3a86-49ad-8bfd-4e6456b42dda")]
        public string SerializationName
        {
            // Stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Returns SerializationName as stored, starting as an empty string. This class
                // does not fill it in from Name or DisplayName.
                return this.serializationNamePropertyStorage;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Delegates to SerializationNamePropertyHandler so writes share the same
                // compare-and-notify sequence as the other properties.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.SerializationNamePropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// SerializationNamePropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property SerializationName of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class SerializationNamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, string>
        {
            /// <summary>
            /// SerializationNamePropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.SerializationNamePropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.SerializationNamePropertyHandler();
            /// <summary>
            /// Handler for domain property SerializationName.
            /// </summary>
            private SerializationNamePropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property SerializationName Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Identifies this handler with SerializationNameDomainPropertyId.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.SerializationNameDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for SerializationName property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override string GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Null element guard.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Returns the element's stored serialization name.
                return element.serializationNamePropertyStorage;
}
            /// <summary>
            /// Set value for SerializationName property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, string newValue)
            {
                // Null element guard on the write path.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Old serialization name captured for comparison and notification.
                string oldValue = this.GetValue(element);
                // Ordinal and case-sensitive: for example, "redColour" and "RedColour" are treated
                // as different values and trigger a change.
                if (newValue != oldValue)
                {
                    // Pre-change notification.
                    this.ValueChanging(element, oldValue, newValue);
                    // Store the new serialization name.
                    element.serializationNamePropertyStorage = newValue;
                    // Post-change notification with both values.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #region IsSerializationNameTrackingDomainPropertyId
        /// <summary>
        /// IsSerializationNameTracking property. 
        /// </summary>
        public static readonly global::System.Guid IsSerializationNameTrackingDomainPropertyId = new global::System.Guid(0xd3fab988, 0x0812, 0x499e, 0x9e, 0x0b, 0x9f, 0xd2, 0x60, 0x4c, 0x05, 0xee);
        /// <summary>
        /// Storage for IsSerializationNameTracking.
        /// </summary>
        private global::Synedor.PDE.LanguageDSL.TrackingEnum isSerializationNameTrackingPropertyStorage = global::Synedor.PDE.LanguageDSL.TrackingEnum.True;
        /// <summary>
        /// Returns TrackingEnum storage for IsSerializationNameTracking.
        /// </summary>
        [Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsSerializationNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsSerializationNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.EnumerationLiteral/IsSerializationNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(global::Synedor.PDE.LanguageDSL.TrackingEnum.True)]
        [Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d3fab988-0812-499e-9e0b-9fd2604c05ee")]
        public global::Synedor.PDE.LanguageDSL.TrackingEnum IsSerializationNameTracking
        {
            // Stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Returns the serialization-name tracking flag, which starts as TrackingEnum.True,
                // matching its DefaultValue attribute.
                return this.isSerializationNameTrackingPropertyStorage;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // As with IsDisplayNameTracking, ReadOnly(true) affects only component-model
                // tools; code can still assign the flag through this setter.
                global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsSerializationNameTrackingPropertyHandler.Instance.SetValue(this, value);
            }
        }
        /// <summary>
        /// IsSerializationNameTrackingPropertyHandler, owned by EnumerationLiteral.
        /// Provides efficient value access and dirty notifications for domain property IsSerializationNameTracking of domain class EnumerationLiteral.
        /// </summary>
        internal sealed class IsSerializationNameTrackingPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.EnumerationLiteral, global::Synedor.PDE.LanguageDSL.TrackingEnum>
        {
            /// <summary>
            /// IsSerializationNameTrackingPropertyHandler singleton.
            /// </summary>
            public static readonly global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsSerializationNameTrackingPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsSerializationNameTrackingPropertyHandler();
            /// <summary>
            /// Handler for domain property IsSerializationNameTracking.
            /// </summary>
            private IsSerializationNameTrackingPropertyHandler()
                : base()
            {
            }
            /// <summary>
            /// Domain property IsSerializationNameTracking Id.
            /// </summary>
            public sealed override global::System.Guid DomainPropertyId
            {
                // Stepped over by the debugger.
                [global::System.Diagnostics.DebuggerStepThrough]
                get
                {
                    // Ties this handler to IsSerializationNameTrackingDomainPropertyId. It is kept
                    // separate from the display-name flag, so the two flags can hold different
                    // values.
                    return global::Synedor.PDE.LanguageDSL.EnumerationLiteral.IsSerializationNameTrackingDomainPropertyId;
                }
            }
            /// <summary>
            /// Get value for IsSerializationNameTracking property from storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <returns>Property value.</returns>
            public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element)
            {
                // Null element guard.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Returns this element's flag only; the two tracking flags share no storage.
                return element.isSerializationNameTrackingPropertyStorage;
}
            /// <summary>
            /// Set value for IsSerializationNameTracking property in storage.
            /// </summary>
            /// <param name="element">DomainClass EnumerationLiteral instance.</param>
            /// <param name="newValue">New property value.</param>
            public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.EnumerationLiteral element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
            {
                // Null element guard before reading the old flag.
                if (element == null) throw new global::System.ArgumentNullException("element");
                // Capture the old flag.
                global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
                // Equal enum values return early without notifications.
                if ((newValue != oldValue))
                {
                    // Notify before the flag changes.
                    this.ValueChanging(element, oldValue, newValue);
                    // Store the new flag unchecked, the same as the display-name flag.
                    element.isSerializationNameTrackingPropertyStorage = newValue;
                    // Notify after the flag has changed.
                    this.ValueChanged(element, oldValue, newValue);
                }
            }

}
#endregion
        #endregion
        #region Domain Roles

        /// <summary>
        /// DomainEnumerationHasLiterals domain role DomainEnumeration navigation property.
        /// </summary>
        public virtual global::Synedor.PDE.LanguageDSL.DomainEnumeration DomainEnumeration
        {
            // Stepped over by the debugger. The property is virtual, so a subclass may change how
            // the owning enumeration is looked up.
            [global::System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Looks up the link in which this literal plays the EnumerationLiteral role of
                // DomainEnumerationHasLiterals and returns the element at the other end. The "as"
                // cast gives null when no such element is found or when it is not a
                // DomainEnumeration, so callers must handle null, for example for a literal that
                // has not yet been added to an enumeration.
                return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainEnumeration;
            }
            // Setter stepped over by the debugger.
            [global::System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Passes the value, including null, to SetLinkedElement with this literal's own
                // role id. The ownership is kept only in the relationship link and not in a field
                // of this class, so the getter above reflects whatever link the store holds.
                global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId, value);
            }
        }
        #endregion

    }
    #endregion
}
