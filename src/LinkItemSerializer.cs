#pragma warning disable 1591
#pragma warning disable 1570

namespace Synedor.PDE.LanguageDSL
{
	#region Imported Types
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Diagrams;
	#endregion

	// ModelElement: LinkItem (Id: 59fd97b8-e317-4df3-ba09-36fb90a76fc9) (ExplicitVisibility: True)
	/// <summary>
	/// There are no comments for Synedor.PDE.LanguageDSL.LinkItemSerializer.
	/// </summary>
	[CLSCompliant(true)]
	public class LinkItemSerializer : DomainClassXmlSerializer
	{
		#region Private Fields
		/// <summary>
		/// Lookup table of XmlClassTagName --> DomainClassInfo for the descendants of LinkItem.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table of MonikerTagName --> DomainClassInfo for the descendants of LinkItem.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="LinkItemSerializer"/>.
		/// </summary>
		public LinkItemSerializer()	{}
		#endregion

		#region Public Methods
		/// <summary>
		/// Resets the cached state to the default implementation. Subclasses must call this method to
		/// reset the state of custom serializer to its initial state.
		/// </summary>
		/// <remarks>
		/// This method is called to ensure that a serializer instance is same as a serializer instance
		/// created by <see cref="DomainXmlSerializerDirectory.ImplementationClass"/>.
		/// </remarks>
		public override void Reset()
		{
			// Clearing both tables makes the next lookup rebuild them from the current domain data
			// directory, matching a freshly created serializer.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion
	
		#region DomainClassXmlSerializer Override Methods
		/// <summary>
		/// <para>Gets a string representing the XML tag written for DomainClass: <see cref="LinkItem"/>.</para>
		/// <para>
		/// Abstract classes don't have an element tag, and instead represent a
		/// group of possible tags. The tag of a concrete class must match one
		/// of the XmlSerializerClassAttribute on an ancestry of this class.
		/// </para>
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// <para>Gets a string representing the XML tag wrapping the moniker for: <see cref="LinkItem"/>.</para>
		/// <para>
		/// Abstract classes don't have an element tag, and instead represent a
		/// group of possible tags. The tag of a concrete class must match one
		/// of the XmlSerializerClassAttribute on an ancestry of this class.
		/// </para>
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// <para>Gets a string representing the XML attribute name holding the Source/Target attributes of a moniker for : <see cref="LinkItem"/>.</para>
		/// <para>
		/// Abstract classes don't have an element tag, and instead represent a
		/// group of possible tags. The tag of a concrete class must match one
		/// of the XmlSerializerClassAttribute on an ancestry of this class.
		/// </para>
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Reads in an instance of the ModelElement subclass that this serializer is associated with.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to be populated from the Xml representation.</param>
		/// <param name="reader">Xml representation of the element</param>
		/// <exception cref="NotSupportedException">Reading is not supported on this serializer. Use DomainClassXmlSerializerBehavior.</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// Reading is left to the serializer of a concrete subtype; reaching this method means
			// an abstract LinkItem was dispatched directly.
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Reads attributes representing legal properties of the element of this ModelElement subclass that this serializer is associated with.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance that should be used for getting the property name.</param>
		/// <param name="reader">XmlReader representing a subset of an Xml that this serializer is being used to handle.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// The base attributes are read first; each block below is skipped once any earlier
			// read has marked the context as failed.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			LinkItem instanceOfLinkItem = element as LinkItem;
			Debug.Assert(instanceOfLinkItem != null, "Expecting an instance of LinkItem");
			
			// This test should never fail at this point
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "title");
				// An absent attribute leaves the property at its current value rather than
				// clearing it.
				if (value != null)
				{
					string tempConvertedValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, value, out tempConvertedValue))
					{
						instanceOfLinkItem.Title = tempConvertedValue;
					}
					else
					{
						// A value that cannot be converted is reported and ignored; the property
						// keeps its prior value and reading continues with the next attribute.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "title", typeof(string), value);
					}
				}
			}

			// This test should never fail at this point
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");
				if (value != null)
				{
					string tempConvertedValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, value, out tempConvertedValue))
					{
						instanceOfLinkItem.Description = tempConvertedValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), value);
					}
				}
			}

			// This test should never fail at this point
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "link");
				if (value != null)
				{
					string tempConvertedValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, value, out tempConvertedValue))
					{
						instanceOfLinkItem.Link = tempConvertedValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "link", typeof(string), value);
					}
				}
			}

			// This test should never fail at this point
			if (!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "category");
				if (value != null)
				{
					string tempConvertedValue;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, value, out tempConvertedValue))
					{
						instanceOfLinkItem.Category = tempConvertedValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "category", typeof(string), value);
					}
				}
			}
		}
		
		/// <summary>
		/// <para>
		/// Creates an instance of LinkItem.
		/// During deserialization if encounterd xml element does not map
		/// to any of the concrete serializers then this method raises an failure event.
		/// </para>
		/// <para>
		/// <b>This method does not have access to the Generated Extension Code. If you are using Generated Code
		/// Extensions for this class, you should be overriding the
		/// CreateInstance() method.</b>
		/// </para>
		/// </summary>
		/// <param name="serializationContext">
		/// Current deserialization context. This must not be null.
		/// </param>
		/// <param name="reader">The current XML reader to deserialize the element from. This must not be null.</param>
		/// <param name="partition"><see cref="Partition"/> where the element will be created. This must not be null.</param>
		/// <returns>
		/// Returns the instance of a concrete DomainClass that the current xml element maps to.
		/// If there is no mapping then returns the instance of this DomainClass or null if abstract.
		/// </returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			ModelElement element = null;
			// Nothing is created once the context has failed, at end of input, or when the reader
			// is not on an element, and null is returned so the caller can report or skip the
			// element.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The table is built once on first use and kept until Reset clears it, so the
				// domain model must not gain descendants while this serializer instance is cached.
				if (derivedClasses == null)
				{
					this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Debug.Assert(derivedClasses != null);
				DomainClassInfo derivedClass = null;
				// Get the derived class with the XmlClassTagName matching localName
				if (derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
				{
					// The serializer for a descendant of LinkItem is expected to derive from
					// LinkItemSerializer; if it does not, the cast yields null and the next call
					// throws NullReferenceException in release builds.
					LinkItemSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as LinkItemSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					// Call the serializer of the corresponding class
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
				// Note: The element could be still null if there is a failure
			}
			// Null here also means the tag matched no concrete descendant; no failure is raised in
			// this method, so the caller decides how to report an unknown element.
			return element;
		}

		/// <summary>
		/// Creates an instance of LinkItem. LinkItem is abstract, so it cannot be created directly.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">The current XML reader to deserialize the element from.</param>
		/// <param name="partition"><see cref="Partition"/> where the element would be created.</param>
		/// <exception cref="NotSupportedException">Creating an instance of an abstract class is not supported.</exception>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// LinkItem is abstract; TryCreateInstance only calls CreateInstance on the serializer
			// of a concrete descendant.
			throw new NotSupportedException();
		}
		#endregion
		
		#region LinkItemSerializer Private Methods
		/// <summary>
		/// <para>
		/// Constructs the lookuptable of XmlClassTagName --> DomainClassInfo where
		/// DomainClassInfo is a descendant of LinkItem. XmlClassTagName
		/// for the DomainClassInfo is the one defined by DomainClassXmlSerializer for the DomainClass.
		/// </para>
		/// <para>
		/// <b>This method does not have access to the Generated Extension Code.</b>
		/// </para>
		/// </summary>
		/// <param name="serializationContext">
		/// Current serialization context. This must not be null.
		/// </param>
		/// <param name="domainDataDirectory">
		/// <see cref="DomainDataDirectory"/> instance to get DomainClassInfo corresponding to the DomainClass.  This must not be null.
		/// </param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are compared with the current culture, so tag matching in TryCreateInstance
			// follows that comparer rather than ordinal; two tags that differ only in ways the
			// culture treats as equal would collide.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(LinkItem.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClassCollection = baseClass.AllDescendants;
			if (derivedClassCollection != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassCollection)
				{
					Type derivedClassType = derivedClass.ImplementationClass;
					// Only concrete descendants are registered because an abstract class cannot be
					// created; its serializer's XmlTagName is empty anyway, as this class shows.
					if (!derivedClassType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlClassTagName = serializer.XmlTagName;
							// Serializers with an empty tag are left out so they can never be
							// matched, which keeps this abstract type and any untagged subtype out
							// of the table.
							if (!string.IsNullOrEmpty(xmlClassTagName))
							{
								// Two concrete descendants sharing one tag would make Add throw an
								// ArgumentException in release builds; the assert only reports it
								// earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(xmlClassTagName));
								derivedClasses.Add(xmlClassTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion
		
		#region DomainClassXmlSerializer Override Moniker Methods
		/// <summary>
		/// <para>
		/// Creates an instance of LinkItem moniker and
		/// attempts to resolve the moniker.
		/// </para>
		/// <para>
		/// <b>This method does not have access to the Generated Extension Code. If you are using Generated Code
		/// Extensions for this class, you should be overriding the
		/// CreateMonikerInstance() method.</b>
		/// </para>
		/// </summary>
		/// <param name="serializationContext">
		/// Current deserialization context. This must not be null.
		/// </param>
		/// <param name="reader">The current XML reader to deserialize the element from. This must not be null.</param>
		/// <param name="sourceRolePlayer">Source role player for the new moniker. This must not be null.</param>
		/// <param name="relDomainClassId">The Id of the ElementLink that owns this moniker.</param>
		/// <param name="partition"><see cref="Partition"/> where the element will be created. This must not be null.</param>
		/// <returns>
		/// Returns the instance of an abstract/concrete DomainClass that the current xml element maps to.
		/// </returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException("serializationContext");
			}
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException("sourceRolePlayer");
			}
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException("partition");
			}
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if (derivedClassMonikers == null)
				{
					this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				}
				Debug.Assert(derivedClassMonikers != null);
				DomainClassInfo derivedClass = null;
				// Get the derived class with the XmlClassTagName matching localName
				if (derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
				{
					LinkItemSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as LinkItemSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					// Call the serializer of the corresponding class
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				// Note: The element could be still null if there is a failure
			}
			// Null is returned when the context has failed, the tag is unknown, or the moniker
			// could not be built from the attribute.
			return moniker;
		}
		
		/// <summary>
		/// Creates a new instance of the moniker associated with this serializer using the Xml supplied
		/// and resolves the moniker. Creates a proxy instance if the moniker cannot be resolved. 
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Xml representation of the element</param>
		/// <param name="sourceRolePlayer">Source role player for the new moniker.</param>
		/// <param name="relDomainClassId">The Id of the ElementLink that owns this moniker.</param>
		/// <param name="partition">The Partition where the new moniker will be created.</param>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// MonikerAttributeName is empty for this abstract type, so the attribute read here is
			// named by whatever subclass serializer runs this method; this type itself never
			// dispatches here because TryCreateMonikerInstance only calls it on a serializer found
			// in the moniker lookup table.
			string id = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty id is reported and yields no moniker, so the reference is dropped
			// rather than pointing at a null key.
			if (string.IsNullOrEmpty(id))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// Parsing through Guid and printing back in "D" form makes every accepted spelling
				// of the same id produce one moniker key, so braces, case or "N" form in the file
				// still resolve to the element written as "D" by CalculateQualifiedName.
				Guid guid = new Guid(id);
				id = guid.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(id, relDomainClassId, LinkItem.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are kept so a later failure to resolve the moniker can
				// point at the place in the file.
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
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, this.MonikerAttributeName, typeof(Guid), id);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
					serializationContext, reader, this.MonikerAttributeName, typeof(Guid), id);
			}
			return null;
		}

		/// <summary>
		/// <para>
		/// Constructs the lookuptable of XmlClassTagName --> DomainClassInfo where
		/// DomainClassInfo is a descendant of LinkItem. XmlClassTagName
		/// for the DomainClassInfo is the one defined by DomainClassXmlSerializer for the DomainClass.
		/// </para>
		/// <para>
		/// <b>This method does not have access to the Generated Extension Code.</b>
		/// </para>
		/// </summary>
		/// <param name="serializationContext">
		/// Current serialization context. This must not be null.
		/// </param>
		/// <param name="domainDataDirectory">
		/// <see cref="DomainDataDirectory"/> instance to get DomainClassInfo corresponding to the DomainClass.  This must not be null.
		/// </param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo baseClass = domainDataDirectory.GetDomainClass(LinkItem.DomainClassId);
			Debug.Assert(baseClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClassCollection = baseClass.AllDescendants;
			if (derivedClassCollection != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassCollection)
				{
					// Unlike the element table, abstract descendants are not filtered out here,
					// since a moniker only refers to an element and does not create one; an empty
					// MonikerTagName still keeps a class out.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerClassTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerClassTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(monikerClassTagName));
							derivedClassMonikers.Add(monikerClassTagName, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// <para>
		/// Writes the element in a moniker format where the moniker is written
		/// in attributes of the MonikerTag "sourceRolePlayer" specified by
		/// serialied element of the ElementLink.
		/// </para>
		/// <para>
		/// This will raise a warning.
		/// </para>
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">ModelElement instance to be serialized. This must not be null.</param>
		/// <param name="writer">Xml representation for the element is written to XmlWriter. This must not be null.</param>
		/// <param name="sourceRolePlayer">Element which should be used to create moniker.</param>
		/// <param name="relSerializer">
		/// The XmlSerializerClass of the ElementLink that links the serialized element of sourceRolePlayer.
		/// This must not be null.
		/// </param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// References to a LinkItem are never written as monikers; only a warning is raised and
			// nothing is written.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "LinkItem");
		}
		
		/// <summary>
		/// Writes the supplied element to the supplied XmlWriter using the serialization context supplied
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to be written.</param>
		/// <param name="writer">XmlWriter where Xml representation of the element should be written</param>
		/// <param name="rootElementSettings">Settings for writing the element if it is a root element.</param>
		/// <exception cref="NotSupportedException">Writing is not supported on this serializer. Use DomainClassXmlSerializerBehavior.</exception>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing is left to the serializer of a concrete subtype, as with Read.
			throw new NotSupportedException();
		}
		#endregion
		
		#region DomainClassSerializer Override Methods
		/// <summary>
		/// Writes this element as Xml properties
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelClass instance to be saved</param>
		/// <param name="writer">XmlWriter where Xml properties are to be written out</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Need to cast to an interface or class
			LinkItem instanceOfLinkItem = element as LinkItem;
			Debug.Assert(instanceOfLinkItem != null, "Expecting an instance of LinkItem");

			string attrValueAsString;

			if (!serializationContext.Result.Failed)
			{
				attrValueAsString = instanceOfLinkItem.Title;
				if (!serializationContext.Result.Failed)
				{
					// Null or empty values are not written, so on reading such a property stays at
					// its default instead of becoming an empty string.
					if (!string.IsNullOrEmpty(attrValueAsString))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "title", attrValueAsString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				attrValueAsString = instanceOfLinkItem.Description;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(attrValueAsString))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", attrValueAsString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				attrValueAsString = instanceOfLinkItem.Link;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(attrValueAsString))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "link", attrValueAsString);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				attrValueAsString = instanceOfLinkItem.Category;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(attrValueAsString))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "category", attrValueAsString);
				}
			}
		}
		
		/// <summary>
		/// <para>
		/// Gets the qualified name corresponding to the element to serialize.
		/// This method is called while serializing/monikerizing the element in the XML
		/// to refer to this element from other places. If element does not have a
		/// valid qualified name then this method must return <see cref="String.Empty"/>.
		/// </para>
		/// <para>
		/// By default if is the id of model element that will be used as qualifiedName.
		/// This method can be used to overridden to provide a different property that
		/// satisfies the usage.
		/// </para>
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory. This must not be null.</param>
		/// <param name="element">element to serialize. This must not be null.</param>
		/// <returns>
		/// <see cref="String.Empty"/> if the element does not have a valid qualified name otherwise returns the
		/// qualified name.
		/// </returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			LinkItem instanceOfLinkItem = element as LinkItem;
			Debug.Assert(instanceOfLinkItem != null, "Expecting an instance of LinkItem!");
			// The element's Guid in "D" form is the qualified name, the same form that
			// CreateMonikerInstance normalizes ids into so references resolve.
			return instanceOfLinkItem.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// <para>
		/// Gets the Qualifier to be used for moniker generation.
		/// </para>
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory. This must not be null.</param>
		/// <param name="element">element to serialize. This must not be null.</param>
		/// <returns>The qualifier to be used for moniker generation.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new System.ArgumentNullException("directory");
			}
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// An empty qualifier means monikers for this type are not scoped by any parent name.
			return string.Empty;
		}
		#endregion
	}
}
