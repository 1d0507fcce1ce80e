/*
 * Pairs a dependency-analysis link with its category: the relationship and role info go to the
 * DependencyOriginItem base, while the link and category are stored here and exposed read-only,
 * and the link's two ends are looked up through it.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Immutability;
using Microsoft.VisualStudio.Modeling.Validation;
namespace Synedor.PDE.LanguageDSL.Modeling
{
	/// <summary>
	/// A task representation from dependency analysis
	/// </summary>
	public class DependencyItem : DependencyOriginItem
	{
		public DependencyItem(ElementLink elementLink, DependencyItemCategory category,
			DomainRelationshipInfo relationshipInfo,
			DomainRoleInfo roleInfo)
			: base(relationshipInfo, roleInfo)
		{
			this.elementLink = elementLink;			
			this.itemCategory = category;
		}	
		#region Public Properties
		public DependencyItemCategory Category
		{
			get { return itemCategory; }
		}
		public ElementLink ElementLink
		{
			get
			{
				return elementLink;
			}
		}
		public ModelElement SourceElement
		{
			get
			{
				// Source and target are resolved from the stored link on every read through the
				// static DomainRoleInfo helpers, not cached.
				return DomainRoleInfo.GetSourceRolePlayer(this.ElementLink);
			}
		}
		public ModelElement TargetElement
		{
			get
			{
				return DomainRoleInfo.GetTargetRolePlayer(this.ElementLink);
			}
		}
		#endregion
		#region Member variables
		private DependencyItemCategory itemCategory;
		private ElementLink elementLink;		
		#endregion
	}
}
