using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using MsgResources = Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Base class for DomainRelationship.
	/// </summary>
	[ValidationState(ValidationState.Enabled)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	// An abstract base class for all relationships connecting domain classes.
	[DomainObjectId("646849d9-dee7-4dd7-afeb-4b60bb94584a")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	[TypeDescriptionProvider(typeof(DomainRelationshipTypeDescriptionProvider))]
	public abstract class DomainRelationship : AttributedDomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		protected DomainRelationship(Partition partition, PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// DomainRelationship domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x646849d9, 0xdee7, 0x4dd7, 0xaf, 0xeb, 0x4b, 0x60, 0xbb, 0x94, 0x58, 0x4a);

		/// <summary>
		/// DomainRelationship domain property id for IsNameTracking.
		/// </summary>
		public static readonly Guid IsNameTrackingDomainPropertyId = new Guid(0x6a2b2a62, 0x0c08, 0x4481, 0xa1, 0xe6, 0xcf, 0xfe, 0x79, 0xf8, 0x60, 0x19);

		/// <summary>
		/// DomainRelationship domain property id for AllowsDuplicates.
		/// </summary>
		public static readonly Guid AllowsDuplicatesDomainPropertyId = new Guid(0x1a3b837e, 0xfc87, 0x4702, 0x83, 0x95, 0x65, 0xc3, 0x6a, 0xf9, 0xba, 0x02);

	// Validate method from validation attribute.

		/// <summary>
		/// Validation method for ValidateDomainRelationship.
		/// </summary>
		/// <param name="context">Context.</param>
		[ValidationMethod(ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu)]
		public void ValidateDomainRelationship(ValidationContext context) {
			// We have to test the all roles
			if (this.InheritanceModifier == InheritanceModifier.Abstract) {
				// Both checks run independently, so an abstract relationship with neither end
				// abstract logs two separate errors. A missing Source or Target role would throw
				// here rather than log an error.
				if (this.Source.RolePlayer.InheritanceModifier != InheritanceModifier.Abstract) {
					context.LogError(this.Name+" can not be declared abstract because the source element is not declared abstract." , "NotAbstractSource", null);
				}

				// The target check mirrors the source check and uses its own error code, so each
				// failure can be told apart in the error list.
				if (this.Target.RolePlayer.InheritanceModifier != InheritanceModifier.Abstract) {
					context.LogError(this.Name+" can not be declared abstract because the target element is not declared abstract." , "NotAbstractTarget", null);
				}
			}
		}
		
		/// <summary>
		/// Determines whether the relationship needs full serialization.
		/// </summary>
		/// <returns>Returns a boolean.</returns>
		public bool NeedsFullSerialization() {
			// Full serialization is needed when another relationship points at this one, or when
			// it carries at least one property. A relationship with zero properties that nothing
			// references takes the short form.
			return this.IsReferenced() || this.Properties.Count>0;
		}
		
		/// <summary>
		/// Determines whether the relationship is the target of a non-abstract reference relationship.
		/// </summary>
		/// <returns>Returns a boolean.</returns>
		public bool IsReferenced() {
			// RolesPlayed lists the roles where this relationship is the role player. Only roles
			// that sit on the target side of a reference relationship count.
			foreach(DomainRole role in this.RolesPlayed) {
				// Abstract reference relationships are ignored, so a reference from an abstract
				// relationship alone does not make this one "referenced".
				if(role.Relationship is ReferenceRelationship && role.Relationship.Target==role && role.Relationship.InheritanceModifier != InheritanceModifier.Abstract) {
					return true;
				}
			}
			// This is also the result when RolesPlayed is empty.
			return false;
		}
		
		/// <summary>
		/// Determines whether the relationship equals or derives from the given relationship.
		/// </summary>
		/// <param name="candidateBase">The candidate base</param>
		/// <returns>Returns a boolean.</returns>
		public bool IsDerivedFrom(DomainRelationship candidateBase) {
			// The walk starts at this relationship itself, so a relationship always counts as
			// derived from itself.
			DomainRelationship test=this;
			while(test!=null) {
				// Equals is called on the non-null walker, so a null candidateBase simply returns
				// false after the chain ends.
				if(test.Equals(candidateBase)) {
					return true;
				}
				// BaseRelationship is null at the root, which ends the loop. A cycle in the base
				// chain would never terminate.
				test = test.BaseRelationship as DomainRelationship;
			}
			return false;
		}

		#endregion
		#region IsNameTracking metadata, storage and handling

		/// <summary>
		/// IsNameTracking starts as True, matching the DefaultValue attribute on the property
		/// below.
		/// </summary>
		private TrackingEnum isNameTrackingPropertyStorage = TrackingEnum.True;

		/// <summary>
		/// Storage handler for IsNameTracking domain property.
		/// </summary>
		internal sealed class IsNameTrackingPropertyHandler : DomainPropertyValueHandler<DomainRelationship, global::Synedor.PDE.LanguageDSL.TrackingEnum>
		{
			/// <summary>
			/// Storage handler for IsNameTracking domain property.
			/// </summary>
			private IsNameTrackingPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id metadata for DomainRelationship.IsNameTracking.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return IsNameTrackingDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value for IsNameTracking.
			/// </summary>
			/// <param name="element">DomainRelationship for which the property is being retrieved.</param>
			/// <returns>Value of IsNameTracking.</returns>
			public sealed override global::Synedor.PDE.LanguageDSL.TrackingEnum GetValue(DomainRelationship element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.isNameTrackingPropertyStorage;
			}

			/// <summary>
			/// Sets the value for IsNameTracking as part of a transaction.
			/// </summary>
			/// <param name="element">DomainRelationship where the value will be set.</param>
			/// <param name="newValue">New property value</param>
			public sealed override void SetValue(DomainRelationship element, global::Synedor.PDE.LanguageDSL.TrackingEnum newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				global::Synedor.PDE.LanguageDSL.TrackingEnum oldValue = this.GetValue(element);
				// Equal values return early, so no change events fire and no undo record is made
				// for no-op assignments.
				if (newValue==oldValue) return;
				// ValueChanging must run before the field is written and ValueChanged after it, so
				// listeners see the old value first and the new value second.
				this.ValueChanging(element, oldValue, newValue);
				element.isNameTrackingPropertyStorage = newValue;
				this.ValueChanged(element, oldValue, newValue);
			}

			/// <summary>
			/// Private singleton.
			/// </summary>
			public static readonly IsNameTrackingPropertyHandler Instance = new IsNameTrackingPropertyHandler();
		} // IsNameTrackingPropertyHandler

		[DomainObjectId("6a2b2a62-0c08-4481-a1e6-cffe79f86019")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationship/IsNameTracking.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationship/IsNameTracking.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainRelationship/IsNameTracking.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[ReadOnly(true)]
		[DefaultValue(TrackingEnum.True)]
		public global::Synedor.PDE.LanguageDSL.TrackingEnum IsNameTracking
		{
			[DebuggerStepThrough]
			get
			{
				return this.isNameTrackingPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that change notification and the equality
				// short-cut apply. Assigning the field directly would skip both.
				IsNameTrackingPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region AllowsDuplicates metadata, storage and handling

		/// <summary>
		/// AllowsDuplicates defaults to false, the bool default, and has no DefaultValue attribute.
		/// </summary>
		private bool allowsDuplicatesPropertyStorage;

		/// <summary>
		/// Storage handler for AllowsDuplicates domain property.
		/// </summary>
		internal sealed class AllowsDuplicatesPropertyHandler : DomainPropertyValueHandler<DomainRelationship, bool>
		{
			/// <summary>
			/// Storage handler for AllowsDuplicates domain property.
			/// </summary>
			private AllowsDuplicatesPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id metadata for DomainRelationship.AllowsDuplicates.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return AllowsDuplicatesDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value for AllowsDuplicates.
			/// </summary>
			/// <param name="element">DomainRelationship for which the property is being retrieved.</param>
			/// <returns>Value of AllowsDuplicates.</returns>
			public sealed override global::System.Boolean GetValue(DomainRelationship element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.allowsDuplicatesPropertyStorage;
			}

			/// <summary>
			/// Sets the value for AllowsDuplicates as part of a transaction.
			/// </summary>
			/// <param name="element">DomainRelationship where the value will be set.</param>
			/// <param name="newValue">New property value</param>
			public sealed override void SetValue(DomainRelationship element, global::System.Boolean newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// Equal values return early, so assigning the same value raises no change events.
				if (newValue==oldValue) return;
				this.ValueChanging(element, oldValue, newValue);
				element.allowsDuplicatesPropertyStorage = newValue;
				this.ValueChanged(element, oldValue, newValue);
			}

			/// <summary>
			/// Private singleton.
			/// </summary>
			public static readonly AllowsDuplicatesPropertyHandler Instance = new AllowsDuplicatesPropertyHandler();
		} // AllowsDuplicatesPropertyHandler

		[DomainObjectId("1a3b837e-fc87-4702-8395-65c36af9ba02")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.DomainRelationship/AllowsDuplicates.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.DomainRelationship/AllowsDuplicates.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.DomainRelationship/AllowsDuplicates.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public bool AllowsDuplicates
		{
			[DebuggerStepThrough]
			get
			{
				return this.allowsDuplicatesPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				AllowsDuplicatesPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Roles Role instances

		/// <summary>
		/// Gets a collection of linked DomainRole instances via the embedding relationship DomainRelationshipHasRoles targeting DomainRole and using the given role accessor.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole> Roles
		{
			[DebuggerStepThrough]
			get
			{
				// Roles is the embedding side of DomainRelationshipHasRoles, so the roles are
				// owned by this relationship.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRole>, global::Synedor.PDE.LanguageDSL.DomainRole>(DomainRelationshipHasRoles.RelationshipDomainRoleId);
			}
		}
		
		/// <summary>
		/// Returns the DomainRole instance playing the Source role in the DomainRelationshipReferencesSource relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole Source {
			[DebuggerStepThrough]
			get {
				// This yields null when no source link exists, or when the linked element is not a
				// DomainRole.
				return DomainRoleInfo.GetLinkedElement(this, DomainRelationshipReferencesSource.RelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, DomainRelationshipReferencesSource.RelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns the DomainRole instance playing the Target role in the DomainRelationshipReferencesTarget relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainRole Target {
			[DebuggerStepThrough]
			get {
				return DomainRoleInfo.GetLinkedElement(this, DomainRelationshipReferencesTarget.RelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRole;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, DomainRelationshipReferencesTarget.RelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns the DomainRelationship instance playing the BaseRelationship role in the DomainRelationshipReferencesBaseRelationship relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.DomainRelationship BaseRelationship {
			[DebuggerStepThrough]
			get {
				// The DerivedRelationship role id is used here because this relationship plays the
				// derived end, and the linked element is its base.
				return DomainRoleInfo.GetLinkedElement(this, DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainRelationship;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets a collection of linked DomainRelationship instances playing the role of Derived in the DomainRelationshipReferencesBaseRelationship relationship.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship> DerivedRelationships
		{
			[DebuggerStepThrough]
			get
			{
				// This is the opposite end from BaseRelationship, so the collection holds every
				// relationship whose base is this one.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainRelationship>, global::Synedor.PDE.LanguageDSL.DomainRelationship>(DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId);
			}
		}

		/// <summary>
		/// Returns the EmbeddingRSNode instance playing the EmbeddingRSNode role in the EmbeddingRSNodeReferencesRelationship relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRSNode EmbeddingRSNode {
			[DebuggerStepThrough]
			get {
				return DomainRoleInfo.GetLinkedElement(this, EmbeddingRSNodeReferencesRelationship.DomainRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingRSNode;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, EmbeddingRSNodeReferencesRelationship.DomainRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Returns the LibraryModelContext instance playing the ModelContext role in the LibraryModelContextHasRelationships relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext ModelContext {
			[DebuggerStepThrough]
			get {
				return DomainRoleInfo.GetLinkedElement(this, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId, value);
			}
		}
		#endregion
		#region Merging
		
		#region CanMerge
		
		/// <summary>
		/// Determines whether the referenced ModelElement should be merged.
		/// </summary>
		/// <param name="rootElement">The root of the paste operation.</param>
		/// <param name="elementGroupPrototype">The elementGroupPrototype that will be used for the copy.</param>
		/// <returns>True if elements that crosses boundary should be merged.</returns>
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			if (elementGroupPrototype == null)
			{
				throw new ArgumentNullException("elementGroupPrototype");
			}
			if (rootElement != null)
			{
				DomainClassInfo info = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// Pasting any DomainRole, or a subclass of it, onto a relationship is always
				// allowed. Everything else falls back to the default merge rules.
				if (info.IsDerivedFrom(DomainRole.DomainClassId))
				{
					return true;
				}
			}
			return base.CanMerge(rootElement, elementGroupPrototype);
		}
		#endregion

		#region MergeRelate
		/// <summary>
		/// This method establishes relationships between a merged element and the rest of the model.
		/// </summary>
		/// <param name="sourceElement">element to be merged with the target element.</param>
		/// <param name="elementGroup">The elementGroup that is used for the copy.</param>
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (sourceElement is DomainRole)
			{
				// A merged role is embedded through the Roles collection. This matches the
				// DomainRole branch in CanMerge.
				this.Roles.Add((DomainRole)sourceElement);
			}
			else if (sourceElement is ExtensionElement &&
					   sourceElement.Store.TransactionManager.CurrentTransaction.TopLevelTransaction.Context.ContextInfo.ContainsKey("{9DAFD42A-DC0E-4d78-8C3F-8266B2CF8B33}"))
			{
				#region shortcut if sourceElement is an extension element due to VsPackages
				//  This is an automatic shortcut.
				return;
				#endregion
			}
			else
				base.MergeRelate(sourceElement, elementGroup);
		}
		#endregion
		#region MergeDisconnect
		/// <summary>
		/// MergeDisconnect from sourceElement.
		/// </summary>
		/// <param name="sourceElement">element that is being disconnected from the target element.</param>
		protected override void MergeDisconnect(ModelElement sourceElement)
		{	
			if(sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}
			if (sourceElement is DomainRole)
			{
				// Both role ids are passed to Delete so that removing the link does not propagate
				// deletion to either the relationship or the role.
				foreach (ElementLink link in DomainRelationshipHasRoles.GetLinks(this, (DomainRole)sourceElement))
				{
					link.Delete(DomainRelationshipHasRoles.RelationshipDomainRoleId, DomainRelationshipHasRoles.RoleDomainRoleId);
				}
			}
			else
				base.MergeDisconnect(sourceElement);
		}
		#endregion
		#endregion
	}
}
