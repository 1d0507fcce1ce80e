namespace Synedor.PDE.LanguageDSL
{
	#region MappingRelationshipShapeClass domain class

	/// <summary>
	/// MappingRelationshipShapeClass domain class: a shape that shows a domain class and maps a
	/// relationship between a source and a target shape.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("b9b7beb5-6a6e-4f47-91da-81560ab29945")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public partial class MappingRelationshipShapeClass : global::Synedor.PDE.LanguageDSL.PresentationDomainClassElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// MappingRelationshipShapeClass domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MappingRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(MappingRelationshipShapeClass.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// MappingRelationshipShapeClass domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MappingRelationshipShapeClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		/// <summary>
		/// MappingRelationshipShapeClass domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xb9b7beb5,0x6a6e,0x4f47,0x91,0xda,0x81,0x56,0x0a,0xb2,0x99,0x45);
		#endregion

		#region Custom Code
		/// <summary>
		/// The type of the shape this represents
		/// </summary>
		public override string ShapeType
		{
			get
			{
				return "MappingRelationshipShapeClass";
			}
		}
		#endregion
	}
	#endregion
}
