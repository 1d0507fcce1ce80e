namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	using Microsoft.VisualStudio.Modeling.Validation;
	
	#region DesignerDiagramClass domain class
	/// <summary>
	/// DomainClass DesignerDiagramClass.
	/// Description for Synedor.PDE.LanguageDSL.DesignerDiagramClass
	/// </summary>
	[DomainObjectId("59ed98b4-8bde-4eec-9495-69aac65fa96e")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.DesignerDiagramClass.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.DesignerDiagramClass.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	public class DesignerDiagramClass : DiagramClass
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// DesignerDiagramClass domain class Id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0x59ed98b4, 0x8bde, 0x4eec, 0x94, 0x95, 0x69, 0xaa, 0xc6, 0x5f, 0xa9, 0x6e);
		
		/// <summary>
		/// Initializes a new instance of DesignerDiagramClass.
		/// </summary>
		/// <param name="store"><see cref="Store"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DesignerDiagramClass(Store store, params PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), propertyAssignments)
		{
		}
		/// <summary>
		/// Initializes a new instance of DesignerDiagramClass.
		/// </summary>
		/// <param name="partition"><see cref="Partition"/> where the element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public DesignerDiagramClass(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion
}
