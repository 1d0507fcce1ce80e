// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the serializer directory, the serialization behaviours that fill it and the root-element settings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Maps a domain class id to the type of the serializer of its instances.</summary>
	public partial class DomainXmlSerializerDirectoryEntry
	{
		public DomainXmlSerializerDirectoryEntry(Guid domainClassId, Type serializerType)
		{
			this.DomainClassId = domainClassId;
			this.SerializerType = serializerType;
		}

		public Guid DomainClassId { get; private set; }
		public Type SerializerType { get; private set; }
	}

	/// <summary>Maps an xml namespace to the domain model (type) whose elements are written in it.</summary>
	public partial class DomainXmlSerializerNamespaceEntry
	{
		public DomainXmlSerializerNamespaceEntry(string xmlNamespace, Type domainModelType)
		{
			this.XmlNamespace = xmlNamespace;
			this.DomainModelType = domainModelType;
		}

		public string XmlNamespace { get; private set; }
		public Type DomainModelType { get; private set; }
	}

	/// <summary>The serializers and namespaces of one domain model.</summary>
	public abstract partial class DomainXmlSerializationBehavior
	{
		public abstract ReadOnlyCollection<DomainXmlSerializerDirectoryEntry> AllSerializers { get; }
		public abstract ReadOnlyCollection<DomainXmlSerializerNamespaceEntry> AllNamespaces { get; }
	}

	/// <summary>One serializer instance per domain class, from the behaviours added.</summary>
	public partial class DomainXmlSerializerDirectory
	{
		private readonly Dictionary<Guid, DomainClassXmlSerializer> serializers = new Dictionary<Guid, DomainClassXmlSerializer>();
		private readonly List<DomainXmlSerializerNamespaceEntry> namespaces = new List<DomainXmlSerializerNamespaceEntry>();

		/// <summary>Creates a serializer for each entry of the behaviour (a later entry for the same class wins) and takes its namespaces.</summary>
		public void AddBehavior(DomainXmlSerializationBehavior behavior)
		{
			foreach (DomainXmlSerializerDirectoryEntry entry in behavior.AllSerializers)
			{
				DomainClassXmlSerializer serializer = (DomainClassXmlSerializer)Activator.CreateInstance(entry.SerializerType);
				serializer.DomainClassId = entry.DomainClassId;
				this.serializers[entry.DomainClassId] = serializer;
			}
			this.namespaces.AddRange(behavior.AllNamespaces);
		}

		/// <summary>The serializer registered for exactly this class, or null.</summary>
		public DomainClassXmlSerializer GetSerializer(Guid domainClassId)
		{
			DomainClassXmlSerializer serializer;
			this.serializers.TryGetValue(domainClassId, out serializer);
			return serializer;
		}

		/// <summary>The namespaces of the behaviours added.</summary>
		internal ReadOnlyCollection<DomainXmlSerializerNamespaceEntry> Namespaces
		{
			get { return this.namespaces.AsReadOnly(); }
		}
	}

	/// <summary>What only the root element of a file carries.</summary>
	public partial class RootElementSettings
	{
		/// <summary>Namespace of the root element; the namespaces of the directory are declared on it.</summary>
		public string SchemaTargetNamespace { get; set; }

		/// <summary>Written as the dslVersion attribute.</summary>
		public Version Version { get; set; }
	}

	/// <summary>Finds the schemas of a namespace for validating a file while it is read.</summary>
	public partial interface ISchemaResolver
	{
	}

	/// <summary>Finds the serializers of other domain models a file refers to.</summary>
	public partial interface ISerializerLocator
	{
	}
}
