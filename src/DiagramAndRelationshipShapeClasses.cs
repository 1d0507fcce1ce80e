namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainClass DiagramClass.
	/// Description for Synedor.PDE.LanguageDSL.DiagramClass
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("062ecb95-5e81-4ca8-b43d-b0505202603b")]
	[global::System.CLSCompliant(true)]
	[global::System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DiagramClass : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DiagramClass domain class ID.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x062ecb95,0x5e81,0x4ca8,0xb4,0x3d,0xb0,0x50,0x52,0x02,0x60,0x3b);

		/// <summary>
		/// Constructor.
		/// </summary>
		public DiagramClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartitionForClass(DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DiagramClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties

		/// <summary>
		/// Name Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0xaba80568,0xa75a,0x4152,0x8b,0x07,0x16,0xae,0xaf,0x85,0x94,0x1a);

		#region Name Domain Property code

		/// <summary>
		/// NamePropertyHandler. Gives derived classes control over the Property.
		/// </summary>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DiagramClass, string>
		{
	
			private NamePropertyHandler()
				: base()
			{
			}	
	
			/// <summary>
			/// Single shared instance; the private constructor keeps other code from creating more.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();
	
			/// <summary>
			/// Returns the property Id.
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
			/// Returns the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to return the property value.</param>
			/// <returns>The property value.</returns>
			public sealed override string GetValue(DiagramClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.namePropertyStorage;
			}
	
			/// <summary>
			/// Sets the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to set the property value.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DiagramClass element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);

				// Setting the same value raises neither ValueChanging nor ValueChanged, so an
				// unchanged name records no change.
				if (newValue != oldValue)
				{
					// Notify that the value is changing
					ValueChanging(element, oldValue, newValue);
					// Storage is written between the two notifications, so ValueChanging handlers
					// still read the old name and ValueChanged handlers read the new one.
					element.namePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	
		/// <summary>
		/// DiagramClassDomainClass.Name domain property code.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("aba80568-a75a-4152-8b07-16aeaf85941a")]
		[global::Microsoft.VisualStudio.Modeling.ElementNameAttribute]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Name.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Name.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Name.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string Name
		{
			[global::System.Diagnostics.DebuggerStepThrough] 
			get
			{
				// Reads the field directly, so reading skips the handler and its null check.
				return this.namePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough] 
			set
			{
				// Writes go through the handler so that change notifications are raised; writing
				// the field directly would skip them.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts empty rather than null, so a new diagram class reads an empty name until one is
		/// set.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		#endregion // Name Domain Property code

		/// <summary>
		/// Title Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid TitleDomainPropertyId = new global::System.Guid(0x960eb93f,0x2e08,0x48b2,0xb6,0xe0,0x6e,0xf1,0xfd,0x0f,0x47,0x0a);

		#region Title Domain Property code

		/// <summary>
		/// TitlePropertyHandler. Gives derived classes control over the Property.
		/// </summary>
		internal sealed class TitlePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DiagramClass, string>
		{
	
			private TitlePropertyHandler()
				: base()
			{
			}	
	
			/// <summary>
			/// Single shared instance; the private constructor keeps other code from creating more.
			/// </summary>
			public static readonly TitlePropertyHandler Instance = new TitlePropertyHandler();
	
			/// <summary>
			/// Returns the property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return TitleDomainPropertyId;
				}
			}
	
			/// <summary>
			/// Returns the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to return the property value.</param>
			/// <returns>The property value.</returns>
			public sealed override string GetValue(DiagramClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.titlePropertyStorage;
			}
	
			/// <summary>
			/// Sets the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to set the property value.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DiagramClass element, string newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				string oldValue = GetValue(element);

				// Setting the same value raises no notifications and records no change.
				if (newValue != oldValue)
				{
					// Notify that the value is changing
					ValueChanging(element, oldValue, newValue);
					// Storage is written between the two notifications, so handlers see the old
					// title before the write and the new title after it.
					element.titlePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	
		/// <summary>
		/// DiagramClassDomainClass.Title domain property code.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("960eb93f-2e08-48b2-b6e0-6ef1fd0f470a")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Title.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Title.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/Title.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public string Title
		{
			[global::System.Diagnostics.DebuggerStepThrough] 
			get
			{
				return this.titlePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough] 
			set
			{
				// Writes go through the handler so that change notifications are raised; writing
				// the field directly would skip them.
				TitlePropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts empty rather than null, so a new diagram class reads an empty title until one is
		/// set.
		/// </summary>
		private string titlePropertyStorage = string.Empty;

		#endregion // Title Domain Property code

		/// <summary>
		/// IsCustom Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid IsCustomDomainPropertyId = new global::System.Guid(0x27fd4b35,0x2e59,0x48d9,0xbd,0x0d,0x40,0x36,0xf2,0x3a,0x88,0xc4);

		#region IsCustom Domain Property code

		/// <summary>
		/// IsCustomPropertyHandler. Gives derived classes control over the Property.
		/// </summary>
		internal sealed class IsCustomPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DiagramClass, bool>
		{
	
			private IsCustomPropertyHandler()
				: base()
			{
			}	
	
			/// <summary>
			/// Single shared instance; the private constructor keeps other code from creating more.
			/// </summary>
			public static readonly IsCustomPropertyHandler Instance = new IsCustomPropertyHandler();
	
			/// <summary>
			/// Returns the property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsCustomDomainPropertyId;
				}
			}
	
			/// <summary>
			/// Returns the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to return the property value.</param>
			/// <returns>The property value.</returns>
			public sealed override bool GetValue(DiagramClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isCustomPropertyStorage;
			}
	
			/// <summary>
			/// Sets the property value for the passed DiagramClass.
			/// </summary>
			/// <param name="element">DiagramClass for which to set the property value.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DiagramClass element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);

				// Setting the same value raises no notifications and records no change.
				if (newValue != oldValue)
				{
					// Notify that the value is changing
					ValueChanging(element, oldValue, newValue);
					element.isCustomPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	
		/// <summary>
		/// DiagramClassDomainClass.IsCustom domain property code.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("27fd4b35-2e59-48d9-bd0d-4036f23a88c4")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/IsCustom.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/IsCustom.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClass/IsCustom.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool IsCustom
		{
			[global::System.Diagnostics.DebuggerStepThrough] 
			get
			{
				return this.isCustomPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough] 
			set
			{
				// Writes go through the handler so that change notifications are raised; writing
				// the field directly would skip them.
				IsCustomPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Left at the bool default, so a new diagram class is not custom until set.
		/// </summary>
		private bool isCustomPropertyStorage;

		#endregion // IsCustom Domain Property code
		#endregion
		#region Relationship Properties

		#region DiagramClassView

		/// <summary>
		/// Gets the DiagramClassView targeted by the reference link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClassView DiagramClassView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the view at the other end of DiagramClassViewReferencesDiagramClass, or
				// null when none is linked; the as cast also gives null for any other type.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClassView;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces the current view link; assigning null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId, value);
			}
		}

		#endregion // DiagramClassView

		#region PresentationElements

		/// <summary>
		/// Gets the DelegateLinkedElementCollection&lt;PresentationElementClass&gt; representing the linked elements that are related to this DiagramClass across the DiagramClassHasPresentationElements relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationElementClass> PresentationElements
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The collection stays backed by the links, so adding or removing items creates or
				// deletes DiagramClassHasPresentationElements links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationElementClass>, global::Synedor.PDE.LanguageDSL.PresentationElementClass>(global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
			}
		}
		#endregion // PresentationElements

		#region ModelContext

		/// <summary>
		/// Gets the LibraryModelContext targeted by the embedding link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext ModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the owning LibraryModelContext through the embedding link, or null when
				// this diagram class is not embedded.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning re-parents this diagram class under the given context; assigning null
				// detaches it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId, value);
			}
		}

		#endregion // ModelContext

		#region Merge methods

		/// <summary>
		/// Indicates whether the root element of a ProtoElementBase hierarchy represented by rootElement and the ElementGroupPrototype represented by elementGroupPrototype can merge with (be a semantic parent of) this ModelElement
		/// </summary>
		/// <param name="rootElement">The root of the ProtoElementBase hierarchy attempting to merge with this element.</param>
		/// <param name="elementGroupPrototype">The element group prototype.</param>
		/// <returns>Returns true if the element can merge, false otherwise.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even when rootElement is null, since the base check
			// receives it.
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");

			// A null root element skips the domain class lookup and leaves the decision to the
			// base class.
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootInfo = base.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);

				// Any class derived from PresentationElementClass is accepted,
				// RelationshipShapeClass included, so such a root can always be dropped onto a
				// diagram class whatever the base class decides.
				if (rootInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.PresentationElementClass.DomainClassId))
					return true;
			}

			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Handles the Merge notification.  At the time this method is called, the elementGroup hierarchy containing sourceElement and this element has not been fully merged.  Elements should not be deleted as a result of this call.  It is generally only safe to traverse EmbeddedElements and ReferencingElements during this method.
		/// </summary>
		/// <param name="sourceElement">The root element of the ProtoElementBase tree being merged into this element.</param>
		/// <param name="elementGroup">The element group being merged.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");

			global::Synedor.PDE.LanguageDSL.PresentationElementClass sourcePresentationElements = sourceElement as global::Synedor.PDE.LanguageDSL.PresentationElementClass;

			if (sourcePresentationElements != null)
			{
				// Adding to the role collection creates a DiagramClassHasPresentationElements
				// link, so the merged element becomes related to this diagram class.
				this.PresentationElements.Add(sourcePresentationElements);
				// Returning here keeps a presentation element from also being handed to the base
				// merge, which would relate it a second time.
				return;
			}

			// If this is an extension of a ModelElement, special case it to avoid merging back in the base class.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
				return;

			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// Handles the Merge notification.  The elements in the elementGroup hierarchy have been fully merged.
		/// </summary>
		/// <param name="sourceElement">The root element of the ProtoElementBase tree being merged into this element.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
						
			global::Synedor.PDE.LanguageDSL.PresentationElementClass targetPresentationElement = sourceElement as global::Synedor.PDE.LanguageDSL.PresentationElementClass;
	
			// Only presentation elements are unlinked here; any other source goes on to the base
			// disconnect.
			if (targetPresentationElement != null)
			{
				// Delete the links between this element and the merged presentation element.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.GetLinks(this, targetPresentationElement))
				{
					// Both role ids are passed so the delete removes only the link itself, not the
					// presentation element or this diagram class at either end.
					link.Delete(new global::System.Guid[]{global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.DiagramClassDomainRoleId, global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId});
				}
				// Returning skips the base disconnect once the links to this element have been
				// removed.
				return;
			}

			base.MergeDisconnect(sourceElement);
		}

		#endregion
		#endregion
	}
	
	/// <summary>
	/// DomainClass DiagramClassView.
	/// Description for Synedor.PDE.LanguageDSL.DiagramClassView
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("8d6eb420-78c9-47b5-8c01-e44e09895fed")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class DiagramClassView : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DiagramClassView domain class ID.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x8d6eb420,0x78c9,0x47b5,0x8c,0x01,0xe4,0x4e,0x09,0x89,0x5f,0xed);

		/// <summary>
		/// Constructor.
		/// </summary>
		public DiagramClassView(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartitionForClass(DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DiagramClassView(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Properties

		/// <summary>
		/// IsExpanded Domain Property Id.
		/// </summary>
		public static readonly global::System.Guid IsExpandedDomainPropertyId = new global::System.Guid(0xc4606acf,0x80fe,0x4624,0x9e,0x18,0xee,0xa5,0x63,0xe5,0x57,0xc2);

		#region IsExpanded Domain Property code

		/// <summary>
		/// IsExpandedPropertyHandler. Gives derived classes control over the Property.
		/// </summary>
		internal sealed class IsExpandedPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<DiagramClassView, bool>
		{
	
			private IsExpandedPropertyHandler()
				: base()
			{
			}	
	
			/// <summary>
			/// Single shared instance; the private constructor keeps other code from creating more.
			/// </summary>
			public static readonly IsExpandedPropertyHandler Instance = new IsExpandedPropertyHandler();
	
			/// <summary>
			/// Returns the property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return IsExpandedDomainPropertyId;
				}
			}
	
			/// <summary>
			/// Returns the property value for the passed DiagramClassView.
			/// </summary>
			/// <param name="element">DiagramClassView for which to return the property value.</param>
			/// <returns>The property value.</returns>
			public sealed override bool GetValue(DiagramClassView element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.isExpandedPropertyStorage;
			}
	
			/// <summary>
			/// Sets the property value for the passed DiagramClassView.
			/// </summary>
			/// <param name="element">DiagramClassView for which to set the property value.</param>
			/// <param name="newValue">New property value.</param>
			public sealed override void SetValue(DiagramClassView element, bool newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				bool oldValue = GetValue(element);

				// Setting the same value raises no notifications and records no change.
				if (newValue != oldValue)
				{
					// Notify that the value is changing
					ValueChanging(element, oldValue, newValue);
					// Storage is written between the two notifications, so handlers see the old
					// state before the write and the new state after it.
					element.isExpandedPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
	
		/// <summary>
		/// DiagramClassViewDomainClass.IsExpanded domain property code.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassView/IsExpanded.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramClassView/IsExpanded.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c4606acf-80fe-4624-9e18-eea563e557c2")]
		public bool IsExpanded
		{
			[global::System.Diagnostics.DebuggerStepThrough] 
			get
			{
				return this.isExpandedPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough] 
			set
			{
				// Writes go through the handler so that change notifications are raised; writing
				// the field directly would skip them.
				IsExpandedPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// Starts as true to agree with the DefaultValue(true) attribute on IsExpanded; if the two
		/// differ, a new view would read as non-default.
		/// </summary>
		private bool isExpandedPropertyStorage = true;

		#endregion // IsExpanded Domain Property code
		#endregion
		#region Relationship Properties

		#region DiagramClass

		/// <summary>
		/// Gets the DiagramClass targeted by the reference link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClass DiagramClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the diagram class at the other end of
				// DiagramClassViewReferencesDiagramClass, or null when none is linked.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces the current diagram class link; assigning null removes it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, value);
			}
		}

		#endregion // DiagramClass

		#region RootDiagramNodes

		/// <summary>
		/// Gets the DelegateLinkedElementCollection&lt;RootDiagramNode&gt; representing the linked elements that are related to this DiagramClassView across the DiagramClassViewHasRootDiagramNodes relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootDiagramNode> RootDiagramNodes
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The collection stays backed by the links, so adding or removing items creates or
				// deletes DiagramClassViewHasRootDiagramNodes links.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.RootDiagramNode>, global::Synedor.PDE.LanguageDSL.RootDiagramNode>(global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId);
			}
		}
		#endregion // RootDiagramNodes

		#region DiagramView

		/// <summary>
		/// Gets the DiagramView targeted by the embedding link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DiagramView DiagramView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the owning DiagramView through the embedding link, or null when this view
				// is not embedded.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramView;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning re-parents this view under the given DiagramView; assigning null
				// detaches it.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId, value);
			}
		}

		#endregion // DiagramView

		#region Merge methods

		/// <summary>
		/// Indicates whether the root element of a ProtoElementBase hierarchy represented by rootElement and the ElementGroupPrototype represented by elementGroupPrototype can merge with (be a semantic parent of) this ModelElement
		/// </summary>
		/// <param name="rootElement">The root of the ProtoElementBase hierarchy attempting to merge with this element.</param>
		/// <param name="elementGroupPrototype">The element group prototype.</param>
		/// <returns>Returns true if the element can merge, false otherwise.</returns>
		protected override bool CanMerge(global::Microsoft.VisualStudio.Modeling.ProtoElementBase rootElement, global::Microsoft.VisualStudio.Modeling.ElementGroupPrototype elementGroupPrototype)
		{
			// The prototype is required even when rootElement is null, since the base check
			// receives it.
			if (elementGroupPrototype == null)
				throw new global::System.ArgumentNullException("elementGroupPrototype");

			// A null root element skips the domain class lookup and leaves the decision to the
			// base class.
			if (rootElement != null)
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassInfo rootInfo = base.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);

				// Any class derived from RootDiagramNode is accepted here regardless of what the
				// base class would decide.
				if (rootInfo.IsDerivedFrom(global::Synedor.PDE.LanguageDSL.RootDiagramNode.DomainClassId))
					return true;
			}

			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Handles the Merge notification.  At the time this method is called, the elementGroup hierarchy containing sourceElement and this element has not been fully merged.  Elements should not be deleted as a result of this call.  It is generally only safe to traverse EmbeddedElements and ReferencingElements during this method.
		/// </summary>
		/// <param name="sourceElement">The root element of the ProtoElementBase tree being merged into this element.</param>
		/// <param name="elementGroup">The element group being merged.</param>
		protected override void MergeRelate(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ElementGroup elementGroup)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");

			global::Synedor.PDE.LanguageDSL.RootDiagramNode sourceRootDiagramNodes = sourceElement as global::Synedor.PDE.LanguageDSL.RootDiagramNode;

			if (sourceRootDiagramNodes != null)
			{
				// Adding to the role collection creates a DiagramClassViewHasRootDiagramNodes
				// link, so the merged node becomes related to this view.
				this.RootDiagramNodes.Add(sourceRootDiagramNodes);
				// Returning here keeps a root diagram node from also being handed to the base
				// merge.
				return;
			}

			// If this is an extension of a ModelElement, special case it to avoid merging back in the base class.
			if (sourceElement is global::Microsoft.VisualStudio.Modeling.ExtensionElement && sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
				return;

			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// Handles the Merge notification.  The elements in the elementGroup hierarchy have been fully merged.
		/// </summary>
		/// <param name="sourceElement">The root element of the ProtoElementBase tree being merged into this element.</param>
		protected override void MergeDisconnect(global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement)
		{
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
						
			global::Synedor.PDE.LanguageDSL.RootDiagramNode targetRootDiagramNode = sourceElement as global::Synedor.PDE.LanguageDSL.RootDiagramNode;
	
			// Only root diagram nodes are unlinked here; any other source goes on to the base
			// disconnect.
			if (targetRootDiagramNode != null)
			{
				// Delete the links between this element and the merged root diagram node.
				foreach (global::Microsoft.VisualStudio.Modeling.ElementLink link in global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.GetLinks(this, targetRootDiagramNode))
				{
					// Both role ids are passed so the delete removes only the link itself, not the
					// root diagram node or this view at either end.
					link.Delete(new global::System.Guid[]{global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId, global::Synedor.PDE.LanguageDSL.DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId});
				}
				// Returning skips the base disconnect once the links to this element have been
				// removed.
				return;
			}

			base.MergeDisconnect(sourceElement);
		}

		#endregion
		#endregion
	}
	
	/// <summary>
	/// DomainClass RelationshipShapeClass.
	/// Description for Synedor.PDE.LanguageDSL.RelationshipShapeClass
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.RelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.RelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("ba10b812-d4f3-4048-8b4f-1df5ce5a85b7")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class RelationshipShapeClass : global::Synedor.PDE.LanguageDSL.PresentationElementClass
	{
		#region Constructor, domain class Id

		/// <summary>
		/// RelationshipShapeClass domain class ID.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xba10b812,0xd4f3,0x4048,0x8b,0x4f,0x1d,0xf5,0xce,0x5a,0x85,0xb7);

		/// <summary>
		/// Constructor.
		/// </summary>
		public RelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store == null) ? null : store.DefaultPartitionForClass(DomainClassId), propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public RelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Relationship Properties

		#region ShapeRelationshipNode

		/// <summary>
		/// Gets the ShapeRelationshipNode targeted by the reference link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode ShapeRelationshipNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Null when no ShapeRelationshipNode references this shape.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeRelationshipNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, value);
			}
		}

		#endregion // ShapeRelationshipNode

		#region ReferenceRelationship

		/// <summary>
		/// Gets the ReferenceRelationship targeted by the reference link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Null when no ReferenceRelationship is linked to this shape.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship.RelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.RelationshipShapeClassReferencesReferenceRelationship.RelationshipShapeClassDomainRoleId, value);
			}
		}

		#endregion // ReferenceRelationship
		#endregion
	}
	
	/// <summary>
	/// DomainClass DiagramTreeNode.
	/// Abstract Domain Class
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("62549bd8-1786-49ef-b98b-920372813c22")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract class DiagramTreeNode : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// DiagramTreeNode domain class ID.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x62549bd8,0x1786,0x49ef,0xb9,0x8b,0x92,0x03,0x72,0x81,0x3c,0x22);

		/// <summary>
		/// Constructor.
		/// </summary>
		protected DiagramTreeNode(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Relationship Properties

		#region PresentationElementClass

		/// <summary>
		/// Gets the PresentationElementClass targeted by the reference link.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.PresentationElementClass PresentationElementClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Null when no presentation element is referenced; concrete derived tree nodes
				// inherit this reference.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.PresentationElementClass;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId, value);
			}
		}

		#endregion // PresentationElementClass
		#endregion
	}
	
	
}
