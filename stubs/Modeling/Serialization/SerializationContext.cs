// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the state shared by the serializers during one load or save.
namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>What the serializers share while reading or writing one file.</summary>
	public partial class SerializationContext
	{
		public SerializationContext(DomainXmlSerializerDirectory directory, string location, SerializationResult result)
		{
			this.Directory = directory;
			this.Location = location;
			this.Result = result;
		}

		/// <summary>The serializers, by domain class id.</summary>
		public DomainXmlSerializerDirectory Directory { get; private set; }

		/// <summary>The file being read or written; monikers and messages refer to it.</summary>
		public string Location { get; private set; }

		public SerializationResult Result { get; private set; }

		/// <summary>Write properties that hold their default value too (otherwise they are left out).</summary>
		public bool WriteOptionalPropertiesWithDefaultValue { get; set; }
	}
}
