using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypeBaseTypeDescriptor
	/// <summary>
	/// Type descriptor for domain types, created by DomainTypeBaseTypeDescriptionProvider.
	/// </summary>
	public class DomainTypeBaseTypeDescriptor : ElementTypeDescriptor
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent type descriptor.</param>
		/// <param name="selectedElement">The element the descriptor describes.</param>
		public DomainTypeBaseTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent, selectedElement)
		{
		}
	}
	#endregion

	#region DomainRelationshipTypeDescriptor
	/// <summary>
	/// Type descriptor for domain relationships, created by DomainRelationshipTypeDescriptionProvider.
	/// </summary>
	public class DomainRelationshipTypeDescriptor : ElementTypeDescriptor
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent type descriptor.</param>
		/// <param name="selectedElement">The element the descriptor describes.</param>
		public DomainRelationshipTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent, selectedElement)
		{
		}
	}
	#endregion

	#region BaseModelContextTypeDescriptor
	/// <summary>
	/// Type descriptor for model contexts, created by BaseModelContextTypeDescriptionProvider.
	/// </summary>
	public class BaseModelContextTypeDescriptor : ElementTypeDescriptor
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent type descriptor.</param>
		/// <param name="selectedElement">The element the descriptor describes.</param>
		public BaseModelContextTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent, selectedElement)
		{
		}
	}
	#endregion
}
