/*
 * Reads and writes SerializedIdProperty model elements as XML, and also references to them as
 * moniker elements, with both keyed by the element's GUID. On load, TryCreateInstance creates the
 * element from its Id attribute, or hands other tag names to a derived class's serializer. Read
 * then fills in the name, serializationName and omitIdProperty attributes and passes child
 * elements to the base serializer. On save, Write emits the element with its Id and any
 * non-default attributes. WriteMoniker emits a reference whose Id attribute CreateMonikerInstance
 * later parses back into a moniker key. Two tag-name lookup tables are built lazily the first time
 * an unfamiliar tag appears, and Reset clears them.
 */
namespace Synedor.PDE.LanguageDSL {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using Microsoft.VisualStudio.Modeling;
	#region Serializer classes
	/// <summary>
	/// Serializer class for SerializedIdProperty.
	/// </summary>
	public class SerializedIdPropertySerializer : SerializationAttributeElementSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant class to its domain class info. It
		/// stays null until TryCreateInstance meets a tag other than XmlTagName, and it is then
		/// built once and reused until Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names of descendant classes to their domain class info. It is filled
		/// lazily by TryCreateMonikerInstance. Unlike derivedClasses, this table also takes in
		/// abstract descendants.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor, Reset
		/// <summary>
		/// SerializedIdPropertySerializer Constructor
		/// </summary>
		public SerializedIdPropertySerializer()
			: base()
		{
		}
		
		/// <summary>
		/// Clearing both caches makes the next lookup rebuild them from the directory and domain
		/// data in use at that time, instead of reusing tables built for an earlier store.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Element name written by Write. TryCreateInstance also compares incoming tags against it,
		/// with a culture-sensitive comparison, to decide whether this class or a derived class
		/// owns the element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializedIdProperty";
			}
		}

		/// <summary>
		/// Element name for references to this class. WriteMoniker writes it, and
		/// TryCreateMonikerInstance matches it before falling back to the derived moniker table.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializedIdPropertyMoniker";
			}
		}

		/// <summary>
		/// Attribute that carries the referenced element's GUID inside a moniker element. Element
		/// Ids themselves are read and written under the literal "Id" in CreateInstance and Write.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		
		#endregion

		#region Read
		/// <summary>
		/// Expects the reader to be positioned on this class's start element, with the element
		/// already created by TryCreateInstance. When it returns, the reader has moved past the
		/// whole element, including its children.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			#region Assertions and Initialization
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			#endregion
			
			// Attributes are read first because, once SkipToFirstChild runs, the reader has left
			// the start tag and its attributes can no longer be read.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
                #region Read elements
                // An empty element such as <serializedIdProperty Id="..." /> has no children to
                // read, so the code goes straight to the final Skip.
                if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// Extension data is read before the regular child elements, so it has to come
					// first among the children in the file.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// The base serializer consumes the child elements it recognises. If the
						// reader is still on an element after that call, the element was not
						// consumed, so it is reported as unexpected and skipped. The loop can then
						// carry on with its next sibling instead of stopping.
						base.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
                #endregion
            }
			// Runs even if reading failed part-way, so the caller always receives the reader past
			// this element, whether it ends in an end tag or is self-closing.
			SerializationUtilities.Skip(reader);
		}
		#region Read Attributes
		/// <summary>
		/// Each attribute is handled only while the context has not failed. An absent attribute
		/// returns null and leaves the property unchanged. A value that cannot be converted is
		/// reported as ignored, and the property keeps its current value.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// The cast result is not checked outside the Debug.Assert. Passing an element of
			// another class would therefore end in a NullReferenceException at the first
			// assignment, not in a reported error.
			SerializedIdProperty instanceOfSerializedIdProperty = element as SerializedIdProperty;
			Debug.Assert(instanceOfSerializedIdProperty != null, "Expecting an instance of SerializedIdProperty");
			
			#region name
			if (!serializationContext.Result.Failed)
			{
				string stringProp;
				stringProp = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (stringProp != null)
				{
					string stringPropValue;
					if ( SerializationUtilities.TryGetValue<string>(serializationContext, stringProp, out stringPropValue))
					{
						instanceOfSerializedIdProperty.Name = stringPropValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), stringProp);
					}
				}
			}
			#endregion
			#region serializationName
			if (!serializationContext.Result.Failed)
			{
				string stringProp;
				stringProp = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (stringProp != null)
				{
					string stringPropValue;
					if ( SerializationUtilities.TryGetValue<string>(serializationContext, stringProp, out stringPropValue))
					{
						instanceOfSerializedIdProperty.SerializationName = stringPropValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(string), stringProp);
					}
				}
			}
			#endregion
			#region omitIdProperty
			if (!serializationContext.Result.Failed)
			{
				// For omitIdProperty, TryGetValue<bool> must turn the text into a bool. For
				// example, a value such as "yes" that it rejects would be reported through
				// IgnoredPropertyValue, and OmitIdProperty would stay as it was.
				string boolProp;
				boolProp = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "omitIdProperty");
				if (boolProp != null)
				{
					bool boolPropValue;
					if ( SerializationUtilities.TryGetValue<bool>(serializationContext, boolProp, out boolPropValue))
					{
						instanceOfSerializedIdProperty.OmitIdProperty = boolPropValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "omitIdProperty", typeof(bool), boolProp);
					}
				}
			}
			#endregion
		}
		#endregion
		#endregion
		
		#region Instance creation
		/// <summary>
		/// Create an instance of the specified model element by reading from XML.
		/// Derived classes can use this method to create instances of derived classes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML reader</param>
		/// <param name="partition">Partition in which the new instance should be created</param>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			#region Assertions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			
			ModelElement modelElement = null;
			// A null result means this serializer did not recognise the node. That happens when
			// the context has already failed, the reader is at the end or not on an element, or
			// the tag matches neither this class nor any registered descendant.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// If the tag matches exactly, the element is created as this class. Any other tag
				// goes through the derived-class table, so a file written for a subclass is
				// created with that subclass's own serializer.
				if (string.Compare(tagName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built on the first tag that does not match, and then cached.
					// The partition's domain data directory supplies the class hierarchy used to
					// build it.
					if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo info;
					if (derivedClasses.TryGetValue(tagName, out info) && info != null)
					{
						// The derived serializer must itself be a SerializedIdPropertySerializer
						// so that its CreateInstance can be called here. If it is not, the cast
						// gives null and only the Debug.Assert flags it.
						SerializedIdPropertySerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as SerializedIdPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + info.Name + "!");
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}

		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML reader</param>
		/// <param name="partition">Partition</param>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// The GUID comes straight from the reader's "Id" attribute and not through the
			// serialization helper, so the element's identity in the store matches the Id that
			// Write saved.
			string strGuid = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing or empty Id does not stop the load. A new GUID is made and MissingId
				// is reported, so any monikers in the file that pointed at the old Id will not
				// find this element.
				if (string.IsNullOrEmpty(strGuid))
				{
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Parsing may throw. For example, an Id of "abc" raises FormatException, which
					// is reported as an invalid Id value, and the method returns null without
					// creating an element.
					id = new Guid(strGuid);
				}
				// The Id is passed as a property assignment at construction time, because a model
				// element's Id is fixed once the element exists in the partition.
				return new SerializedIdProperty(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strGuid);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strGuid);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), strGuid);
			}
			return null;
		}

		/// <summary>
		/// Construct a lookup table for derived classes.
		/// This lookup table allows us to find the XML tag name for derived classes,
		/// and the serializer for creating model elements of derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// This method is meant to run only once per cache lifetime. TryCreateInstance calls it
			// only while derivedClasses is null.
			Debug.Assert(derivedClasses == null);
				
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainInfo = domainDataDirectory.GetDomainClass(SerializedIdProperty.DomainClassId);
			Debug.Assert(domainInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainInfo.AllDescendants;
			if ( allDescendants != null )
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					Type type = info.ImplementationClass;
					// Abstract classes are skipped because no element of them can be created, so
					// their tags never need to lead to CreateInstance.
					if (type.IsAbstract == false)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// Descendants whose serializer has no tag name are left out, so they
							// can never be picked by tag.
							if (string.IsNullOrEmpty(xmlTagName) == false)
							{
								// Two descendants with the same tag break the lookup. The assert
								// catches this in debug builds, and Dictionary.Add throws
								// ArgumentException on the duplicate key in any build.
								Debug.Assert(derivedClasses.ContainsKey(xmlTagName) == false);
								derivedClasses.Add(xmlTagName, info);
							}
						}
					}
				}
			}
		}
        #endregion

        #region TryCreateMonikerInstance
		/// <summary>
		/// Works like TryCreateInstance, but for reference elements. It returns a moniker that is
		/// resolved to the target element later, or null when the tag is not recognised or the
		/// context has failed.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Assertions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if (string.Compare(tagName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// This is built lazily just like derivedClasses, but it is a separate table
					// because moniker tag names differ from element tag names.
					if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo info;
					if (derivedClassMonikers.TryGetValue(tagName, out info) && info != null)
					{
						SerializedIdPropertySerializer serializer = serializationContext.Directory.GetSerializer(info.Id) as SerializedIdPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + info.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Create a moniker with the specified qualified name and partition.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XML reader</param>
		/// <param name="sourceRolePlayer">The source role player that is trying to construct a moniker using an XML tag from this serializer</param>
		/// <param name="relDomainClassId">The relationship that is trying to construct a moniker using an XML tag from this serializer</param>
		/// <param name="partition">Partition in which the moniker should be created</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute is read through the helper using the source role player, the element
			// that holds the reference, because the referenced element may not have been loaded
			// yet.
			string strGuid = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A reference with no Id cannot point anywhere, so MissingMoniker is reported and no
			// moniker is made.
			if (string.IsNullOrEmpty(strGuid))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				Guid id = new Guid(strGuid);
				// Re-formatting the parsed GUID puts the key in the same lower-case, hyphenated,
				// 36-character form that CalculateQualifiedName writes. For example, a braced or
				// upper-case Id becomes the same key text as the plain form.
				strGuid = id.ToString("D", CultureInfo.CurrentCulture);
				// The key combines the GUID text, the relationship that is making the reference,
				// and this domain class, inside the partition's store.
				Moniker moniker = new Moniker(new MonikerKey(strGuid, relDomainClassId, SerializedIdProperty.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// When the reader can report positions, the moniker records the line and column of
				// the reference as well as the file location.
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), strGuid);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), strGuid);
				return null;
			}
		}

		/// <summary>
		/// Builds the moniker tag table once, when derivedClassMonikers is null. Abstract
		/// descendants are included because a reference may name a base class that is never created
		/// directly.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
				
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainInfo = domainDataDirectory.GetDomainClass(SerializedIdProperty.DomainClassId);
			Debug.Assert(domainInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDescendants = domainInfo.AllDescendants;
			if ( allDescendants != null )
			{
				foreach (DomainClassInfo info in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(info.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						if (string.IsNullOrEmpty(xmlTagName) == false)
						{
							// A moniker tag shared by two descendants trips the assert in debug
							// builds. In every build, Add throws ArgumentException for the
							// duplicate.
							Debug.Assert(derivedClassMonikers.ContainsKey(xmlTagName) == false);
							derivedClassMonikers.Add(xmlTagName, info);
						}
					}
				}
			}
		}
        #endregion

        #region WriteMoniker
		/// <summary>
		/// Write a moniker to the XML as an XML node.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">Element of interest</param>
		/// <param name="writer">XML writer</param>
		/// <param name="sourceRolePlayer">The source role player that is trying to construct a moniker using an XML tag from this serializer</param>
		/// <param name="relSerializer">Relationship serializer instance that is calling us</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Assertions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			#endregion

			// The qualifier is the element's GUID in "D" form. This is the same text that
			// CreateMonikerInstance rebuilds into a key when the file is read back.
			string monikerQualifier = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(string.IsNullOrEmpty(monikerQualifier) == false);
			// The output looks like <serializedIdPropertyMoniker Id="guid" /> and holds nothing
			// else. The reference is kept entirely in that one attribute.
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerQualifier);
			writer.WriteEndElement();
		}

        #endregion

        #region Write
		/// <summary>
		/// Writes the element's start tag, optional namespace and version, Id, attributes,
		/// extensions and child elements, then closes the element. This order matters because an
		/// XmlWriter can only take attributes before any child content.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Assertions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			#endregion
			
			// The scope of the local name is URI namespace
			// See http://www.w3.org/TR/REC-xml-names/#ns-using
			if (rootElementSettings != null && string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)
			{
				// The namespace declarations are written only when root settings give a target
				// namespace. A nested element inherits its namespace from the enclosing one.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			// Version.ToString(4) needs Build and Revision to be set. A version given with only
			// major and minor parts would throw ArgumentException here.
			if (rootElementSettings != null && rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is always written in "D" form, and CreateInstance reads it back as the
			// element's identity.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			#region Write Attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Serializing rootElementSettings parameter as extension is optional.
			// We do it for root elements only. Unfortuantely, this is not enforced by the framework.
			// As per contract for this method, verify that we are working for a root element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when root settings are present, so a nested
				// element's extension data is not written through this call.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			#endregion
			#region Write elements
			if (!serializationContext.Result.Failed)
			{
				// Child elements come after all attributes. Writing an attribute after the first
				// child would make XmlWriter throw InvalidOperationException.
				base.WriteElements(serializationContext, element, writer);
			}
        	#endregion
			writer.WriteEndElement();
		}
		#region Write Attributes
		/// <summary>
		/// Attributes are written as a shortened diff. A value is left out when it matches the
		/// value this code treats as the default, unless the context asks for defaults to be
		/// written. On reading, Read leaves such properties untouched.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			SerializedIdProperty instanceOfSerializedIdProperty = element as SerializedIdProperty;
			Debug.Assert(instanceOfSerializedIdProperty != null, "Expecting an instance of SerializedIdProperty");
			string stringProp;
			if (!serializationContext.Result.Failed)
			{
				// name
				stringProp = instanceOfSerializedIdProperty.Name;
				if (!serializationContext.Result.Failed)
				{
					// A name of exactly "Id", compared ordinally, is not written. For example,
					// Name="Id" produces no name attribute, while Name="Key" writes name="Key". A
					// null name is never written.
					if (stringProp != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringProp, "Id") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", stringProp);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// serializationName
				stringProp = instanceOfSerializedIdProperty.SerializationName;
				if (!serializationContext.Result.Failed)
				{
					// serializationName follows the same rule: it is omitted when null or exactly
					// "Id", unless WriteOptionalPropertiesWithDefaultValue is set.
					if (stringProp != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(stringProp, "Id") != 0))
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", stringProp);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// omitIdProperty
				bool boolProp = instanceOfSerializedIdProperty.OmitIdProperty;
				// The bool is turned into text before comparing, and the attribute is skipped only
				// when that text is exactly "false". Any other text produced for the value gets
				// written.
				string strProp = SerializationUtilities.GetString<bool>(serializationContext, boolProp);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strProp, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "omitIdProperty", strProp);
					}
				}
			}
		}
		#endregion
		#endregion
		
		#region Qualified name and Moniker qualifier
		/// <summary>
		/// Get qualified name for the specified model element
		/// </summary>
		/// <param name="directory">XML serializer directory</param>
		/// <param name="element">Element of interest</param>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Assertions
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			// The qualified name is just the element's GUID, so references stay valid when the
			// element's name or other properties change.
			SerializedIdProperty instanceOfSerializedIdProperty = element as SerializedIdProperty;
			Debug.Assert(instanceOfSerializedIdProperty != null, "Expecting an instance of SerializedIdProperty!");
			return instanceOfSerializedIdProperty.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Get moniker qualifier that does not conflict with other monikers in the partition
		/// </summary>
		/// <param name="directory">XML serializer directory</param>
		/// <param name="element">Element of interest</param>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Assertions
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion

			// No qualifier is added. The moniker for this class is the GUID text alone, which
			// WriteMoniker writes and CreateMonikerInstance reads.
			return string.Empty;
		}
		#endregion
	}
	#endregion
}
