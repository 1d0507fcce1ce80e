#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region BaseMetaModel

	/// <summary>
	/// DomainClass BaseMetaModel.
	/// A common base class for <see cref="MetaModel"/> and <see cref="MetaModelLibrary"/>.
	/// It captures a containment role for <see cref="ModelType"/>. A model type 
	/// can exist without being a member of an <see cref="Metamodel"/> or <see cref="MetaModelLibrary"/>
	/// </summary>
	// A common base class for <see cref="MetaModel"/> and <see cref="MetaModelLibrary"/>.
	// It captures a containment role for <see cref="ModelType"/>. A model type 
	// can exist without being a member of an <see cref="Metamodel"/> or <see cref="MetaModelLibrary"/>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("3fbc33af-0d43-4ca5-99a8-1f4f7110a6b5")]
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.BaseMetaModel.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.BaseMetaModel.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract class BaseMetaModel : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// BaseMetaModel domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x3fbc33af, 0xd43, 0x4ca5, 0x99, 0xa8, 0x1f, 0x4f, 0x71, 0x10, 0xa6, 0xb5); 

		/// <summary>
		/// BaseMetaModel constructor.
		/// </summary>
		/// <param name="partition">Partition where instance should be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the instance is created.</param>
		protected BaseMetaModel(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
		#region Accessor properties

		/// <summary>
		/// Accessor for relationship role MetaModelLibrary
		/// </summary>
		public virtual global::Synedor.PDE.LanguageDSL.MetaModelLibrary MetaModelLibrary
		{
			// Keeps the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				// Navigates from this element's own role in the MetaModelLibraryHasImportedLibrary
				// relationship to the element on the other end. When no link exists, or the linked
				// element is not a MetaModelLibrary, the "as" cast yields null.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId) as global::Synedor.PDE.LanguageDSL.MetaModelLibrary;
			}
			// Keeps the debugger from stepping into this one-line accessor.
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				// Replaces whatever link this element holds in that role with one to the given
				// library, so the element is imported into at most one library at a time.
				// Assigning null removes the existing link. Call this inside a store transaction,
				// as for any change to the model.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId, value);
			}
		}
		#endregion
	}
	#endregion
}
#pragma warning restore 1591
