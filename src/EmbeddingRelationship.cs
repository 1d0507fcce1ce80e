using System;
using System.ComponentModel;
using System.Diagnostics;
using MsgResources = Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;
namespace Synedor.PDE.LanguageDSL
{
	#region Class EmbeddingRelationship

	/// <summary>
	/// Class EmbeddingRelationship.
	/// </summary>
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DomainObjectId("3e569f62-2995-477f-9f68-514268e1c9c0")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class EmbeddingRelationship : DomainRelationship
	{
		/// <summary>
		/// Generates the name for the relationship.
		/// </summary>
		/// <param name="rel">The relationship</param>
		/// <returns>a string</returns>
		public static string GenerateDomainRelationshipName(DomainRelationship rel)
		{
			// For example, a source named Library and a target named Book give "LibraryHasBook".
			// Either role being unset causes a throw.
			return rel.Source.Name + "Has" + rel.Target.Name;
		}
		#region Constructor, domain class Id

		/// <summary>
		/// Creates an instance of EmbeddingRelationship.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public EmbeddingRelationship(Store store, params PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Creates an instance of EmbeddingRelationship.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public EmbeddingRelationship(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// EmbeddingRelationship domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x3e569f62, 0x2995, 0x477f, 0x9f, 0x68, 0x51, 0x42, 0x68, 0xe1, 0xc9, 0xc0);

		/// <summary>
		/// EmbeddingRelationship domain property id for PropagatesCopyToChild.
		/// </summary>
		public static readonly Guid PropagatesCopyToChildDomainPropertyId = new Guid(0xa981b88e, 0xd83d, 0x49e0, 0x99, 0x64, 0x57, 0x08, 0x85, 0x35, 0xf7, 0x58);
		#endregion

		#region PropagatesCopyToChild metadata, storage and handling

		/// <summary>
		/// PropagatesCopyToChild starts as true, matching DefaultValue(true) on the property.
		/// </summary>
		private bool propagatesCopyToChildPropertyStorage = true;

		/// <summary>
		/// Storage handler for PropagatesCopyToChild domain property.
		/// </summary>
		internal sealed class PropagatesCopyToChildPropertyHandler : DomainPropertyValueHandler<EmbeddingRelationship, bool>
		{
			/// <summary>
			/// Storage handler for PropagatesCopyToChild domain property.
			/// </summary>
			private PropagatesCopyToChildPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id metadata for EmbeddingRelationship.PropagatesCopyToChild.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				[DebuggerStepThrough]
				get { return PropagatesCopyToChildDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value for PropagatesCopyToChild.
			/// </summary>
			/// <param name="element">EmbeddingRelationship for which the property is being retrieved.</param>
			/// <returns>Value of PropagatesCopyToChild.</returns>
			public sealed override global::System.Boolean GetValue(EmbeddingRelationship element)
			{
				if (element == null) throw new ArgumentNullException("element");
				return element.propagatesCopyToChildPropertyStorage;
			}

			/// <summary>
			/// Sets the value for PropagatesCopyToChild as part of a transaction.
			/// </summary>
			/// <param name="element">EmbeddingRelationship where the value will be set.</param>
			/// <param name="newValue">New property value</param>
			public sealed override void SetValue(EmbeddingRelationship element, global::System.Boolean newValue)
			{
				if (element == null) throw new ArgumentNullException("element");
				bool oldValue = this.GetValue(element);
				// An unchanged value returns here, so no ValueChanging or ValueChanged events
				// fire.
				if (newValue==oldValue) return;
				// The order is notify, write, notify, so transaction listeners see the old value
				// before it is replaced.
				this.ValueChanging(element, oldValue, newValue);
				element.propagatesCopyToChildPropertyStorage = newValue;
				this.ValueChanged(element, oldValue, newValue);
			}

			/// <summary>
			/// Private singleton.
			/// </summary>
			public static readonly PropagatesCopyToChildPropertyHandler Instance = new PropagatesCopyToChildPropertyHandler();
		} // PropagatesCopyToChildPropertyHandler

		[DomainObjectId("a981b88e-d83d-49e0-9964-57088535f758")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.EmbeddingRelationship/PropagatesCopyToChild.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.EmbeddingRelationship/PropagatesCopyToChild.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[CategoryResource("Synedor.PDE.LanguageDSL.EmbeddingRelationship/PropagatesCopyToChild.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DefaultValue(true)]
		public bool PropagatesCopyToChild
		{
			[DebuggerStepThrough]
			get
			{
				return this.propagatesCopyToChildPropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the handler so that change events and undo tracking apply.
				PropagatesCopyToChildPropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion
		#region Roles Role instances
		/// <summary>
		/// Returns the SerializedEmbeddingRelationship instance playing the SerializedEmbeddingRelationship role in the SerializedEmbeddingRelationshipReferencesEmbeddingRelationship relationship.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship SerializedEmbeddingRelationship {
			[DebuggerStepThrough]
			get {
				// This is null when no SerializedEmbeddingRelationship is linked to this
				// relationship.
				return DomainRoleInfo.GetLinkedElement(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship;
			}
			[DebuggerStepThrough]
			set {
						DomainRoleInfo.SetLinkedElement(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.EmbeddingRelationshipDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
}
