/*
 * Reads and writes the shared attributes of NamedDomainElement-based model elements as XML. It
 * also hands the creation of elements and monikers to the serializer registered for whichever
 * descendant class claims the current XML tag. Its own tag names are empty, and its Read, Write
 * and CreateInstance methods throw, so it works only as a dispatcher and as the base whose
 * attribute steps derived serializers call. Two lookup tables map tag names and moniker tag names
 * to domain classes. Each is built from the domain data directory on first use and cached until
 * Reset. Nearly every step checks serializationContext.Result.Failed and does nothing once an
 * earlier step has failed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	public class NamedDomainElementSerializer : DomainElementSerializer
	{
		/// <summary>
		/// Maps the XML element tag of each non-abstract descendant class to its DomainClassInfo.
		/// It stays null until the first TryCreateInstance call builds it.
		/// </summary>
		private Dictionary<string,DomainClassInfo>	derivedClasses;
		/// <summary>
		/// Maps each descendant's moniker tag to its DomainClassInfo. It stays null until the first
		/// TryCreateMonikerInstance call builds it.
		/// </summary>
		private Dictionary<string,DomainClassInfo>	derivedClassMonikers;
		public NamedDomainElementSerializer() : base()
		{
		}
		/// <summary>
		/// Nulling both tables makes the next lookup rebuild them from the directory of the
		/// partition passed to that call.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		/// <summary>
		/// An empty tag is skipped by ConstructDerivedClassesLookupTable, so this serializer never
		/// claims an element tag for itself.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// An empty moniker tag is skipped by ConstructDerivedClassMonikersLookupTable in the same
		/// way.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// CreateMonikerInstance reads the attribute named here through a virtual call. When it
		/// runs on a derived serializer, that serializer's override supplies the real attribute
		/// name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Reading a whole element directly through this type is not supported and throws.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Calls the base first, then reads displayName, isDisplayNameTracking, description and
		/// name in that order. A missing attribute leaves its property untouched. A value that
		/// fails conversion is reported through IgnoredPropertyValue and the property keeps its
		/// current value. A failure recorded at any point skips the remaining attributes.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			NamedDomainElement targetElement = element as NamedDomainElement;
			Debug.Assert(targetElement != null, "Expecting an instance of NamedDomainElement");

			// Read "displayName" property
			if (!serializationContext.Result.Failed)
			{
				// A null result means the attribute is absent, which is not an error.
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");
				if (value != null)
				{
					string localVar;
					if (SerializationUtilities.TryGetValue(serializationContext, value, out localVar))
					{
						targetElement.DisplayName = localVar;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "displayName", typeof(System.String), value);
					}
				}
			}
			// Read "isDisplayNameTracking" property
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDisplayNameTracking");
				if (value != null)
				{
					TrackingEnum localVar;
					// The attribute text must convert to a TrackingEnum member. Otherwise the
					// value is reported as ignored rather than failing the read.
					if (SerializationUtilities.TryGetValue(serializationContext, value, out localVar))
					{
						targetElement.IsDisplayNameTracking = localVar;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isDisplayNameTracking", typeof(TrackingEnum), value);
					}
				}
			}
			// Read "description" property
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");
				if (value != null)
				{
					string localVar;
					if (SerializationUtilities.TryGetValue(serializationContext, value, out localVar))
					{
						targetElement.Description = localVar;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(System.String), value);
					}
				}
			}
			// Read "name" property
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (value != null)
				{
					string localVar;
					if (SerializationUtilities.TryGetValue(serializationContext, value, out localVar))
					{
						targetElement.Name = localVar;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(System.String), value);
					}
				}
			}
		}
		/// <summary>
		/// Returns null when reading has already failed, the reader is at end of input, or the
		/// current node is not an element. A tag with no entry in derivedClasses also yields null,
		/// so the caller can try other serializers. Only the local name is matched, so a namespace
		/// prefix does not affect the lookup.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			if (serializationContext.Result.Failed || // Don't bother reading if we've already failed.
			   reader.EOF ||	// Nothing to read.
			   reader.NodeType != XmlNodeType.Element)	// Only process elements.
			{
				return null;
			}
			ModelElement newElementInstance = null;
			string xmlTagName = reader.LocalName;
			// The table is built once from the first partition's directory and then reused by
			// later calls until Reset.
			if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
			Debug.Assert(derivedClasses != null);
			DomainClassInfo implementationClass = null;
			// Only tags registered by non-abstract descendants are present in the table.
			if (derivedClasses.TryGetValue(xmlTagName, out implementationClass) && implementationClass != null)	// We don't support abstract classes.
			{
				// Dispatching to the descendant's own serializer means its CreateInstance override
				// runs, not the throwing one in this class.
				NamedDomainElementSerializer serializer = serializationContext.Directory.GetSerializer(implementationClass.Id) as NamedDomainElementSerializer;
				Debug.Assert(serializer != null, "Cannot find serializer for " + implementationClass.Name + "!");
				newElementInstance = serializer.CreateInstance(serializationContext, reader, partition);
			}
			return newElementInstance;
		}
		/// <summary>
		/// Reached only if a call lands on this class directly. Real instances are created by
		/// descendant serializers.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Walks every descendant of NamedDomainElement. It skips classes whose implementation type
		/// is abstract, classes with no registered serializer, and serializers reporting an empty
		/// XmlTagName. StringComparer.CurrentCulture is case-sensitive, so a tag differing only in
		/// case from a registered one is not found. If two serializers report the same tag,
		/// Dictionary.Add throws ArgumentException.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NamedDomainElement.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classInfo in allDescendants)
				{
					Type implementation = classInfo.ImplementationClass;
					if (!implementation.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, classInfo);
							}
						}
					}
					else
					{
						// We do not support serializing an instance of an abstract class, even a derived one.
					}
				}
			}
		}
		/// <summary>
		/// Mirrors TryCreateInstance for moniker tags. It returns null on earlier failure, end of
		/// input, a non-element node or an unknown moniker tag. Otherwise it delegates to the
		/// matching descendant's serializer.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			if (serializationContext.Result.Failed || // Don't bother reading if we've already failed.
			   reader.EOF ||	// Nothing to read.
			   reader.NodeType != XmlNodeType.Element)	// Only process elements.
			{
				return null;
			}
			Moniker existingMoniker = null;
			string monikerXmlTagName = reader.LocalName;
			// Built lazily and cached just like derivedClasses.
			if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
			Debug.Assert(derivedClassMonikers != null);
			DomainClassInfo implementationClass = null;
			if (derivedClassMonikers.TryGetValue(monikerXmlTagName, out implementationClass) && implementationClass != null) // We don't support abstract classes.
			{
				NamedDomainElementSerializer serializer = serializationContext.Directory.GetSerializer(implementationClass.Id) as NamedDomainElementSerializer;
				Debug.Assert(serializer != null, "Cannot find serializer for " + implementationClass.Name + "!");
				existingMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
			}
			return existingMoniker;
		}
		/// <summary>
		/// Reads the moniker attribute from the current reference element. A missing or empty value
		/// is reported through MissingMoniker and returns null.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(attributeValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				// Convert the value to a Moniker key string. In the case of Guid, we ensure that it is well formatted & lowercase.
				try
				{
					// Both FormatException and OverflowException from parsing are handled below as
					// an invalid Guid value.
					Guid guidKey = new Guid(attributeValue);
					// Normalizes any accepted Guid spelling to the 36-character lowercase
					// hyphenated form. For example, a value written with braces and uppercase hex
					// becomes the same key as the plain lowercase form.
					attributeValue = guidKey.ToString("D", CultureInfo.CurrentCulture);

					// The key uses NamedDomainElement.DomainClassId rather than the concrete
					// class. So every descendant shares one key space, and the same Guid resolves
					// to the same element whichever moniker tag named it.
					Moniker moniker = new Moniker(new MonikerKey(attributeValue, relDomainClassId, NamedDomainElement.DomainClassId, partition.Store), partition.Store);
					// Location, plus line and column when the reader implements IXmlLineInfo, are
					// stored on the moniker so later messages about it can point at the source
					// position.
					moniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					// Reports the value with target type Guid and returns null, so no moniker is
					// created for this reference.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attributeValue);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attributeValue);
					return null;
				}
			}
		}
		/// <summary>
		/// Built the same way as the element table, except that no abstract check is made. Any
		/// descendant whose serializer reports a non-empty MonikerTagName is included. A duplicate
		/// moniker tag makes Dictionary.Add throw.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(NamedDomainElement.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo classInfo in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id);
					if (serializer != null)
					{
						string monikerXmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerXmlTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerXmlTagName));
							derivedClassMonikers.Add(monikerXmlTagName, classInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes nothing and only reports CannotMonikerizeElement. References are expected to be
		/// written by descendant serializers.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This is only used as a "base". Nobody should ever asked to serialize this type of element.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "NamedDomainElement");
		}
		/// <summary>
		/// Writing a whole element through this type is not supported and throws.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Calls the base first, then writes displayName, isDisplayNameTracking, description and
		/// name, the order ReadPropertiesFromAttributes reads them. Null or empty strings are not
		/// written, so reading the file back leaves those properties at whatever value the new
		/// element already has.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			NamedDomainElement targetElement = element as NamedDomainElement;
			Debug.Assert(targetElement != null, "Expecting an instance of NamedDomainElement");

			string value;
			TrackingEnum enumValue;
			string enumStringValue;

			// Write "displayName" property
			if (!serializationContext.Result.Failed)
			{ // No reason to proceed if we've already failed.
				value = targetElement.DisplayName;
				if (!serializationContext.Result.Failed)
				{ // No reason to proceed if we've already failed.
					if (!string.IsNullOrEmpty(value)) // Don't persist null or empty values
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", value);
				}
			}
			// Write "isDisplayNameTracking" property
			if (!serializationContext.Result.Failed)
			{ // No reason to proceed if we've already failed.
				enumValue = targetElement.IsDisplayNameTracking;
				// Converting the enum to text can itself record a failure, so the check below
				// guards the write against a failed conversion.
				enumStringValue = SerializationUtilities.GetString(serializationContext, enumValue);
				if (!serializationContext.Result.Failed)
				{
					// Unlike the string properties, this value is written whenever no failure has
					// occurred, even when it holds the enum's default.
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDisplayNameTracking", enumStringValue);
				}
			}
			// Write "description" property
			if (!serializationContext.Result.Failed)
			{ // No reason to proceed if we've already failed.
				value = targetElement.Description;
				if (!serializationContext.Result.Failed)
				{ // No reason to proceed if we've already failed.
					if (!string.IsNullOrEmpty(value)) // Don't persist null or empty values
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", value);
				}
			}
			// Write "name" property
			if (!serializationContext.Result.Failed)
			{ // No reason to proceed if we've already failed.
				value = targetElement.Name;
				if (!serializationContext.Result.Failed)
				{ // No reason to proceed if we've already failed.
					if (!string.IsNullOrEmpty(value)) // Don't persist null or empty values
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", value);
				}
			}
		}
		/// <summary>
		/// Returns the element's Id in lowercase hyphenated "D" form, the same form
		/// CreateMonikerInstance normalizes attribute values to. This keeps written references and
		/// resolved keys matching.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			NamedDomainElement targetElement = element as NamedDomainElement;
			Debug.Assert(targetElement != null, "Expecting an instance of NamedDomainElement!");
			return targetElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// No qualifier is added to moniker keys. Each element is identified by its Guid alone.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			return string.Empty;
		}
	}
}
