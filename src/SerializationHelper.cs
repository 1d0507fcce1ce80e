namespace Synedor.PDE.LanguageDSL
{
	using System.Collections.Generic;
	using Microsoft.VisualStudio.Modeling;

	#region SerializationHelper
	/// <summary>
	/// Keeps the serialization model in step with the domain model it describes.
	/// </summary>
	/// <remarks>
	/// A SerializedDomainProperty is owned (SerializationClass.Properties) by the serialization class of
	/// the element that declares its DomainProperty, and is listed, as attribute (SerializationClass.Attributes)
	/// or as child element (SerializationClass.Children) according to its representation, by the
	/// serialization class of that element and of every element deriving from it.
	/// A SerializedDomainRole is owned by the mirror of its relationship (SerializedRelationship.SerializedDomainRoles)
	/// and is listed as child element by the serialization class of the source role player and of every
	/// element deriving from it, as long as the relationship is not abstract.
	/// </remarks>
	public static class SerializationHelper
	{
		#region Public methods
		/// <summary>
		/// Gives every domain property of the element and of its base elements its SerializedDomainProperty
		/// and lists these in the serialization class of the element.
		/// </summary>
		/// <param name="store">Store to create the serialization elements in.</param>
		/// <param name="element">Domain class or domain relationship.</param>
		public static void AddSerializationDomainProperties(Store store, AttributedDomainElement element)
		{
			SerializationClass serializationClass = GetSerializationClass(element);
			if (serializationClass == null)
				return;

			for (AttributedDomainElement owner = element; owner != null; owner = GetBaseElement(owner))
			{
				SerializationClass ownerSerializationClass = GetSerializationClass(owner);
				foreach (DomainProperty domainProperty in owner.Properties)
				{
					SerializedDomainProperty serializedDomainProperty = domainProperty.SerializedDomainProperty;
					if (serializedDomainProperty == null)
					{
						// Without a serialization class of its own the owner cannot hold the property.
						if (ownerSerializationClass == null)
							continue;
						serializedDomainProperty = CreateSerializedDomainProperty(store, ownerSerializationClass, domainProperty);
					}

					if (!serializationClass.Attributes.Contains(serializedDomainProperty) && !serializationClass.Children.Contains(serializedDomainProperty))
					{
						if (serializedDomainProperty.SerializationRepresentationType == SerializationRepresentationType.Attribute)
							serializationClass.Attributes.Add(serializedDomainProperty);
						else
							serializationClass.Children.Add(serializedDomainProperty);
					}
				}
			}
		}

		/// <summary>
		/// Refreshes the serialized domain properties listed by the element and by every element deriving
		/// from it: those no longer declared by the element or its base elements are dropped, missing ones
		/// are added.
		/// </summary>
		/// <param name="element">Domain class or domain relationship whose inheritance changed.</param>
		public static void UpdateDerivedElementsSerializationProperties(AttributedDomainElement element)
		{
			foreach (AttributedDomainElement derivedElement in GetElementAndDerivedElements(element))
			{
				SerializationClass serializationClass = GetSerializationClass(derivedElement);
				if (serializationClass == null)
					continue;

				List<SerializedDomainProperty> inherited = new List<SerializedDomainProperty>();
				for (AttributedDomainElement owner = derivedElement; owner != null; owner = GetBaseElement(owner))
				{
					foreach (DomainProperty domainProperty in owner.Properties)
					{
						if (domainProperty.SerializedDomainProperty != null)
							inherited.Add(domainProperty.SerializedDomainProperty);
					}
				}

				for (int index = serializationClass.Attributes.Count - 1; index >= 0; index--)
				{
					SerializedDomainProperty serializedDomainProperty = serializationClass.Attributes[index] as SerializedDomainProperty;
					if (serializedDomainProperty != null && !inherited.Contains(serializedDomainProperty))
						serializationClass.Attributes.Remove(serializedDomainProperty);
				}
				for (int index = serializationClass.Children.Count - 1; index >= 0; index--)
				{
					SerializedDomainProperty serializedDomainProperty = serializationClass.Children[index] as SerializedDomainProperty;
					if (serializedDomainProperty != null && !inherited.Contains(serializedDomainProperty))
						serializationClass.Children.Remove(serializedDomainProperty);
				}

				AddSerializationDomainProperties(derivedElement.Store, derivedElement);
			}
		}

		/// <summary>
		/// Refreshes the serialized domain roles listed by the element and by every element deriving from it:
		/// the source roles of the non-abstract relationships whose source is the element or one of its base
		/// elements are listed, all other serialized domain roles are dropped.
		/// </summary>
		/// <param name="element">Role player whose inheritance, or one of whose relationships, changed.</param>
		public static void UpdateDerivedElementsSerializationDomainRoles(AttributedDomainElement element)
		{
			foreach (AttributedDomainElement derivedElement in GetElementAndDerivedElements(element))
			{
				SerializationClass serializationClass = GetSerializationClass(derivedElement);
				if (serializationClass == null)
					continue;

				List<SerializedDomainRole> inherited = new List<SerializedDomainRole>();
				for (AttributedDomainElement owner = derivedElement; owner != null; owner = GetBaseElement(owner))
				{
					foreach (DomainRole domainRole in owner.RolesPlayed)
					{
						DomainRelationship relationship = domainRole.Relationship;
						if (relationship == null || relationship.Source != domainRole || relationship.InheritanceModifier == InheritanceModifier.Abstract)
							continue;
						inherited.AddRange(domainRole.SerializedDomainRoles);
					}
				}

				for (int index = serializationClass.Children.Count - 1; index >= 0; index--)
				{
					SerializedDomainRole serializedDomainRole = serializationClass.Children[index] as SerializedDomainRole;
					if (serializedDomainRole != null && !inherited.Contains(serializedDomainRole))
						serializationClass.Children.Remove(serializedDomainRole);
				}
				foreach (SerializedDomainRole serializedDomainRole in inherited)
				{
					if (!serializationClass.Children.Contains(serializedDomainRole))
						serializationClass.Children.Add(serializedDomainRole);
				}
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Creates the SerializedDomainProperty of a domain property in the serialization class that owns it.
		/// The values are given at creation, so no change rule fires before the link to the domain property exists.
		/// </summary>
		private static SerializedDomainProperty CreateSerializedDomainProperty(Store store, SerializationClass owner, DomainProperty domainProperty)
		{
			SerializedDomainProperty serializedDomainProperty = new SerializedDomainProperty(store,
				new PropertyAssignment(SerializedDomainProperty.SerializationNameDomainPropertyId, domainProperty.SerializationName),
				new PropertyAssignment(SerializedDomainProperty.IsSerializationNameTrackingDomainPropertyId, domainProperty.IsSerializationNameTracking),
				new PropertyAssignment(SerializedDomainProperty.SerializationRepresentationTypeDomainPropertyId, domainProperty.SerializationRepresentationType));
			owner.Properties.Add(serializedDomainProperty);
			serializedDomainProperty.DomainProperty = domainProperty;
			return serializedDomainProperty;
		}

		/// <summary>
		/// The serialization class describing the element: the SerializedDomainClass of a domain class,
		/// the serialized relationship of a domain relationship, null for any other element.
		/// </summary>
		private static SerializationClass GetSerializationClass(AttributedDomainElement element)
		{
			DomainClass domainClass = element as DomainClass;
			if (domainClass != null)
				return SerializedDomainClassReferencesDomainClass.GetSerializedDomainClass(domainClass);

			EmbeddingRelationship embeddingRelationship = element as EmbeddingRelationship;
			if (embeddingRelationship != null)
				return embeddingRelationship.SerializedEmbeddingRelationship;

			ReferenceRelationship referenceRelationship = element as ReferenceRelationship;
			if (referenceRelationship != null)
				return referenceRelationship.SerializedReferenceRelationship;

			return null;
		}

		/// <summary>
		/// The base class of a domain class, the base relationship of a domain relationship, else null.
		/// </summary>
		private static AttributedDomainElement GetBaseElement(AttributedDomainElement element)
		{
			DomainClass domainClass = element as DomainClass;
			if (domainClass != null)
				return DomainClassReferencesBaseClass.GetBaseClass(domainClass);

			DomainRelationship domainRelationship = element as DomainRelationship;
			if (domainRelationship != null)
				return domainRelationship.BaseRelationship;

			return null;
		}

		/// <summary>
		/// The element followed by all elements deriving from it, directly or not.
		/// </summary>
		private static List<AttributedDomainElement> GetElementAndDerivedElements(AttributedDomainElement element)
		{
			List<AttributedDomainElement> elements = new List<AttributedDomainElement>();
			elements.Add(element);
			for (int index = 0; index < elements.Count; index++)
			{
				DomainClass domainClass = elements[index] as DomainClass;
				if (domainClass != null)
					elements.AddRange(DomainClassReferencesBaseClass.GetDerivedClasses(domainClass));

				DomainRelationship domainRelationship = elements[index] as DomainRelationship;
				if (domainRelationship != null)
					elements.AddRange(domainRelationship.DerivedRelationships);
			}
			return elements;
		}
		#endregion
	}
	#endregion
}
