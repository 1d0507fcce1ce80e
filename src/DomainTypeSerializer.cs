namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypeSerializer

	/// <summary>
	/// Serializer class which defines default behavior for DomainType class and provides serialization capabilities for all the model element instances
	/// of type DomainType. This class can be inherited to provide additional behavior support for DomainType element instances.
	/// </summary>
	/// <note>
	/// <para>
	/// Useful methods to consider overriding are CalculateQualifiedName , CreateMonikerInstance , CreateInstance , GetMonikerQualifier , ReadElements , ReadPropertiesFromAttributes , TryCreateInstance ,
	/// TryCreateMonikerInstance , Write , WriteElements , WriteMoniker , and WritePropertiesAsAttributes .
	/// </para>
	/// <para>
	/// WARNING: This class is designed for internal use within DSL Tools framework and should not be called directly from applications!
	/// </para>
	/// </note>
	public class DomainTypeSerializer : DomainTypeSerializerBase
	{
		#region Constructors
		/// <summary>
		/// Instantiates a serializer for the current domain class.
		/// </summary>
		/// <note>
		/// Domain class serializers should not be directly instantiated by applications; the serializers are
		/// instantiated by the framework during serialization and deserialization operations.
		/// Since each serializer preserves the state between different serialization and deserialization actions, applications must always
		/// create a new serializer instance during each serialization or deserialization (or call Reset method to reset any state attributes
		/// set during earlier read/write operations).
		/// </note>
		public DomainTypeSerializer()
		{
		}
		#endregion
	}
	#endregion
}
