using System.Linq;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Handles TrackingNameAttribute
	/// </summary>
	[RuleOn(typeof(DomainRelationship), FireTime=TimeToFire.TopLevelCommit)]
	public class DomainRelationshipPropertyChangedRule : ChangeRule
	{
		/// <summary>
		/// ElementPropertyChangedRule
		/// </summary>
		/// <param name="e"></param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// Skip while the store is deserializing, so loaded names and tracking flags are kept
			// as stored.
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction != null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
				return;

			if (e.ModelElement == null)
				return;
			
			// Locked elements are left alone, so neither the relationship nor its roles change.
			if (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;

			DomainRelationship domElement = e.ModelElement as DomainRelationship;

			if (domElement != null)
			{
				if (e.DomainProperty.Id == NamedDomainElement.NameDomainPropertyId)
				{
                    //if the rename operation was triggered from the explorer,
                    //disable name tracking 
                    if (domElement.IsNameTracking == TrackingEnum.True)
                    {
                        // A rename of a tracking relationship that this rule did not set turns its
                        // own tracking off.
                        domElement.IsNameTracking = TrackingEnum.False;
                    }
                    //if TrackingName has the value IgnoreOnce, this means that the property change
                    //was triggered by this rule, so reset the value to true
                    else if (domElement.IsNameTracking == TrackingEnum.IgnoreOnce)
                    {
                        domElement.IsNameTracking = TrackingEnum.True;
                    }
					
					// Only roles still tracking and whose name differs are renamed; the rest keep
					// their own names.
					foreach (DomainRole item in domElement.RolesPlayed)
					{
						if (item.IsNameTracking == TrackingEnum.True)
						{
							if (item.Name != domElement.Name)
							{
								item.Name = domElement.Name;
								// IgnoreOnce makes the role's own change rule restore tracking
								// instead of turning it off.
								item.IsNameTracking = TrackingEnum.IgnoreOnce; // this role has already been updated so no reason to update it again
							}
						}
					}
				}
				else if (e.DomainProperty.Id == GeneratedDomainElement.InheritanceModifierDomainPropertyId)
				{
					// check whether the property has changed from or to abstract
					if ((InheritanceModifier)e.NewValue == InheritanceModifier.Abstract ||
						(InheritanceModifier)e.OldValue == InheritanceModifier.Abstract)
					{
						// Both a switch to abstract and a switch away from it change how derived
						// elements serialize their roles.
						SerializationHelper.UpdateDerivedElementsSerializationDomainRoles(domElement.Source.RolePlayer);
					}
				}
			}
		}

	}
}
