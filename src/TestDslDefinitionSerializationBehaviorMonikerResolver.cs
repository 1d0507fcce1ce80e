namespace Synedor.PDE.LanguageDSL
{
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Moniker resolver of the LanguageDSL domain model; all behaviour is in
	/// TestDslDefinitionSerializationBehaviorMonikerResolverBase.
	/// </summary>
	public sealed partial class TestDslDefinitionSerializationBehaviorMonikerResolver : TestDslDefinitionSerializationBehaviorMonikerResolverBase
	{
		/// <summary>
		/// Initializes a new instance of the TestDslDefinitionSerializationBehaviorMonikerResolver class.
		/// </summary>
		/// <param name="store">The store.</param>
		/// <param name="directory">The directory.</param>
		public TestDslDefinitionSerializationBehaviorMonikerResolver(Store store, DomainXmlSerializerDirectory directory)
			: base(store, directory)
		{
		}
	}
}
