// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the reader, value-conversion and namespace helpers the serializers call, and moniker resolution after a load.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Microsoft.VisualStudio.Modeling
{
	public static partial class SerializationUtilities
	{
		#region Reader positioning
		/// <summary>Moves past the element the reader is on (with its content), or past the end tag it is on, to the next element or end tag.</summary>
		public static void Skip(XmlReader reader)
		{
			if (reader.NodeType == XmlNodeType.Element)
				reader.Skip();
			else if (!reader.EOF)
				reader.Read();
			SkipToNextElement(reader);
		}

		/// <summary>Moves from a (non-empty) start tag to its first child element, or to its end tag.</summary>
		public static void SkipToFirstChild(XmlReader reader)
		{
			reader.Read();
			SkipToNextElement(reader);
		}

		/// <summary>Moves over text, comments and the like to the next start or end tag.</summary>
		public static void SkipToNextElement(XmlReader reader)
		{
			while (!reader.EOF && reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
				reader.Read();
		}
		#endregion

		#region Values
		/// <summary>The text a value is written as (booleans as "true"/"false", enums by name, others by their invariant converter).</summary>
		public static string GetString<T>(SerializationContext serializationContext, T value)
		{
			object boxed = value;
			if (boxed == null) return null;
			if (boxed is string) return (string)boxed;
			if (boxed is bool) return XmlConvert.ToString((bool)boxed);
			if (boxed is Enum) return boxed.ToString();
			return TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(boxed);
		}

		/// <summary>Converts text written by GetString back into a value; false if the text is not one.</summary>
		public static bool TryGetValue<T>(SerializationContext serializationContext, string value, out T result)
		{
			result = default(T);
			if (value == null) return false;
			try
			{
				object converted;
				if (typeof(T) == typeof(string)) converted = value;
				else if (typeof(T) == typeof(bool)) converted = XmlConvert.ToBoolean(value.ToLowerInvariant());
				else if (typeof(T).IsEnum) converted = Enum.Parse(typeof(T), value.Trim());
				else converted = TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
				result = (T)converted;
				return true;
			}
			catch (Exception) // converters wrap a bad text in a plain Exception
			{
				return false;
			}
		}
		#endregion

		#region Names and namespaces
		/// <summary>The element's name if its class has one, else its id.</summary>
		public static string GetElementName(ModelElement element)
		{
			DomainPropertyInfo nameProperty = element.GetDomainClass().NameDomainProperty;
			string name = nameProperty == null ? null : nameProperty.GetValue(element) as string;
			return string.IsNullOrEmpty(name) ? element.Id.ToString("D", CultureInfo.CurrentCulture) : name;
		}

		/// <summary>Declares, on the root element, the namespaces of the directory other than the target namespace.</summary>
		public static void WriteDomainModelNamespaces(DomainXmlSerializerDirectory directory, XmlWriter writer, string targetNamespace)
		{
			int index = 0;
			foreach (string xmlNamespace in directory.Namespaces.Select(n => n.XmlNamespace).Distinct())
				if (xmlNamespace != targetNamespace)
					writer.WriteAttributeString("xmlns", "dm" + index++, null, xmlNamespace);
		}
		#endregion

		#region Monikers
		/// <summary>
		/// Resolves the monikers read since the last call into the role players of their links, through the
		/// store's resolver of the domain model of each moniker's class. A moniker that names nothing is
		/// reported (by a SimpleMonikerResolver's OnUnresolvedMoniker, else as an error) and its link deleted.
		/// </summary>
		public static void ResolveMonikers(Store store, SerializationResult serializationResult)
		{
			foreach (IGrouping<IMonikerResolver, Moniker> group in store.TakeQueuedMonikers().GroupBy(m => store.FindMonikerResolver(store.DomainDataDirectory.GetDomainClass(m.MonikerKey.DomainClassId).DomainModel.Id)))
			{
				SimpleMonikerResolver simpleResolver = group.Key as SimpleMonikerResolver;
				if (simpleResolver != null)
				{
					simpleResolver.Resolve(group.ToList(), serializationResult);
					continue;
				}
				foreach (Moniker moniker in group)
				{
					ModelElement element = group.Key == null ? null : group.Key.ResolveMoniker(moniker);
					if (element != null)
					{
						DomainRoleInfo.SetRolePlayer(moniker.Link, moniker.DomainRoleId, element);
						continue;
					}
					serializationResult.AddMessage(new SerializationMessage(SerializationMessageKind.Error,
						string.Format(CultureInfo.CurrentCulture, "The moniker '{0}' could not be resolved.", moniker), moniker.Location, moniker.Line, moniker.Column));
					moniker.Link.Delete();
				}
			}
		}
		#endregion
	}
}
