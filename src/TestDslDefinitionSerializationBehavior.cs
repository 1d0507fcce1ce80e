namespace Synedor.PDE.LanguageDSL
{
	using System.Diagnostics;

	/// <summary>
	/// Serialization behavior of the LanguageDSL domain model: the serializers and xml namespace
	/// declared by TestDslDefinitionSerializationBehaviorBase.
	/// </summary>
	public sealed partial class TestDslDefinitionSerializationBehavior : TestDslDefinitionSerializationBehaviorBase
	{
		#region Singleton
		/// <summary>
		/// Backing field of Instance; null until first read.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static TestDslDefinitionSerializationBehavior instance;

		/// <summary>
		/// Singleton instance of the serialization behavior.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static TestDslDefinitionSerializationBehavior Instance
		{
			[DebuggerStepThrough]
			get
			{
				if (instance == null)
				{
					instance = new TestDslDefinitionSerializationBehavior();
				}
				return instance;
			}
		}

		/// <summary>
		/// Private constructor, the behavior is reached through Instance.
		/// </summary>
		private TestDslDefinitionSerializationBehavior()
		{
		}
		#endregion
	}
}
