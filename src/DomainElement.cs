/*
 * Declares an abstract model element class owned by the LanguageDSL domain model, which concrete
 * domain classes extend. Its attributes bind it to that model, to a fixed domain object id and to
 * display name and description resources, and its protected constructor passes the partition and
 * any property assignments straight to ModelElement. Warning 1591 is suppressed here and restored
 * after the namespace, so public members without XML comments give no warnings.
 */
#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Design.Data;
	using DslDiagrams = global::Microsoft.VisualStudio.Modeling.Diagrams;

	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("a7d39201-2729-4434-a67f-89643bfe6c3e")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DomainElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DomainElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
    [CLSCompliant(true)]
	public abstract partial class DomainElement : ModelElement
	{
		/// <summary>
		/// Holds the same identifier as the DomainObjectIdAttribute string above, built field by
		/// field, so both must be changed together to stay equal.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xa7d39201, 0x2729, 0x4434, 0xa6, 0x7f, 0x89, 0x64, 0x3b, 0xfe, 0x6c, 0x3e);
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DomainElement"/> class.
		/// </summary>
		/// <param name="partition">The partition this element should belong to.</param>
		/// <param name="propertyAssignments">A list of property assignments for this element.</param>
		protected DomainElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
}

#pragma warning restore 1591
