/*
 * The serializer dispatches for the PresentationElementClass hierarchy rather than reading or
 * writing elements itself. It maps the local name of the current XML element to a concrete
 * descendant domain class, then hands creation to that class's serializer. Element creation and
 * moniker creation each use their own lookup table, built lazily from the domain data directory
 * and kept in fields until Reset clears them. Monikers are read from a GUID attribute and keyed by
 * the GUID's normalized "D" string. CalculateQualifiedName produces that same form from the
 * element Id.
 */
namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;


	/// <summary>
	/// Class supporting serialization of PresentationElementClass.
	/// </summary>
	public class PresentationElementClassSerializer : AttributedDomainElementSerializer
	{
		#region Fields

		/// <summary>
		/// Maps the XmlTagName of each non-abstract descendant class to its DomainClassInfo. It
		/// stays null until the first TryCreateInstance call builds it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps MonikerTagName to descendant classes. Unlike derivedClasses, its builder does not
		/// skip abstract descendants.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

		/// <summary>
		/// PresentationElementClassSerializer constructor
		/// </summary>
		public PresentationElementClassSerializer()
			: base()
		{
		}

		#endregion

		#region Reset

		/// <summary>
		/// Reset
		/// </summary>
		public override void Reset()
		{
			// Clear out any cached information.
			base.Reset();
			// Clearing both tables makes the next lookup rebuild them from the directory available
			// at that time, instead of reusing entries cached from an earlier one.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion

		#region Properties

		#region XmlTagName

		/// <summary>
		/// XmlTagName
		/// </summary>
		public override string XmlTagName
		{
// The lookup builders skip empty tag names, so this class's own serializer never gets an entry.
// Only descendants with their own tag names are matched.
[global::System.Diagnostics.DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion
		#region MonikerTagName

		/// <summary>
		/// MonikerTagName
		/// </summary>
		public override string MonikerTagName
		{
// An empty name here keeps this class's own serializer out of derivedClassMonikers, for the same
// reason as XmlTagName.
[global::System.Diagnostics.DebuggerStepThrough]get { return string.Empty; }
		}

		#endregion
		#region MonikerAttributeNme

		/// <summary>
		/// MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName
		{
// CreateMonikerInstance passes this name to ReadAttribute and to its error messages. A descendant
// serializer that overrides it supplies the attribute name actually used.
[global::System.Diagnostics.DebuggerStepThrough]get { return string.Empty; }
		}

		#endregion

		#endregion

		#region Methods

		#region Read

		/// <summary>
		/// Read
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Instances are created through descendant serializers, so reading is not done at this
			// level.
			throw new NotSupportedException();
		}

		#endregion

		#region TryCreateInstance


		/// <summary>
		/// TryCreateInstance
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Parameter validation.
			Debug.Assert(serializationContext != null);
			// Each argument is checked twice: the assertion stops debug builds, and the exception
			// is thrown in every build.
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			ModelElement classInstance = null;
			// On an earlier failure, end of input or a non-element node, nothing is looked up and
			// null is returned.
			if (!serializationContext.Result.Failed
				&& !reader.EOF
				&& reader.NodeType == XmlNodeType.Element)
			{
				// We don't have the class directly. Figure it out from the tag name.
				string classTag = reader.LocalName;
				// The table is built once, from the directory of the partition passed on the first
				// call.
				if (derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(derivedClasses != null);

				DomainClassInfo classInfo = null;
				// A tag with no entry, for example one that belongs to an unrelated class, leaves
				// the result null.
				if (derivedClasses.TryGetValue(classTag, out classInfo) && classInfo != null)
				{
					// The cast succeeds only if the matched class's serializer derives from this
					// class.
					PresentationElementClassSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as PresentationElementClassSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					// Virtual dispatch runs the descendant's CreateInstance override. This class's
					// own version throws.
					classInstance = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return classInstance;
		}

		#endregion

		#region CreateInstance

		/// <summary>
		/// CreateInstance
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// This is reached only through TryCreateInstance on a descendant serializer that
			// overrides it.
			throw new NotSupportedException();
		}

		#endregion

		#region ConstructDerivedClassesLookupTable

		/// <summary>
		/// ConstructDerivedClassesLookupTable
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are compared with the current culture's case-sensitive rules.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(PresentationElementClass.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants includes descendants at every depth, not only direct subclasses.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> subclasses = classInfo.AllDescendants;
			if (subclasses != null)
			{
				foreach (DomainClassInfo subclass in subclasses)
				{
					Type type = subclass.ImplementationClass;
					if (!type.IsAbstract)
					{
						// Descendants with no registered serializer are skipped.
						DomainClassXmlSerializer xmlClassSerializer = serializationContext.Directory.GetSerializer(subclass.Id);
						if (xmlClassSerializer != null)
						{
							string xmlTagName = xmlClassSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// The assertion flags a duplicate tag only in debug builds.
								// Dictionary.Add throws ArgumentException for a duplicate key in
								// any build.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, subclass);
							}
						}
					}
					else
					{
						// ModelElement serializer internally handles deserialization of abstract classes
						// (via XmlSerializationBehavior.xmlRuleSet attribute in DomainClass)
						// Hence ignore the abstract classes and deal with only non-abstract classes
					}
				}
			}
		}

		#endregion

		#region TryCreateMonikerInstance

		/// <summary>
		/// TryCreateMonikerInstance
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Parameter validation.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed
				&& !reader.EOF
				&& reader.NodeType == XmlNodeType.Element)
			{
				// We don't have the class directly. Figure it out from the tag name.
				string classTag = reader.LocalName;
				// This table is separate from derivedClasses because it is keyed by MonikerTagName
				// rather than XmlTagName.
				if (derivedClassMonikers == null)
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(derivedClassMonikers != null);

				DomainClassInfo classInfo = null;
				if (derivedClassMonikers.TryGetValue(classTag, out classInfo) && classInfo != null)
				{
					// Like TryCreateInstance, this relies on the matched serializer deriving from
					// this class.
					PresentationElementClassSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as PresentationElementClassSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		#endregion

		#region CreateMonikerInstance

		/// <summary>
		/// CreateMonikerInstance
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute name comes from the serializer this call is dispatched on, normally a
			// descendant's.
			string stringValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (String.IsNullOrEmpty(stringValue))
			{
				// A missing or empty attribute is reported through the context, and no moniker is
				// built.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// A malformed string throws FormatException, which is handled below.
				Guid guidValue = new Guid(stringValue);
				// Normalizing means that the same GUID written with braces or in uppercase yields
				// the same lowercase, hyphenated key. For example, "{AB...}" and "ab..." resolve
				// alike.
				stringValue = guidValue.ToString("D", CultureInfo.CurrentCulture);

				// The key combines the normalized id, the relationship's domain class id and this
				// class's id, so resolution is scoped to that relationship and class.
				Moniker newMoniker = new Moniker(new MonikerKey(stringValue, relDomainClassId, PresentationElementClass.DomainClassId, partition.Store), partition.Store);
				newMoniker.Location = serializationContext.Location;

				// Line and column are set only when the reader exposes IXmlLineInfo; otherwise
				// they keep their defaults.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}

				return newMoniker;
			}
			catch (FormatException)
			{
				// The invalid value is reported as a Guid property error, and null is returned so
				// reading can continue.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), stringValue);
				return null;
			}
			catch (OverflowException)
			{
				// OverflowException is treated exactly like a format error.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), stringValue);
				return null;
			}
		}

		#endregion

		#region ConstructDerivedClassMonikersLookupTable

		/// <summary>
		/// ConstructDerivedClassMonikersLookupTable
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(PresentationElementClass.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> subclasses = classInfo.AllDescendants;
			if (subclasses != null)
			{
				foreach (DomainClassInfo subclass in subclasses)
				{
					// No IsAbstract check is made here, so abstract descendants with a moniker tag
					// name are included too.
					DomainClassXmlSerializer xmlClassSerializer = serializationContext.Directory.GetSerializer(subclass.Id);
					if (xmlClassSerializer != null)
					{
						string xmlMonikerTagName = xmlClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlMonikerTagName))
						{
							// A duplicate moniker tag makes Add throw in any build, not only the
							// debug assertion.
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlMonikerTagName));
							derivedClassMonikers.Add(xmlMonikerTagName, subclass);
						}
					}
				}
			}
		}

		#endregion

		#region WriteMoniker

		/// <summary>
		/// WriteMoniker
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// No XML is written. The call only records through the context that this element
			// cannot be referenced by moniker.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "PresentationElementClass");
		}

		#endregion

		#region Write

		/// <summary>
		/// Write
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing is not supported for this class and throws.
			throw new NotSupportedException();
		}

		#endregion

		#region CalculateQualifiedName

		/// <summary>
		/// CalculateQualifiedName
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Parameter validation.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// Non-PresentationElementClass elements are caught only by the debug assertion.
			PresentationElementClass myInstance = element as PresentationElementClass;
			Debug.Assert(myInstance != null, "Expecting an instance of PresentationElementClass!");

			// The "D" format matches the normalization in CreateMonikerInstance, so a written id
			// and a read moniker produce equal key strings.
			return myInstance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		#endregion
		#region GetMonikerQualifier

		/// <summary>
		/// GetMonikerQualifier
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Parameter validation.
			Debug.Assert(directory != null);
			// Arguments are validated even though the result does not depend on them.
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// NOTE: Return unqualified moniker always
			return string.Empty;
		}

		#endregion

		#endregion
	}
}
