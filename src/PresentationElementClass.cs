namespace Synedor.PDE.LanguageDSL
{
	#region PresentationElementClass domain class

	/// <summary>
	/// PresentationElementClass domain class: an element shown on a diagram class (shapes and
	/// connectors).
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("152795ae-fd5c-4e76-a695-d55554024314")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PresentationElementClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PresentationElementClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract partial class PresentationElementClass : global::Synedor.PDE.LanguageDSL.AttributedDomainElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// PresentationElementClass domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected PresentationElementClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// PresentationElementClass domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x152795ae,0xfd5c,0x4e76,0xa6,0x95,0xd5,0x55,0x54,0x02,0x43,0x14);
		#endregion
	}
	#endregion
}
