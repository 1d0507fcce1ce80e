using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
using SerializationMessages = Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages;
using System.Globalization;
using System.Diagnostics;

#region Serializer class

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainRelationshipSerializer for ShapeRelationshipNodeReferencesRelationshipShapeClass.
	/// </summary>
	public class ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Cache of element tag name to derived domain class. It stays null until first needed and
		/// is cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Cache of moniker tag name to derived domain class. It is built independently of
		/// derivedClasses and is also cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructors

		/// <summary>
		/// ShapeRelationshipNodeReferencesRelationshipShapeClass relationship serializer
		/// </summary>
		public ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer()
		{
		}

		#endregion

		#region Overridden methods

		/// <summary>
		/// Resets the cached information about derived classes in the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship
		/// </summary>
		public override void Reset()
		{
			// Both lookup tables must be cleared so that they are rebuilt against the current
			// directory on the next read.
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the Xml tag name for the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "shapeRelationshipNodeReferencesRelationshipShapeClass"; }
		}

		/// <summary>
		/// Gets the Xml tag name for the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "shapeRelationshipNodeReferencesRelationshipShapeClassMoniker"; }
		}

		/// <summary>
		/// Gets attribute name used to store a Moniker for the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion
		#region Read methods

		/// <summary>
		/// Reads an instance of the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Linked element of the relationship being deserialized.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			// Read properties from XML attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Read properties and elements from XML child elements.
			// If there are any serialization errors in reading properties from attributes, we
			// don't need to look for sub-elements.
			if (!serializationContext.Result.Failed)
			{
				// Since this relationship is a link kind of element and can have properties, it could be
				// serialized as an empty element or as a full start/end element XML.
				if (!reader.IsEmptyElement)
				{
					// Extensions must be read before the target role player because they are
					// serialized first. Reordering these calls would make the target moniker scan
					// treat extension elements as unexpected.
					SerializationUtilities.SkipToFirstChild(reader);

					// Read extension elements, which must be serialized first:
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read the role separator tag and the child element
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Read properties and elements
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// ReadElements stopped on an element it does not recognise. That element
						// is reported and skipped so the loop can progress instead of spinning on
						// the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							SerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader); // Skip this element to keep processing
						}
					}
				}
				else
					SerializationMessages.DanglingRelationship(serializationContext, reader, "ShapeRelationshipNodeReferencesRelationshipShapeClass");
			}

			// Runs on every path, including failure and empty elements, so the reader always
			// leaves this relationship's element and the caller can continue with the next
			// sibling.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Deserializes the link role players.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">ShapeRelationshipNodeReferencesRelationshipShapeClass relationship being deserialized.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			Moniker targetMoniker = null;
			DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(RelationshipShapeClass.DomainClassId);
			Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for RelationshipShapeClass!");

			// Elements that do not produce a moniker are reported and skipped, and scanning
			// continues. The first element that does produce one ends the loop, so any later
			// elements fall through to ReadElements in Read.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				targetMoniker = rolePlayerSerializer.TryCreateMonikerInstance(serializationContext, reader,
					((ShapeRelationshipNodeReferencesRelationshipShapeClass)element).ShapeRelationshipNode,
					ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink,
						ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId, targetMoniker);
					// Moves the reader past the moniker element, so ReadElements starts on the
					// next sibling.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					SerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// Reached both when no child element produced a moniker and when the context had
			// already failed, so a missing target is always reported as a dangling relationship.
			if (targetMoniker == null)
			{
				SerializationMessages.DanglingRelationship(serializationContext, reader, "ShapeRelationshipNodeReferencesRelationshipShapeClass");
			}
		}

		/// <summary>
		/// Helper method to read relationship properties from the XML attributes.
		/// This method contains common logic across all DomainRelationshipSerializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Linked element of the relationship being deserialized.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Helper method to read relationship properties and elements from the XML document.
		/// This method contains common logic across all DomainRelationshipSerializers.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The linked elements of the relationship being deserialized.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}

		#endregion

		#region TryCreateInstance/TryCreateDerivedInstance methods

		/// <summary>
		/// Creates an instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship if the XmlReader is
		/// pointing to one of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship derived classes' XML serialization tag names.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during deserialization.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">The partition to create this element in.</param>
		/// <returns>An instance of (a potentially derived type of) ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Creates an instance of a sub-type of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship if the XmlReader is pointing
		/// to one of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship derived classes' XML serialization tag name.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during deserialization.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">The partition to create this element in.</param>
		/// <returns>An instance of (a derived type of) ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Instantiate a ShapeRelationshipNodeReferencesRelationshipShapeClass relationship instance or an instance of one of
		/// its derived classes
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">The partition to create ShapeRelationshipNodeReferencesRelationshipShapeClass relationship instance in.</param>
		/// <param name="derivedTypesOnly">Indicate whether this call can only instantiate an instance of one of ShapeRelationshipNodeReferencesRelationshipShapeClass
		/// relationship's derived classes</param>
		/// <returns>An instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship or an instance of one of its derived classes</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Determine if the current xml tag corresponds to ShapeRelationshipNodeReferencesRelationshipShapeClass relationship or one of its derived classes.
				string localName = reader.LocalName;
				// The exact tag of this relationship is accepted only when derived types are not
				// required. Any other tag, or every tag when derivedTypesOnly is true, goes
				// through the derived-class table.
				if (!derivedTypesOnly && string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Xml tag corresponds to ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The type tag either refers to a derived class of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship, or it's an invalid
					// type tag name.  We will construct a table of all the derived class tag names in turn when this method
					// is called the first time, and use the cached table to find subsequent derived classes.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo matchingClass = null;
					// An unknown tag leaves newInstance as null, so callers see "not mine" rather
					// than an error.
					if (derivedClasses.TryGetValue(localName, out matchingClass) && matchingClass != null)
					{
						// Xml tag corresponds to a derived class of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
						ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer ser = serializationContext.Directory.GetSerializer(matchingClass.Id) as ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer;
						Debug.Assert(ser != null, "Cannot find serializer for " + matchingClass.Name + "!");

						newInstance = ser.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}

		/// <summary>
		/// Creates an instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship by instantiating it in the specified partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="partition">The partition to create this element in.</param>
		/// <returns>An instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid id;

			try
			{
				// A missing or empty Id is not fatal here. A fresh Guid is generated and a message
				// is logged, so the link still gets created.
				if (String.IsNullOrEmpty(idString))
				{
					id = Guid.NewGuid();
					// Id is a mandatory attribute, generate a new Id and carry on.
					SerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Invalid text makes the Guid constructor throw FormatException or
					// OverflowException. These are caught below, reported as an invalid Id, and
					// the method returns null.
					id = new Guid(idString);
				}

				// Both role players start as placeholders. The target is filled in later by
				// ReadTargetRolePlayer through a moniker, which is resolved after loading.
				return new ShapeRelationshipNodeReferencesRelationshipShapeClass(
					partition,
					new RoleAssignment[] {
						RoleAssignment.CreatePlaceholderRoleAssignment(ShapeRelationshipNodeReferencesRelationshipShapeClass.ShapeRelationshipNodeDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(ShapeRelationshipNodeReferencesRelationshipShapeClass.RelationshipShapeClassDomainRoleId)
					},
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) }
				);
			}
			catch (ArgumentNullException)
			{
				SerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				SerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
				
			}
			catch (OverflowException)
			{
				SerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			return null;
		}

		/// <summary>
		/// Constructs the lookup table of xml tag names for all ShapeRelationshipNodeReferencesRelationshipShapeClass relationship derived classes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during deserialization.</param>
		/// <param name="domainDataDirectory">The domain data directory to retrieve all derived classes from.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Tag lookups use a culture-sensitive comparer, matching the string.Compare checks
			// against XmlTagName.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = rootDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in derivedDomainClasses)
				{
					// Abstract classes are silently ignored. It is possible that all the derived classes for an
					// abstract base class are abstract themselves.
					if (!domainClass.ImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer ser = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (ser != null)
						{
							string tagName = ser.XmlTagName;
							// Serializers without a tag name are skipped, so they can never be
							// matched from XML.
							if(!string.IsNullOrEmpty(tagName))
							{
								// Two derived classes sharing a tag would make Add throw. The
								// assert catches this earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, domainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates an instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker if the XmlReader is
		/// pointing to one of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship derived classes' moniker XML serialization tag names.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during deserialization.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source element in the relationship.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId to create a moniker for.</param>
		/// <param name="partition">The partition where the target element of the moniker resides.</param>
		/// <returns>An instance of (a potentially derived type of) ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			Moniker newMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Determine if the current xml tag corresponds to ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker or one of its derived classes.
				string localName = reader.LocalName;
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					// Xml tag corresponds to ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker.
					newMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The type tag either refers to a derived class of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker, or it's an invalid
					// type tag name.  We will construct a table of all the derived class tag names in turn when this method
					// is called the first time, and use the cached table to find subsequent derived classes.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo matchingClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out matchingClass) && matchingClass != null)
					{
						// Xml tag corresponds to a derived class of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker.
						ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer ser = serializationContext.Directory.GetSerializer(matchingClass.Id) as ShapeRelationshipNodeReferencesRelationshipShapeClassSerializer;
						Debug.Assert(ser != null, "Cannot find serializer for " + matchingClass.Name + "!");

						newMoniker = ser.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return newMoniker;
		}

		/// <summary>
		/// Creates a Moniker for the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship using the moniker attribute value
		/// read by the specified XmlReader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader to read serialized data from.</param>
		/// <param name="sourceRolePlayer">Source element in the relationship.</param>
		/// <param name="relDomainClassId">Relationship DomainClassId to create a moniker for.</param>
		/// <param name="partition">The partition where the target element of the moniker resides.</param>
		/// <returns>An instance of ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// Unlike CreateInstance, a missing moniker Id cannot be replaced by a generated one
			// because it must match an existing link. It is reported and null is returned.
			if (string.IsNullOrEmpty(monikerString))
			{
				// Id is a mandatory attribute, return null and bail.
				SerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
                return null;
			}

			try
			{
				Guid id = new Guid(monikerString);
				// The parsed Guid is reformatted to the "D" form so that any accepted input
				// spelling, such as braces or no hyphens, yields the same key text as
				// CalculateQualifiedName writes.
				monikerString = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader exposes line info, so
				// unresolved-moniker messages can point into the file.
				IXmlLineInfo info = reader as IXmlLineInfo;
				if (info != null)
				{
					moniker.Line = info.LineNumber;
					moniker.Column = info.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				SerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
			}
			catch (OverflowException)
			{
				SerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerString);
			}
			return null;
		}
		
		/// <summary>
		/// Constructs the lookup table of xml tag names for all ShapeRelationshipNodeReferencesRelationshipShapeClass relationship derived class monikers.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during deserialization.</param>
		/// <param name="domainDataDirectory">The domain data directory to retrieve all derived classes from.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId);
			Debug.Assert(rootDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = rootDomainClass.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer ser = serializationContext.Directory.GetSerializer(domainClass.Id);
					if(ser != null)
					{
						string tagName = ser.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, domainClass);
						}
					}
				}
			}
		}

		#endregion
		
		#region Write methods
		
		/// <summary>
		/// Write the given ShapeRelationshipNodeReferencesRelationshipShapeClass relationship moniker using the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during serialization.</param>
		/// <param name="element">ShapeRelationshipNodeReferencesRelationshipShapeClass to serialize.</param>
		/// <param name="writer">XmlWriter used to write serialized output.</param>
		/// <param name="sourceRolePlayer">Source element role player in the ShapeRelationshipNodeReferencesRelationshipShapeClass relationship</param>
		/// <param name="relSerializer">The DomainRelationshipXmlSerializer that is serializing this moniker.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new ArgumentNullException("relSerializer");


			// The moniker written here is always this link's Guid in "D" form, taken from
			// CalculateQualifiedName.
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(MonikerTagName);
			// Write moniker attribute
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Write the given ShapeRelationshipNodeReferencesRelationshipShapeClass relationship using the given XmlWriter.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during serialization.</param>
		/// <param name="element">ShapeRelationshipNodeReferencesRelationshipShapeClass to serialize.</param>
		/// <param name="writer">XmlWriter used to write serialized output.</param>
		/// <param name="rootElementSettings">Root element settings in the serialized output, specifies
		/// domain model version, root xml namespace, etc. Specify null for 'rootElementSettings' if this is not a root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);

			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			// If the rootElementSettings is not null, write it as the root element. This should
			// never be the case as ShapeRelationshipNodeReferencesRelationshipShapeClass relationship serializer is not declared as root element
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer,
					rootElementSettings.SchemaTargetNamespace);
			}
			else
				writer.WriteStartElement(XmlTagName);

			// Write version
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
            // The Id is written unconditionally because SerializesId is true, and CreateInstance
            // reads it back from this attribute.
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			// Write properties as XML attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Serialize extension elements after we serialize properties:
			// 1. We confirm there are no errors or stop writing whitespace already;
			// 2. We serialize extensions after attributes, but before elements
			// 3. We do not support root-level extensions.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			ShapeRelationshipNodeReferencesRelationshipShapeClass relationship = element as ShapeRelationshipNodeReferencesRelationshipShapeClass;
			Debug.Assert(relationship != null, "Expecting an instance of ShapeRelationshipNodeReferencesRelationshipShapeClass!");
			
			// Write the target role tag and child element
			ModelElement relatedElement = relationship.RelationshipShapeClass;
			// The serializer is looked up by the target's actual domain class, so a derived target
			// writes its own moniker form.
			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(relatedElement.GetDomainClass().Id);
			Debug.Assert(childSerializer != null, "Cannot find serializer for " + relatedElement.GetDomainClass().Name + "!");
			childSerializer.WriteMoniker(serializationContext, relatedElement, writer, relationship.ShapeRelationshipNode, this);

			// Child elements are skipped once an error is recorded, but the end element is still
			// written so the XML stays balanced.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			// Write the end element.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Helper method to write relationship properties as XML attributes.
		/// This method contains common logic across all DomainRelationshipSerializers.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during serialization.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter used to write serialized output.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Helper method to write relationship properties and elements using the given XmlWriter.
		/// This method contains common logic across all DomainRelationshipSerializers.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to be populated with errors encountered during serialization.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">XmlWriter used to write serialized output.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion

		#region Reference methods
		/// <summary>
		/// Calculate the qualified name for the given ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to use to get serializers.</param>
		/// <param name="element">Element to calculate the qualified name for.</param>
		/// <returns>The qualified name for the element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");


			// This relationship has no extensions so it always serializes as the
			// element's GUID:
			ShapeRelationshipNodeReferencesRelationshipShapeClass relationship = element as ShapeRelationshipNodeReferencesRelationshipShapeClass;
			Debug.Assert(relationship != null, "Expecting an instance of ShapeRelationshipNodeReferencesRelationshipShapeClass!");
			// A "D" formatted Guid contains no "/", so this name never looks like a qualified
			// path.
			return relationship.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the fully qualified moniker reference for the given ShapeRelationshipNodeReferencesRelationshipShapeClass relationship.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory to use to get serializers.</param>
		/// <param name="element">Element to get a qualified reference for.</param>
		/// <returns>Reference string.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// This relationship has no moniker so we always return an empty string for
			// its own qualifier:
			return string.Empty;
		}

		/// <summary>
		/// Creates a moniker for the target element of a reference.
		/// </summary>
		/// <param name="serializationContext">Serialization context for the method call.</param>
		/// <param name="sourceElement">Source element. Never null.</param>
		/// <param name="domainClassId">Domain ClassId of a referenced element.</param>
		/// <param name="monikerString">Serialized referenced element moniker fragment. Never null.</param>
		/// <param name="store">Store.</param>
		/// <returns>A moniker instance that represents the target of the link.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ShapeRelationshipNode, "Expecting an instance of ShapeRelationshipNode!");

			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			// An empty string is rejected with ArgumentNullException, just like null.
			if (string.IsNullOrEmpty(monikerString))
				throw new ArgumentNullException("monikerString");

			Debug.Assert(store != null);
			if (store == null)
				throw new ArgumentNullException("store");


			MonikerKey key = null;
			Guid linkDomainClassId = ShapeRelationshipNodeReferencesRelationshipShapeClass.DomainClassId;
			// A fully qualified moniker string is used as is. Otherwise the source element's
			// qualifier is prefixed, so "B" under qualifier "A" becomes "A/B", which is the
			// reverse of the shortening done in SerializeReference.
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				key = new MonikerKey(monikerString, linkDomainClassId, domainClassId, store);
			}
			else
			{
				// since the moniker could be serialized implicitly, try to make it fully qualified with the proper prefix
				DomainClassXmlSerializer ser = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(ser != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");

				string monikerQualifier = ser.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				key = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", monikerQualifier, monikerString), linkDomainClassId, domainClassId, store);
			}

			return new Moniker(key, store);
		}

		/// <summary>
		/// Serializes a reference for a link or custom element.
		/// Usually this will be just the implicit reference GUID for the target element.
		/// </summary>
		/// <param name="serializationContext">Serialization context for the method call.</param>
		/// <param name="sourceElement">Source element. Never null.</param>
		/// <param name="targetElement">Target element. Never null.</param>
		/// <returns>Serialized reference representing a pointer to target element.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is ShapeRelationshipNode, "Expecting an instance of ShapeRelationshipNode!");

			Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new ArgumentNullException("targetElement");
			Debug.Assert(targetElement is RelationshipShapeClass, "Expecting an instance of RelationshipShapeClass!");


			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");

			string reference = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string qualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(qualifier))
			{
				DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				// Drops the shared qualifier only when source and target sit under the same
				// qualifier. For example, qualifier "A" and reference "A/B" become "B". If the
				// remainder still looks fully qualified, the full reference is kept so it cannot
				// be misread on load.
				Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string rolePlayerQualifier = rolePlayerSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (string.Compare(qualifier, rolePlayerQualifier, StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(reference.StartsWith(qualifier + "/", StringComparison.CurrentCulture));
					// get rid of the qualifier if the qualifiers are the same.
					string implicitReference = reference.Substring(qualifier.Length + 1);
					// only in this case can we safely drop the qualifier
					if (!SimpleMonikerResolver.IsFullyQualified(implicitReference))
						reference = implicitReference;
				}
			}
			// else target element does not have a moniker qualifier
			return reference;
		}

		/// <summary>
		/// Determines if the serializer writes id an attribute as opposed to an element.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// This relationship is implicit, we always write GUIDs:
				return true;
			}
		}

		/// <summary>
		/// Determines if the serializer uses an element serialized on the other side
		/// to resolve references into it or uses full notation that serializes both elements
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// This relationship serializes fully and we always write Element IDs
				// on disk for both source and target:
				return true;
			}
		}

		#endregion
	}
}
#endregion
