/*
 * Reads and writes EnumerationLiteral model elements as XML elements, and writes and resolves
 * references to them as moniker elements that carry the element's Id GUID. On load, Read first
 * fills properties from attributes and then walks the child elements, reporting and skipping any
 * child it does not recognise. TryCreateInstance and TryCreateMonikerInstance choose by tag name:
 * either this serializer's own Create methods, or the serializer of a derived class found in
 * lookup tables that are built lazily and cleared by Reset. On save, Write emits the start tag, an
 * optional dslVersion, the Id, the property attributes, the extensions and the children, while
 * WriteMoniker emits the GUID from CalculateQualifiedName. Nearly every step checks
 * serializationContext.Result.Failed, so once a fatal problem is recorded the remaining reads and
 * writes are skipped.
 */
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer for EnumerationLiteral.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public class EnumerationLiteralSerializer : global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant class's serializer to that class's
		/// DomainClassInfo. It stays null until TryCreateInstance meets a tag other than this
		/// class's own.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag names of descendant classes to their DomainClassInfo.
		/// TryCreateMonikerInstance builds it lazily, the same way as the element table.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#region Constructor, domain model reflection
	
		/// <summary>
		/// EnumerationLiteralSerializer Constructor
		/// </summary>
		public EnumerationLiteralSerializer()
			: base()
		{
		}

		/// <summary>
		/// Resets the serialization cache
		/// </summary>
		public override void Reset()
		{
			// The base cache is reset first, and then both local tables are cleared.
			base.Reset();
			// Setting the tables back to null makes the next lookup rebuild them from whatever
			// directory and partition are current then.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Get the XML element name that represents the domain class, EnumerationLiteral.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// TryCreateInstance compares the current node's local name with this value using a
				// current-culture comparison. Derived serializers therefore need different tag
				// names to be told apart.
				return "enumerationLiteral";
			}
		}

		/// <summary>
		/// Gets the XML tag name of the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Both WriteMoniker, which emits this tag, and TryCreateMonikerInstance, which
				// recognises it, use this name.
				return "enumerationLiteralMoniker";
			}
		}

		/// <summary>
		/// Gets the XML attribute name which holds the moniker string.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Write uses the same attribute name for the element's own GUID. A moniker and its
				// target therefore carry the identifier in the same attribute and the same format.
				return "Id";
			}
		}
		#endregion Constructor, domain model reflection
	
		#region Read methods
		/// <summary>
		/// Serializes properties into attributes, then recursively calls RolePlayer serializers,
		/// so the entire Xml tree is read in.
		/// </summary>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Each argument is checked twice: Debug.Assert stops a debug build, and the explicit
			// throw covers release builds, where the assert is compiled out.
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
		    
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			// Attributes must be read while the reader still sits on the start tag, because moving
			// into the children leaves the attribute list behind.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			if (!serializationContext.Result.Failed)
			{
				// A self-closing element such as <enumerationLiteral Id="..." name="A"/> has no
				// children, so it goes straight to the final Skip.
				if (!reader.IsEmptyElement)
				{
					// The reader moves onto the first child node. Extensions are read before the
					// ordinary child elements.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// On each pass, ReadElements consumes whatever it recognises. If the reader is
					// still on an element afterwards, that element was not understood by anyone.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// The unknown element is reported as a warning and then skipped.
							// Without the Skip, the loop would keep finding the same element and
							// never advance.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					} // end while
				}
			}

			// The reader advances past the current element, or past what is left of it, so the
			// caller continues at the next node.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Read element properties from attribute values
		/// </summary>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Attributes declared on base classes are read before the ones specific to this class.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// The cast yields null for any other element type. The assert only catches that case
			// in debug builds, so callers must pass an EnumerationLiteral.
			EnumerationLiteral instance = element as EnumerationLiteral;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EnumerationLiteral");

			// Attribute: name
			if (!serializationContext.Result.Failed)
			{
				// When ReadAttribute returns null (no value is present), the Name property is left
				// with the value the element already has.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
				if (attribValue != null)
				{
					string convertedValue;
					// The raw text is converted to string. If conversion fails, the text is
					// reported through IgnoredPropertyValue, Name stays unchanged, and the next
					// attribute is still read unless the report marked the result as failed.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, attribValue, out convertedValue))
						instance.Name = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(string), attribValue);

					}
				}
			}
			// Attribute: description
			if (!serializationContext.Result.Failed)
			{
				// This follows the same pattern as name. Each attribute block is guarded
				// separately, so a fatal report on one attribute skips all the ones after it.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");
				if (attribValue != null)
				{
					string convertedValue;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, attribValue, out convertedValue))
						instance.Description = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "description", typeof(string), attribValue);

					}
				}
			}
			// Attribute: value
			if (!serializationContext.Result.Failed)
			{
				// The value attribute is read the same way and stored as a plain string in
				// instance.Value, with no further validation here.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "value");
				if (attribValue != null)
				{
					string convertedValue;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, attribValue, out convertedValue))
						instance.Value = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "value", typeof(string), attribValue);

					}
				}
			}
			// Attribute: displayName
			if (!serializationContext.Result.Failed)
			{
				// A missing displayName leaves DisplayName unchanged. An empty or null DisplayName
				// is never written, so it also comes back untouched.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");
				if (attribValue != null)
				{
					string convertedValue;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, attribValue, out convertedValue))
						instance.DisplayName = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "displayName", typeof(string), attribValue);

					}
				}
			}
			// Attribute: IsDisplayNameTracking
			if (!serializationContext.Result.Failed)
			{
				// The XML attribute name starts in lower case, unlike the property name. Its text
				// is converted to TrackingEnum, and text that does not match is reported with
				// TrackingEnum as the expected type.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDisplayNameTracking");
				if (attribValue != null)
				{
					global::Synedor.PDE.LanguageDSL.TrackingEnum convertedValue;
					// The writer omits this attribute when its text is "True" (unless optional
					// defaults are requested). A file without the attribute therefore leaves the
					// property at the value the newly created element already holds.
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<global::Synedor.PDE.LanguageDSL.TrackingEnum>(serializationContext, attribValue, out convertedValue))
						instance.IsDisplayNameTracking = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isDisplayNameTracking", typeof(global::Synedor.PDE.LanguageDSL.TrackingEnum), attribValue);

					}
				}
			}
			// Attribute: serializationName
			if (!serializationContext.Result.Failed)
			{
				// serializationName is read as a string with the same absent-or-invalid handling
				// as the other string attributes.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (attribValue != null)
				{
					string convertedValue;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<string>(serializationContext, attribValue, out convertedValue))
						instance.SerializationName = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(string), attribValue);

					}
				}
			}
			// Attribute: IsSerializationNameTracking
			if (!serializationContext.Result.Failed)
			{
				// This mirrors isDisplayNameTracking: the text is parsed as TrackingEnum, and a
				// missing attribute leaves IsSerializationNameTracking as it is.
				string attribValue = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isSerializationNameTracking");
				if (attribValue != null)
				{
					global::Synedor.PDE.LanguageDSL.TrackingEnum convertedValue;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<global::Synedor.PDE.LanguageDSL.TrackingEnum>(serializationContext, attribValue, out convertedValue))
						instance.IsSerializationNameTracking = convertedValue;
					else
					{
						global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerializationNameTracking", typeof(global::Synedor.PDE.LanguageDSL.TrackingEnum), attribValue);

					}
				}
			}
		}

		/// <summary>
		/// Reads through child elements, and delegates to serializers to handle elements
		/// </summary>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// No child elements are specific to this class. Anything the base does not consume is
			// reported and skipped by the loop in Read.
			base.ReadElements(serializationContext, element, reader);
		}

		/// <summary>
		/// Attempt to create an instance of element referenced by the current Xml node.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// The result stays null when the context has failed, the reader is at EOF, the current
			// node is not an element, or the tag is unknown. Callers take null to mean that this
			// serializer does not handle the node.
			Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// An exact match such as <enumerationLiteral ...> creates an EnumerationLiteral
				// directly, without building the derived-class table.
				if (string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
					retVal = this.CreateInstance(serializationContext, reader, partition);
				else 
				{
					// The table is built only on the first non-matching tag. It is then reused
					// until Reset clears it.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo correctType = null;
					// An unknown tag leaves correctType null and the method returns null. A known
					// tag hands creation to the derived class's serializer, so the derived element
					// type is the one constructed.
					if (this.derivedClasses.TryGetValue(localName, out correctType) && correctType != null)
					{
						// The derived class's serializer is expected to derive from this
						// serializer. Because CreateInstance is declared on this class, the call
						// below is allowed even though it is protected.
						global::Synedor.PDE.LanguageDSL.EnumerationLiteralSerializer derivedSerializer = serializationContext.Directory.GetSerializer(correctType.Id) as global::Synedor.PDE.LanguageDSL.EnumerationLiteralSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + correctType.Name + "!");
						retVal = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Create an instance of this class, from the supplied Xml
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// GetAttribute returns null when the Id attribute is absent.
			string attribValue = reader.GetAttribute("Id");
			System.Guid id;
			try
			{
				// A missing or empty Id does not stop loading: a fresh GUID is generated and
				// reported through MissingId, and the element is created with it. Any moniker
				// written against the old file cannot match that new GUID.
				if (string.IsNullOrEmpty(attribValue))
				{
					id = System.Guid.NewGuid();
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
					id = new System.Guid(attribValue);
				// The Id is supplied at construction time through an IdPropertyAssignment, so the
				// element takes the GUID from the file. Monikers elsewhere in the file resolve
				// against that GUID.
				return new EnumerationLiteral(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				// Each of the caught exceptions is reported with the raw attribute text and the
				// Guid type, and then control falls through to return null, so no element is
				// created.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attribValue);
			}
			catch (System.FormatException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attribValue);
			}
			catch (System.OverflowException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), attribValue);
			}
			// This is reached only after one of the catch blocks has reported the bad Id.
			return null;
		}

		/// <summary>
		/// Constructs a map containing all of the derived class of the class being serialized.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// initialize derived classes information (only once during the deserialization session)
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// The current-culture comparer matches the string.Compare call in TryCreateInstance,
			// so lookup and direct matching treat tag names alike.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			// The root of the table is EnumerationLiteral's own domain class, taken from the
			// partition's DomainDataDirectory.
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants covers subclasses at every depth, not only direct subclasses.
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					System.Type type = derivedClass.ImplementationClass;
					// Abstract classes cannot be instantiated from XML, so no tag is registered
					// for them.
					if (!type.IsAbstract)
					{
						// A descendant whose serializer is not registered in the serializer
						// directory is left out of the table.
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// Serializers with a null or empty XmlTagName are skipped, so such
							// classes can never be chosen by tag.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Dictionary.Add throws ArgumentException if two descendants share
								// a tag. The assert flags that case first in debug builds.
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
					else
					{
						// do not look for serializers for abstract classes
					}
				}
			}
		}
		#endregion
		#region Methods to read Moniker
		/// <summary>
		/// Attempt to create an instance of moniker referenced by the current Xml node.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");

			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");

			// Moniker creation follows the same dispatch as element creation, but uses the moniker
			// tag names and a separate table.
			Microsoft.VisualStudio.Modeling.Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;

				// A tag such as <enumerationLiteralMoniker Id="..."/> matches directly and is
				// handled by this serializer's CreateMonikerInstance.
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				else 
				{
					// The moniker table is built once, on the first non-matching moniker tag, and
					// kept until Reset.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo correctType = null;
					// Unknown moniker tags return null. Known ones are handled by the derived
					// class's serializer, so the moniker records that class's domain class id.
					if (this.derivedClassMonikers.TryGetValue(localName, out correctType) && correctType != null)
					{
						global::Synedor.PDE.LanguageDSL.EnumerationLiteralSerializer derivedSerializer = serializationContext.Directory.GetSerializer(correctType.Id) as global::Synedor.PDE.LanguageDSL.EnumerationLiteralSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + correctType.Name + "!");
						retVal = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Create a moniker instance for this class, from the supplied Xml
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The attribute is read with sourceRolePlayer as the context element, because the
			// referenced element may not have been loaded yet.
			string moniker = global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty Id is reported through MissingMoniker, and no moniker is created.
			if (string.IsNullOrEmpty(moniker))
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// Parsing checks that the text is a GUID. Malformed text throws FormatException,
				// which the catch below reports.
				System.Guid id = new System.Guid(moniker);

				// Always use the format when writing to the moniker.
				moniker = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				
				// The parsed GUID is re-rendered in "D" form, so text with braces or upper-case
				// hex becomes lower-case hyphenated text. It then matches what
				// CalculateQualifiedName writes for the target. The key also holds the
				// relationship id and EnumerationLiteral's class id.
				Microsoft.VisualStudio.Modeling.Moniker monikerInstance = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(moniker, relDomainClassId, global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DomainClassId, partition.Store), partition.Store);

				// save location info to the moniker
				monikerInstance.Location = serializationContext.Location;
				// Line and column are recorded only when the reader implements IXmlLineInfo.
				// Otherwise the moniker carries just the Location from the context.
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					monikerInstance.Line = lineInfo.LineNumber;
					monikerInstance.Column = lineInfo.LinePosition;
				}

				return monikerInstance;
			}
			catch (System.FormatException)
			{
				// A non-GUID value is reported with the moniker attribute name and the text as
				// read, and the method returns null.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), moniker);
			}
			catch (System.OverflowException)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), moniker);
			}
			// This is reached only after a parse failure has been reported.
			return null;
		}

		/// <summary>
		/// Constructs a map containing all of the derived class of the class being serialized.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// initialize derived classes information (only once during the deserialization session)
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			// This table uses the same current-culture comparer as the direct moniker tag
			// comparison.
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.EnumerationLiteral.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					// Unlike the element table, this loop applies no abstract check. Every
					// descendant with a registered serializer and a non-empty moniker tag is
					// added.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Duplicate moniker tags would make Add throw, so each descendant's
							// MonikerTagName needs to be distinct.
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}

		/// <summary>
		/// Write a moniker in Xml
		/// </summary>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");

			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// CalculateQualifiedName returns the element's GUID in "D" form, so the output looks
			// like <enumerationLiteralMoniker Id="..."/>. CreateMonikerInstance reads that form
			// back.
			string monikerString = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerString));
			writer.WriteStartElement(this.MonikerTagName);
			global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}

		#endregion
		#region Write methods
		/// <summary>Serializes properties into attributes.
		/// Then recursively serializes child elements and links.</summary>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			// Only a root element, which has settings with a target namespace, gets the namespace
			// and the domain model namespace declarations.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
				writer.WriteStartElement(this.XmlTagName);

			// Version.ToString(4) needs all four version parts to be defined, for example 1.0.0.0.
			// With fewer parts it throws ArgumentException.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// The Id is written unconditionally in lower-case "D" form. CreateInstance reads it
			// back, and monikers refer to it.
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// Properties come after the Id, so all attributes are written before any extension or
			// child content, as XmlWriter requires.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when rootElementSettings is supplied, whereas Read
				// looks for extensions on every element it reads.
				global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}

			// The end tag is written even after a failure, so the XML writer's element nesting
			// stays balanced.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes element properties into attributes
		/// </summary>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			EnumerationLiteral instance = element as EnumerationLiteral;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EnumerationLiteral");

			// Attribute: name
			if (!serializationContext.Result.Failed)
			{
				// Null or empty strings produce no attribute. Because a missing attribute leaves
				// the property untouched on read, null and empty are not distinguished after a
				// round trip.
				string written = instance.Name;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(written))
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", written);
				}
			}
			// Attribute: description
			if (!serializationContext.Result.Failed)
			{
				string written = instance.Description;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(written))
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", written);
				}
			}
			// Attribute: value
			if (!serializationContext.Result.Failed)
			{
				string written = instance.Value;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(written))
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "value", written);
				}
			}
			// Attribute: displayName
			if (!serializationContext.Result.Failed)
			{
				string written = instance.DisplayName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(written))
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", written);
				}
			}
			// Attribute: IsDisplayNameTracking
			if (!serializationContext.Result.Failed)
			{
				global::Synedor.PDE.LanguageDSL.TrackingEnum value = instance.IsDisplayNameTracking;
				// GetString turns the enum into text. That text is compared ordinally with "True"
				// to decide whether the attribute can be left out.
				string written = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<global::Synedor.PDE.LanguageDSL.TrackingEnum>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// For example, text "False" is always written, while "True" is written only
					// when WriteOptionalPropertiesWithDefaultValue is set.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(written, "True") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDisplayNameTracking", written);
					}
				}
			}
			// Attribute: serializationName
			if (!serializationContext.Result.Failed)
			{
				string written = instance.SerializationName;
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(written))
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", written);
				}
			}
			// Attribute: IsSerializationNameTracking
			if (!serializationContext.Result.Failed)
			{
				global::Synedor.PDE.LanguageDSL.TrackingEnum value = instance.IsSerializationNameTracking;
				string written = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<global::Synedor.PDE.LanguageDSL.TrackingEnum>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// This uses the same rule as isDisplayNameTracking: "True" is omitted unless
					// optional default values are requested.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(written, "True") != 0)
					{
						global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isSerializationNameTracking", written);
					}
				}
			}
		}

		/// <summary>
		/// Serializes outward links (this element is the source of the relationship)
		/// and then recursively serializes child elements and links.
		/// </summary>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// The class adds no child elements or links of its own, so writing child content is
			// left entirely to the base class.
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculates a qualified name for this element, for use in the Extends attribute
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			EnumerationLiteral instance = element as EnumerationLiteral;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of EnumerationLiteral!");

			// The qualified name is the GUID and not the Name. References written as monikers
			// therefore stay valid when the literal is renamed.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the qualifier for this element, used when serializing elements of ICustomSerializedElement
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// The qualifier is always empty: a moniker for this element is identified by its GUID
			// alone.
			return string.Empty;
		}
		#endregion
	}
}
