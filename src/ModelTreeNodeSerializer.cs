//------------------------------------------------------------------------------
// This file contains auto-generated code.
//------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region ModelTreeNodeSerializer class
	/// <summary>
	/// Represents a ModelTreeNodeSerializer.
	/// </summary>
	public class ModelTreeNodeSerializer : DomainClassXmlSerializer
	{
		#region Fields and Constructor
		/// <summary>
		/// Lookup table of all ModelTreeNode derivations.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Lookup table of all ModelTreeNode derivations moniker tag names.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// ModelTreeNode serializer constructor
		/// </summary>
		public ModelTreeNodeSerializer()
		{
		}
		#endregion // Fields and Constructor
		#region Serialization methods
		/// <summary>
		/// Resets the serializer.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both lookup tables forces them to be rebuilt from the directory on the next
			// load, so a serializer reused across stores does not keep stale subtype mappings.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		/// <summary>
		/// ModelTreeNode element tag name.
		/// </summary>
		public override string XmlTagName
		{
			[ DebuggerStepThrough ]
			get
			{
			    // An empty tag marks this class as not directly serializable, so the lookup tables
			    // never register it under a tag of its own.
			    return string.Empty;
			}
		}
		/// <summary>
		/// ModelTreeNode element moniker tag name.
		/// </summary>
		public override string MonikerTagName
		{
			[ DebuggerStepThrough ]
			get
			{
			    return string.Empty;
			}
		}
		/// <summary>
		/// ModelTreeNode element moniker attribute name.
		/// </summary>
		public override string MonikerAttributeName
		{
			[ DebuggerStepThrough ]
			get
			{
			    return string.Empty;
			}
		}
		/// <summary>
		/// Reads an XML element and sets property values or establishes relationships
		/// between the xml element element <paramref name="element"/> and other
		/// model elements in the store as defined in the file containing the xml element.
		/// ModelTreeNode cannot be deserialized, so this always throws.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Model element that was created for the ModelTreeNode element.</param>
		/// <param name="reader">XmlReader to read the attributes or elements
		/// of the <paramref name="element"/> from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Reading is left to the concrete subtype serializers selected in TryCreateInstance;
			// this class has no element form of its own.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Reads properties from the XML element's attributes and sets their values on the created model element.
		/// This method reads properties that map to XML attributes on the XML element. Use ReadPropertiesFromElements
		/// to read properties that map to nested elements. Use ReadAttribute to read a property that does not
		/// map to an element or attribute.
		/// Note: This method is called once for each element discovered in a model file.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Partially constructed element that will contain the read properties</param>
		/// <param name="reader">XmlReader to read properties from. May NOT be positioned on the XML element being read when this method is called.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Returns a ModelTreeNode instance if the xml element is a valid serialized instance of ModelTreeNode, or a serialized derivation of ModelTreeNode,
		///  or null otherwise (i.e. xml element is not a serialized instance of ModelTreeNode).
		/// This logic is used to determine if the XmlReader for the model file being loaded is currently at an element that is serialized by this serializer
		/// AND can create instances of the represented model element. This method is only called on DomainClassXmlSerializers
		/// that have not yet found a match.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="partition">Partition</param>
		/// <param name="reader">XmlReader</param>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Each argument is asserted in debug builds and also checked at run time, so release
			// builds still throw ArgumentNullException on null input.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			ModelElement modelElement = null;
			// Don't create an instance if errors have already occurred.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// Construct derived classes lookup table (if needed).
				if (this.derivedClasses == null)
				{
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Debug.Assert(this.derivedClasses != null);
				DomainClassInfo domainClassInfo = null;
				// Only concrete subtypes with a non-empty tag are in the table, so an unknown tag,
				// or the empty tag of this abstract class, yields null and leaves the element for
				// another serializer.
				if (this.derivedClasses.TryGetValue(localName, out domainClassInfo) && (domainClassInfo != null))
				{
					// Creation is delegated to the subtype's serializer because CreateInstance on
					// this class always throws; the subtype serializer must derive from
					// ModelTreeNodeSerializer for the cast to succeed.
					ModelTreeNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ModelTreeNodeSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
					// Have derived class try and create an instance.
					modelElement = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return modelElement;
		}
		/// <summary>
		/// Creates a model element that represents an xml element from the model file.
		/// ModelTreeNode cannot be deserialized, so this always throws.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader. This reader may NOT be positioned on the XML element being read when this method is called.</param>
		/// <param name="partition">Partition to create the created element in.</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Callers reach concrete creation only through TryCreateInstance, which forwards to a
			// subtype serializer.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Constructs a lookup table managed by ModelTreeNodeSerializer that represents all ModelTreeNode derived element serializer XmlTagNames.
		/// Used to determine if this is the appropriate serializer to serialize a ModelTreeNode,
		/// and allow serializer derivations of ModelTreeNodeSerializer to be called.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ModelTreeNode.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClassInfos = domainClassInfo.AllDescendants;
			// Create derived metadata element class lookup table.
			if (allDerivedDomainClassInfos != null)
			{
				foreach (DomainClassInfo derivedDomainClassInfo in allDerivedDomainClassInfos)
				{
					// We only want to put concrete classes in the TryCreateInstance lookup table. 
					// Abstract classes cannot be instantiated.
					Type derivedType = derivedDomainClassInfo.ImplementationClass;
					// Abstract subtypes are skipped here because they cannot be instantiated, but
					// the moniker table below keeps them, since a reference may name any subtype.
					if (!derivedType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
						if (derivedSerializer != null)
						{
							string derivedTagName = derivedSerializer.XmlTagName;
							// Tolerate empty strings, which means the element cannot be serialized/deserialized directly.
							if (!string.IsNullOrEmpty(derivedTagName))
							{
								// Each tag must map to one subtype; a duplicate tag makes Add
								// throw ArgumentException.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedTagName));
								this.derivedClasses.Add(derivedTagName, derivedDomainClassInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns a ModelTreeNode instance if the xml element is a valid serialized instance of a ModelTreeNode derived element,
		///  or null otherwise.
		/// Note: This method is called on ALL DomainClassXmlSerializers to allow them to test if the current XmlReader
		/// element represents a ModelElement that they are responsible for rebuilding.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">Non-NULL source role player for the relationship of type <paramref name="relDomainClassId"/>
		/// that defines the contained instance ModelTreeNode moniker to monikerize. This method is called on ALL DomainClassXmlSerializers
		/// to allow them to test if the current XmlReader element represents a moniker that they are responsible for rebuilding.</param>
		/// <param name="relDomainClassId">DomainClass.Id for parent ModelTreeNode</param>
		/// <param name="partition">Partition (if null return value cannot be null)</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// All four arguments must be non-null; sourceRolePlayer is required because the
			// moniker is read in the context of that role player.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException("partition");
			}
			Moniker moniker = null;
			// Don't create an instance if errors have already occurred.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// Construct derived classes lookup table (if needed).
				if (this.derivedClassMonikers == null)
				{
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Debug.Assert(this.derivedClassMonikers != null);
				DomainClassInfo domainClassInfo = null;
				// An unknown moniker tag yields null so that another serializer may claim the
				// reference.
				if (this.derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && (domainClassInfo != null))
				{
					// The subtype serializer builds the moniker, which lets it apply its own
					// MonikerAttributeName when reading the id.
					ModelTreeNodeSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as ModelTreeNodeSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
					// Have derived class try and create an instance.
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}
		/// <summary>
		/// Creates a ModelTreeNode moniker that represents an xml element from the model file.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader. This reader may NOT be positioned on the XML element being read when this method is called.</param>
		/// <param name="sourceRolePlayer">Non-null source role player for the relationship of type <paramref name="relDomainClassId"/>
		/// that defines the contained instance ModelTreeNode moniker to monikerize.</param>
		/// <param name="relDomainClassId">DomainClass.Id for parent ModelTreeNode</param>
		/// <param name="partition">Partition to create moniker in.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// This reads the attribute named by MonikerAttributeName, which is empty on this
			// class, so meaningful ids come through the subtype serializer that
			// TryCreateMonikerInstance dispatches to.
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty id is reported as a missing moniker and yields null; no moniker
			// is created for it.
			if (string.IsNullOrEmpty(idString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			// A non-empty value that is not a valid GUID is reported as an invalid property value
			// and yields null rather than throwing, so loading can go on and collect further
			// errors.
			try
			{
				Guid idValue = new Guid(idString);
				// The GUID is reparsed and rewritten in "D" form so that any accepted spelling of
				// the same id, such as one with braces or upper-case digits, becomes the same
				// moniker key that CalculateQualifiedName produces for the target element.
				idString = idValue.ToString("D", CultureInfo.CurrentCulture);
				// The key pairs the id with the relationship id and the ModelTreeNode class id, so
				// the moniker resolves against ModelTreeNode elements in the store, whichever
				// concrete subtype the target is.
				Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, ModelTreeNode.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader tracks positions, so that an
				// unresolved reference can be reported at the place it was read; otherwise they
				// stay unset.
				IXmlLineInfo lineNumberReader = reader as IXmlLineInfo;
				if (lineNumberReader != null)
				{
					moniker.Line = lineNumberReader.LineNumber;
					moniker.Column = lineNumberReader.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idString);
			}
			return null;
		}
		/// <summary>
		/// Constructs a lookup table managed by ModelTreeNodeSerializer that represents all ModelTreeNode derived element serializer MonikerTagName.
		/// Used to determine if this is the appropriate serializer to serialize a ModelTreeNode reference,
		/// and allow serializer derivations of ModelTreeNodeSerializer to be called.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">DomainDataDirectory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(ModelTreeNode.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedDomainClassInfos = domainClassInfo.AllDescendants;
			// Create derived metadata element class lookup table.
			if (allDerivedDomainClassInfos != null)
			{
				// Unlike the element table, abstract subtypes are included here as long as a
				// serializer exists and its moniker tag is non-empty.
				foreach (DomainClassInfo derivedDomainClassInfo in allDerivedDomainClassInfos)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						// Tolerate empty strings, which means the element cannot be serialized/deserialized directly.
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Each moniker tag must map to one subtype; a duplicate makes Add
							// throw ArgumentException.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedDomainClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a ModelTreeNode as a reference.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance being serialized.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">Non-null source role player for the relationship of type <paramref name="relSerializer"/>.DomainClass
		/// that defines the contained instance ModelTreeNode moniker to monikerize.</param>
		/// <param name="relSerializer">Serializer of the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A ModelTreeNode reference is never written from this class; a serialization error
			// message is added to the context instead of an element.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "ModelTreeNode");
		}
		/// <summary>
		/// Write a ModelTreeNode as an XML element.
		/// ModelTreeNode cannot be serialized, so this always throws.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="element">ModelElement instance being serialized.</param>
		/// <param name="rootElementSettings">Root element settings for this serializer</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing must go through a concrete subtype serializer, since this class has no tag
			// to write.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Writes model element properties as XML attributes.
		/// This method writes properties that are serialized as XML attributes. Use WriteElements to write properties that are serialized as XML elements.
		/// Use CustomSerializerWriteCalls to register a call to WriteAttribute directly.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance being serialized.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Calculates and returns a qualified name for a ModelTreeNode.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory containing this serializer</param>
		/// <param name="element">ModelElement instance being qualified.</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			ModelTreeNode instanceElement = element as ModelTreeNode;
			Debug.Assert(instanceElement != null, "Expecting an instance of ModelTreeNode!");
			// The qualified name is the element id in "D" form, for example
			// "0f8fad5b-d9cb-469f-a165-70867728950e", matching the normalised form used when
			// monikers are read back.
			return instanceElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Calculate the qualifier (if any) to use with this specific moniker.
		/// Allows the serializer to add context specific information on a moniker by moniker basis.
		/// If this method returns null (the default implementation) then
		/// the serializer generated from the model will write out a standard
		/// '&lt;MonikerTagName&gt; monikerAttributeName="string representation of element id" /&gt;
		/// a serializer can override this method to add additional properties, such as:
		/// '&lt;MonikerTagName&gt; monikerAttibuteName="string representation of element id" anotherAttributeName="some context specific data" /&gt;
		/// the value returned by this method should be the string which is to be placed in the
		/// node returned by CalculateQualifiedName.
		/// </summary>
		/// <param name="directory">XmlSerializerDirectory containing this serializer</param>
		/// <param name="element">ModelElement instance being qualified.</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// An empty qualifier means no extra context is written beside the id in a moniker.
			return string.Empty;
		}
		#endregion // Serialization methods
	}
	#endregion // ModelTreeNodeSerializer class
}
