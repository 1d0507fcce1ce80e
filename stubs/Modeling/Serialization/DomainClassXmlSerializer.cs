// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the base classes of the generated domain-class and domain-relationship xml serializers.
using System;
using System.Globalization;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>
	/// Reads and writes the instances of one domain class. The generated serializers override
	/// what they serialize; the bases here read and write nothing of their own.
	/// </summary>
	public abstract partial class DomainClassXmlSerializer
	{
		protected DomainClassXmlSerializer()
		{
		}

		/// <summary>Id of the domain class this serializer is registered for (set by the directory).</summary>
		internal Guid DomainClassId { get; set; }

		/// <summary>Clears the temporary state of the serializer before it is used again.</summary>
		public virtual void Reset()
		{
		}

		#region Names
		/// <summary>Tag of an element of this class.</summary>
		public virtual string XmlTagName
		{
			get { return string.Empty; }
		}

		/// <summary>Tag of a moniker of this class; empty if the class is never referenced by moniker.</summary>
		public virtual string MonikerTagName
		{
			get { return string.Empty; }
		}

		/// <summary>Attribute of the moniker tag that holds the qualified name.</summary>
		public virtual string MonikerAttributeName
		{
			get { return string.Empty; }
		}
		#endregion

		#region Reading
		/// <summary>Reads the xml element the reader is on into the element; the reader ends after it.</summary>
		public abstract void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader);

		protected virtual void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		protected virtual void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		}

		/// <summary>Creates the element (of this class or a subclass) if the reader is on its tag; otherwise null.</summary>
		public abstract ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition);

		protected virtual ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return null;
		}

		/// <summary>Creates a moniker if the reader is on the moniker tag of this class or a subclass; otherwise null.</summary>
		public abstract Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition);

		protected virtual Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			return null;
		}
		#endregion

		#region Writing
		/// <summary>Writes a nested element (no namespace declarations, no version).</summary>
		public void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			this.Write(serializationContext, element, writer, new RootElementSettings());
		}

		/// <summary>Writes the element; a root element (settings with a target namespace) also gets the namespaces and the version.</summary>
		public abstract void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings);

		protected virtual void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		protected virtual void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
		}

		/// <summary>Writes a reference to the element as a moniker tag.</summary>
		public abstract void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer);
		#endregion

		#region Monikers
		/// <summary>The name a moniker uses for the element; its id by default.</summary>
		public virtual string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return element.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>The part of the qualified name a reference from a sibling may leave out; empty by default.</summary>
		public virtual string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			return string.Empty;
		}
		#endregion
	}

	/// <summary>Reads and writes the links of one domain relationship.</summary>
	public abstract partial class DomainRelationshipXmlSerializer : DomainClassXmlSerializer
	{
		protected DomainRelationshipXmlSerializer()
		{
		}

		/// <summary>Creates a link of a class derived from this relationship if the reader is on its tag; otherwise null.</summary>
		public virtual ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			return null;
		}

		/// <summary>Whether the link's own id is written.</summary>
		public virtual bool SerializesId
		{
			get { return false; }
		}

		/// <summary>Whether the link is written as its own element around the target (otherwise only the target or its moniker).</summary>
		public virtual bool UsesFullForm
		{
			get { return false; }
		}

		/// <summary>Turns a reference read from the file into a moniker naming an element of the given class.</summary>
		/// <remarks>A name that is not fully qualified is taken relative to the moniker qualifier of sourceElement.</remarks>
		public virtual Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			if (!SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				monikerString = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement) + "/" + monikerString;
			}
			return new Moniker(new MonikerKey(monikerString, this.DomainClassId, domainClassId, store), store);
		}

		/// <summary>
		/// The text a reference from sourceElement to targetElement is written as: the target's qualified
		/// name, without the qualifier both share unless the rest would read as fully qualified.
		/// </summary>
		public virtual string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			DomainXmlSerializerDirectory directory = serializationContext.Directory;
			DomainClassXmlSerializer targetSerializer = directory.GetSerializer(targetElement.GetDomainClass().Id);
			string qualifiedName = targetSerializer.CalculateQualifiedName(directory, targetElement);
			string qualifier = targetSerializer.GetMonikerQualifier(directory, targetElement);
			if (!string.IsNullOrEmpty(qualifier)
				&& qualifier == directory.GetSerializer(sourceElement.GetDomainClass().Id).GetMonikerQualifier(directory, sourceElement)
				&& qualifiedName.StartsWith(qualifier + "/", StringComparison.Ordinal))
			{
				string relativeName = qualifiedName.Substring(qualifier.Length + 1);
				if (!SimpleMonikerResolver.IsFullyQualified(relativeName))
					return relativeName;
			}
			return qualifiedName;
		}
	}
}
