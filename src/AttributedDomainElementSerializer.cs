using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region AttributedDomainElement
	#region AttributedDomainElementSerializer class

	/// <summary>
	/// Serializer AttributedDomainElementSerializer for DomainClass AttributedDomainElement.
	/// </summary>
	public class AttributedDomainElementSerializer : GeneratedDomainElementSerializer
	{
		#region Data members and methods cached for performance

		// Dictionary for derived classes keyed by XmlTagName.
		private Dictionary<string, DomainClassInfo> derivedClasses;

		// Dictionary for derived classes keyed by MonikerTagName.
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion

		/// <summary>
		/// Reset cached values for instances of AttributedDomainElementSerializer to reduce cross-document
		/// influence.
		/// </summary>
		public override void Reset()
		{
			// Both lookup tables are dropped so they are rebuilt against the directory of the next
			// document.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#region Xml format name properties

		/// <summary>
		/// Gets the name serialized for the element in xml tag.
		/// </summary>
		/// <value>The name serialized for the element in xml tag.</value>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the name serialized for the element in xml moniker tag.
		/// </summary>
		/// <value>The name serialized for the element in xml moniker tag.</value>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Gets the name serialized for the element in xml moniker attribute.
		/// </summary>
		/// <value>The name serialized for the element in xml moniker attribute.</value>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		#endregion

		#region Read xml element

		/// <summary>
		/// Reads a domain model element of DomainClass 'AttributedDomainElement' from an Xml reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being deserialized.</param>
		/// <param name="reader">XmlReader to read serialization data.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Only derived serializers read concrete elements. This class contributes the shared
			// attributes and children through the protected overrides below.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Read properties from xml attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being deserialized.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The base attributes are read first, and this cast assumes every element passed here
			// derives from AttributedDomainElement.
			AttributedDomainElement attributedDomainElementInstance = element as AttributedDomainElement;
			Debug.Assert(attributedDomainElementInstance != null, "Expecting an instance of AttributedDomainElement");

			// For each property, check whether we are good to read in more property values.

			#region Read serializationName

			if (!serializationContext.Result.Failed)
			{
				string strserializationName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				// A missing attribute leaves the property at its current value. An unparsable
				// value is reported and ignored rather than failing the load.
				if (strserializationName != null)
				{
					string newSerializationNamePropertyValue;
					if (SerializationUtilities.TryGetValue(serializationContext, strserializationName, out newSerializationNamePropertyValue))
					{
						attributedDomainElementInstance.SerializationName = newSerializationNamePropertyValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(string), strserializationName);
					}
				}
			}
			#endregion

			#region Read isSerializationNameTracking

			if (!serializationContext.Result.Failed)
			{
				string strisSerializationNameTracking = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isSerializationNameTracking");
				if (strisSerializationNameTracking != null)
				{
					TrackingEnum newIsSerializationNameTrackingPropertyValue;
					if (SerializationUtilities.TryGetValue(serializationContext, strisSerializationNameTracking, out newIsSerializationNameTrackingPropertyValue))
					{
						attributedDomainElementInstance.IsSerializationNameTracking = newIsSerializationNameTrackingPropertyValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerializationNameTracking", typeof(TrackingEnum), strisSerializationNameTracking);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Read xml child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being deserialized.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			#region Read complex properties.

			AttributedDomainElement attributedDomainElementInstance = element as AttributedDomainElement;
			Debug.Assert(attributedDomainElementInstance != null, "Expecting an instance of AttributedDomainElement!");

			// The child read is attempted only when the reader sits on an element. When the base
			// has already consumed everything up to an end tag, nothing is read.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, attributedDomainElementInstance, reader);

			#endregion
		}

		/// <summary>
		/// Read xml child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">AttributedDomainElement being deserialized.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		private static void ReadChildElements(SerializationContext serializationContext, AttributedDomainElement element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Only a "properties" child is recognised here. Any other element name leaves the
				// reader where it is, so the base or the caller must consume it.
				if (reader.LocalName.CompareTo("properties") == 0)
				{
					// An empty <properties/> has no children to read, so the whole element is
					// skipped. Entering it with SkipToFirstChild would step past the closing tag.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// The reader moves onto the first child so that the loop below sees each
						// relationship element in turn. The Skip after the loop then consumes the
						// closing </properties> tag.
						SerializationUtilities.SkipToFirstChild(reader);
						
							ReadAttributedDomainElementHasPropertiesInstances(serializationContext, element, reader);
						SerializationUtilities.Skip(reader);
					}

				}
			}
		}

		/// <summary>
		/// Read instances of AttributedDomainElementHasProperties.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">AttributedDomainElement being deserialized.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		private static void ReadAttributedDomainElementHasPropertiesInstances(SerializationContext serializationContext, AttributedDomainElement element, XmlReader reader)
		{
			// Every branch of this loop must advance the reader: a successful Read, or the
			// fallback Skip. Otherwise the loop never ends, because it stops only at EOF, on
			// failure, or on a non-element node.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(AttributedDomainElementHasProperties.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for AttributedDomainElementHasProperties!");
				// This returns null when the current tag is not a tag of the relationship or of
				// one of its derived classes. In that case the short form below is tried.
				AttributedDomainElementHasProperties newRelationship = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as AttributedDomainElementHasProperties;

				// If we are good to continue and we have the instance of relationship, continue deserialization now.
				if (newRelationship != null)
				{
					// Use RolePlayerConstraints so that we create this correctly even if we were not able to
					// get the role player yet.
					DomainRoleInfo.SetRolePlayer(newRelationship, AttributedDomainElementHasProperties.DomainElementDomainRoleId, element);
					// The serializer is looked up by the runtime class of the new link, not by the
					// base relationship. This way a derived relationship reads its own attributes
					// and children.
					DomainClassXmlSerializer formatSerializer = serializationContext.Directory.GetSerializer(newRelationship.GetDomainClass().Id);
					Debug.Assert(formatSerializer != null, "Cannot find serializer for " + newRelationship.GetDomainClass().Name + "!");
					formatSerializer.Read(serializationContext, newRelationship, reader);
				}
				else
				{
					// Also accept short form relationship as input for compatibilty between schema versions.
					DomainClassXmlSerializer domainPropertyFormatSerializer = serializationContext.Directory.GetSerializer(Synedor.PDE.LanguageDSL.DomainProperty.DomainClassId);
					Debug.Assert(domainPropertyFormatSerializer != null, "Cannot find serializer for DomainProperty!");
					// Short form: the property element sits directly under <properties> with no
					// relationship wrapper. It is still accepted, but a warning is reported.
					DomainProperty newDomainProperty = domainPropertyFormatSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainProperty;
					if (newDomainProperty != null)
					{
						// Report warning for not using full relationship form.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(AttributedDomainElementHasProperties));
						
							// Adding to Properties creates the embedding link. It happens before
							// the property is read, so the property already has a parent while its
							// own content is deserialized.
							element.Properties.Add(newDomainProperty);

						DomainClassXmlSerializer formatSerializer = serializationContext.Directory.GetSerializer(newDomainProperty.GetDomainClass().Id);
						Debug.Assert(formatSerializer != null, "Cannot find serializer for " + newDomainProperty.GetDomainClass().Name + "!");
						formatSerializer.Read(serializationContext, newDomainProperty, reader);
					}
					else
					{
						// Fallback to skip unexpected element.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		#endregion
		#region Create class instance

		/// <summary>
		/// Tries to create instance of DomainClass 'AttributedDomainElement' from an Xml reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		/// <param name="partition">Partition where the model element being deserialized will be located.</param>
		/// <returns>New instance of model element which type matches name in format. Returns null if passed in reader is not on desired element.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");

			ModelElement element = null;
			// When the context has already failed, or the reader is not on an element, null is
			// returned. Callers treat null as "not this class".
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// Cache derived classes by local name for performance.
				if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);

				// Find corresponding domain class in the lookup table.
				DomainClassInfo domainClass = null;
				// A tag is matched only against derived classes that have a non-empty XmlTagName.
				// This class's own tag is empty, so it is never created directly; CreateInstance
				// here throws.
				if (this.derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
				{
					AttributedDomainElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as AttributedDomainElementSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Creates instance of DomainClass 'AttributedDomainElement' from an Xml reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		/// <param name="partition">Partition where the model element being deserialized will be located.</param>
		/// <returns>New instance of model element which type matches name in format.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Constructs derived classes lookup table keyed by XmlTagName.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tags are compared with the current culture's rules, so the lookup depends on the
			// culture in effect when the file is read.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Synedor.PDE.LanguageDSL.AttributedDomainElement.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Cache derived classes with non-empty serialize names.
			ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				Type implementationClass;
				DomainClassXmlSerializer serializer;
				string xmlTagName;
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					// Ignore AbstractDomainClass.
					implementationClass = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they are left out of the table
					// even when they have a serializer.
					if (!implementationClass.IsAbstract)
					{
						// Ignore classes with no serializer or which can't be tagged, The domain class for a single root model element has no XML tag by default.
						serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							xmlTagName = serializer.XmlTagName;
							// Classes with an empty tag, like this one, cannot be found by name
							// and are left out. A duplicate tag would make Add throw.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}

		#endregion
		#region Moniker

		/// <summary>
		/// Tries to create a Moniker from an Xml reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		/// <param name="sourceRolePlayer">ModelElement that plays source role for relationship.</param>
		/// <param name="relDomainClassId">DomainClassId of relationship using moniker.</param>
		/// <param name="partition">Partition that is being deserialized.</param>
		/// <returns>Moniker instance.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");

			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// Cache derived classes by local name for performance.
				if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);

				// Find corresponding domain class in the lookup table.
				DomainClassInfo domainClass = null;
				if (this.derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
				{
					AttributedDomainElementSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as AttributedDomainElementSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates a Moniker from a Xml reader.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="reader">XmlReader to read Xml element.</param>
		/// <param name="sourceRolePlayer">ModelElement that plays source role for relationship.</param>
		/// <param name="relDomainClassId">DomainClassId of relationship using moniker.</param>
		/// <param name="partition">Partition that is being deserialized.</param>
		/// <returns>Moniker instance.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			#region Read qualified name

			// MonikerAttributeName is empty for this class, so only a derived serializer that
			// overrides it reads a meaningful attribute here.
			string qualifiedName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty reference is reported and yields null rather than throwing, so
			// loading can continue.
			if (string.IsNullOrEmpty(qualifiedName))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				// The value must parse as a Guid. It is then normalised to the "D" form, for
				// example 32 hex digits in groups of 8-4-4-4-12 with hyphens and no braces. This
				// makes differently written ids resolve to the same key.
				System.Guid monikerGuid = new System.Guid(qualifiedName);
				qualifiedName = monikerGuid.ToString("D", CultureInfo.CurrentCulture);

				#endregion
				// The key pairs the id with the relationship and with this base class id, so one
				// lookup covers all derived classes.
				Moniker moniker = new Moniker(new MonikerKey(qualifiedName, relDomainClassId, Synedor.PDE.LanguageDSL.AttributedDomainElement.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader tracks positions, so errors
				// from later moniker resolution can point into the file.
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedName);
				return null;
			}
		}

		/// <summary>
		/// Constructs derived classes lookup table keyed by MonikerTagName.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(Synedor.PDE.LanguageDSL.AttributedDomainElement.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Cache derived classes with non-empty serialize names.
			ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				DomainClassXmlSerializer serializer;
				string monikerTagName;
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					// Record the name of the serializer as a lookup to find it in the dictionary later.
					serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a Moniker as an Xml element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being serialized.</param>
		/// <param name="writer">XmlWriter to use for serialization.</param>
		/// <param name="sourceRolePlayer">ModelElement that plays source role when serializing relationship.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer being used for serialization.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// Elements of this class are never written as references. The attempt is reported
			// through the context instead of producing output.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "AttributedDomainElement");
		}

		#endregion
		#region Write Xml element

		/// <summary>
		/// Writes a new Domain Model element of DomainClass 'AttributedDomainElement' to the output stream as an Xml element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being serialized</param>
		/// <param name="writer">XmlWriter to use for serialization.</param>
		/// <param name="rootElementSettings">RootElementSettings containing temporary information for serializing root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Write properties as xml attributes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being serialized</param>
		/// <param name="writer">XmlWriter to use for serialization.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			AttributedDomainElement attributedDomainElement = element as AttributedDomainElement;
			Debug.Assert(attributedDomainElement != null, "Expecting an instance of AttributedDomainElement");

			if (!serializationContext.Result.Failed)
			{
				string valueOfSerializationName = attributedDomainElement.SerializationName;
				

				// Write property (only if non-default)
				if (!serializationContext.Result.Failed)
				{
					// A null or empty name is never written. On read, a missing attribute leaves
					// the property unchanged.
					if (!string.IsNullOrEmpty(valueOfSerializationName))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", valueOfSerializationName);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				TrackingEnum valueOfIsSerializationNameTracking = attributedDomainElement.IsSerializationNameTracking;
				

				// GetString can fail and set Result.Failed, which is checked again before writing.
				string stringValueOfIsSerializationNameTracking = SerializationUtilities.GetString(serializationContext, valueOfIsSerializationNameTracking);
				if (!serializationContext.Result.Failed)
				{
					// Write property (only if non-default)
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || StringComparer.Ordinal.Compare(stringValueOfIsSerializationNameTracking, "True") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isSerializationNameTracking", stringValueOfIsSerializationNameTracking);
					}
				}
			}
		}

		/// <summary>
		/// Write xml child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">ModelElement being serialized</param>
		/// <param name="writer">XmlWriter to use for serialization.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			#region Write complex properties.

			AttributedDomainElement attributedDomainElementInstance = element as AttributedDomainElement;
			Debug.Assert(attributedDomainElementInstance != null, "Expecting an instance of AttributedDomainElement!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, attributedDomainElementInstance, writer);

			#endregion
		}

		/// <summary>
		/// Write xml child elements.
		/// </summary>
		/// <param name="serializationContext">SerializationContext that provides the serialization context.</param>
		/// <param name="element">AttributedDomainElement being serialized</param>
		/// <param name="writer">XmlWriter to use for serialization.</param>
		private static void WriteChildElements(SerializationContext serializationContext, AttributedDomainElement element, XmlWriter writer)
		{
			ReadOnlyCollection<AttributedDomainElementHasProperties> elementsInRole = AttributedDomainElementHasProperties.GetLinksToProperties(element);
			// The <properties> wrapper is written only when there is at least one link. An element
			// with no properties produces no empty wrapper.
			if (!serializationContext.Result.Failed && elementsInRole.Count > 0)
			{
				writer.WriteStartElement("properties");
				DomainClassXmlSerializer serializer;
				foreach (AttributedDomainElementHasProperties childElement in elementsInRole)
				{
					// This might happen if an element is added to the Element Side of an EmbeddedRelationship
					// after the relationship it is participating in has ended but before the element side element has ended.
					if (serializationContext.Result.Failed)
					{
						break;
					}
					// Each link is written by the serializer of its runtime class, so derived
					// relationships keep their own format.
					serializer = serializationContext.Directory.GetSerializer(childElement.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + childElement.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, childElement, writer);
				}
				writer.WriteEndElement();
			}
		}

		#endregion

		#region (recommended) Convenient methods to get qualified name and moniker
		/// <summary>
		/// Calculate qualified name used as identifier by file repository for deck.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory serialization context.</param>
		/// <param name="element">Dsl element being serialized.</param>
		/// <returns>Returns unique identifier. Or null if element should be created using default assigned indentifier.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			AttributedDomainElement attributedDomainElementInstance = element as AttributedDomainElement;
			Debug.Assert(attributedDomainElementInstance != null, "Expecting an instance of AttributedDomainElement!");

			// The element's Guid in "D" form is its identifier. This matches the normalisation
			// that CreateMonikerInstance applies on read.
			return attributedDomainElementInstance.Id.ToString("D", CultureInfo.CurrentCulture);

		}

		/// <summary>
		/// Get moniker qualifier to differentiate monikers for relationship with source role played by the element and duplicated name for same domain class.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory serialization context.</param>
		/// <param name="element">Model element to save moniker for.</param>
		/// <returns>Moniker qualifier.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null) throw new ArgumentNullException("element");
			
			// The qualifier is always empty. Ids are Guids, so no extra qualifier is needed to
			// tell elements apart.
			return string.Empty;
		}
		#endregion
	}
	#endregion
	#endregion
}
