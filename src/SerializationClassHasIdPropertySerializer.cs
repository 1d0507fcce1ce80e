namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;

	/// <summary>
	/// SerializationClassHasIdPropertySerializer provides XML serialization support for DomainRelationship SerializationClassHasIdProperty.
	/// </summary>
	public class SerializationClassHasIdPropertySerializer : DomainRelationshipXmlSerializer
	{
		#region Private fields

		/// <summary>
		/// Lookup table of XML tag names of derived domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// Lookup table of XML moniker tag names of derived domain classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion // Private fields

		#region Constructor, end

		/// <summary>
		/// SerializationClassHasIdPropertySerializer Constructor.
		/// </summary>
		public SerializationClassHasIdPropertySerializer()
		  : base()
		{
		}

		/// <summary>
		/// Resets serialization caches. Called at the beginning of serialization and deserialization.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing the lookup tables makes them be rebuilt from the current directory on the
			// next run, not reused from an earlier one.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion // Constructor, end

		#region Public properties

		/// <summary>
		/// XML serialization tag name for SerializationClassHasIdProperty.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "serializationClassHasIdProperty"; }
		}

		/// <summary>
		/// XML serialization tag name for a SerializationClassHasIdProperty Moniker attribute.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "serializationClassHasIdPropertyMoniker"; }
		}

		/// <summary>
		/// XML serialization attribute name that encapsulates a SerializationClassHasIdProperty Moniker.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary>
		/// Defines if an element of this type serializes its Id.
		/// </summary>
		public override bool SerializesId
		{
			get { return true; }
		}

		/// <summary>
		/// Defines if an element of this type serializes alongside its Id
		/// all Ids of the first ancestor class that does serialize its Ids.
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion // Public properties

		#region Deserialization, start
		/// <summary>
		/// Reads SerializationClassHasIdProperty content into an existing instance of SerializationClassHasIdProperty class.
		/// </summary>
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

			// Read attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// At this point, reader.NodeType == XmlNodeType.Element
					// Skip over all attributes, whitespace, and insignificant other content to the first child element if any
					SerializationUtilities.SkipToFirstChild(reader);

					// Read extensions
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Read target role player(s)
					ReadTargetRolePlayer(serializationContext, element, reader);

					// Read nested elements.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						// At this point, reader.NodeType MUST BE XmlNodeType.Element
						ReadElements(serializationContext, element, reader);
						// At this point, either
						// (a) reader.NodeType is NOT XmlNodeType.Element, or
						// (b) we failed to find some code for the current element
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							// Don't recognize the element, give an error and skip it
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unknown element is what lets the loop move forward;
							// without it the same element would be seen again and the loop would
							// never end.
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element has no child to supply the target role player, so the link
					// cannot be completed and is reported as dangling instead of being left
					// half-built.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassHasIdProperty");
				}
			}
			// This runs on every path, including a failed attribute read and an empty element, so
			// the reader always leaves this element and the caller's loop cannot see it again.
			SerializationUtilities.Skip(reader); // Skip over the SerializationClassHasIdProperty element
			// At this point, reader.NodeType != XmlNodeType.Element

			return;
		}

		/// <summary>
		/// Reads target role player content.
		/// </summary>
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

			ModelElement rolePlayer = null;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(SerializedIdProperty.DomainClassId);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for SerializedIdProperty!");

			while (!serializationContext.Result.Failed && !reader.EOF &&
				(reader.NodeType == XmlNodeType.Element))
			{
				// Each child element is offered to the target serializer; only the first one it
				// recognizes becomes the role player, and every unrecognized element before it is
				// reported and skipped, so a later valid element is still found.
				rolePlayer = targetRolePlayerSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (rolePlayer != null)
				{
					DomainRoleInfo.SetRolePlayer(element as ElementLink, SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId, rolePlayer);
					DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
					Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for " + rolePlayer.GetDomainClass().Name + "!");
					// The role player is read right after it is attached, and the method returns
					// at once, so at most one target role player is read per link and the
					// remaining children go to the nested-element loop in Read.
					rolePlayerSerializer.Read(serializationContext, rolePlayer, reader);
					// We want to break out of the loop past the normal code path, so we return
					return;
				}
				else
				{
					// Don't recognize the element, give an error and skip it
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}

			// Reached only when no child element produced a role player, whether because there
			// were no elements, all were unrecognized or the result had already failed; the link
			// is then reported as dangling.
			if (rolePlayer == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassHasIdProperty");
			}
		}

		/// <summary>
		/// Reads an element encapsulating a deserialized domain property from the current reader position 
		/// and assigns its value to a specified model element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Reads nested elements into their corresponding properties of an existing SerializationClassHasIdProperty class instance.
		/// </summary>
		/// <remarks>
		/// This method reads <i>only</i> nested elements of SerializationClassHasIdProperty class instance. 
		/// Being nested elements means ALL domain properties and roles on which SerializationClassHasIdProperty 
		/// is on either source or target end.
		/// SerializationClassHasIdProperty domain class has no properties or roles to read from nested elements here.
		/// </remarks>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion // Deserialization, end

		#region Deserialization Helpers

		/// <summary>
		/// Creates SerializationClassHasIdProperty instance and initializes ALL its domain properties.
		/// </summary>
		/// <remarks>
		/// If SerializationClassHasIdProperty domain class has subclasses, this method may not return an instance of SerializationClassHasIdProperty.
		/// In this case it will create a serializer for the most derived subclass that can be instantiated and will call this serializer's CreateInstance() method.
		/// </remarks>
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
		/// TryCreateDerivedInstance is the same as TryCreateInstance, however it won't create an instance for SerializationClassHasIdProperty base class if any of its subclasses are found.
		/// Use this function if you always serialize relationships by subclasses and you considered serializing them by base class to be a serialization error.
		/// </summary>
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
		/// Implements both TryCreateInstance and TryCreateDerivedInstance.
		/// </summary>
		/// <param name="derivedTypesOnly">If true, will not return an instance of SerializationClassHasIdProperty base class even if it's in the input: only its derived types will be instantiated.</param>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement myInstance = null;

			// Before we read the element, let's make sure we don't have some unknown element there.
			// Or they specified a tag that corresponds to a base domain class but expect us to
			// create an instance of the appropriate derived domain class, but such derived class does not exist.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string tagName = reader.LocalName; // reader.LocalName is XML serialization tag name (not moniker), for example, "Class"

				// Check if it's an instance of this class and its serializer
				if (!derivedTypesOnly && string.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// The exact tag match is tried first, and derivedTypesOnly turns it off, so
					// TryCreateDerivedInstance never builds the base link even when its own tag is
					// present.
					myInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check if it's an instance of any derived domain class and its serializer

					// Initialize DerivedClassesLookupTable if not initialized yet
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedDomainClass = null;
					// See if the XML tag name matches any derived domain class
					if (derivedClasses.TryGetValue(tagName, out derivedDomainClass) &&
						derivedDomainClass != null)
					{
						// It's suppose to be an instance of derived domain class, let's try to find its serializer
						SerializationClassHasIdPropertySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as SerializationClassHasIdPropertySerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedDomainClass.Name + "!");

						// Here we call CreateInstance rather than TryCreateInstance to avoid infinite recursion
						myInstance = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return myInstance;
		}

		/// <summary>
		/// Creates SerializationClassHasIdProperty instance and initializes properties to default values.
		/// </summary>
		/// <remarks>
		/// This method assumes that reader is pointing at an element of my exact XmlTagName ("SerializationClassHasIdProperty" or its alias).
		/// This method won't initialize any properties, roles, or embedded elements: these will be deserialized in subsequent 
		/// calls to Read methods as the reader goes through the nested elements.
		/// </remarks>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idString = reader.GetAttribute("Id");
			Guid id;
			try
			{
				if (String.IsNullOrEmpty(idString))
				{
					// A missing or empty Id does not abort the read: a fresh Guid is generated so
					// the link and its extensions still have an identity, and MissingId only
					// reports it, so a file without Ids still loads.
					id = Guid.NewGuid();	// Needed for Extensions
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A non-empty Id that is not a valid Guid throws FormatException or
					// OverflowException here; both are caught below, reported as an invalid Id
					// value, and the method returns null, so no link is created.
					id = new Guid(idString);
				}
				// Both roles get placeholder assignments because the role players are not known
				// yet; the target is set later by ReadTargetRolePlayer, and a link whose player is
				// never set is reported as dangling.
				return
					new SerializationClassHasIdProperty(partition,
						new RoleAssignment[]
						{
							RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassHasIdProperty.SerializationClassDomainRoleId) ,
							RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId)
						},
						new PropertyAssignment[]
						{
							new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)
						});
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idString);
			}
			return null;
		}

		/// <summary>
		/// Constructs sorted list of tag names of all domain classes derived from SerializationClassHasIdProperty and their serializers.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// The tags are compared with the current culture, the same rule used for the exact-tag
			// check, so both lookups agree on what counts as a match.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find domain class SerializationClassHasIdProperty and its all derived domain classes
			DomainClassInfo relationshipDomainClass = domainDataDirectory.GetDomainClass(SerializationClassHasIdProperty.DomainClassId);
			Debug.Assert(relationshipDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClassesCollection = relationshipDomainClass.AllDescendants;
			if (allDerivedClassesCollection != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClassesCollection)
				{
					// Skip DomainClasses whose C# implementation class is abstract: these don't need deserialization support.
					Type cSharpImplementationClass = derivedClass.ImplementationClass;
					// Abstract classes are left out so a tag naming one is never matched and never
					// instantiated; such a tag then falls through as unrecognized.
					if (!cSharpImplementationClass.IsAbstract)
					{
						// Add this derived class, its tag and moniker names, and its serializer to the lookup tables.
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedXmlTagName = derivedClassSerializer.XmlTagName;
							// Serializers with no tag name are left out, so an empty reader tag
							// can never match an entry.
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								// Two derived classes with the same tag would make Add throw; the
								// assert flags the clash earlier in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(derivedXmlTagName));
								derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
					else
					{
						// Instantiating C# implementation class is not going to succeed because it's abstract class. No reason to see it in XML.
						// To avoid finding this class in this lookup list and trying to create its instance later, we just won't add it to the list.
					}
				}
			}
		}

		#region Monikers

		/// <summary>
		/// Creates SerializationClassHasIdProperty instance and initializes ALL its domain properties.
		/// </summary>
		/// <remarks>
		/// If SerializationClassHasIdProperty domain class has subclasses, this method may not return an instance of SerializationClassHasIdProperty.
		/// In this case it will create a serializer for the most derived subclass that can be instantiated and will call this serializer's CreateMonikerInstance() method.
		/// </remarks>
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

			Moniker myInstance = null;

			// Before we read the element, let's make sure we don't have some unknown element there.
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string monikerTagName = reader.LocalName; // reader.LocalName is XML serialization tag name (not moniker), for example, "Class"

				// Check if it's an instance of this class and its serializer
				if (string.Compare(monikerTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					myInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// If TryCreateInstance is called, the caller thinks we can create an instance of this class, or at least one of the derived classes is there.
					// The caller doesn't try to find the parent element and just calls TryCreateInstance. Therefore we have to check
					// if an element tag matches any derived class tag.

					// Initialize DerivedClassesLookupTable if not initialized yet
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedDomainClass = null;
					// See if the XML tag name matches any derived domain class
					if (derivedClassMonikers.TryGetValue(monikerTagName, out derivedDomainClass) &&
						derivedDomainClass != null)
					{
						// It's suppose to be an instance of derived domain class, let's try to find its serializer
						SerializationClassHasIdPropertySerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as SerializationClassHasIdPropertySerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedDomainClass.Name + "!");

						// Here we call CreateInstance rather than TryCreateInstance to avoid infinite recursion
						myInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return myInstance;
		}

		/// <summary>
		/// Creates SerializationClassHasIdProperty instance and initializes properties to default values.
		/// </summary>
		/// <remarks>
		/// This method assumes that reader is pointing at an element of my exact XmlTagName ("SerializationClassHasIdProperty" or its alias).
		/// </remarks>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string readMonikerAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(readMonikerAttribute))
			{
				// A missing moniker is only reported and null is returned, so the reference is
				// dropped and reading goes on.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
			}
			else
			{
				try
				{
					Guid guid = new Guid(readMonikerAttribute);
					// The Id is rewritten in the hyphenated "D" form so monikers written in other
					// Guid forms still produce the same key as CalculateQualifiedName, which also
					// uses "D".
					readMonikerAttribute = guid.ToString("D", CultureInfo.CurrentCulture);

					// The key combines the normalized Id, the relationship that holds the
					// reference and this link's class, so equal Ids under different relationships
					// stay apart.
					Moniker createdMoniker = new Moniker(new MonikerKey(readMonikerAttribute, relDomainClassId, SerializationClassHasIdProperty.DomainClassId, partition.Store), partition.Store);
					// Set debug info
					createdMoniker.Location = serializationContext.Location;
					IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
					if (xmlLineInfo != null)
					{
						createdMoniker.Line = xmlLineInfo.LineNumber;
						createdMoniker.Column = xmlLineInfo.LinePosition;
					}

					return createdMoniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), readMonikerAttribute);
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), readMonikerAttribute);
				}
			}

			return null;
		}

		/// <summary>
		/// Constructs sorted list of tag names of all domain classes derived from SerializationClassHasIdProperty and their serializers.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Find domain class SerializationClassHasIdProperty and its all derived domain classes
			DomainClassInfo roleAssignmentDomainClass = domainDataDirectory.GetDomainClass(SerializationClassHasIdProperty.DomainClassId);
			Debug.Assert(roleAssignmentDomainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClassesCollection = roleAssignmentDomainClass.AllDescendants;
			if (allDerivedClassesCollection != null)
			{
				// Unlike the element table, abstract classes are not filtered out here, since a
				// moniker only names a key and creates no instance of the class.
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClassesCollection)
				{
					// Add this derived class, its tag and moniker names, and its serializer to the lookup tables.
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedClassSerializer != null)
					{
						string derivedXmlMonikerTagName = derivedClassSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedXmlMonikerTagName))
						{
							// Two derived classes with the same moniker tag would make Add throw;
							// the assert flags the clash earlier in debug builds.
							Debug.Assert(!derivedClassMonikers.ContainsKey(derivedXmlMonikerTagName));
							derivedClassMonikers.Add(derivedXmlMonikerTagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Outputs SerializationClassHasIdProperty Moniker to XmlWriter.
		/// </summary>
		/// <remarks>
		/// SerializationClassHasIdProperty Moniker is just moniker attribute combined together with SerializationClassHasIdProperty  MonikerElementName.
		/// </remarks>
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


			// The written Id uses the same "D" form that CreateMonikerInstance normalizes to, so a
			// saved reference reads back to the same key.
			string monikerAttribute = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerAttribute));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerAttribute);
			writer.WriteEndElement();
		}
		#endregion // Monikers

		#endregion // Deserialization Helpers

		#region Serialization, start

		/// <summary>
		/// Write SerializationClassHasIdProperty in XML format to the writer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Root instance, an instance of SerializationClassHasIdProperty class.</param>
		/// <param name="writer">Initialized xml writer.</param>
		/// <param name="rootElementSettings">Settings for the root element; null if not root element or if embedding without custom root name.</param>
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

			// Mark that serialization has started
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// The namespace declarations must come right after the start element and before
				// any attribute that may use a prefix from them.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Namespaces must be written BEFORE the first element or attribute that uses them in a serialized prefix:qualifiedName form.
				// These include root element and all Id-based relationship properties.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Write version information
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4 /* rev */));

			// The Id is always written because SerializesId is true; on reading, CreateInstance
			// takes it back from the same "Id" attribute.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write domain properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for a root element and only while the result has not
			// failed.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			SerializationClassHasIdProperty instance = element as SerializationClassHasIdProperty;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClassHasIdProperty!");
			// There is no null check here, so a link without a target role player would fail on
			// the next line.
			ModelElement targetRolePlayer = instance.SerializedIdProperty;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The target role player is written as the first child so that ReadTargetRolePlayer,
			// which reads the first recognized child element, finds it before any other nested
			// element.
			targetRolePlayerSerializer.Write(serializationContext, targetRolePlayer, writer);

			// Root element reached. The SerializationResult.Succeeded will be true if all attributes were written.
			// If any of them failed, the overall operation fails and we have a dangling element; in this case we won't write any more child elements.
			if (!serializationContext.Result.Failed)
			{
				// Write nested elements
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();

			return;
		}

		/// <summary>
		/// Writes all properties defined on the domain class.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes nested elements for each relationship the element instance plays role(s) on,
		/// except role(s) which should be attributes encapsulating Monikers.
		/// </summary>
		/// <remarks>
		/// This method will output ALL domain properties and roles that should be within nested elements
		/// These include roles on which SerializationClassHasIdProperty is on either source or target end.
		/// </remarks>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		#endregion // Serialization, end

		#region Serialization helpers

		/// <summary>
		/// Write moniker value of the instance to the writer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="directory">Fully initialized DomainDataDirectory for this DomainModel.</param>
		/// <param name="element">Instance to serialize.</param>
		/// <returns>The string of monikerified attribute named by MonikerAttributeName</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			SerializationClassHasIdProperty instance = element as SerializationClassHasIdProperty;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClassHasIdProperty!");
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Compares monikers to see if matching monikers that refer to the same element instances.
		/// </summary>
		/// <param name="directory">The relevant Deserialization Directory to use.</param>
		/// <param name="element">The element whose moniker needs to be derived</param>
		/// <returns>Full key for the referenced element</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// An empty qualifier means this moniker has no scope beyond its Id.
			return String.Empty;
		}
		#endregion // Serialization helpers
	}
}
