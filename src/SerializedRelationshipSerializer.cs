using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedRelationshipSerializationBehaviorSerializer
	/// <summary>
	/// Custom serializer for SerializedRelationship
	/// </summary>
	public class SerializedRelationshipSerializer : SerializationClassSerializer
	{
		/// <summary>
		/// Cache the derived classes of SerializedRelationshipSerializationBehavior class. The dictionary is create on demand.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Cache the derived classes moniker of SerializedRelationshipSerializationBehavior class. The dictionary is create on demand.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Called to clean up any state from the last serialization by the serializer.
		/// </summary>
		public override void Reset()
		{
			// Both lookup tables are built from the serializer directory of one serialization
			// context, so they are dropped here and rebuilt lazily on the next TryCreateInstance
			// or TryCreateMonikerInstance call.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

        #region XmlTagName, MonikerTagName, and MonikerAttributeName
        /// <summary>
		/// Returns the Xml Tag name for SerializedRelationshipSerializationBehavior.
		/// </summary>
		public override string XmlTagName
		{
			// An empty tag means no XML element maps to this class itself; the lookup tables skip
			// empty names, so only descendants with their own tag can be created through
			// TryCreateInstance.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		
		/// <summary>
		/// Returns the moniker tag name for SerializedRelationshipSerializationBehavior.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

        /// <summary>
		/// Returns the first attribute name used in monikerized form.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
        #endregion

        #region Read
        /// <summary>
		/// Deserializes the serialized data in the reader to the specified element and 
		/// establishs relationships between this element and other element(s). This is only 
		/// defined on the Serializer of concrete classes.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">SerializedRelationshipSerializationBehavior instance to deserialize to.</param>
		/// <param name="reader">Xml Reader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Reading must go through the serializer of a concrete subclass; this one only
			// supplies the shared attributes and child elements through the overrides below.
			throw new System.NotSupportedException();
		}

        /// <summary>
		/// Deserializes the serialized data in the reader and populates the properties encoded
		/// as attributes to the specified element.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">SerializedRelationshipSerializationBehavior instance to deserialize to.</param>
		/// <param name="reader">Xml Reader.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Always call the base class so that properties encoded as attributes of this element type 
			// and its base types(s) are correctly processed.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Make sure that the correct type is being deserialized into or else 
			// a bad domain model file can cause an invalid cast exception
			SerializedRelationship typedElement = element as SerializedRelationship;
			Debug.Assert(typedElement != null, "Expecting an instance of SerializedRelationship");
			// Each attribute is read only while the result has not failed, so a failure on the
			// first attribute stops the second from being read.
			if (!serializationContext.Result.Failed)
			{
				string isInFullSerializationValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isInFullSerialization");
				// A missing attribute leaves the property at its current value.
				if (isInFullSerializationValue != null)
				{
					bool isInFullSerializationOut;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, isInFullSerializationValue, out isInFullSerializationOut))
					{
						typedElement.IsInFullSerialization = isInFullSerializationOut;
					}
					else
					{
						// A value that does not parse as a bool, such as "yes", is reported and
						// ignored; reading continues and the property keeps its current value.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							"isInFullSerialization",
							typeof(bool),
							isInFullSerializationValue);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string omitRelationshipValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "omitRelationship");
				if (omitRelationshipValue != null)
				{
					bool omitRelationshipOut;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, omitRelationshipValue, out omitRelationshipOut))
					{
						typedElement.OmitRelationship = omitRelationshipOut;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
							serializationContext,
							reader,
							"omitRelationship",
							typeof(bool),
							omitRelationshipValue);
					}
				}
			}
		}

        /// <summary>
		/// Deserializes the serialized data in the reader and populates all the child elements
		/// and external relationships.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">SerializedRelationshipSerializationBehavior instance to deserialize to.</param>
		/// <param name="reader">Xml Reader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Always call the base class so that element(s) of this element type and its base types(s) 
			// and external relationship(s) are correctly processed.
			base.ReadElements(serializationContext, element, reader);

			// Make sure that the correct type is being deserialized into or else a bad domain model file 
			// can cause an invalid cast exception
			SerializedRelationship typedElement = element as SerializedRelationship;
			Debug.Assert(typedElement != null, "Expecting an instance of SerializedRelationship!");
			// The base call may already have consumed the reader, so child elements are read only
			// if it still sits on an element start.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, typedElement, reader);
		}

        /// <summary>
		/// Reads all the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">SerializedRelationshipSerializationBehavior instance to deserialize to.</param>
		/// <param name="reader">Xml Reader.</param>
		private static void ReadChildElements(SerializationContext serializationContext, SerializedRelationship element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{

					// Only one child element is recognised, and the name match is case-sensitive:
					// "SerializedDomainRoles" would not match. Any other element is left for the
					// caller to handle.
					if (String.Compare(reader.LocalName, "serializedDomainRoles", StringComparison.CurrentCulture) == 0)
					{
						// An empty container such as <serializedDomainRoles /> has no children to
						// read and no end tag, so one skip moves past it.
						if (reader.IsEmptyElement)
						{
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// Step into the container, read the role entries, then the last Skip
							// moves past the container's end tag. This order keeps the reader
							// positioned after the container for the caller.
							SerializationUtilities.SkipToFirstChild(reader);
							ReadSerializedRelationshipHasSerializedDomainRolesInstances(serializationContext, element, reader);
							SerializationUtilities.Skip(reader);
						}
					}
			}
		}

        /// <summary>
		/// Deserializes all the serialized instances of the relationship.
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">SerializedRelationshipSerializationBehavior instance to deserialize to.</param>
		/// <param name="reader">Xml Reader.</param>
		private static void ReadSerializedRelationshipHasSerializedDomainRolesInstances(SerializationContext serializationContext, SerializedRelationship element, XmlReader reader)
		{
			// Each pass must consume at least one element, either by reading it or by skipping it;
			// otherwise the loop would never advance.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(SerializedRelationshipHasSerializedDomainRoles.DomainClassId);
				Debug.Assert(relSerializer != null, "Cannot find serializer for SerializedRelationshipHasSerializedDomainRoles!");
				// The full form, where each entry is the link element wrapping the role, is tried
				// first.
				SerializedRelationshipHasSerializedDomainRoles relationship = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedRelationshipHasSerializedDomainRoles;
				if (relationship != null)
				{
					// The source role player is set before Read so that the link already belongs
					// to this element when its own attributes and children are read.
					DomainRoleInfo.SetRolePlayer(relationship, SerializedRelationshipHasSerializedDomainRoles.SerializedRelationshipDomainRoleId, element);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relationship.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, relationship, reader);
				}
				else
				{
					// Fallback: the entry is a bare role element without its link wrapper. It is
					// still accepted, but a message is recorded because the full link form was
					// expected.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializedDomainRole.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for SerializedDomainRole!");
					SerializedDomainRole target = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedDomainRole;
					if (target != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializedRelationshipHasSerializedDomainRoles));
						
						// Adding to the role collection creates the link implicitly, so the role
						// ends up attached just as in the full form.
						element.SerializedDomainRoles.Add(target);
						
						serializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, target, reader);
					}
					else
					{
						// An entry that is neither a link nor a role is skipped without a message.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
        #endregion

        #region ITypeDescriptor Read
        /// <summary>
        /// Looks up the serializer for the element by name and deserialize the element into the partition.
        /// If it fails to lookup the serializer up, it returns null, which will cause the parent
        /// serializer to skip this element.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">Xml Reader.</param>
        /// <param name="partition">The partition to create the instance in.</param>
        /// <returns>An instance of SerializedRelationshipSerializationBehavior.</returns>
        public override ModelElement TryCreateInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            Partition partition)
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

            ModelElement element = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // The table is built once per serializer, on first use, and stays until Reset.
                if (derivedClasses == null)
                    ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
                Debug.Assert(derivedClasses != null);

                DomainClassInfo domainClass = null;
                // Element names unknown to the table yield null, which tells the parent serializer
                // to skip the element.
                if (derivedClasses.TryGetValue(localName, out domainClass))
                {
                    if (domainClass != null)
                    {
                        // The serializer registered for the matched subclass creates the instance,
                        // so the created element always has the subclass type named by the tag.
                        SerializedRelationshipSerializer typedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as SerializedRelationshipSerializer;
                        Debug.Assert(typedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        element = typedSerializer.CreateInstance(serializationContext, reader, partition);
                    }
                    else
                    {
                        // The tag resolves to an abstract class; reason: There should be one and only one tag for every instantiatable class.
                        // This is ok for TryCreateInstance method. E.g. if the domain class does not specify a short tag name, the class has to be instantiated using the virtual method, TryCreateInstance.
                        // Since the parent serializer is expected to ignore the element if the instance returned is null, that means this method is called by its derived serializer on demand to create the instance.
                    }
                }
            }

            return element;
        }

        /// <summary>
        /// Instantiate this element in the specified partition.
        /// </summary>
        /// <param name="serializationContext">Serialization context.</param>
        /// <param name="reader">Xml Reader.</param>
        /// <param name="partition">Partition</param>
        /// <returns>An instance of SerializedRelationshipSerializationBehavior</returns>
        protected override ModelElement CreateInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            Partition partition
            )
        {
            // Instances are created only by the serializer of the concrete subclass that
            // TryCreateInstance looks up, so reaching this base version is an error.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Construct a dictionary that maps serializer(node) names to DomainClassInfo(s) for
        /// all the serializer(s) derived from the serializer for class SerializedRelationshipSerializationBehavior.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="domainDataDirectory"></param>
        private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClasses == null);
            // Tag names are compared with the current culture and case-sensitively, matching the
            // comparison used for child element names.
            this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo typedDomainClass = domainDataDirectory.GetDomainClass(SerializedRelationship.DomainClassId);
            Debug.Assert(typedDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            // All descendants, not just direct subclasses, are included, so a tag from any depth
            // of the hierarchy resolves.
            ReadOnlyCollection<DomainClassInfo> subClasses = typedDomainClass.AllDescendants;
            if (subClasses != null)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    // Don't add serializer of an abstract class, cause there won't be an xml element associated with it.
                    Type implClass = subClass.ImplementationClass;
                    // Abstract classes are left out because nothing can be instantiated for them.
                    if (!implClass.IsAbstract)
                    {
                        DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                        if (subClassSerializer != null)
                        {
                            string nodePath = subClassSerializer.XmlTagName;
                            if (!String.IsNullOrEmpty(nodePath))
                            {
                                // Two subclasses with the same tag trip this assert in debug
                                // builds; in release, Dictionary.Add throws ArgumentException on
                                // the duplicate.
                                Debug.Assert(!this.derivedClasses.ContainsKey(nodePath));
                                this.derivedClasses.Add(nodePath, subClass);
                            }
                            else
                            {
                                // This is ok; reason: class doesn't specify a tag name. 
                                // That means this class has to be instatiated by the method, TryCreateInstance.
                            }
                        }
                        else
                        {
                            // This is ok; reason: Some serializers are optional; seems to be a recommended practice for the serializer to return NULL from GetSerializer() if it is not required.
                        }
                    }
                    else
                    {
                        // This is ok; reason: There won't be an element or tag, so we don't need to trace it.
                    }
                }
            }
        }
        #endregion

        #region ITypeDescriptor Moniker Read
        /// <summary>
        /// Looks up the serializer for the element by name and deserialize the element into the partition.
        /// If it fails to lookup the serializer up, it returns NULL, which will cause the parent serializer
        /// to skip this element.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">Xml Reader.</param>
        /// <param name="sourceRolePlayer">Source of the external relationship.</param>
        /// <param name="relDomainClassId">Relationship Id.</param>
        /// <param name="partition">The partition to create the instance in.</param>
        /// <returns>An instance of Moniker</returns>
        public override Moniker TryCreateMonikerInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            ModelElement sourceRolePlayer,
            Guid relDomainClassId,
            Partition partition)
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

            Moniker moniker = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string localName = reader.LocalName;
                // Built once on first use and kept until Reset, like the element table.
                if (derivedClassMonikers == null)
                    ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                Debug.Assert(derivedClassMonikers != null);

                DomainClassInfo domainClass = null;
                if (derivedClassMonikers.TryGetValue(localName, out domainClass))
                {
                    if (domainClass != null)
                    {
                        SerializedRelationshipSerializer typedSerializer = serializationContext.Directory.GetSerializer(domainClass.Id) as SerializedRelationshipSerializer;
                        Debug.Assert(typedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
                        moniker = typedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                    }
                    else
                    {
                        // Instantiation of abstract class cannot be deferred.

                        // This is ok for TryCreateMonikerInstance method. If the tag resolved to an abstract class, this class is the only thing can be returned. 
                        // Since the parent serializer is expected to ignore the element if the instance returned is null, that must mean this method is called by its derived serializer on demand to create the instance.
                    }
                }
            }

            return moniker;
        }

        /// <summary>
        /// Instantiate this external relationship as moniker in the specified partiton.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="reader">Xml Reader.</param>
        /// <param name="sourceRolePlayer">Source of the external relationship.</param>
        /// <param name="relDomainClassId">Relationship Id.</param>
        /// <param name="partition">Partition to deserialize to.</param>
        /// <returns>An Moniker instance or null if no moniker instance is created.</returns>
        protected override Moniker CreateMonikerInstance(
            SerializationContext serializationContext,
            XmlReader reader,
            ModelElement sourceRolePlayer,
            Guid relDomainClassId,
            Partition partition)
        {
            // The moniker value is read from the attribute named by MonikerAttributeName; an
            // absent or empty attribute is reported and no moniker is created.
            string moniker = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);

            if (String.IsNullOrEmpty(moniker))
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
                return null;
            }
            else
            {
                // The moniker is expected to be a Guid; it is normalized before the moniker key is built.
                try
                {
                    // Parsing and reformatting normalises the Guid, so every accepted spelling of
                    // the same id gives the same key. For example,
                    // "{0F8FAD5B-D9CB-469F-A165-70867728950E}" and
                    // "0f8fad5bd9cb469fa16570867728950e" both become
                    // "0f8fad5b-d9cb-469f-a165-70867728950e".
                    Guid monikerGuid = new Guid(moniker);
                    moniker = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
                    // The key combines the Guid with the relationship id and this domain class id,
                    // so the same Guid under another relationship yields a different moniker.
                    Moniker monikerInstance = new Moniker(new MonikerKey(moniker, relDomainClassId, SerializedRelationship.DomainClassId, partition.Store), partition.Store);

                    // The file location, line and column are kept so that a moniker that cannot be
                    // resolved later can be reported at its place in the file.
                    monikerInstance.Location = serializationContext.Location;
                    IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
                    if (xmlLineInfo != null)
                    {
                        monikerInstance.Line = xmlLineInfo.LineNumber;
                        monikerInstance.Column = xmlLineInfo.LinePosition;
                    }

                    return monikerInstance;
                }
                catch (FormatException)
                {
                    // A value that is not a Guid is reported and null is returned, so no moniker
                    // is created for this entry.
                    TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
                        serializationContext,
                        reader,
                        this.MonikerAttributeName,
                        typeof(Guid),
                        moniker);
                }
                catch (OverflowException)
                {
                    TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(
                        serializationContext,
                        reader,
                        this.MonikerAttributeName, typeof(Guid), moniker);
                }
            }

            // Reached only after one of the catch blocks, so a bad Guid always yields null.
            return null;
        }

        /// <summary>
        /// Construct a dictionary that maps serializer(node) names to DomainClassInfo for
        /// all the serializer(s) derived from the serializer for class SerializedRelationshipSerializationBehavior.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="domainDataDirectory"></param>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(this.derivedClassMonikers == null);
            this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            // Unlike the element table, abstract descendants are not filtered out here; only a
            // non-empty moniker tag name decides inclusion.
            DomainClassInfo typedDomainClass = domainDataDirectory.GetDomainClass(SerializedRelationship.DomainClassId);
            Debug.Assert(typedDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
            ReadOnlyCollection<DomainClassInfo> subClasses = typedDomainClass.AllDescendants;
            if (subClasses != null)
            {
                foreach (DomainClassInfo subClass in subClasses)
                {
                    DomainClassXmlSerializer subClassSerializer = serializationContext.Directory.GetSerializer(subClass.Id);
                    if (subClassSerializer != null)
                    {
                        string monikerPath = subClassSerializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(monikerPath))
                        {
                            // A duplicate moniker tag trips this assert, or makes Dictionary.Add
                            // throw ArgumentException in release.
                            Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerPath));
                            this.derivedClassMonikers.Add(monikerPath, subClass);
                        }
                        else
                        {
                            // This is ok; reason: class doesn't specify a moniker tag name.
                        }
                    }
                    else
                    {
                        // This is ok; reason: Some serializers are optional; seems to be a recommended practice for the serializer to return NULL from GetSerializer() if it is not required.
                    }
                }
            }
        }
        #endregion

        #region ITypeDescriptor Write
        /// <summary>
        /// Monikerizes this element as external relationship in the Xml.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">Element to Monikerize.</param>
        /// <param name="writer">Xml writer.</param>
        /// <param name="sourceRolePlayer">Source of the external relationship.</param>
        /// <param name="relSerializer">Relationship's serializer.</param>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
        {
			// Nothing is written here; the error goes into the serialization result and the caller
			// sees a failed result.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SerializedRelationship");
		}

        /// <summary>
        /// Serializes the specified element to Xml.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">SerializedRelationshipSerializationBehavior instance to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        /// <param name="rootElementSettings">Calculated Root Element Settings.</param>
        public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
        {
			// Writing the element itself is left to the concrete subclass serializers; this class
			// contributes only attributes and child elements.
			throw new System.NotSupportedException();
		}

        /// <summary>
        /// Serializes this element's properties as attribute of the element's Xml.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">SerializedRelationshipSerializationBehavior instance to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Always call the base class so that properties encoded as attributes of this element type 
			// and its base types(s) are correctly processed.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Make sure that the correct type is being deserialized into or else 
			// a bad domain model file can cause an invalid cast exception
			SerializedRelationship typedElement = element as SerializedRelationship;
			Debug.Assert(typedElement != null, "Expecting an instance of SerializedRelationship");
			bool originalValue;
			string strValue;
			if (!serializationContext.Result.Failed)
			{
				originalValue = typedElement.IsInFullSerialization;
				strValue = SerializationUtilities.GetString<bool>(serializationContext, originalValue);
				if (!serializationContext.Result.Failed)
				{
					// False is the default and is omitted unless the context asks for defaults to
					// be written; only "true" appears in the file otherwise. Reading treats a
					// missing attribute as leaving the property unchanged.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(strValue, "false" /* default */) != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isInFullSerialization", strValue);
					}
				}
			}
			// As in reading, the second attribute is written only if nothing has failed so far.
			if (!serializationContext.Result.Failed)
			{
				originalValue = typedElement.OmitRelationship;
				strValue = SerializationUtilities.GetString<bool>(serializationContext, originalValue);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(strValue, "false" /* default */) != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "omitRelationship", strValue);
					}
				}
			}
		}

        /// <summary>
        /// Writes all the child elements and external relationships to Xml.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">SerializedRelationshipSerializationBehavior instance to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
        {
            // Always call the base class so that element(s) of this element type and its base types(s)
            // and external relationship(s) are correctly processed.
            base.WriteElements(serializationContext, element, writer);

            // Make sure that the correct type is being serialized.
            SerializedRelationship typedElement = element as SerializedRelationship;
            Debug.Assert(typedElement != null, "Expecting an instance of SerializedRelationship!");
			if (!serializationContext.Result.Failed)
            	WriteChildElements(serializationContext, typedElement, writer);
        }

        /// <summary>
        /// Writes all the child elements to Xml.
        /// </summary>
        /// <param name="serializationContext">Serialization Context.</param>
        /// <param name="element">SerializationElement instance to serialize.</param>
        /// <param name="writer">Xml Writer.</param>
        private static void WriteChildElements(SerializationContext serializationContext, SerializedRelationship element, XmlWriter writer)
        {
			// Links are written in the order returned here, and reading adds them back in document
			// order.
			ReadOnlyCollection<SerializedRelationshipHasSerializedDomainRoles> links = SerializedRelationshipHasSerializedDomainRoles.GetLinksToSerializedDomainRoles(element);
			// With no links, no container element is written at all, so a file written here never
			// holds an empty container.
			if (!serializationContext.Result.Failed && links.Count > 0)
			{
				writer.WriteStartElement("serializedDomainRoles");
				for (int i =0; i < links.Count; ++i)
				{
					// Writing stops at the first failure, but the end element below is still
					// written so that the XML stays balanced.
					if (serializationContext.Result.Failed)
					{
						break;
					}

					SerializedRelationshipHasSerializedDomainRoles relationship = links[i];
					// The serializer is looked up from the actual domain class of each link, so a
					// link subtype is written by its own serializer.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + relationship.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, relationship, writer);
				}
				writer.WriteEndElement();
			}
		}
        #endregion

        #region CalculateQualifiedName and GetMonikerQualifier
        /// <summary>
        /// For a concrete type returns a string that is used in Xml for disambiguation of one root element 
        /// from another root element. Normally, CalculateQualifiedName() itself will be able to differentiate 
        /// two instances of the same type of root element. E.g. ModelReferenceRootElement, PackageRootElement 
        /// and ComponentRootElement all have only one attribute, the Name of the root element, which is insufficient 
        /// for differentiation. But all of these three classes will return non-null qualifier because all of them 
        /// are concrete and isRootElement == true.
        /// However, if two instances of the same type of components need to be serialized, we still need a way to 
        /// disambiguate them. One way to do that is to assign each instance a different name, and hence CalculateQualifiedName() 
        /// will be able to distinguish them. Another way is to use this GetMonikerQualifier() method. E.g. RepresentationElement 
        /// is not a RootElement, and RepresentationElement doesn't have any properties, so CalculateQualifiedName() can't work for 
        /// RepresentationElement; however since RepresentationElement is the only allowed child element type for 
        /// TestSerializationBehaviorRootElement, that means two EmbeddedRepresentationElements can be children of 
        /// a single TestDslDefinitionSerializationBehaviorRootElement element. So we override the GetMonikerQualifier 
        /// method for RepresentationElement to use the value of its Path attribute as qualifier. It turns out that EmbeddedRepresentation 
        /// is a concrete class, so GetMonikerQualifier can't be used here. However, RepresentationElement is also an abstract class 
        /// that can be qualified along with all of its subclasses (e.g. EmbeddedRepresentation) using GetMonikerQualifier method.
        /// Subclass may choose to define a different name, in order not to be confused with its parent serialization behavior.
        /// </summary>
        /// <param name="directory">XmlSerializerDirectory</param>
        /// <param name="element">SerializedRelationshipSerializationBehavior instance.</param>
        /// <returns>A string that is used in Xml for disambiguation of one root element from another root element.</returns>
        public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			SerializedRelationship typedElement = element as SerializedRelationship;
			Debug.Assert(typedElement != null, "Expecting an instance of SerializedRelationship!");

			// The Id(Guid) of the instance is used as the difference mark in the Xml so that the instance is guaranteed not 
			// to be flipped during deserialization.
			return typedElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}

        /// <summary>
        /// Qualifies other sub-types of this class than the parent(return non-null for other serializers as they are abstract). Works only for monikerized elements.
        /// 
        /// It serve as a qualified for disambiguation of too elements.
        /// Normally, the CalculateQualifiedName() itself will be able to differentiate two instances of
        /// the same type of root element. E.g. ModelReferenceRootElement, PackageRootElement and
        /// ComponentRootElement all have only one attribute, the Name of the root element, which is
        /// insufficient for differentiation. But all of these three classes will return non-null qualifier
        /// because all of them are concrete and isRootElement == true.
        /// However, if two instances of the same type of components need to be serialized, we still need a
        /// way to disambiguate them. One way to do that is to assign each instance a different name, and
        /// hence CalculateQualifiedName() will be able to distinguish them. Another way is to use this
        /// GetMonikerQualifier() method. E.g. RepresentationElement is not a RootElement, and
        /// RepresentationElement doesn't have any properties, so CalculateQualifiedName() can’t work for
        /// RepresentationElement; however since RepresentationElement is the only allowed child element
        /// type for TestSerializationBehaviorRootElement, that means two EmbeddedRepresentationElements can be
        /// children of a single TestDslDefinitionSerializationBehaviorRootElement element. So we override the
        /// GetMonikerQualifier method for RepresentationElement to use the value of its Path attribute as
        /// qualifier. It turns out that EmbeddedRepresentation is a concrete class, so GetMonikerQualifier
        /// can’t be used here. However, RepresentationElement is also an abstract class that can be qualified
        /// along with all of its subclasses (e.g. EmbeddedRepresentation) using GetMonikerQualifier method.
        /// Subclass may choose to define a different name, in order not to be confused with its parent
        /// serialization behavior.
        /// </summary>
        /// <param name="directory">Xml serializer directory.</param>
        /// <param name="element">Element to get the moniker for.</param>
        /// <returns>String that can qualify the subtype.</returns>
        public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
        {
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// No extra qualifier is added; every instance is told apart by the Guid from
			// CalculateQualifiedName.
			return String.Empty;
		}
        #endregion
    }
    #endregion  // SerializedRelationshipSerializer
}
