namespace Synedor.PDE.LanguageDSL
{
	#region MetaModel domain class

	/// <summary>
	/// MetaModel domain class: the root of a model. Its domain class Id, properties and
	/// relationships are declared by <see cref="MetaModelBase"/>.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public partial class MetaModel : global::Synedor.PDE.LanguageDSL.MetaModelBase
	{
		#region Constructor

		/// <summary>
		/// MetaModel domain class constructor.
		/// </summary>
		/// <param name='store'>Store where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MetaModel(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(MetaModelBase.DomainClassId) : null, propertyAssignments)
		{
		}
		
		/// <summary>
		/// MetaModel domain class constructor.
		/// </summary>
		/// <param name="partition">Partition where the element is to be created.</param>
		/// <param name='propertyAssignments'>List of domain property id/value pairs to set once the element is created.</param>
		public MetaModel(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
