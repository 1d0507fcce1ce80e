/*
 * Two change rules run at local commit and keep names that derive from other names in step. The
 * embedding-relationship rule copies a changed serialization name to its linked serialized
 * relationship. The domain-role rule updates tracking flags and passes a changed name on to the
 * opposite role, the owning relationship and the property display name. Both rules return early
 * while the store is serializing, or when the element holds any immutability lock.
 */
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// ChangeRule: EmbeddingRelationshipPropertyChanged
	/// DSL Path: MetaDSL.dsl(190,3)
	/// </summary>
	[RuleOn(typeof(Synedor.PDE.LanguageDSL.EmbeddingRelationship), FireTime=TimeToFire.LocalCommit)]
	public partial class EmbeddingRelationshipPropertyChangedRule : ChangeRule
	{
		/// <summary>
		/// Called when any property value is changed.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// The null check comes first because the transaction test reads the element's store. A
			// serializing transaction stops the rule, so values read in from storage are not
			// rewritten.
			if(e.ModelElement != null)
			{
				if(e.ModelElement.Store.TransactionManager.CurrentTransaction != null)
				{
					if(e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
					{
						return;
					}
				}
			}
			if(e.ModelElement == null)
			return;
			
			// Any lock other than None stops the rule, not only one particular kind.
			if(Microsoft.VisualStudio.Modeling.Immutability.ImmutabilityExtensionMethods.GetLocks(e.ModelElement) != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
			return;
			EmbeddingRelationship element =  e.ModelElement as EmbeddingRelationship;
			if (element != null)
			{
				if(e.DomainProperty.Id == AttributedDomainElement.SerializationNameDomainPropertyId)
				{
					SerializedEmbeddingRelationship refElement = element.SerializedEmbeddingRelationship;
					// The values are compared first, so the counterpart is written only when it
					// really differs.
					if( refElement.SerializationName != element.SerializationName)
					{
						refElement.SerializationName = element.SerializationName;
						// If the source still tracks, the counterpart is marked IgnoreOnce,
						// because this rule set the name and not the user. Otherwise the
						// counterpart's tracking is turned off too.
						if (element.IsSerializationNameTracking != TrackingEnum.False)
							refElement.IsSerializationNameTracking = TrackingEnum.IgnoreOnce;
						else
							refElement.IsSerializationNameTracking = TrackingEnum.False;

					}
				}
			}
		}

	}

	/// <summary>
	/// ChangeRule: PropertiesChanged
	/// DSL Path: MetaDSL.dsl(189,3)
	/// </summary>
	[RuleOn(typeof(Synedor.PDE.LanguageDSL.DomainRole), FireTime=TimeToFire.LocalCommit)]
	public partial class DomainRolePropertyChangedRule : ChangeRule
	{
		/// <summary>
		/// Called when any property value is changed.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			if(e.ModelElement != null)
			{
				if(e.ModelElement.Store.TransactionManager.CurrentTransaction != null)
				{
					if(e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
					{
						return;
					}
				}
			}
			if(e.ModelElement == null)
			return;
			
			if(Microsoft.VisualStudio.Modeling.Immutability.ImmutabilityExtensionMethods.GetLocks(e.ModelElement) != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
			return;
			DomainRole element =  e.ModelElement as DomainRole;
			if (element != null)
			{
				if(e.DomainProperty.Id == NamedDomainElement.NameDomainPropertyId)
				{
					// True means the user typed the name, so tracking stops. IgnoreOnce means a
					// rule set the name, so tracking returns to True. For example, a role renamed
					// by this rule on its opposite carries IgnoreOnce; the next firing turns it
					// back to True.
					if (element.IsNameTracking == TrackingEnum.True)
						element.IsNameTracking = TrackingEnum.False;
					else if (element.IsNameTracking == TrackingEnum.IgnoreOnce)
						element.IsNameTracking = TrackingEnum.True;

					if (element.Opposite != null)
					{
						// The opposite role's property name follows this role's name only while
						// its tracking flag is True.
						if (element.Opposite.IsPropertyNameTracking == TrackingEnum.True)
						{
							if (element.Opposite.PropertyName != element.Name)	
							{
								element.Opposite.PropertyName = element.Name;
								element.Opposite.IsPropertyNameTracking = TrackingEnum.IgnoreOnce;
							}
							
						}
					}
					if (element.Relationship.IsNameTracking == TrackingEnum.True)
					{
						string newRelationshipName; 
						// The relationship name is rebuilt by the generator that matches its kind:
						// embedding or reference.
						if (element.Relationship is EmbeddingRelationship)
							newRelationshipName = EmbeddingRelationship.GenerateDomainRelationshipName(element.Relationship);
						else
							newRelationshipName = ReferenceRelationship.GenerateDomainRelationshipName(element.Relationship);
						if (element.Relationship.Name != newRelationshipName)
						{
							element.Relationship.Name = newRelationshipName;
							element.Relationship.IsNameTracking = TrackingEnum.IgnoreOnce;
						}
					}
				}
				else if (e.DomainProperty.Id == DomainRole.PropertyNameDomainPropertyId)
				{
					// This uses the same True-to-False and IgnoreOnce-to-True handling as the Name
					// branch.
					if (element.IsPropertyNameTracking == TrackingEnum.True)
						element.IsPropertyNameTracking = TrackingEnum.False;
					else if (element.IsPropertyNameTracking == TrackingEnum.IgnoreOnce)
						element.IsPropertyNameTracking = TrackingEnum.True;

					if (element.IsPropertyDisplayNameTracking == TrackingEnum.True)
					{
						// The display name is derived from the property name through
						// StringHelper.BreakUpper. It is rewritten only while display-name
						// tracking is True.
						if (element.PropertyDisplayName != StringHelper.BreakUpper(element.PropertyName))
						{
							element.PropertyDisplayName = StringHelper.BreakUpper(element.PropertyName);
							element.IsPropertyDisplayNameTracking = TrackingEnum.IgnoreOnce;
						}
							
					}
				}
				else if (e.DomainProperty.Id == DomainRole.PropertyDisplayNameDomainPropertyId)
				{
					// A direct edit of the display name turns its tracking off, unless a rule made
					// the edit.
					if (element.IsPropertyDisplayNameTracking == TrackingEnum.True)
						element.IsPropertyDisplayNameTracking = TrackingEnum.False;
					else if (element.IsPropertyDisplayNameTracking == TrackingEnum.IgnoreOnce)
						element.IsPropertyDisplayNameTracking = TrackingEnum.True;
				}
				
			}
		}

	}
}
