namespace Synedor.PDE.LanguageDSL
{
	using System.Diagnostics;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Provides a set of services for monikerizing and resolving model elements.
	/// </summary>
	public class TestDslDefinitionSerializationBehaviorMonikerResolverBase : SimpleMonikerResolver
	{
		private DomainXmlSerializerDirectory directory;

		/// <summary>
		/// Initializes a new instance of the MonikerResolver class. 
		/// </summary>
		/// <param name="store">The store.</param>
		/// <param name="directory">The directory.</param>
		public TestDslDefinitionSerializationBehaviorMonikerResolverBase(Store store, DomainXmlSerializerDirectory directory)
			: base(store)
		{
			Debug.Assert(directory != null);

			// Debug.Assert only fires in debug builds, so release builds rely on this throw to
			// reject a null directory.
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			this.directory = directory;
		}

		/// <summary>
		/// Determines whether the specified domain class can be monikerized.
		/// </summary>
		/// <param name="domainClassInfo">The DomainClassInfo for the model element to be tested.</param>
		/// <returns>true if the moniker is designated to be serialized; otherwise, false.</returns>
		protected override bool CanBeMonikerized(DomainClassInfo domainClassInfo)
		{
			if (IsDisposed || directory == null || domainClassInfo == null)
				return false;

			DomainClassXmlSerializer serializer = directory.GetSerializer(domainClassInfo.Id);

			// A class is monikerized only when its serializer has a non-empty moniker tag name; a
			// class with no serializer is never monikerized.
			if (serializer != null)
				return !string.IsNullOrEmpty(serializer.MonikerTagName);

			return false;
		}

		/// <summary>
		/// Obtain a qualified name for the specified element.
		/// </summary>
		/// <param name="mel">The model element to be identified by the qualified name.</param>
		/// <returns>The qualified name.</returns>
		protected override string CalculateQualifiedName(ModelElement mel)
		{
			// After disposal, or with no element or serializer, the result is an empty string
			// rather than null.
			if (IsDisposed || directory == null || mel == null)
				return string.Empty;

			string qualifiedName = string.Empty;

			DomainClassXmlSerializer serializer = directory.GetSerializer(mel.GetDomainClass().Id);

			if (serializer != null)
				qualifiedName = serializer.CalculateQualifiedName(directory, mel);

			return qualifiedName;
		}

		/// <summary>
		/// Called when an unresolved moniker field is found.
		/// </summary>
		/// <param name="serializationResult">The SerializationResult.</param>
		/// <param name="moniker">The moniker that could not be resolved.</param>
		protected override void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
			// With no result to record into, the unresolved moniker is dropped silently, and no
			// base handling follows.
			if (serializationResult != null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnresolvedMoniker(serializationResult, moniker);
			}
		}

		/// <summary>
		/// Called when the moniker has been resolved to a link that has two (or more) identical roles.
		/// In such situations there is not enough information to determine which roles on which element the 
		/// relationship was supposed to connect directly, so simply resolve using a non-null element.
		/// </summary>
		/// <param name="serializationResult">The SerializationResult.</param>
		/// <param name="moniker">The moniker that was resolved to a link that has two (or more) identical roles.</param>
		protected override void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			if (serializationResult != null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MonikerResolvedToDuplicateLink(serializationResult, moniker);
			}

			// The base call runs even when serializationResult is null, so the duplicate link is
			// still resolved when there is nowhere to report it; the message is recorded first.
			base.OnMonikerResolvedToDuplicateLink(serializationResult, moniker);
		}

		/// <summary>
		/// Called when ambiguity in resolving a qualified name has been detected by the resolver.
		/// </summary>
		/// <param name="context">The SerializationContext.</param>
		/// <param name="moniker">The moniker.</param>
		/// <param name="element1">First element found when resolving the moniker.</param>
		/// <param name="element2">Second element found when resolving the moniker.</param>
		protected override void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
		{
			if (context != null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.AmbiguousMoniker(context, moniker, element1, element2);
			}

			// The base call runs whether or not a context was given, so reporting the ambiguity
			// never replaces the resolver's own handling of it.
			base.OnAmbiguousMoniker(context, moniker, element1, element2);
		}

		/// <summary>
		/// Gets a string to be used in an InvalidOperationException when attempting
		/// to resolve a moniker that could not be resolved (when ErrorLevel is set to Fatal).
		/// This can be overridden to provide a custom message.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override string UnresolvedMonikerExceptionMessage
		{
			[DebuggerStepThrough]
			get
			{
				// ResourceManager.GetString returns null if the "CannotOpenDocument" key is
				// missing.
				return TestDslDefinitionSerializationBehaviorSerializationMessages.ResourceManager.GetString("CannotOpenDocument");
			}
		}
	}
}
