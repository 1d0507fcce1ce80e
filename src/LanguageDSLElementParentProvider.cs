namespace Synedor.PDE.LanguageDSL
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using Synedor.PDE.LanguageDSL;
	
	
	#region Element Parents
	
	/// <summary>
	/// <para>Provides methods to find the embedding parent of model elements.</para>
	/// <para>The purpose of this class is to find the parent of a particular type for any model element.</para>
	/// </summary>
	public class LanguageDSLElementParentProvider
	{
		/// <summary>
		/// Backing field for Instance; stays null until the property is first read.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static LanguageDSLElementParentProvider elementParentProvider = null;

		#region Properties
		/// <summary>
		/// Gets the singleton instance for this provider.
		/// </summary>
		/// <value>The singleton instance.</value>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static LanguageDSLElementParentProvider Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The provider is created on first access and the same instance is returned from
				// then on.
				if (elementParentProvider == null)
				{
					elementParentProvider = new LanguageDSLElementParentProvider();
				}
				return elementParentProvider;
			}
		}
		#endregion
    
		/// <summary>
		/// Private constructor for the singleton class.
		/// </summary>
		private LanguageDSLElementParentProvider()
		{
		}

		/// <summary>
		/// Walks up embedding parents and returns the first MetaModel met. The search starts at the
		/// parent, so a MetaModel passed in is not returned as itself. The result is null when the
		/// chain ends, or hits an element type the dispatcher does not know, before a MetaModel is
		/// reached.
		/// </summary>
		public ModelElement GetEmbeddingDomainModel(ModelElement modelElement)
		{
			ModelElement current = GetEmbeddingParent(modelElement);
			// Each step uses the single-parent rule of the typed overloads, so an element with
			// zero or several inbound embedding links ends the walk.
			while(current != null)
			{
				if(current is MetaModel)
					return current as MetaModel;
				current = GetEmbeddingParent(current);
			}			
			return null;
		}

		/// <summary>
		/// Routes the element to the typed overload for its runtime type. The first matching check
		/// wins, so a type that derives from another listed type must be checked before its base,
		/// or it will be resolved through the base's embedding relationship. A null element or an
		/// unlisted type returns null.
		/// </summary>
		public ModelElement GetEmbeddingParent(ModelElement modelElement)
		{
			if (modelElement is Synedor.PDE.LanguageDSL.DomainClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainClass)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.PresentationElementClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.PresentationElementClass)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainRelationship)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainRelationship)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainModel)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedIdProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedIdProperty)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.RootDiagramNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.RootDiagramNode)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainProperty)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseModelContext)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseModelContext)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainRole)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainRole)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializationClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializationClass)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainRole)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainRole)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.CreditItem)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.CreditItem)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.InformationItem)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.InformationItem)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainProperty)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseMetaModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseMetaModel)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseViewContext)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseViewContext)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.MetaModelLibrary)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.MetaModelLibrary)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.PropertyGridEditor)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.PropertyGridEditor)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainModelTreeView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainModelTreeView)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.View)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.View)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.ModelTree)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.ModelTree)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramClass)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.EnumerationLiteral)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.EnumerationLiteral)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.Validation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.Validation)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializationModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializationModel)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramClassView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramClassView)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramView)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.AdditionalInformation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.AdditionalInformation)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.FurtherInformation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.FurtherInformation)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainType)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainType)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.ModelTreeNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.ModelTreeNode)); 
			else if (modelElement is Synedor.PDE.LanguageDSL.Credits)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.Credits)); 
			else 
				return null;
		}

		/// <summary>
		/// Routes the element to the typed overload that searches upwards for an ancestor whose
		/// domain class derives from parentTypeDomainClassId. The same ordering rule applies as in
		/// the single-argument dispatcher. A null or unlisted element returns null.
		/// </summary>
		public ModelElement GetEmbeddingParent(ModelElement modelElement, Guid parentTypeDomainClassId)
		{
			if (modelElement is Synedor.PDE.LanguageDSL.DomainClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainClass), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.PresentationElementClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.PresentationElementClass), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainRelationship)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainRelationship), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainModel), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedIdProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedIdProperty), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.RootDiagramNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.RootDiagramNode), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainProperty), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseModelContext)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseModelContext), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainRole)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainRole), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializationClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializationClass), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializedDomainRole)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializedDomainRole), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.CreditItem)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.CreditItem), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.InformationItem)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.InformationItem), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainProperty)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainProperty), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.EmbeddingDiagramNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.EmbeddingDiagramNode), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseMetaModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseMetaModel), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.BaseViewContext)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.BaseViewContext), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.MetaModelLibrary)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.MetaModelLibrary), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.PropertyGridEditor)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.PropertyGridEditor), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainModelTreeView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainModelTreeView), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.View)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.View), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.ModelTree)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.ModelTree), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramClass)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramClass), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.EnumerationLiteral)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.EnumerationLiteral), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.Validation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.Validation), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.SerializationModel)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.SerializationModel), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramClassView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramClassView), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DiagramView)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DiagramView), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.AdditionalInformation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.AdditionalInformation), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.FurtherInformation)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.FurtherInformation), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.DomainType)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.DomainType), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.ModelTreeNode)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.ModelTreeNode), parentTypeDomainClassId); 
			else if (modelElement is Synedor.PDE.LanguageDSL.Credits)
				return GetEmbeddingParent((modelElement as Synedor.PDE.LanguageDSL.Credits), parentTypeDomainClassId); 
			else 
				return null;
		}
    
		/// <summary>
		/// Returns the LibraryModelContext that embeds this DomainClass, or null.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainClass modelElement)
		{	System.Collections.Generic.IList<LibraryModelContextHasClasses> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasClasses>(modelElement, LibraryModelContextHasClasses.DomainClassDomainRoleId);
			// There are 0..* inbound relationships to DomainClass through relationship LibraryModelContextHasClasses.
			if (relationships.Count == 1 )
			{	
				LibraryModelContextHasClasses relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.LibraryModelContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainClass until it finds an ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainClass modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<LibraryModelContextHasClasses> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasClasses>(modelElement, LibraryModelContextHasClasses.DomainClassDomainRoleId);
			// As in the single-parent lookup, zero or several links end the search with null.
			if( relationships.Count == 1)
			{	
				LibraryModelContextHasClasses relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type LibraryModelContextHasClasses from DomainClass.
					if(relationship.LibraryModelContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.LibraryModelContext;
					else
					{
						// The parent does not match, so the search continues from it. It ends with
						// null at the first element that has no single embedding parent.
						ModelElement parent = GetEmbeddingParent(relationship.LibraryModelContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the DiagramClass that embeds this PresentationElementClass, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.PresentationElementClass modelElement)
		{	System.Collections.Generic.IList<DiagramClassHasPresentationElements> relationships = DomainRoleInfo.GetElementLinks<DiagramClassHasPresentationElements>(modelElement, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId);
			// There are 0..* inbound relationships to PresentationElementClass through relationship DiagramClassHasPresentationElements.
			if (relationships.Count == 1 )
			{	
				DiagramClassHasPresentationElements relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DiagramClass;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this PresentationElementClass to the nearest ancestor of the requested
		/// domain class, starting with its DiagramClass.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.PresentationElementClass modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DiagramClassHasPresentationElements> relationships = DomainRoleInfo.GetElementLinks<DiagramClassHasPresentationElements>(modelElement, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId);
			if( relationships.Count == 1)
			{	
				DiagramClassHasPresentationElements relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DiagramClassHasPresentationElements from PresentationElementClass.
					if(relationship.DiagramClass.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DiagramClass;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DiagramClass, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the LibraryModelContext that embeds this DomainRelationship, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainRelationship modelElement)
		{	System.Collections.Generic.IList<LibraryModelContextHasRelationships> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasRelationships>(modelElement, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId);
			// There are 0..* inbound relationships to DomainRelationship through relationship LibraryModelContextHasRelationships.
			if (relationships.Count == 1 )
			{	
				LibraryModelContextHasRelationships relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.LibraryModelContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainRelationship to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainRelationship modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<LibraryModelContextHasRelationships> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasRelationships>(modelElement, LibraryModelContextHasRelationships.DomainRelationshipDomainRoleId);
			if( relationships.Count == 1)
			{	
				LibraryModelContextHasRelationships relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type LibraryModelContextHasRelationships from DomainRelationship.
					if(relationship.LibraryModelContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.LibraryModelContext;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.LibraryModelContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the SerializationModel that embeds this SerializedDomainModel, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainModel modelElement)
		{	System.Collections.Generic.IList<SerializationModelHasSerializedDomainModel> relationships = DomainRoleInfo.GetElementLinks<SerializationModelHasSerializedDomainModel>(modelElement, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId);
			// There are 0..* inbound relationships to SerializedDomainModel through relationship SerializationModelHasSerializedDomainModel.
			if (relationships.Count == 1 )
			{	
				SerializationModelHasSerializedDomainModel relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SerializationModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializedDomainModel to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainModel modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<SerializationModelHasSerializedDomainModel> relationships = DomainRoleInfo.GetElementLinks<SerializationModelHasSerializedDomainModel>(modelElement, SerializationModelHasSerializedDomainModel.SerializedDomainModelDomainRoleId);
			if( relationships.Count == 1)
			{	
				SerializationModelHasSerializedDomainModel relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type SerializationModelHasSerializedDomainModel from SerializedDomainModel.
					if(relationship.SerializationModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SerializationModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.SerializationModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the SerializationClass that owns this id property, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedIdProperty modelElement)
		{	System.Collections.Generic.IList<SerializationClassHasIdProperty> relationships = DomainRoleInfo.GetElementLinks<SerializationClassHasIdProperty>(modelElement, SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId);
			// There are 0..* inbound relationships to SerializedIdProperty through relationship SerializationClassHasIdProperty.
			if (relationships.Count == 1 )
			{	
				SerializationClassHasIdProperty relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SerializationClass;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializedIdProperty to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedIdProperty modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<SerializationClassHasIdProperty> relationships = DomainRoleInfo.GetElementLinks<SerializationClassHasIdProperty>(modelElement, SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId);
			if( relationships.Count == 1)
			{	
				SerializationClassHasIdProperty relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type SerializationClassHasIdProperty from SerializedIdProperty.
					if(relationship.SerializationClass.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SerializationClass;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.SerializationClass, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the DiagramClassView that holds this root node, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.RootDiagramNode modelElement)
		{	System.Collections.Generic.IList<DiagramClassViewHasRootDiagramNodes> relationships = DomainRoleInfo.GetElementLinks<DiagramClassViewHasRootDiagramNodes>(modelElement, DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId);
			// There are 0..* inbound relationships to RootDiagramNode through relationship DiagramClassViewHasRootDiagramNodes.
			if (relationships.Count == 1 )
			{	
				DiagramClassViewHasRootDiagramNodes relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DiagramClassView;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this RootDiagramNode to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.RootDiagramNode modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DiagramClassViewHasRootDiagramNodes> relationships = DomainRoleInfo.GetElementLinks<DiagramClassViewHasRootDiagramNodes>(modelElement, DiagramClassViewHasRootDiagramNodes.RootDiagramNodeDomainRoleId);
			if( relationships.Count == 1)
			{	
				DiagramClassViewHasRootDiagramNodes relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DiagramClassViewHasRootDiagramNodes from RootDiagramNode.
					if(relationship.DiagramClassView.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DiagramClassView;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DiagramClassView, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the SerializationClass that owns this serialized property, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty modelElement)
		{	System.Collections.Generic.IList<SerializationClassHasProperties> relationships = DomainRoleInfo.GetElementLinks<SerializationClassHasProperties>(modelElement, SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId);
			// There are 0..* inbound relationships to SerializedDomainProperty through relationship SerializationClassHasProperties.
			if (relationships.Count == 1 )
			{	
				SerializationClassHasProperties relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SerializationClass;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializedDomainProperty to the nearest ancestor of the requested
		/// domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<SerializationClassHasProperties> relationships = DomainRoleInfo.GetElementLinks<SerializationClassHasProperties>(modelElement, SerializationClassHasProperties.SerializedDomainPropertyDomainRoleId);
			if( relationships.Count == 1)
			{	
				SerializationClassHasProperties relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type SerializationClassHasProperties from SerializedDomainProperty.
					if(relationship.SerializationClass.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SerializationClass;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.SerializationClass, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this model context, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseModelContext modelElement)
		{	System.Collections.Generic.IList<MetaModelHasModelContexts> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(modelElement, MetaModelHasModelContexts.BaseModelContextDomainRoleId);
			// There are 0..* inbound relationships to BaseModelContext through relationship MetaModelHasModelContexts.
			if (relationships.Count == 1 )
			{	
				MetaModelHasModelContexts relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this BaseModelContext to the nearest ancestor of the requested domain class,
		/// starting with its MetaModel.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseModelContext modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasModelContexts> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasModelContexts>(modelElement, MetaModelHasModelContexts.BaseModelContextDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasModelContexts relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasModelContexts from BaseModelContext.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the DomainRelationship that owns this role through its Role end, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainRole modelElement)
		{	System.Collections.Generic.IList<DomainRelationshipHasRoles> relationships = DomainRoleInfo.GetElementLinks<DomainRelationshipHasRoles>(modelElement, DomainRelationshipHasRoles.RoleDomainRoleId);
			// There are 0..* inbound relationships to DomainRole through relationship DomainRelationshipHasRoles.
			if (relationships.Count == 1 )
			{	
				DomainRelationshipHasRoles relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.Relationship;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainRole to the nearest ancestor of the requested domain class,
		/// starting with its relationship.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainRole modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DomainRelationshipHasRoles> relationships = DomainRoleInfo.GetElementLinks<DomainRelationshipHasRoles>(modelElement, DomainRelationshipHasRoles.RoleDomainRoleId);
			if( relationships.Count == 1)
			{	
				DomainRelationshipHasRoles relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DomainRelationshipHasRoles from DomainRole.
					if(relationship.Relationship.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.Relationship;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.Relationship, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the SerializationModel that embeds this SerializationClass, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializationClass modelElement)
		{	System.Collections.Generic.IList<SerializationModelHasChildren> relationships = DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(modelElement, SerializationModelHasChildren.SerializationClassDomainRoleId);
			// There are 0..* inbound relationships to SerializationClass through relationship SerializationModelHasChildren.
			if (relationships.Count == 1 )
			{	
				SerializationModelHasChildren relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SerializationModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializationClass to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializationClass modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<SerializationModelHasChildren> relationships = DomainRoleInfo.GetElementLinks<SerializationModelHasChildren>(modelElement, SerializationModelHasChildren.SerializationClassDomainRoleId);
			if( relationships.Count == 1)
			{	
				SerializationModelHasChildren relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type SerializationModelHasChildren from SerializationClass.
					if(relationship.SerializationModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SerializationModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.SerializationModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the serialized relationship that owns this serialized role, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainRole modelElement)
		{	System.Collections.Generic.IList<SerializedRelationshipHasSerializedDomainRoles> relationships = DomainRoleInfo.GetElementLinks<SerializedRelationshipHasSerializedDomainRoles>(modelElement, SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId);
			// There are 0..* inbound relationships to SerializedDomainRole through relationship SerializedRelationshipHasSerializedDomainRoles.
			if (relationships.Count == 1 )
			{	
				SerializedRelationshipHasSerializedDomainRoles relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SerializedRelationship;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializedDomainRole to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializedDomainRole modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<SerializedRelationshipHasSerializedDomainRoles> relationships = DomainRoleInfo.GetElementLinks<SerializedRelationshipHasSerializedDomainRoles>(modelElement, SerializedRelationshipHasSerializedDomainRoles.SerializedDomainRoleDomainRoleId);
			if( relationships.Count == 1)
			{	
				SerializedRelationshipHasSerializedDomainRoles relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type SerializedRelationshipHasSerializedDomainRoles from SerializedDomainRole.
					if(relationship.SerializedRelationship.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SerializedRelationship;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.SerializedRelationship, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the Credits element that holds this item, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.CreditItem modelElement)
		{	System.Collections.Generic.IList<CreditsHasCreditItems> relationships = DomainRoleInfo.GetElementLinks<CreditsHasCreditItems>(modelElement, CreditsHasCreditItems.CreditItemDomainRoleId);
			// There are 0..* inbound relationships to CreditItem through relationship CreditsHasCreditItems.
			if (relationships.Count == 1 )
			{	
				CreditsHasCreditItems relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.Credits;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this CreditItem to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.CreditItem modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<CreditsHasCreditItems> relationships = DomainRoleInfo.GetElementLinks<CreditsHasCreditItems>(modelElement, CreditsHasCreditItems.CreditItemDomainRoleId);
			if( relationships.Count == 1)
			{	
				CreditsHasCreditItems relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type CreditsHasCreditItems from CreditItem.
					if(relationship.Credits.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.Credits;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.Credits, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the FurtherInformation element that holds this item, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.InformationItem modelElement)
		{	System.Collections.Generic.IList<FurtherInformationHasInformationItems> relationships = DomainRoleInfo.GetElementLinks<FurtherInformationHasInformationItems>(modelElement, FurtherInformationHasInformationItems.InformationItemDomainRoleId);
			// There are 0..* inbound relationships to InformationItem through relationship FurtherInformationHasInformationItems.
			if (relationships.Count == 1 )
			{	
				FurtherInformationHasInformationItems relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.FurtherInformation;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this InformationItem to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.InformationItem modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<FurtherInformationHasInformationItems> relationships = DomainRoleInfo.GetElementLinks<FurtherInformationHasInformationItems>(modelElement, FurtherInformationHasInformationItems.InformationItemDomainRoleId);
			if( relationships.Count == 1)
			{	
				FurtherInformationHasInformationItems relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type FurtherInformationHasInformationItems from InformationItem.
					if(relationship.FurtherInformation.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.FurtherInformation;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.FurtherInformation, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// The parent is whatever element plays the DomainElement end of
		/// AttributedDomainElementHasProperties, so its type can vary. Null is returned unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainProperty modelElement)
		{	System.Collections.Generic.IList<AttributedDomainElementHasProperties> relationships = DomainRoleInfo.GetElementLinks<AttributedDomainElementHasProperties>(modelElement, AttributedDomainElementHasProperties.DomainPropertyDomainRoleId);
			// There are 0..* inbound relationships to DomainProperty through relationship AttributedDomainElementHasProperties.
			if (relationships.Count == 1 )
			{	
				AttributedDomainElementHasProperties relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DomainElement;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainProperty to the nearest ancestor of the requested domain class.
		/// Because the parent's type varies, the next step depends on which overload matches it.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainProperty modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<AttributedDomainElementHasProperties> relationships = DomainRoleInfo.GetElementLinks<AttributedDomainElementHasProperties>(modelElement, AttributedDomainElementHasProperties.DomainPropertyDomainRoleId);
			if( relationships.Count == 1)
			{	
				AttributedDomainElementHasProperties relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type AttributedDomainElementHasProperties from DomainProperty.
					if(relationship.DomainElement.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DomainElement;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DomainElement, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Diagram nodes nest inside other diagram nodes. The parent is the Source end of the
		/// self-relationship, found by looking this node up at the Target end. Null is returned
		/// unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode modelElement)
		{	System.Collections.Generic.IList<EmbeddingDiagramNodeHasEmbeddingDiagramNodes> relationships = DomainRoleInfo.GetElementLinks<EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(modelElement, EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId);
			// There are 0..* inbound relationships to EmbeddingDiagramNode through relationship EmbeddingDiagramNodeHasEmbeddingDiagramNodes.
			if (relationships.Count == 1 )
			{	
				EmbeddingDiagramNodeHasEmbeddingDiagramNodes relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.SourceEmbeddingDiagramNode;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs through enclosing diagram nodes, one Source link at a time, until a node of the
		/// requested domain class is found. The outermost node is a RootDiagramNode, whose search
		/// goes on through its DiagramClassView.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.EmbeddingDiagramNode modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<EmbeddingDiagramNodeHasEmbeddingDiagramNodes> relationships = DomainRoleInfo.GetElementLinks<EmbeddingDiagramNodeHasEmbeddingDiagramNodes>(modelElement, EmbeddingDiagramNodeHasEmbeddingDiagramNodes.TargetEmbeddingDiagramNodeDomainRoleId);
			if( relationships.Count == 1)
			{	
				EmbeddingDiagramNodeHasEmbeddingDiagramNodes relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type EmbeddingDiagramNodeHasEmbeddingDiagramNodes from EmbeddingDiagramNode.
					if(relationship.SourceEmbeddingDiagramNode.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.SourceEmbeddingDiagramNode;
					else
					{
						ModelElement parent = GetEmbeddingParent((ModelElement)relationship.SourceEmbeddingDiagramNode, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// The parent is the MetaModelLibrary that imports this model, not a containing MetaModel.
		/// Null is returned unless exactly one import link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseMetaModel modelElement)
		{	System.Collections.Generic.IList<MetaModelLibraryHasImportedLibrary> relationships = DomainRoleInfo.GetElementLinks<MetaModelLibraryHasImportedLibrary>(modelElement, MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId);
			// There are 0..* inbound relationships to BaseMetaModel through relationship MetaModelLibraryHasImportedLibrary.
			if (relationships.Count == 1 )
			{	
				MetaModelLibraryHasImportedLibrary relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModelLibrary;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this BaseMetaModel through the importing library to the nearest ancestor of
		/// the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseMetaModel modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelLibraryHasImportedLibrary> relationships = DomainRoleInfo.GetElementLinks<MetaModelLibraryHasImportedLibrary>(modelElement, MetaModelLibraryHasImportedLibrary.BaseMetaModelDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelLibraryHasImportedLibrary relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelLibraryHasImportedLibrary from BaseMetaModel.
					if(relationship.MetaModelLibrary.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModelLibrary;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModelLibrary, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the View that embeds this view context, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseViewContext modelElement)
		{	System.Collections.Generic.IList<ViewHasViewContexts> relationships = DomainRoleInfo.GetElementLinks<ViewHasViewContexts>(modelElement, ViewHasViewContexts.BaseViewContextDomainRoleId);
			// There are 0..* inbound relationships to BaseViewContext through relationship ViewHasViewContexts.
			if (relationships.Count == 1 )
			{	
				ViewHasViewContexts relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.View;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this BaseViewContext to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.BaseViewContext modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<ViewHasViewContexts> relationships = DomainRoleInfo.GetElementLinks<ViewHasViewContexts>(modelElement, ViewHasViewContexts.BaseViewContextDomainRoleId);
			if( relationships.Count == 1)
			{	
				ViewHasViewContexts relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type ViewHasViewContexts from BaseViewContext.
					if(relationship.View.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.View;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.View, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that lists this library, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.MetaModelLibrary modelElement)
		{	System.Collections.Generic.IList<MetaModelHasMetaModelLibraries> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasMetaModelLibraries>(modelElement, MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId);
			// There are 0..* inbound relationships to MetaModelLibrary through relationship MetaModelHasMetaModelLibraries.
			if (relationships.Count == 1 )
			{	
				MetaModelHasMetaModelLibraries relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this MetaModelLibrary to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.MetaModelLibrary modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasMetaModelLibraries> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasMetaModelLibraries>(modelElement, MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasMetaModelLibraries relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasMetaModelLibraries from MetaModelLibrary.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this editor, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.PropertyGridEditor modelElement)
		{	System.Collections.Generic.IList<MetaModelHasPropertyGridEditors> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(modelElement, MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId);
			// There are 0..* inbound relationships to PropertyGridEditor through relationship MetaModelHasPropertyGridEditors.
			if (relationships.Count == 1 )
			{	
				MetaModelHasPropertyGridEditors relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this PropertyGridEditor to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.PropertyGridEditor modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasPropertyGridEditors> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasPropertyGridEditors>(modelElement, MetaModelHasPropertyGridEditors.PropertyGridEditorDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasPropertyGridEditors relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasPropertyGridEditors from PropertyGridEditor.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the view context that embeds this tree view, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainModelTreeView modelElement)
		{	System.Collections.Generic.IList<ViewContextHasDomainModelTreeView> relationships = DomainRoleInfo.GetElementLinks<ViewContextHasDomainModelTreeView>(modelElement, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId);
			// There are 0..* inbound relationships to DomainModelTreeView through relationship ViewContextHasDomainModelTreeView.
			if (relationships.Count == 1 )
			{	
				ViewContextHasDomainModelTreeView relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.ViewContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainModelTreeView to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainModelTreeView modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<ViewContextHasDomainModelTreeView> relationships = DomainRoleInfo.GetElementLinks<ViewContextHasDomainModelTreeView>(modelElement, ViewContextHasDomainModelTreeView.DomainModelTreeViewDomainRoleId);
			if( relationships.Count == 1)
			{	
				ViewContextHasDomainModelTreeView relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type ViewContextHasDomainModelTreeView from DomainModelTreeView.
					if(relationship.ViewContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.ViewContext;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.ViewContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this View, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.View modelElement)
		{	System.Collections.Generic.IList<MetaModelHasView> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasView>(modelElement, MetaModelHasView.ViewDomainRoleId);
			// There are 0..* inbound relationships to View through relationship MetaModelHasView.
			if (relationships.Count == 1 )
			{	
				MetaModelHasView relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this View to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.View modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasView> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasView>(modelElement, MetaModelHasView.ViewDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasView relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasView from View.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the View that embeds this ModelTree, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.ModelTree modelElement)
		{	System.Collections.Generic.IList<ViewHasModelTree> relationships = DomainRoleInfo.GetElementLinks<ViewHasModelTree>(modelElement, ViewHasModelTree.ModelTreeDomainRoleId);
			// There are 0..* inbound relationships to ModelTree through relationship ViewHasModelTree.
			if (relationships.Count == 1 )
			{	
				ViewHasModelTree relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.View;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this ModelTree to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.ModelTree modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<ViewHasModelTree> relationships = DomainRoleInfo.GetElementLinks<ViewHasModelTree>(modelElement, ViewHasModelTree.ModelTreeDomainRoleId);
			if( relationships.Count == 1)
			{	
				ViewHasModelTree relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type ViewHasModelTree from ModelTree.
					if(relationship.View.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.View;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.View, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the LibraryModelContext that embeds this DiagramClass, or null unless exactly
		/// one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramClass modelElement)
		{	System.Collections.Generic.IList<LibraryModelContextHasDiagramClasses> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasDiagramClasses>(modelElement, LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId);
			// There are 0..* inbound relationships to DiagramClass through relationship LibraryModelContextHasDiagramClasses.
			if (relationships.Count == 1 )
			{	
				LibraryModelContextHasDiagramClasses relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.LibraryModelContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DiagramClass to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramClass modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<LibraryModelContextHasDiagramClasses> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasDiagramClasses>(modelElement, LibraryModelContextHasDiagramClasses.DiagramClassDomainRoleId);
			if( relationships.Count == 1)
			{	
				LibraryModelContextHasDiagramClasses relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type LibraryModelContextHasDiagramClasses from DiagramClass.
					if(relationship.LibraryModelContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.LibraryModelContext;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.LibraryModelContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the DomainEnumeration that owns this literal, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.EnumerationLiteral modelElement)
		{	System.Collections.Generic.IList<DomainEnumerationHasLiterals> relationships = DomainRoleInfo.GetElementLinks<DomainEnumerationHasLiterals>(modelElement, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId);
			// There are 0..* inbound relationships to EnumerationLiteral through relationship DomainEnumerationHasLiterals.
			if (relationships.Count == 1 )
			{	
				DomainEnumerationHasLiterals relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DomainEnumeration;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this EnumerationLiteral to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.EnumerationLiteral modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DomainEnumerationHasLiterals> relationships = DomainRoleInfo.GetElementLinks<DomainEnumerationHasLiterals>(modelElement, DomainEnumerationHasLiterals.EnumerationLiteralDomainRoleId);
			if( relationships.Count == 1)
			{	
				DomainEnumerationHasLiterals relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DomainEnumerationHasLiterals from EnumerationLiteral.
					if(relationship.DomainEnumeration.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DomainEnumeration;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DomainEnumeration, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this Validation, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.Validation modelElement)
		{	System.Collections.Generic.IList<MetaModelHasValidation> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasValidation>(modelElement, MetaModelHasValidation.ValidationDomainRoleId);
			// There are 0..* inbound relationships to Validation through relationship MetaModelHasValidation.
			if (relationships.Count == 1 )
			{	
				MetaModelHasValidation relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this Validation to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.Validation modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasValidation> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasValidation>(modelElement, MetaModelHasValidation.ValidationDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasValidation relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasValidation from Validation.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the LibraryModelContext that embeds this SerializationModel, or null unless
		/// exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializationModel modelElement)
		{	System.Collections.Generic.IList<LibraryModelContextHasSerializationModel> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(modelElement, LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId);
			// There are 0..* inbound relationships to SerializationModel through relationship LibraryModelContextHasSerializationModel.
			if (relationships.Count == 1 )
			{	
				LibraryModelContextHasSerializationModel relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.LibraryModelContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this SerializationModel to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.SerializationModel modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<LibraryModelContextHasSerializationModel> relationships = DomainRoleInfo.GetElementLinks<LibraryModelContextHasSerializationModel>(modelElement, LibraryModelContextHasSerializationModel.SerializationModelDomainRoleId);
			if( relationships.Count == 1)
			{	
				LibraryModelContextHasSerializationModel relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type LibraryModelContextHasSerializationModel from SerializationModel.
					if(relationship.LibraryModelContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.LibraryModelContext;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.LibraryModelContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the DiagramView that embeds this DiagramClassView, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramClassView modelElement)
		{	System.Collections.Generic.IList<DiagramViewHasDiagramClassViews> relationships = DomainRoleInfo.GetElementLinks<DiagramViewHasDiagramClassViews>(modelElement, DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId);
			// There are 0..* inbound relationships to DiagramClassView through relationship DiagramViewHasDiagramClassViews.
			if (relationships.Count == 1 )
			{	
				DiagramViewHasDiagramClassViews relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DiagramView;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DiagramClassView to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramClassView modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DiagramViewHasDiagramClassViews> relationships = DomainRoleInfo.GetElementLinks<DiagramViewHasDiagramClassViews>(modelElement, DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId);
			if( relationships.Count == 1)
			{	
				DiagramViewHasDiagramClassViews relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DiagramViewHasDiagramClassViews from DiagramClassView.
					if(relationship.DiagramView.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DiagramView;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DiagramView, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the view context that embeds this DiagramView, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramView modelElement)
		{	System.Collections.Generic.IList<ViewContextHasDiagramView> relationships = DomainRoleInfo.GetElementLinks<ViewContextHasDiagramView>(modelElement, ViewContextHasDiagramView.DiagramViewDomainRoleId);
			// There are 0..* inbound relationships to DiagramView through relationship ViewContextHasDiagramView.
			if (relationships.Count == 1 )
			{	
				ViewContextHasDiagramView relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.ViewContext;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DiagramView to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DiagramView modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<ViewContextHasDiagramView> relationships = DomainRoleInfo.GetElementLinks<ViewContextHasDiagramView>(modelElement, ViewContextHasDiagramView.DiagramViewDomainRoleId);
			if( relationships.Count == 1)
			{	
				ViewContextHasDiagramView relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type ViewContextHasDiagramView from DiagramView.
					if(relationship.ViewContext.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.ViewContext;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.ViewContext, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this AdditionalInformation, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.AdditionalInformation modelElement)
		{	System.Collections.Generic.IList<MetaModelHasAdditionalInformation> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasAdditionalInformation>(modelElement, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId);
			// There are 0..* inbound relationships to AdditionalInformation through relationship MetaModelHasAdditionalInformation.
			if (relationships.Count == 1 )
			{	
				MetaModelHasAdditionalInformation relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this AdditionalInformation to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.AdditionalInformation modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasAdditionalInformation> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasAdditionalInformation>(modelElement, MetaModelHasAdditionalInformation.AdditionalInformationDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasAdditionalInformation relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasAdditionalInformation from AdditionalInformation.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the AdditionalInformation that embeds this element, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.FurtherInformation modelElement)
		{	System.Collections.Generic.IList<AdditionalInformationHasFurtherInformation> relationships = DomainRoleInfo.GetElementLinks<AdditionalInformationHasFurtherInformation>(modelElement, AdditionalInformationHasFurtherInformation.FurtherInformationDomainRoleId);
			// There are 0..* inbound relationships to FurtherInformation through relationship AdditionalInformationHasFurtherInformation.
			if (relationships.Count == 1 )
			{	
				AdditionalInformationHasFurtherInformation relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.AdditionalInformation;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this FurtherInformation to the nearest ancestor of the requested domain
		/// class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.FurtherInformation modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<AdditionalInformationHasFurtherInformation> relationships = DomainRoleInfo.GetElementLinks<AdditionalInformationHasFurtherInformation>(modelElement, AdditionalInformationHasFurtherInformation.FurtherInformationDomainRoleId);
			if( relationships.Count == 1)
			{	
				AdditionalInformationHasFurtherInformation relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type AdditionalInformationHasFurtherInformation from FurtherInformation.
					if(relationship.AdditionalInformation.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.AdditionalInformation;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.AdditionalInformation, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the MetaModel that embeds this DomainType, or null unless exactly one link
		/// exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainType modelElement)
		{	System.Collections.Generic.IList<MetaModelHasDomainTypes> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasDomainTypes>(modelElement, MetaModelHasDomainTypes.DomainTypeDomainRoleId);
			// There are 0..* inbound relationships to DomainType through relationship MetaModelHasDomainTypes.
			if (relationships.Count == 1 )
			{	
				MetaModelHasDomainTypes relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.MetaModel;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this DomainType to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.DomainType modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<MetaModelHasDomainTypes> relationships = DomainRoleInfo.GetElementLinks<MetaModelHasDomainTypes>(modelElement, MetaModelHasDomainTypes.DomainTypeDomainRoleId);
			if( relationships.Count == 1)
			{	
				MetaModelHasDomainTypes relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type MetaModelHasDomainTypes from DomainType.
					if(relationship.MetaModel.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.MetaModel;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.MetaModel, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the tree view that holds this node, or null unless exactly one link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.ModelTreeNode modelElement)
		{	System.Collections.Generic.IList<DomainModelTreeViewHasModelTreeNodes> relationships = DomainRoleInfo.GetElementLinks<DomainModelTreeViewHasModelTreeNodes>(modelElement, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId);
			// There are 0..* inbound relationships to ModelTreeNode through relationship DomainModelTreeViewHasModelTreeNodes.
			if (relationships.Count == 1 )
			{	
				DomainModelTreeViewHasModelTreeNodes relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.DomainModelTreeView;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from this ModelTreeNode to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.ModelTreeNode modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<DomainModelTreeViewHasModelTreeNodes> relationships = DomainRoleInfo.GetElementLinks<DomainModelTreeViewHasModelTreeNodes>(modelElement, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId);
			if( relationships.Count == 1)
			{	
				DomainModelTreeViewHasModelTreeNodes relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type DomainModelTreeViewHasModelTreeNodes from ModelTreeNode.
					if(relationship.DomainModelTreeView.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.DomainModelTreeView;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.DomainModelTreeView, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
		/// <summary>
		/// Returns the AdditionalInformation that embeds these Credits, or null unless exactly one
		/// link exists.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.Credits modelElement)
		{	System.Collections.Generic.IList<AdditionalInformationHasCredits> relationships = DomainRoleInfo.GetElementLinks<AdditionalInformationHasCredits>(modelElement, AdditionalInformationHasCredits.CreditsDomainRoleId);
			// There are 0..* inbound relationships to Credits through relationship AdditionalInformationHasCredits.
			if (relationships.Count == 1 )
			{	
				AdditionalInformationHasCredits relationship = relationships[0];
				if(relationship != null)
					// Return the parent found.
					return relationship.AdditionalInformation;			
			}
			//If the element has no parent
			return null;
		}

		/// <summary>
		/// Climbs from these Credits to the nearest ancestor of the requested domain class.
		/// </summary>
		public ModelElement GetEmbeddingParent(global::Synedor.PDE.LanguageDSL.Credits modelElement, Guid parentTypeDomainClassId)
		{	System.Collections.Generic.IList<AdditionalInformationHasCredits> relationships = DomainRoleInfo.GetElementLinks<AdditionalInformationHasCredits>(modelElement, AdditionalInformationHasCredits.CreditsDomainRoleId);
			if( relationships.Count == 1)
			{	
				AdditionalInformationHasCredits relationship = relationships[0];
				if(relationship != null)
				{
					// There is only one inbound relationship of the type AdditionalInformationHasCredits from Credits.
					if(relationship.AdditionalInformation.GetDomainClass().IsDerivedFrom(parentTypeDomainClassId))
					    return relationship.AdditionalInformation;
					else
					{
						ModelElement parent = GetEmbeddingParent(relationship.AdditionalInformation, parentTypeDomainClassId);
						if(parent != null)
							return parent;
					}					
				}			
			}
			//If the element has no parent of this type
			return null;
		}
	}
	#endregion	
}
