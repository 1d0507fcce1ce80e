namespace Synedor.PDE.LanguageDSL
{
	using System.Diagnostics;
	using DslModeling = global::Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// Utility class to provide serialization messages for the TestDslDefinitionSerializationBehavior.
	/// Each reporter adds one SerializationMessage, carrying the file, line and column it refers to,
	/// to the SerializationResult of the running load or save.
	/// </summary>
	public static partial class TestDslDefinitionSerializationBehaviorSerializationMessages
	{
		#region Resource manager
		/// <summary>
		/// Name of the resource that holds the message format strings
		/// (embedded from GeneratedCode/SerializationMessages.resx).
		/// </summary>
		public const string ResourceBaseName = "Synedor.PDE.LanguageDSL.GeneratedCode.SerializationMessages";

		/// <summary>
		/// Backing field of ResourceManager; null until first read.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceManager;

		/// <summary>
		/// The ResourceManager holding the message format strings.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			[DebuggerStepThrough]
			get
			{
				if (resourceManager == null)
				{
					resourceManager = new global::System.Resources.ResourceManager(ResourceBaseName, typeof(TestDslDefinitionSerializationBehaviorSerializationMessages).Assembly);
				}
				return resourceManager;
			}
		}
		#endregion

		#region Message reporters
		/// <summary>
		/// Adds an error: the value of an identifying property (an Id or a moniker) cannot be
		/// converted, so the element or reference it names is not created.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element holding the value.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="propertyType">Type of the property.</param>
		/// <param name="value">The value read.</param>
		public static void InvalidPropertyValue(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, string propertyName, global::System.Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Error, "InvalidPropertyValue", reader.Name, propertyName, propertyType.Name, value);
		}

		/// <summary>
		/// Adds a warning: a property value cannot be converted and is ignored; the property keeps
		/// its current value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element holding the value.</param>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="propertyType">Type of the property.</param>
		/// <param name="value">The value read.</param>
		public static void IgnoredPropertyValue(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, string propertyName, global::System.Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "IgnoredPropertyValue", reader.Name, propertyName, propertyType.Name, value);
		}

		/// <summary>
		/// Adds a warning: the element the reader is on is not expected here and is skipped.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the unexpected element.</param>
		public static void UnexpectedXmlElement(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "UnexpectedXmlElement", reader.Name);
		}

		/// <summary>
		/// Adds an error: a moniker element lacks the attribute that holds the moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the moniker element.</param>
		/// <param name="monikerAttributeName">Name of the missing attribute.</param>
		public static void MissingMoniker(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, string monikerAttributeName)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Error, "MissingMoniker", reader.Name, monikerAttributeName);
		}

		/// <summary>
		/// Adds a warning: an element has no Id, so a new one was given to it.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element.</param>
		/// <param name="newId">The Id given to the element.</param>
		public static void MissingId(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::System.Guid newId)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "MissingId", reader.Name, newId.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));
		}

		/// <summary>
		/// Adds a warning: a relationship was found in its short form where its full form was expected.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element.</param>
		/// <param name="relationshipType">Type of the relationship.</param>
		public static void ExpectingFullFormRelationship(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::System.Type relationshipType)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "ExpectingFullFormRelationship", reader.Name, relationshipType.Name);
		}

		/// <summary>
		/// Adds a warning: a relationship was found in its full form where its short form was expected.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element.</param>
		/// <param name="relationshipType">Type of the relationship.</param>
		public static void ExpectingShortFormRelationship(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::System.Type relationshipType)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "ExpectingShortFormRelationship", reader.Name, relationshipType.Name);
		}

		/// <summary>
		/// Adds a warning: a relationship element has no target role player and is ignored.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the relationship element.</param>
		/// <param name="relationshipName">Name of the relationship.</param>
		public static void DanglingRelationship(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, string relationshipName)
		{
			AddMessage(serializationContext, reader, DslModeling::SerializationMessageKind.Warning, "DanglingRelationship", relationshipName, reader.Name);
		}

		/// <summary>
		/// Adds an error: an element of the named domain class cannot be written as a moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainClassName">Name of the domain class.</param>
		public static void CannotMonikerizeElement(DslModeling::SerializationContext serializationContext, string domainClassName)
		{
			AddMessage(serializationContext.Result, serializationContext.Location, 0, 0, DslModeling::SerializationMessageKind.Error, "CannotMonikerizeElement", domainClassName);
		}

		/// <summary>
		/// Adds an error: a moniker names no element. The place is the one the moniker was read from.
		/// </summary>
		/// <param name="serializationResult">The SerializationResult of the load.</param>
		/// <param name="moniker">The moniker that could not be resolved.</param>
		public static void UnresolvedMoniker(DslModeling::SerializationResult serializationResult, DslModeling::Moniker moniker)
		{
			AddMessage(serializationResult, moniker.Location, moniker.Line, moniker.Column, DslModeling::SerializationMessageKind.Error, "UnresolvedMoniker", moniker.MonikerKey.Moniker);
		}

		/// <summary>
		/// Adds a warning: a moniker resolves to a link that has two (or more) identical roles.
		/// </summary>
		/// <param name="serializationResult">The SerializationResult of the load.</param>
		/// <param name="moniker">The moniker.</param>
		public static void MonikerResolvedToDuplicateLink(DslModeling::SerializationResult serializationResult, DslModeling::Moniker moniker)
		{
			AddMessage(serializationResult, moniker.Location, moniker.Line, moniker.Column, DslModeling::SerializationMessageKind.Warning, "MonikerResolvedToDuplicateLink", moniker.MonikerKey.Moniker);
		}

		/// <summary>
		/// Adds an error: one moniker names two elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="moniker">The moniker.</param>
		/// <param name="element1">First element found for the moniker.</param>
		/// <param name="element2">Second element found for the moniker.</param>
		public static void AmbiguousMoniker(DslModeling::SerializationContext serializationContext, string moniker, DslModeling::ModelElement element1, DslModeling::ModelElement element2)
		{
			AddMessage(serializationContext.Result, serializationContext.Location, 0, 0, DslModeling::SerializationMessageKind.Error, "AmbiguousMoniker", moniker, DslModeling::SerializationUtilities.GetElementName(element1), DslModeling::SerializationUtilities.GetElementName(element2));
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Adds a message at the reader's place (file of the context, line and column of the reader).
		/// </summary>
		private static void AddMessage(DslModeling::SerializationContext serializationContext, global::System.Xml.XmlReader reader, DslModeling::SerializationMessageKind kind, string resourceKey, params object[] arguments)
		{
			int line = 0;
			int column = 0;
			global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
			if (lineInfo != null && lineInfo.HasLineInfo())
			{
				line = lineInfo.LineNumber;
				column = lineInfo.LinePosition;
			}
			AddMessage(serializationContext.Result, serializationContext.Location, line, column, kind, resourceKey, arguments);
		}

		/// <summary>
		/// Formats the message named by resourceKey and adds it to the result.
		/// </summary>
		private static void AddMessage(DslModeling::SerializationResult serializationResult, string location, int line, int column, DslModeling::SerializationMessageKind kind, string resourceKey, params object[] arguments)
		{
			string message = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, ResourceManager.GetString(resourceKey, global::System.Globalization.CultureInfo.CurrentUICulture), arguments);
			serializationResult.AddMessage(new DslModeling::SerializationMessage(kind, message, location, line, column));
		}
		#endregion
	}
}
