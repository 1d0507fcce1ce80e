using System;
using System.CodeDom;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Serialization relationship and element hierarchy classes

	/// <summary>
	/// DomainRelationship SerializedReferenceRelationship.
	/// Serialization Hierarchy: ReferenceRelationship (derived connector), SerializedRelationship connector.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializedReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("614567aa-6f74-4ed9-9d2c-029d4c177cf9")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public partial class SerializedReferenceRelationship : SerializedRelationship
	{
		#region Constructor, domain class id

		/// <summary>
		/// SerializedReferenceRelationship domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x614567aa, 0x6f74, 0x4ed9, 0x9d, 0x2c, 0x02, 0x9d, 0x4c, 0x17, 0x7c, 0xf9);
		
		/// <summary>
		/// Constructor.
		/// Used for deserialization and DeepCopy/Rehydrate.
		/// Do not add your own code here.
		/// </summary>
		/// <param name="partition">The partition where this element should reside. Only used at creation time, ignored on other occasions.</param>
		/// <param name="propertyAssignments"> A list of domain properties and the values to initialize them to. Only used at creation time, ignored on other occasions.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedReferenceRelationship(Partition partition, params PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
			// This follows the same rehydration rule as the other element constructors: keep it
			// empty.
			return;
		}
		/// <summary>
		/// SerializedReferenceRelationship Constructor.
		/// Create the element in the given store.
		/// </summary>
		/// <param name="store">The store where this element should reside.</param>
		/// <param name="propertyAssignments">A list of domain properties and the values to initialize them to.</param>
		[global::System.Diagnostics.DebuggerNonUserCode]
		public SerializedReferenceRelationship(Store store, params PropertyAssignment[] propertyAssignments) : 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
			// The partition is resolved for SerializedReferenceRelationship's own class id, not
			// the base relationship's.
			return;
		}
		#endregion
		#region Opposite (role/link pattern) code
		/// <summary>
		/// Gets or sets the opposite <see cref="ReferenceRelationship"/> instance. This role is mandatory.
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The result is null when no ReferenceRelationship is linked, because the lookup
				// uses an "as" cast.
				return DomainRoleInfo.GetLinkedElement(this, SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning replaces the link through
				// SerializedReferenceRelationshipReferencesReferenceRelationship, and null removes
				// it.
				DomainRoleInfo.SetLinkedElement(this, SerializedReferenceRelationshipReferencesReferenceRelationship.SerializedReferenceRelationshipDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
}
