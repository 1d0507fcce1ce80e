/*
 * Three store rules run at top-level commit. The first two keep a ReferenceRelationship and its
 * SerializedReferenceRelationship mirror agreeing on serialization names, with the tracking flag
 * on each side. The third detaches and deletes a shape-class node when the link from a shape class
 * to a domain class is deleted. Each rule does nothing while the transaction is serializing or
 * while the element holds any lock. Name copying goes both ways, and each copy is guarded by an
 * inequality check, so an echoed change stops after one round trip.
 */
using Microsoft.VisualStudio.Modeling.Immutability;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedReferenceRelationshipChangedRule rule class
	/// <summary>
	/// SerializedReferenceRelationship.IsSerializationNameTracking changed rule.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOnAttribute(typeof(global::Synedor.PDE.LanguageDSL.SerializedReferenceRelationship), FireTime=global::Microsoft.VisualStudio.Modeling.TimeToFire.TopLevelCommit)]
	public class SerializedReferenceRelationshipChangedRule : global::Microsoft.VisualStudio.Modeling.ChangeRule
	{
		#region ChangeRule overrides
		
		/// <summary>
		/// IsSerializationNameTracking property value change rule method.
		/// </summary>
		public override void ElementPropertyChanged(global::Microsoft.VisualStudio.Modeling.ElementPropertyChangedEventArgs e)
		{
			// Don't propagate while serializing.
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction != null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}

			// Ignore this event if the element is currently locked.
			if(e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
			{
				// Any lock value other than None ends the rule, whatever kind it is. A null
				// element also ends here, so the code below can dereference e.ModelElement.
				return;
			}
			Synedor.PDE.LanguageDSL.SerializedReferenceRelationship element = e.ModelElement as SerializedReferenceRelationship;
			// Only a change to the serialization name is handled. A change to the tracking flag
			// alone, such as the one written by the other rule, falls through without effect.
			if (element != null && e.DomainProperty.Id == Synedor.PDE.LanguageDSL.SerializationClass.SerializationNameDomainPropertyId)
			{
				// Update the tracking flags
				if (element.IsSerializationNameTracking == TrackingEnum.True)
				{
					// A direct edit of a tracked name turns tracking off. For example, True with a
					// new name becomes False, and that False is then copied to the
					// ReferenceRelationship below.
					element.IsSerializationNameTracking = TrackingEnum.False;
				}
				else if (element.IsSerializationNameTracking == TrackingEnum.IgnoreOnce)
				{
					// IgnoreOnce is set by ReferenceRelationshipPropertyChangedRule when it pushes
					// a name here. Seeing it once restores True, so a mirrored name keeps tracking
					// instead of being treated as an edit.
					element.IsSerializationNameTracking = TrackingEnum.True;
				}
				
				// Writing back only when the names differ stops the ping-pong: after the other
				// rule has copied the name here, the two already match and nothing is written.
				if (element.ReferenceRelationship.SerializationName != element.SerializationName)
				{
					element.ReferenceRelationship.SerializationName = element.SerializationName;
					// The flag is copied along with the name, so both sides end with the same
					// tracking state.
					element.ReferenceRelationship.IsSerializationNameTracking = element.IsSerializationNameTracking;
				}
			}
		}
		#endregion
	}
	#endregion
	
	#region ReferenceRelationshipPropertyChangedRule rule class
	/// <summary>
	/// ReferenceRelationship  property change rule.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOnAttribute(typeof(global::Synedor.PDE.LanguageDSL.ReferenceRelationship), FireTime=global::Microsoft.VisualStudio.Modeling.TimeToFire.TopLevelCommit)]
	public class ReferenceRelationshipPropertyChangedRule : global::Microsoft.VisualStudio.Modeling.ChangeRule
	{
		#region ChangeRule overrides
		
		/// <summary>
		/// ChangeRule that is called when any property value in ReferenceRelationship changes.
		/// </summary>
		/// <param name="e">Event args.</param>
		public override void ElementPropertyChanged(global::Microsoft.VisualStudio.Modeling.ElementPropertyChangedEventArgs e)
		{
			// Don't propagate while serializing.
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction != null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}

			// Ignore this event if the element is currently locked.
			if(e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
			{
				return;
			}
			Synedor.PDE.LanguageDSL.ReferenceRelationship element = e.ModelElement as ReferenceRelationship;
			if (element != null)
			{
				if (e.DomainProperty.Id == Synedor.PDE.LanguageDSL.AttributedDomainElement.SerializationNameDomainPropertyId)
				{
					Synedor.PDE.LanguageDSL.SerializedReferenceRelationship mirror = element.SerializedReferenceRelationship;
					// mirror.SerializationName is checked to prevent ping-pong
					if (mirror.SerializationName != element.SerializationName)
					{
						// Tracking True becomes IgnoreOnce on the mirror, and the mirror's own
						// rule turns it back into True. A False value is copied unchanged, so an
						// untracked name stays untracked.
						mirror.SerializationName = element.SerializationName;
						if (element.IsSerializationNameTracking != TrackingEnum.False)
						{
							mirror.IsSerializationNameTracking = TrackingEnum.IgnoreOnce;
						}
						else
						{
							mirror.IsSerializationNameTracking = TrackingEnum.False;
						}
					}
				}
				else if (e.DomainProperty.Id == Synedor.PDE.LanguageDSL.ReferenceRelationship.SerializationAttributeNameDomainPropertyId)
				{
					Synedor.PDE.LanguageDSL.SerializedReferenceRelationship mirror = element.SerializedReferenceRelationship;
					// Every serialized role of the mirror takes the same attribute name. An empty
					// collection leaves nothing changed.
					foreach (Synedor.PDE.LanguageDSL.SerializedDomainRole serializedDomainRole in mirror.SerializedDomainRoles)
					{
						serializedDomainRole.SerializationAttributeName = element.SerializationAttributeName;
					}
				}
				else if (e.DomainProperty.Id == Synedor.PDE.LanguageDSL.ReferenceRelationship.SerializationSourceNameDomainPropertyId)
				{
					// Only the source end's serialized roles get the source name. The target
					// branch below does the same for the target end.
					foreach (Synedor.PDE.LanguageDSL.SerializedDomainRole serializedSourceRole in element.Source.SerializedDomainRoles)
					{
						serializedSourceRole.SerializationName = element.SerializationSourceName;
					}
				}
				else if (e.DomainProperty.Id == Synedor.PDE.LanguageDSL.ReferenceRelationship.SerializationTargetNameDomainPropertyId)
				{
					foreach (Synedor.PDE.LanguageDSL.SerializedDomainRole serializedTargetRole in element.Target.SerializedDomainRoles)
					{
						serializedTargetRole.SerializationName = element.SerializationTargetName;
					}
				}
			}
		}
		#endregion
	}
	#endregion
	
	#region ShapeClassReferencesDomainClassDeleteRule rule class
	/// <summary>
	/// ShapeClassReferencesDomainClass delete rule.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.RuleOnAttribute(typeof(global::Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass), FireTime=global::Microsoft.VisualStudio.Modeling.TimeToFire.TopLevelCommit)]
	public class ShapeClassReferencesDomainClassDeleteRule : global::Microsoft.VisualStudio.Modeling.DeletingRule
	{
		#region DeletingRule overrides
		
		/// <summary>
		/// Rule that fires when ShapeClassReferencesDomainClass is deleted.
		/// </summary>
		/// <param name="e">Event args.</param>
		public override void ElementDeleting(global::Microsoft.VisualStudio.Modeling.ElementDeletingEventArgs e)
		{
			// Don't propagate while serializing.
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction != null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}
			
			// Ignore this event if the element is currently locked.
			if(e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
			{
				return;
			}
			Synedor.PDE.LanguageDSL.ShapeClassReferencesDomainClass link = e.ModelElement as ShapeClassReferencesDomainClass;
			if (link != null)
			{
				// Delete the corresponding node
				Synedor.PDE.LanguageDSL.PresentationDomainClassElement shapeClass = link.ShapeClass;
				ShapeClassNode shapeNode = shapeClass.ShapeClassNode;
				global::Synedor.PDE.LanguageDSL.DomainClass domainClass = link.DomainClass;
				// Only the first tree node that is an element holder is examined. The shape node
				// is removed from it if present, and the loop stops there even when it was not
				// present.
				foreach (TreeNode treeNode in domainClass.DomainModelTreeNodes)
				{
					if (treeNode.IsElementHolder)
					{
						if (treeNode.ShapeClassNodes.Contains(shapeNode))
						{
							treeNode.ShapeClassNodes.Remove(shapeNode);
						}
						break;
					}
				}
				// The shape node is deleted even when no element-holder node was found, so it
				// never outlives its shape-class-to-domain-class link.
				shapeNode.Delete();
			}
		}
		#endregion
	}
	#endregion
}
