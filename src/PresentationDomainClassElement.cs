namespace Synedor.PDE.LanguageDSL
{
	#region PresentationDomainClassElement domain class

	/// <summary>
	/// PresentationDomainClassElement domain class: a presentation element that shows a domain
	/// class.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2af34485-6a91-4d79-8c24-8a1fdae7f1ae")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.PresentationDomainClassElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.PresentationDomainClassElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract partial class PresentationDomainClassElement : global::Synedor.PDE.LanguageDSL.PresentationElementClass
	{
		#region Constructor, domain class Id

		/// <summary>
		/// PresentationDomainClassElement domain class constructor.
		/// Must not be called directly, because domain class is abstract.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		protected PresentationDomainClassElement(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// PresentationDomainClassElement domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x2af34485,0x6a91,0x4d79,0x8c,0x24,0x8a,0x1f,0xda,0xe7,0xf1,0xae);
		#endregion

		#region Domain Relationships

		/// <summary>
		/// Gets or sets the <see cref="global::Synedor.PDE.LanguageDSL.ShapeClassNode"/> that shows this element in the domain model tree, through <see cref="global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <value>Related element, or null if no related element exists.</value>
		public virtual global::Synedor.PDE.LanguageDSL.ShapeClassNode ShapeClassNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ShapeClassNode;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this, global::Synedor.PDE.LanguageDSL.ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, value);
			}
		}
		#endregion

		#region Custom Code
		/// <summary>
		/// The type of the shape this represents
		/// </summary>
		public abstract string ShapeType
		{
			get;
		}
		#endregion
	}
	#endregion
}
