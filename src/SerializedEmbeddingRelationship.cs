using System;
using System.CodeDom;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Serialization relationship and element hierarchy classes

	/// <summary>
	/// DomainRelationship SerializedEmbeddingRelationship.
	/// Serialization Hierarchy EmbeddedRelationship (derived connector).
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedEmbeddingRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("0a44ab79-f97d-443f-913d-a9033954c3b1")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class SerializedEmbeddingRelationship : SerializedRelationship
	{
		#region Constructor, domain class id

		/// <summary>
		/// SerializedEmbeddingRelationship domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x0a44ab79, 0xf97d, 0x443f, 0x91, 0x3d, 0xa9, 0x03, 0x39, 0x54, 0xc3, 0xb1);
		
		/// <summary>
		/// Constructor.
		/// Used for deserialization and DeepCopy/Rehydrate.
		/// Do not add your own code here.
		/// </summary>
		/// <param name="partition">The partition where this element should reside. Only used at creation time, ignored on other occasions.</param>
		/// <param name="propertyAssignments"> A list of domain properties and the values to initialize them to. Only used at creation time, ignored on other occasions.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedEmbeddingRelationship(Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
			// Nothing may be added here, because the store calls this constructor during
			// deserialization and copy before any property values are applied.
			return;
		}
		/// <summary>
		/// SerializedEmbeddingRelationship Constructor.
		/// Create the element in the given store.
		/// </summary>
		/// <param name="store">The store where this element should reside.</param>
		/// <param name="propertyAssignments">A list of domain properties and the values to initialize them to.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedEmbeddingRelationship(Store store, params PropertyAssignment[] propertyAssignments) : 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
			// The default partition is chosen for this class's own DomainClassId; a null store
			// passes a null partition on to the other constructor.
			return;
		}
		#endregion
		#region Opposite (role/link pattern) code
		/// <summary>
		/// Gets or sets the opposite <see cref="EmbeddingRelationship"/> instance. This role is mandatory.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.EmbeddingRelationship EmbeddingRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The "as" cast gives null when no EmbeddingRelationship is linked, even though
				// the role is mandatory, so callers must allow for that.
				return DomainRoleInfo.GetLinkedElement(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.EmbeddingRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces the single link through
				// SerializedEmbeddingRelationshipReferencesEmbeddingRelationship, and null removes
				// it.
				DomainRoleInfo.SetLinkedElement(this, SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.SerializedEmbeddingRelationshipDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
}
