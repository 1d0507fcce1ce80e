namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	/// <summary>
	/// Serializer for the MetaModelHasValidation relationship.
	/// </summary>
	public class MetaModelHasValidationSerializer : DomainRelationshipXmlSerializer
	{
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructors
		/// <summary>
		/// MetaModelHasValidationSerializer Constructor
		/// </summary>
		public MetaModelHasValidationSerializer() : base()
		{
		}
		#endregion
		#region Reset
		/// <summary>
		/// Resets the serializer.  Overriding this method allows us to reset some of our custom data structures.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// The lookup tables are cached per serializer and depend on the directory in use, so
			// they are dropped here and rebuilt on next use.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region Tag and attribute names
		/// <summary>
		/// Tag to used to do serialization.
		/// </summary>
		public override string XmlTagName
		{
		[System.Diagnostics.DebuggerStepThrough]
			get { return "metaModelHasValidation";}
		}
		
		/// <summary>
		/// Tag to used to do deserialization.
		/// </summary>
		public override string MonikerTagName
		{
		[System.Diagnostics.DebuggerStepThrough]
			get { return "metaModelHasValidationMoniker";}
		}
		
		/// <summary>
		/// Moniker attribute name used to do deserialization.
		/// </summary>
		public override string MonikerAttributeName
		{
		[System.Diagnostics.DebuggerStepThrough]
			get { return "Id";}
		}
		#endregion
		#region Element Reader
		/// <summary>
		/// Reads the element.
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
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				//need to verify that reader position is "on" current element,
				//otherwise repositioning the reader will have no effect,
				//we also should position the reader to the first child/sibling, not empty element.
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);

					// Order matters: extensions come first, then exactly one nested Validation
					// element, then any remaining child elements. Moving the target read after
					// ReadElements would let it consume the Validation element as unexpected.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Anything left that ReadElements does not consume is reported and skipped one
					// element at a time; without the Skip the loop would spin on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// A self-closing link element has no nested Validation, so the link cannot get
					// its target and is reported as dangling.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasValidation");
				}
			}
			// Runs on every path, including failure and the empty-element case, so the reader
			// always ends past this link's element and the caller's loop keeps making progress.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads the target rolePlayer element.
		/// </summary>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			ModelElement targetModelElement = null;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(Validation.DomainClassId);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for Validation!");
			// Leading elements that are not a Validation, or a class derived from it, are reported
			// and skipped until one matches; only the first match is read, and the loop then
			// stops.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				targetModelElement = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (targetModelElement != null)
				{
					// The target role is set before the target is read, so the Validation's own
					// serializer sees an element that is already attached to this link.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasValidation.ValidationDomainRoleId, targetModelElement );
					DomainClassXmlSerializer serializer;
					serializer = serializationContext.Directory.GetSerializer(targetModelElement.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + targetModelElement.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, targetModelElement, reader);
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
			// This is reached when the children run out, or reading fails, before any Validation
			// element is found; the link is then left without its target role player.
			if (targetModelElement == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasValidation");
			}
		}

		/// <summary>
		/// Read properties from attribute
		/// </summary>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Read child elements
		/// </summary>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion
		#region TryCreateInstance
		/// <summary>
		/// Implements DomainRelationshipXmlSerializer.CreateInstance().
		/// </summary>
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
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Implements DomainRelationshipXmlSerializer.TryCreateDerivedInstance().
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
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		/// <summary>
		/// Implements DomainRelationshipXmlSerializer.TryCreateInstance().
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement modelElement = null;
			if (!serializationContext.Result.Failed
			    && !reader.EOF
			    && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Tag comparison uses the current culture and is case-sensitive:
				// "MetaModelHasValidation" does not match "metaModelHasValidation". When
				// derivedTypesOnly is set, the base tag is never accepted, even if it matches.
				if (!derivedTypesOnly
				    && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					modelElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-tag table is built lazily on first miss and kept until Reset, so
					// it reflects the serializer directory as it was at that moment.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// An unknown tag yields null rather than an error; callers decide whether that
					// is unexpected.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						MetaModelHasValidationSerializer serializer;
						serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasValidationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						modelElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return modelElement;
		}
		/// <summary>
		/// ModelElement instance creator.
		/// If there is no 'Id' on the xml element teh a new element is created with a
		/// new 'Id'.  THe reader is not advanced, it is left on the current element, this
		/// is preserved acros calls to this method.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// optional attribute Id
			string stringId = reader.GetAttribute(this.MonikerAttributeName);
			Guid instanceId;
			try
			{
				// A missing or empty Id does not fail the load: a fresh Guid is generated and a
				// warning records which id was given, so the element still loads but will not
				// match references to an earlier id.
				if (string.IsNullOrEmpty(stringId))
				{
					instanceId = Guid.NewGuid();
					// Emit missing id warning
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, instanceId);
				}
				else
				{
					// A malformed Id is caught below, reported as an invalid property value, and
					// makes this method return null instead of throwing.
					instanceId = new Guid(stringId);
				}
				// Both role players start as placeholders; the source is filled in by the caller
				// and the target by ReadTargetRolePlayer.
				Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments = new  Microsoft.VisualStudio.Modeling.RoleAssignment[]{ Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasValidation.MetaModelDomainRoleId), Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasValidation.ValidationDomainRoleId)};
				Microsoft.VisualStudio.Modeling.PropertyAssignment[] properties = new Microsoft.VisualStudio.Modeling.PropertyAssignment[]{new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, instanceId)};
				return new  MetaModelHasValidation(partition, roleAssignments, properties);
			}
			catch (ArgumentNullException)
			{
				// do not expect these exceptions, schema can not have null values
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringId);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringId);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), stringId);
			}
			return null;
		}
		/// <summary>
		/// Constructs a lookup table of all the possible derived classes from the root element, based on the xml tag name.
		/// </summary>
		/// <remarks>
		/// Detection of invalid element scenario will only take place during second pass, which means that we will forsure
		/// find all serializers for derived classes of the root element. We construct a lookup from xml tag to corresponding
		/// serializer.  The deserialization code will look up serializers of derived relationships in the relationship
		/// directory. This will happen during the second load pass.
		///
		/// If issues of schema extensibility via custom serializer come up and info is needed for all concrete classes deriving
		/// from current, we can construct a symetric lookup table on the DomainClassInfo and use the table to detect all concrete
		/// deriving classes that are "blocked" by current's custom serializer.  This is made possible by storing the data on the
		/// serializer. Explorer doesn't have to change. Just pick up on the lookup table. But we need to know the details on
		/// how to resolve ambiguities.
		///
		/// This stategy is preferred to using attributes to specify serializer for domain class, because it allows each
		/// user to specify multiple serializers to the same class as sometime the appearance of an element is
		/// altered by properties/enabling of extensions etc.
		/// </remarks>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			// see if we have a custom serializer for any other concrete classes deriving from the root.
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(MetaModelHasValidation.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Every descendant is considered, not only direct subclasses; abstract classes are
			// skipped because no element can be created for them.
			ReadOnlyCollection<DomainClassInfo> derivedClassesList = rootClass.AllDescendants;
			if (derivedClassesList != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClassesList)
				{
					System.Type implementationClass = derivedClass.ImplementationClass;
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer validationSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (validationSerializer != null)
						{
							string serializerTag = validationSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(serializerTag))
							{
								// Two concrete derived classes sharing a tag would make Add throw
								// in a release build; the assert only flags it in debug.
								Debug.Assert(!this.derivedClasses.ContainsKey(serializerTag));
								this.derivedClasses.Add(serializerTag, derivedClass);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Implements DomainRelationshipXmlSerializer.TryCreateMonikerInstance().
		/// </summary>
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed
			    && !reader.EOF
			    && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				//relationships parent element tag is the same for both directions
				//that is why we have two TryCreateMonikerInstance() for two different directions
				//one for elements, one for links.
				string localName = reader.LocalName;
				// Only the moniker tag form, "metaModelHasValidationMoniker", is accepted here;
				// the full element tag is handled by TryCreateInstance.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						MetaModelHasValidationSerializer serializer;
						serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasValidationSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Moniker instance creator.
		/// Requires the attribute 'Id' to be present.
		/// The reader is not advanced, it is left on the current element, this
		/// is preserved acros calls to this method.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string stringId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Unlike CreateInstance, a reference without an Id cannot be given a new one, because
			// it must point at an existing link, so it is reported and dropped.
			if (string.IsNullOrEmpty(stringId))
			{
				//missing required attribute
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					Guid resultGuid = new Guid(stringId);
					// normalize string: fill with "0", otherwise monikers won't match if       
					stringId = resultGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture); // case and other formats differ.
					// The key combines the normalized id, the relationship class the caller is
					// resolving and this link's class, so a reference resolves only against a
					// MetaModelHasValidation link in the same store.
					Moniker moniker = new Moniker(new MonikerKey(stringId, relDomainClassId, MetaModelHasValidation.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
					if (xmlLineInfo != null)
					{
						moniker.Line = xmlLineInfo.LineNumber;
						moniker.Column = xmlLineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), stringId);
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), stringId);
				}
			}
			return null;
		}
		/// <summary>
		/// Constructs a lookup table of all the possible derived classes from the root element, based on the xml tag name.
		/// </summary>
		/// <remarks>
		/// Detection of invalid element scenario will only take place during second pass, which means that we will forsure
		/// find all serializers for derived classes of the root element. We construct a lookup from xml tag to corresponding
		/// serializer.  The deserialization code will look up serializers of derived relationships in the relationship
		/// directory. This will happen during the second load pass.
		///
		/// If issues of schema extensibility via custom serializer come up and info is needed for all concrete classes deriving
		/// from current, we can construct a symetric lookup table on the DomainClassInfo and use the table to detect all concrete
		/// deriving classes that are "blocked" by current's custom serializer.  This is made possible by storing the data on the
		/// serializer. Explorer doesn't have to change. Just pick up on the lookup table. But we need to know the details on
		/// how to resolve ambiguities.
		/// </remarks>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			// see if we have a custom serializer for any other concrete classes deriving from the root.
			DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(MetaModelHasValidation.DomainClassId);
			Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClassesList = rootClass.AllDescendants;
			if (derivedClassesList != null)
			{
				// Unlike the element table, abstract classes are not filtered here; any descendant
				// with a serializer and a moniker tag is registered.
				foreach (DomainClassInfo derivedClass in derivedClassesList)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string serializerTag = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(serializerTag))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(serializerTag));
							this.derivedClassMonikers.Add(serializerTag, derivedClass);
						}
					}
				}
			}
		}
		#endregion
		#region Write
		/// <summary>
		/// Moniker writer.
		/// </summary>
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
			// The written reference text is the link's Id in "D" form, which is the same form
			// CreateMonikerInstance normalizes to, so written references resolve on load.
			string stringId = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(stringId));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, stringId);
			writer.WriteEndElement();
		}
		/// <summary>
		/// Element writer for the root element of the resource file.
		/// </summary>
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
			// A namespace is emitted only when settings give one; otherwise the element is written
			// with no namespace.
			if (rootElementSettings != null && !System.String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when root settings are supplied and earlier writing has
			// not failed, matching the read side, which reads extensions before the target.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			MetaModelHasValidation link = element as MetaModelHasValidation;
			Debug.Assert(link != null, "Expecting an instance of MetaModelHasValidation!");
			// The target must be present: a link without a Validation would dereference null on
			// the next line.
			ModelElement target = link.Validation;
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(target.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + target.GetDomainClass().Name + "!");
			targetSerializer.Write(serializationContext, target, writer);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write properties as xml attributes.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Write child elements.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Calculate relationship qualified name
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			MetaModelHasValidation link = element as MetaModelHasValidation;
			Debug.Assert(link != null, "Expecting an instance of MetaModelHasValidation!");
			return link.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Moniker qualifier is always empty for elements.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			return string.Empty;
		}
		/// <summary>
		/// DomainRelationshipXmlSerializer.SerializesId implementation.
		/// </summary>
		public override bool SerializesId
		{
			// always serialize Id on links
			get { return true;}
		}
		/// <summary>
		/// DomainRelationshipXmlSerializer.UsesFullForm implementation.
		/// </summary>
		public override bool UsesFullForm
		{
			// always write full form for links
			get { return true;}
		}
		#endregion
	}
}
