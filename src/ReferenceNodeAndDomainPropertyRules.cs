/*
 * Three store rules keep the model consistent. Deleting a
 * ReferenceRSNodeReferencesShapeRelationshipNodes link also deletes its ShapeRelationshipNode.
 * Edits to a SerializedDomainProperty's serialization name or representation are pushed to its
 * DomainProperty and its parent collections. A new DomainProperty gets a default String type and a
 * serialization name. Each rule first bails out during a serializing transaction or when the
 * element is locked.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Immutability;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainModel ReferenceRSNodeReferencesShapeRelationshipNodes  OneToZero delete propagation to RelationshipShape
	/// </summary>
	[RuleOn(typeof(ReferenceRSNodeReferencesShapeRelationshipNodes), FireTime=TimeToFire.Inline)]
	public class ReferenceRSNodeReferencesSRNodesDeleteRule : DeletingRule
	{
		/// <summary>
		/// If a ReferenceRSNodeReferencesShapeRelationshipNodes is deleted, its RelationshipShape (ShapeRelationshipNode) is also deleted.
		/// </summary>
		public override void ElementDeleting(ElementDeletingEventArgs e) 
		{
			// The three unbraced ifs nest, so the return runs only when the element exists, a
			// transaction is open and that transaction is serializing.
			if (e.ModelElement != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}
			// Any lock other than Locks.None leaves the model untouched; the null test here also
			// covers the case the nested ifs skipped.
			if (e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			ReferenceRSNodeReferencesShapeRelationshipNodes elementLink = e.ModelElement as ReferenceRSNodeReferencesShapeRelationshipNodes;
			if (elementLink != null)
			{
				// The ShapeRelationshipNode end may already be null, in which case there is
				// nothing to delete.
				if (elementLink.ShapeRelationshipNode != null)
					elementLink.ShapeRelationshipNode.Delete();
			}
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainModel SerializedDomainProperty ChangeRule
	/// </summary>
	[RuleOn(typeof(SerializedDomainProperty), FireTime=TimeToFire.Inline)]
	public class SerializedDomainPropertyChangedRule : ChangeRule
	{
		/// <summary>
		/// If changed - make propagation for SerializedDomainProperty SerializationName <-> (DomainProperty) SerializedDomainProperty DomainProperty.SerializationName
		/// </summary>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// The changed property's id selects which of the two propagations below runs; any
			// other property is ignored.
			DomainPropertyInfo changedProperty = e.DomainProperty;

			if (e.ModelElement != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}
			if (e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			SerializedDomainProperty modelElement = e.ModelElement as SerializedDomainProperty;
			if (modelElement != null)
			{
				//SerializedDomainProperty.SerializationName -> (DomainProperty) SerializedDomainProperty.DomainProperty.SerializationName
				if(changedProperty.Id == SerializedDomainProperty.SerializationNameDomainPropertyId)
				{
					// Tracking state moves on each name change: True becomes False, IgnoreOnce
					// becomes True, and False stays False.
					if(modelElement.IsSerializationNameTracking == TrackingEnum.True)
						modelElement.IsSerializationNameTracking = TrackingEnum.False;
					else if(modelElement.IsSerializationNameTracking == TrackingEnum.IgnoreOnce)
						modelElement.IsSerializationNameTracking = TrackingEnum.True;
					
					// The name and the new tracking value are copied to the DomainProperty only
					// when the names differ, so an equal name leaves it untouched.
					if(modelElement.DomainProperty.SerializationName != modelElement.SerializationName)
					{
						modelElement.DomainProperty.SerializationName = modelElement.SerializationName;
						modelElement.DomainProperty.IsSerializationNameTracking = modelElement.IsSerializationNameTracking;
					}
				}
				else if(changedProperty.Id == SerializedDomainProperty.SerializationRepresentationTypeDomainPropertyId)
				{
					//SerializedDomainProperty.SerializationRepresentationType -> (DomainProperty) SerializedDomainProperty.DomainProperty.SerializationRepresentationType
					modelElement.DomainProperty.SerializationRepresentationType = modelElement.SerializationRepresentationType;
					if(modelElement.SerializationRepresentationType != SerializationRepresentationType.Attribute)
					{
						// Counting down keeps the unvisited indices valid if removing from
						// Attributes drops that parent from ParentAttributedElements; with three
						// parents the indices run 2, 1, 0. Adding before removing keeps the
						// element linked to that parent throughout.
						for(int index = modelElement.ParentAttributedElements.Count -1; index >= 0; index--)
						{
							modelElement.ParentAttributedElements[index].Children.Add(modelElement);
							modelElement.ParentAttributedElements[index].Attributes.Remove(modelElement);
						}
					}
					// This test is the exact opposite of the one above, so only one of the two
					// moves runs per change.
					if(modelElement.SerializationRepresentationType == SerializationRepresentationType.Attribute)
					{
						for(int index = modelElement.ParentEmbeddedElements.Count - 1; index >= 0; index--)
						{
							modelElement.ParentEmbeddedElements[index].Attributes.Add(modelElement);
							modelElement.ParentEmbeddedElements[index].Children.Remove(modelElement);
						}
					}
				}
			}
		}
	}
}
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainModel DomainProperty AddRule
	/// </summary>
	[RuleOn(typeof(DomainProperty), FireTime=TimeToFire.LocalCommit)]
	public class DomainPropertyAddRule : AddRule
	{
		/// <summary>
		/// When a new DomainProperty is added also assign corresponding Serialization of a Property
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// Unlike the inline rules, this one runs at local commit; the guards are the same.
			if (e.ModelElement != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction != null)
			if (e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing)
			{
				return;
			}
			if (e.ModelElement == null || e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			DomainProperty modelElement = e.ModelElement as DomainProperty;
			
			if(modelElement != null)
			{
				//DomainProperty Type cannot be assigned via deserialization; also assign a deserialized intrinsic DomainType
				if(modelElement.Type == null)
				{
					// The first DomainType whose Name is exactly "String" becomes the type; if
					// none matches, Type stays null.
					foreach(DomainType t in modelElement.Element.ParentModelContext.MetaModel.DomainTypes)
					{
						if(t.Name == "String")
						{
							modelElement.Type = t;
							break;
						}
					}
				}
				//initialize:
				//make this name tracking for new DomainProperty	
				modelElement.SerializationName = modelElement.Name;
				// Tracking starts at IgnoreOnce rather than True, and is set after
				// SerializationName has been copied from Name.
				modelElement.IsSerializationNameTracking = TrackingEnum.IgnoreOnce; 
			}
		}
	}
}
