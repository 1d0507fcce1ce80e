using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	#region ShapeClassNodeReferencesShapeClassSerializer

	/// <summary>
	/// Implements XML deserialization for <see cref="ShapeClassNodeReferencesShapeClass"/>.
	/// </summary>
	public class ShapeClassNodeReferencesShapeClassSerializer : DomainRelationshipXmlSerializer
	{
		#region Local variables
		/// <summary>
		/// Maps the XML tag names of non-abstract descendant classes to their class info. Null
		/// until first needed.
		/// </summary>
		private Dictionary<string,DomainClassInfo>	derivedClasses;
		/// <summary>
		/// Maps the moniker tag names of descendant classes, abstract ones included, to their class
		/// info. Null until first needed.
		/// </summary>
		private Dictionary<string,DomainClassInfo>	derivedClassMonikers;
		#endregion // Local variables

		#region Constructor
		/// <summary>
		/// ShapeClassNodeReferencesShapeClassSerializer Constructor
		/// </summary>
		public ShapeClassNodeReferencesShapeClassSerializer()
		{
		}
		#endregion // Constructor

		#region Overridden DomainClassXmlSerializer methods
		
		/// <summary>
		/// Clears out all cached serializer information.
		/// </summary>
		public override void Reset()
		{
			// Dropping both tables makes the next lookup rebuild them from the serializer
			// directory in use at that time.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		/// <summary>
		/// The XML tag (i.e. element name) used to serialize a <see cref="ShapeClassNodeReferencesShapeClass"/> relationship instance.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "shapeClassNodeReferencesShapeClass";
			}
		}
		/// <summary>
		/// The XML tag (i.e. element name) used to serialize the target role player as a moniker reference. 
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "shapeClassNodeReferencesShapeClassMoniker";
			}
		}
		/// <summary>
		/// Name of the XML attribute used for serializing a moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion // Overridden DomainClassXmlSerializer methods

		#region Entry point methods
		/// <summary>
		/// Reads a <see cref="ShapeClassNodeReferencesShapeClass"/> instance from XML.
		/// Entry point called by generated serializer code.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The target moniker is expected right after any extension data and before
					// other child elements, the same order Write emits them in.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Alternates between ReadElements and reporting one leftover element. Each
					// unknown element is reported and skipped once, and reading resumes with the
					// next one instead of stopping.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
		
						// It is an error if there are any elements left at this point.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else // dangling
				{
					// An empty element cannot hold the target moniker child, so the link is
					// reported as dangling. The element passed in is not removed here.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ShapeClassNodeReferencesShapeClass");
				}
			}
			// Runs on every path, including failure and the dangling case. The reader therefore
			// always ends past this relationship element, and the caller can go on with the next
			// sibling.
			SerializationUtilities.Skip(reader);
		}
		#endregion // Entry point methods

		#region Helper serialization methods
		/// <summary>
		/// Reads the target role player from a moniker serialized as an XML element.
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			Moniker moniker = null;
			// The moniker is parsed by the serializer for PresentationDomainClassElement, the
			// class on the ShapeClass side, not by this serializer.
			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(PresentationDomainClassElement.DomainClassId);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for PresentationDomainClassElement!");
			// Child elements that come before the first one yielding a moniker are reported as
			// unexpected and skipped. Only the first moniker found is used.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The cast requires a ShapeClassNodeReferencesShapeClass. Its ShapeClassNode is
				// passed as the source role player.
				moniker = targetElementSerializer.TryCreateMonikerInstance(serializationContext, reader, ((ShapeClassNodeReferencesShapeClass)element).ShapeClassNode, ShapeClassNodeReferencesShapeClass.DomainClassId, element.Partition);
				if (moniker != null)
				{
					// Records the moniker for the ShapeClass role rather than a located element.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId, moniker);
					// Moves past the moniker element and stops, leaving any later siblings for
					// ReadElements in Read.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached when no child element produced a moniker, or when the context failed or the
			// reader ran out before one was found.
			if (moniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ShapeClassNodeReferencesShapeClass");
			}
		}
		/// <summary>
		/// Read properties of a <see cref="ShapeClassNodeReferencesShapeClass"/> instance from XML attributes.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Read properties of a <see cref="ShapeClassNodeReferencesShapeClass"/> instance from XML elements.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion // Helper serialization methods

		#region TryCreateInstance methods
		/// <summary>
		/// Tries to create a <see cref="ShapeClassNodeReferencesShapeClass"/> instance from Xml.
		/// Returns null if the current node's name doesn't match.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>A ShapeClassNodeReferencesShapeClass instance, or null.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Tries to create a derived <see cref="ShapeClassNodeReferencesShapeClass"/> from XML.
		/// Returns null if the current node's name doesn't match, or if the type is not a derived type of <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>ShapeClassNodeReferencesShapeClass, or null.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		/// <summary>
		/// Shared by TryCreateInstance and TryCreateDerivedInstance. Returns null when the context
		/// has failed, the reader is not on an element, or the tag is unknown.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// When derivedTypesOnly is true, the own tag is never matched here, so only tags
				// of descendant classes can produce an instance.
				if (!derivedTypesOnly && String.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built once, on first use, and kept until Reset.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo elementClassInfo = null;
					if (derivedClasses.TryGetValue(elementName, out elementClassInfo) && elementClassInfo != null)
					{
						// A descendant's serializer is used only if it derives from this
						// serializer. Its own CreateInstance then builds the instance.
						ShapeClassNodeReferencesShapeClassSerializer serializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ShapeClassNodeReferencesShapeClassSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						retVal = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Helper to create a <see cref="ShapeClassNodeReferencesShapeClass"/> instance to be serialized using default serialization rules.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="partition">Partition to place the newly created instance in.</param>
		/// <returns>ShapeClassNodeReferencesShapeClass.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// create an instance of the element and put it in the partition
			Guid id;
			// A missing or empty Id does not fail the read: a fresh Guid is issued, reported
			// through MissingId, and the link is still created. A malformed Id is reported and
			// yields null.
			string idString = reader.GetAttribute("Id"); // required
			try
			{
				if (String.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(idString);
				}
				// Both role players start as placeholders. The ShapeClass side is later given the
				// moniker read in ReadTargetRolePlayer.
				return new ShapeClassNodeReferencesShapeClass(partition,
					new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ShapeClassNodeReferencesShapeClass.ShapeClassNodeDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(ShapeClassNodeReferencesShapeClass.ShapeClassDomainRoleId) },
					new PropertyAssignment[]{ new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idString);
			}
			return null;
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are compared with the current culture, the same comparison used against
			// XmlTagName and MonikerTagName.
			this.derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(ShapeClassNodeReferencesShapeClass.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantInfo in descendants)
				{
					Type descendantType = descendantInfo.ImplementationClass;
					// Abstract classes are left out because an element tag cannot produce an
					// instance of them.
					if (!descendantType.IsAbstract)
					{
						DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
						if (descendantSerializer != null)
						{
							string elementName = descendantSerializer.XmlTagName;
							if (!String.IsNullOrEmpty(elementName))
							{
								// Tag names must be unique among descendants. A duplicate makes
								// Add throw ArgumentException.
								Debug.Assert(!this.derivedClasses.ContainsKey(elementName));
								this.derivedClasses.Add(elementName, descendantInfo);
							}
						}
					}
				}
			}
		}
		#endregion // TryCreateInstance methods

		#region TryCreateMonikerInstance methods
		/// <summary>
		/// Tries to create a moniker to a <see cref="ShapeClassNodeReferencesShapeClass"/> instance from the next element in an XmlReader.
		/// Returns null if the current node's name doesn't match, or if the type is not a moniker or a derived type of a moniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">XmlReader, positioned at the start of the element to be deserialized.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainRelationship ID from the opposite role playet pointing to this element.</param>
		/// <param name="partition">Partition to place a new instance in, if needed to resolve moniker. Optional.</param>
		/// <returns>A Moniker, or null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				if (String.Compare(elementName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo elementClassInfo = null;
					if (derivedClassMonikers.TryGetValue(elementName, out elementClassInfo) && elementClassInfo != null)
					{
						ShapeClassNodeReferencesShapeClassSerializer serializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ShapeClassNodeReferencesShapeClassSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						retVal = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}
		/// <summary>
		/// Helper to create a <see cref="ShapeClassNodeReferencesShapeClass"/> moniker to be serialized using default serialization rules.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The XmlReader.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The DomainRelationship ID from the opposite role playet pointing to this element.</param>
		/// <param name="partition">Partition to place a new instance in, if needed to resolve moniker. Optional.</param>
		/// <returns>Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The attribute read is the one named by MonikerAttributeName, "Id". A missing or
			// empty value is reported and yields null.
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (String.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					// A value that is present but not a Guid throws FormatException or
					// OverflowException. Both are reported as an invalid Id and the caller gets
					// null.
					Guid idGuid = new Guid(monikerString);
					// Re-formats the parsed Guid to the lowercase hyphenated "D" form, so
					// "{3F2504E0-4F89-11D3-9A0C-0305E82C3301}" becomes
					// "3f2504e0-4f89-11d3-9a0c-0305e82c3301". CalculateQualifiedName produces this
					// same text when writing, so every layout that Guid parsing accepts yields one
					// key.
					monikerString = idGuid.ToString("D", CultureInfo.CurrentCulture);
					// The key combines the canonical Id, the relationship id passed in from the
					// opposite side, and this class's id as the expected target class.
					Moniker retVal = new Moniker(new MonikerKey(monikerString, relDomainClassId, ShapeClassNodeReferencesShapeClass.DomainClassId, partition.Store), partition.Store);
					retVal.Location = serializationContext.Location;
					// Line and column are stored only when the reader tracks positions, so reports
					// about this moniker can point at its place in the file.
					IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
					if (xmlLineInfo != null)
					{
						retVal.Line = xmlLineInfo.LineNumber;
						retVal.Column = xmlLineInfo.LinePosition;
					}
					return retVal;
				}
				catch (System.FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
					return null;
				}
				catch (System.OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
					return null;
				}
			}
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootClassInfo = domainDataDirectory.GetDomainClass(ShapeClassNodeReferencesShapeClass.DomainClassId);
			Debug.Assert(rootClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> descendants = rootClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantInfo in descendants)
				{
					// Unlike the instance table, abstract descendants are included here, since a
					// moniker only names a reference and creates nothing.
					DomainClassXmlSerializer descendantSerializer = serializationContext.Directory.GetSerializer(descendantInfo.Id);
					if (descendantSerializer != null)
					{
						string monikerName = descendantSerializer.MonikerTagName;
						if (!String.IsNullOrEmpty(monikerName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerName));
							this.derivedClassMonikers.Add(monikerName, descendantInfo);
						}
					}
				}
			}
		}
		#endregion // TryCreateMonikerInstance methods

		/// <summary>
		/// Helper writer method for writing <see cref="ShapeClassNodeReferencesShapeClass"/> moniker elements.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relSerializer">Serializer for the relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// The qualified name is this link's own Id in "D" form.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(qualifiedName));
			// Writes the form that CreateMonikerInstance reads back, for example
			// <shapeClassNodeReferencesShapeClassMoniker
			// Id="3f2504e0-4f89-11d3-9a0c-0305e82c3301"/>.
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#region Entry point methods
		/// <summary>
		/// Writes a <see cref="ShapeClassNodeReferencesShapeClass"/> instance to Xml .
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		/// <param name="rootElementSettings">The root element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The target namespace and the domain model namespace declarations are written
				// only when root settings name a namespace.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// ToString(4) writes all four parts, for example 1.0.0.0. A Version with no build or
			// revision part makes it throw ArgumentException.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Always written, because Read treats Id as required and otherwise assigns a new one.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extension data is written only when root settings are given and nothing has failed
			// so far.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Serialize relationship role players as monikers
			ShapeClassNodeReferencesShapeClass instance = element as ShapeClassNodeReferencesShapeClass;
			Debug.Assert(instance != null, "Expecting an instance of ShapeClassNodeReferencesShapeClass!");
			// The ShapeClass role player must be set, since a null target throws at
			// GetDomainClass.
			ModelElement target = instance.ShapeClass;
			// The serializer is chosen from the target's actual class, so a derived target writes
			// its own moniker tag.
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
			// The target moniker goes out before other child elements because Read looks for it
			// first.
			targetSerializer.WriteMoniker(serializationContext, target, writer, instance.ShapeClassNode, this); // write moniker to the target class
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		#endregion // Entry point methods

		#region Helper serialization methods
		/// <summary>
		/// Writes the <see cref="ShapeClassNodeReferencesShapeClass"/> attributes for properties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Writes the <see cref="ShapeClassNodeReferencesShapeClass"/> elements for child relationships and properties.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The XmlWriter.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion // Helper serialization methods

		#region Helper Methods
		/// <summary>
		/// Calculates the qualified name for a relationship instance.
		/// </summary>
		/// <param name="directory">The directory used to get the serializer.</param>
		/// <param name="element">The relationship instance.</param>
		/// <returns>Qualified name</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			ShapeClassNodeReferencesShapeClass instance = element as ShapeClassNodeReferencesShapeClass;
			Debug.Assert(instance != null, "Expecting an instance of ShapeClassNodeReferencesShapeClass!");
			// Pairs with CreateMonikerInstance, which normalizes any read Id to this same "D"
			// text.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns the moniker qualifier for <see cref="ShapeClassNodeReferencesShapeClass"/> monikers.
		/// The qualifier string is the portion of a qualified name that precedes the local property (name of <see cref="ShapeClassNodeReferencesShapeClass"/> instance).
		/// e.g. in A.B.C, A.B is the qualifier, and C is the local name.
		/// </summary>
		/// <param name="directory">The directory used to get the serializer.</param>
		/// <param name="element">The ShapeClassNodeReferencesShapeClass instance.</param>
		/// <returns>empty string</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// An empty qualifier means monikers to this link carry no prefix.
			return string.Empty;
		}
		/// <summary>
		/// Creates a target role player moniker from the moniker string (local or fully qualified).
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="sourceElement">The element being deserialized.</param>
		/// <param name="domainClassId">The domain class expected for the role player.</param>
		/// <param name="monikerString">The string found in the XML moniker attribute.</param>
		/// <param name="store">The store.</param>
		/// <returns>Moniker</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ShapeClassNode, "Expecting an instance of ShapeClassNode!");
			Debug.Assert(!String.IsNullOrEmpty(monikerString));
			if (String.IsNullOrEmpty(monikerString))
				throw new System.ArgumentNullException("monikerString");
			Debug.Assert(store != null);
			if (store == null)
				throw new System.ArgumentNullException("store");

			// Fix up moniker string
			MonikerKey monikerKey = null;
			// A fully qualified string is kept as is. A local one gets the source element's
			// qualifier and a slash prepended, so qualifier "Lang" and "Node1" give "Lang/Node1".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, ShapeClassNodeReferencesShapeClass.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceElementSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string qualifier = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(String.Format(CultureInfo.CurrentCulture, "{0}/{1}", qualifier, monikerString), ShapeClassNodeReferencesShapeClass.DomainClassId, domainClassId, store);
			}
			// Create the moniker
			return new Moniker(monikerKey, store);
		}
		/// <summary>
		/// Serialize the reference to the target, simplifying it when the moniker is local.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext</param>
		/// <param name="sourceElement">The current (source) model element being serialized.</param>
		/// <param name="targetElement">This is the target of the reference to serialize.</param>
		/// <returns>String</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ShapeClassNode, "Expecting an instance of ShapeClassNode!");
			Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new System.ArgumentNullException("targetElement");
			Debug.Assert(targetElement is PresentationDomainClassElement, "Expecting an instance of PresentationDomainClassElement!");

			DomainClassXmlSerializer targetElementSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetElementSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			// Get the fully qualified moniker string to the target element
			string monikerString = targetElementSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			// Get the target qualifier for the target element and see if it is reference to an element defined within the source document
			string targetQualifier = targetElementSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// Only a non-empty target qualifier can be stripped from the moniker.
			if (!String.IsNullOrEmpty(targetQualifier))
			{
				DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceElementSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceQualifier = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The string is shortened only when source and target share the same qualifier,
				// compared by the current culture.
				if (String.Compare(targetQualifier, sourceQualifier, StringComparison.CurrentCulture) == 0)
				{
					// We are both in the same document sort of.
					// Remove the qualifier dot-notation
					Debug.Assert(monikerString.StartsWith(targetQualifier + "/", StringComparison.CurrentCulture));
					// With qualifier "Lang", "Lang/Node1" becomes "Node1", taken from index 5
					// (length 4 plus the slash).
					string localMonikerString = monikerString.Substring(targetQualifier.Length + 1);
					// Validate that the local moniker makes sense
					if (!SimpleMonikerResolver.IsFullyQualified(localMonikerString))
						monikerString = localMonikerString;
				}
			}
			return monikerString;
		}
		#endregion // Helper methods

		#region Public serializer properties
		/// <summary>
		/// Returns <see langword="true"/> since <see cref="ShapeClassNodeReferencesShapeClass"/> serializes an ID.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Returns <see langword="true"/> since <see cref="ShapeClassNodeReferencesShapeClass"/> serializes relationship monikers using the full qualifier syntax rather than the short form.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				return true;
			}
		}
		#endregion // Public serializer properties
	}
	#endregion // ShapeClassNodeReferencesShapeClassSerializer

}
