using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Globalization;
using System.Xml;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Shell;
namespace Synedor.PDE.LanguageDSL
{
#pragma warning disable 1591    // disable warnings on XML comments not being present
	#region SerializationAttributeElement serializer

	/// <summary>
	/// Serializer for 'SerializationAttributeElement'
	/// </summary>
	public class SerializationAttributeElementSerializer : SerializationElementSerializer
	{
		#region Constructor, Reset
		/// <summary>
		/// SerializationAttributeElement serializer constructor
		/// </summary>
		public SerializationAttributeElementSerializer()
			: base()
		{
		}

		/// <summary>
		/// Reset the serializer for reuse
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes them rebuild on next use, so a reused serializer picks up
			// the descendants of the new store.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Serialization

		/// <summary>
		/// Get the qualified name for this element. SerializationAttributeElement doesn't allow refering to other
		/// SerializationAttributeElement elements, so this returns the GUID for the element itself
		/// </summary>
		/// <param name="directory">Directory to qualify names</param>
		/// <param name="element">element that needs qualifying</param>
		/// <returns>qualified string representation</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			SerializationAttributeElement target = element as SerializationAttributeElement;
			Debug.Assert(target != null, "Expecting an instance of SerializationAttributeElement!");
			// The element's own Guid in "D" form is its qualified name, which is the form
			// CreateMonikerInstance normalises a read value to.
			return target.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Get the Moniker qualifier for this type of element
		/// </summary>
		/// <param name="directory">serializer directory</param>
		/// <param name="element">element to be qualified</param>
		/// <returns>string representation of moniker qualifier</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// Elements are identified by Guid alone, so no qualifier is needed.
			return string.Empty;
		}
		#endregion

		#region XmlTagName, MonikerTagName, MonikerAttributeName
		/// <summary>
		/// Calculates the root element TAG name
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// An empty tag name marks this abstract class as having no XML form; derived
				// serializers supply real names.
				return string.Empty;
			}
		}

		/// <summary>
		/// Calculates the Moniker element name
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Calculates the Moniker attribute name
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// The empty attribute name is passed on when a subtype serializer reads its own
				// moniker; a subtype whose monikers are read must override it.
				return string.Empty;
			}
		}
		#endregion

#region Deserialization
		
		/// <summary>
		/// Main read routine
		/// </summary>
		/// <param name="serializationContext">Serialization context, contains directory, partition and result information</param>
		/// <param name="element">element such as properties, links to other elements that are this element is linked with.</param>
		/// <param name="reader">xml reader contains the element node</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Elements of an abstract class never appear directly; reading goes through
			// TryCreateInstance to a concrete subtype serializer.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Tries to create an instance of a descendant element, since this is serializer for an abstract base class
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="reader">XmlReader positioned at the begining of the element to be deserialized</param>
		/// <param name="partition">the partition to which the model element should be added</param>
		/// <returns>An instance of the deserialized element, null if failed</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement instance = null;

			// Reading stops once an earlier error has marked the result failed, and works only
			// when the reader sits on an element start; otherwise null is returned.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The table is built lazily on first use and kept until Reset, since the domain
				// data directory is only reachable through the partition.
				if (this.derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);

				DomainClassInfo derivedClassInfo = null;
				// A tag with no entry, or with a null entry, leaves the instance null, and the
				// caller decides how to handle an unrecognised element.
				if (this.derivedClasses.TryGetValue(elementName, out derivedClassInfo) && derivedClassInfo != null)
				{
					// The concrete serializer is asked to create the instance, because
					// CreateInstance on this abstract serializer always throws.
					SerializationAttributeElementSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as SerializationAttributeElementSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
					instance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}

			return instance;
		}

		/// <summary>
		/// Creates an instance of SerializationAttributeElement from the xml element
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="reader">XmlReader positioned at the begining of the element to be deserialized</param>
		/// <param name="partition">the partition to which the model element should be added</param>
		/// <returns>the deserialized element</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Constructs a lookup table that maps descendant element tag names to the correct DomainClassInfo
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="domainDataDirectory">domain data directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tag names are compared with the current culture, so lookup depends on the culture
			// the reader runs under.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo rootType = domainDataDirectory.GetDomainClass(SerializationAttributeElement.DomainClassId);
			Debug.Assert(rootType != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedTypes = rootType.AllDescendants;
			if (derivedTypes != null)
			{
				foreach (DomainClassInfo derivedType in derivedTypes)
				{
					Type derivedClass = derivedType.ImplementationClass;
					// Abstract descendants are skipped because no element of theirs can appear in
					// a file; each concrete descendant maps its own tag name to its class.
					if (!derivedClass.IsAbstract)
					{
						// create and add the entry into the lookup table
						DomainClassXmlSerializer derivedTagSerializer = serializationContext.Directory.GetSerializer(derivedType.Id);
						if (derivedTagSerializer != null)
						{
							string derivedTagName = derivedTagSerializer.XmlTagName;
							// Descendants whose serializer gives no tag name are left out, so this
							// class itself, whose XmlTagName is empty, never matches.
							if (!string.IsNullOrEmpty(derivedTagName))
							{
								// Two descendants sharing a tag name would make lookup ambiguous;
								// Add throws on the duplicate in release builds as well.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedTagName));
								this.derivedClasses.Add(derivedTagName, derivedType);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Try to create the moniker's instance
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="reader">XmlReader positioned at the begining of the moniker element to be deserialized</param>
		/// <param name="sourceRolePlayer">rolePlayer that has the roleName of the link</param>
		/// <param name="relDomainClassId">domain relationship type id</param>
		/// <param name="partition">the partition to which the moniker's element should be </param>
		/// <returns>An instance of the deserialized moniker, null if failed</returns>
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

			Moniker result = null;
			// As with elements, nothing is read after a failure or when the reader is not on an
			// element start.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string monikerName = reader.LocalName;
				if (this.derivedClassMonikers == null)
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);

				DomainClassInfo derivedMonikerInfo = null;
				if (this.derivedClassMonikers.TryGetValue(monikerName, out derivedMonikerInfo) && derivedMonikerInfo != null)
				{
					// The concrete serializer builds the moniker; it must derive from this
					// serializer, because CreateMonikerInstance is protected and reached through
					// this type.
					SerializationAttributeElementSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedMonikerInfo.Id) as SerializationAttributeElementSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedMonikerInfo.Name + "!");
					result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}

			return result;
		}

		/// <summary>
		/// Creates an instance of the SerializationAttributeElementMoniker from the xml element
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="reader">XmlReader positioned at the begining of the moniker to be deserialized</param>
		/// <param name="sourceRolePlayer">rolePlayer that has the roleName of the link</param>
		/// <param name="relDomainClassId">domain relationship type id</param>
		/// <param name="partition">the partition to which the moniker's element should be </param>
		/// <returns>the deserialized moniker, null if error occured during serialization</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// An empty or missing attribute is reported as a missing moniker and yields no
			// moniker, so the caller gets null rather than an exception.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// The value must parse as a Guid; a malformed value is caught below and reported
				// as an invalid property value instead of aborting the read.
				Guid monikerGuid = new Guid(monikerValue);
				// Re-formatting to the "D" form makes any accepted Guid spelling produce the same
				// key, so a reference resolves to the identifier that CalculateQualifiedName
				// writes.
				monikerValue = monikerGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				// The key pairs the identifier with the relationship and this abstract class id,
				// so a reference to any concrete subtype resolves against the base class.
				Moniker result = new Moniker(new MonikerKey(monikerValue, relDomainClassId, SerializationAttributeElement.DomainClassId, partition.Store), partition.Store);
				result.Location = serializationContext.Location;
				// Line and column are recorded only when the reader tracks positions, so that an
				// unresolved reference can be reported at its place in the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					result.Line = lineInfo.LineNumber;
					result.Column = lineInfo.LinePosition;
				}
				return result;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
			}

			// Reached only after a parse failure has been reported; null tells the caller that no
			// moniker was created.
			return null;
		}

		/// <summary>
		/// Constructs a lookup table that maps descendant element tag names to the correct DomainClassInfo
		/// </summary>
		/// <param name="serializationContext">current deserialization context</param>
		/// <param name="domainDataDirectory">domain data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo rootType = domainDataDirectory.GetDomainClass(SerializationAttributeElement.DomainClassId);
			Debug.Assert(rootType != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedTypes = rootType.AllDescendants;
			if (derivedTypes != null)
			{
				// Unlike the element table, abstract descendants are kept here, so any subtype
				// with a moniker tag name can take a reference, not only concrete ones.
				foreach (DomainClassInfo derivedType in derivedTypes)
				{
					// create and add the entry into the lookup table
					DomainClassXmlSerializer derivedTagSerializer = serializationContext.Directory.GetSerializer(derivedType.Id);
					if (derivedTagSerializer != null)
					{
						string derivedMonikerTagName = derivedTagSerializer.MonikerTagName;
						// An empty moniker tag name means the class has no reference form and gets
						// no entry, so its references cannot be dispatched.
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Duplicate moniker tag names would make lookup ambiguous; Add throws
							// on the duplicate in release builds as well.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedType);
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Moniker serialization routine
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">element to be serialized</param>
		/// <param name="writer">xml writer to serialize into</param>
		/// <param name="sourceRolePlayer">role player that has roleName of the link</param>
		/// <param name="relSerializer">relationship serializer.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A reference to this element is reported as an error in the context rather than
			// thrown, so writing the rest of the file can go on.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SerializationAttributeElement");
		}

		/// <summary>
		/// Main write routine, throws a NotSupportedException.
		/// This should never get called since this element cannot be serialized to XML.
		/// </summary>
		/// <param name="serializationContext">SerializationAttributeElement serialization context, contains directory, partition and result information</param>
		/// <param name="element">model element to be serialized</param>
		/// <param name="writer">XmlWriter to serialize into</param>
		/// <param name="rootElementSettings">rootElementSettings that should be generated</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Only concrete subtypes are written, each by its own serializer.
			throw new NotSupportedException();
		}

		#region Private data members
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion
	}
	#endregion
#pragma warning restore 1591    // enable warnings on XML comments not being present
}
