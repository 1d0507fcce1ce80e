#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region ValidationSerializer

	/// <summary>
	/// Serialization class for <see cref="Validation"/>.
	/// </summary>
	public class ValidationSerializer : global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		/// <summary>
		/// Private dictionary holding all md domain classes that are derived from Validation.
		/// The key is equal to the xml tag of the corresponding class.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;

		/// <summary>
		/// Private dictionary holding domain class monikers that are derived from the moniker of Validation.
		/// Note: the monikers of abstract domain classes are included as well.
		/// The key is equal to the xml tag of the corresponding moniker.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ValidationSerializer()
			: base()
		{
			// nothing to do
		}

		/// <summary>
		/// Resets the state of the serializer.
		/// Is called at the start of serialization.
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Both lookup tables are dropped here so that the next read rebuilds them from the
			// current domain data directory rather than reusing entries from an earlier run.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

        #region Misc

		/// <summary>
		/// Returns the name of the xml tag used to serialize an element of <see cref="Validation"/>.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "validation"; }
		}

		/// <summary>
		/// Returns the name of the xml tag used to serialize a moniker of <see cref="Validation"/>.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "validationMoniker"; }
		}

		/// <summary>
		/// Name of the attribute that holds the moniker of a source role player
		/// in the serialized data of a relationship.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

        #endregion

		#region Deserialization

		#region Read

		/// <summary>
		/// Reads serialized data of an element of <see cref="Validation"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element under construction.</param>
		/// <param name="reader">Xml reader.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			#region Read attributes

			// try to read attributes first
            this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			#endregion

            // Once an attribute has failed, the body is not parsed, and the final Skip below still
            // moves the reader past the whole element.
            if (!serializationContext.Result.Failed)
            {
                // A self-closing element such as <validation useLoad="false"/> has no children,
                // and stepping into it would move the reader beyond the element.
                if (!reader.IsEmptyElement)
                {
                    // move onto next non-whitespace (and not comments or anything like that) node 
					// if data is missing (null) this call won't move and we'll fail
					// on the following "while" statement - with an exception
                    global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
                    
					#region Read extensions

                    // Extensions are read before the child elements, so any extension data must
                    // come first inside the element.
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					#endregion

					#region Read child elements

                    // After each ReadElements pass, an element node that is still current was not
                    // consumed, so it is reported and skipped; the loop ends at the end tag, at
                    // EOF or on failure.
                    while (!serializationContext.Result.Failed
                        && !reader.EOF
                        && reader.NodeType == global::System.Xml.XmlNodeType.Element)
                    {
                        // The base implementation decides which children it consumes; whatever
                        // remains at an element node is treated as unexpected below.
                        this.ReadElements(serializationContext, element, reader);

                        // read next node
                        if (!serializationContext.Result.Failed
                            && !reader.EOF
                            && reader.NodeType == global::System.Xml.XmlNodeType.Element)
                        {
							// report unexpected xml node
                            TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
                            
							// skip rest of this xml element
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
                        }
                    }

					#endregion
                }
            }

			// This runs whether or not reading failed or the element was empty, so the reader
			// always moves past the end of this element and the caller resumes at the next
			// sibling.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		#region properties

		/// <summary>
		/// Reads serialized properties from the attributes of the element.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Base attributes are read first; a failure there stops each of the switch reads that
			// follow, since every block checks Result.Failed.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			global::System.Diagnostics.Debug.Assert(element is Validation, "Expecting an instance of Validation");
			// If element is not a Validation, instance is null in release builds and the first
			// property assignment throws a NullReferenceException.
			Validation instance = element as Validation;
			if (!serializationContext.Result.Failed)
			{
					string valueFromXml;
				// A missing attribute returns null and leaves the property at its current value; a
				// value that does not parse as a bool is reported and ignored, and reading goes
				// on.
				valueFromXml = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useLoad");
				if (valueFromXml != null)
				{
					bool value;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, valueFromXml, out value))
					{
						instance.UseLoad = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useLoad", typeof(bool), valueFromXml);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
					string valueFromXml;
				// Same pattern as useLoad: absent means unchanged, and an unparsable value is
				// reported and skipped.
				valueFromXml = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useMenu");
				if (valueFromXml != null)
				{
					bool value;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, valueFromXml, out value))
					{
						instance.UseMenu = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useMenu", typeof(bool), valueFromXml);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
					string valueFromXml;
				// Same pattern as useLoad for useOpen.
				valueFromXml = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useOpen");
				if (valueFromXml != null)
				{
					bool value;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, valueFromXml, out value))
					{
						instance.UseOpen = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useOpen", typeof(bool), valueFromXml);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
					string valueFromXml;
				// Same pattern as useLoad for useSave.
				valueFromXml = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useSave");
				if (valueFromXml != null)
				{
					bool value;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, valueFromXml, out value))
					{
						instance.UseSave = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useSave", typeof(bool), valueFromXml);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
					string valueFromXml;
				// Same pattern as useLoad for useAutoValidation.
				valueFromXml = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "useAutoValidation");
				if (valueFromXml != null)
				{
					bool value;
					if (global::Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, valueFromXml, out value))
					{
						instance.UseAutoValidation = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "useAutoValidation", typeof(bool), valueFromXml);
					}
				}
			}
		}
		#endregion

		#region child elements

		/// <summary>
		/// Reads the child elements of <see cref="Validation"/>.
		/// </summary>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Validation has no child elements of its own, so only the base class handles
			// children.
			base.ReadElements(serializationContext, element, reader);
		}

		#endregion
		#endregion

		/// <summary>
		/// Tries to create an instance of Validation using the information from the xml reader.
		/// The xml reader might specify an element that derives from Validation
 		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="partition">The partition in which the new element will be put.</param>
		/// <returns>A new instance of Validation or null if the data is corrupt.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.ModelElement element = null;
			// Returns null without reporting anything when the reader is not on an element, for
			// example at EOF or on text, or when a failure was already recorded.
			if (!serializationContext.Result.Failed
				&& !reader.EOF
				&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
				if (string.Compare(xmlTagName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The subtype table is built on the first unmatched tag and then reused until
					// Reset clears it; tags match exactly in case under the current culture, so
					// "Validation" would not find a subtype registered as "validation", and an
					// unknown tag leaves the result null rather than reporting an error.
					if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (this.derivedClasses.TryGetValue(xmlTagName, out derivedClassInfo)
						&& derivedClassInfo != null)
					{
						// The cast expects every subtype serializer to derive from
						// ValidationSerializer; in release builds a serializer of another type
						// becomes null here and the next line throws.
						ValidationSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ValidationSerializer;
						global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}


		/// <summary>
		/// Creates a new instance of the <see cref="Validation"/> class.
		/// </summary>
		/// <param name="reader">Xml reader to take the Id information from.</param>
		/// <returns>A new instance of the Validation class.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// A missing or empty Id does not reject the element: a fresh Guid is generated and
			// MissingId is reported, so the element loads under a new identity and references to
			// the old Id will not resolve.
			string idValue = reader.GetAttribute("Id");
			try
			{
				global::System.Guid newId;

				if (string.IsNullOrEmpty(idValue))
				{
					// consume new id - even though we'll get back a corrupt file
					newId = global::System.Guid.NewGuid();

					// report missing id
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, newId);
				}
				else
				{
					// An Id that is not a valid Guid string throws FormatException or
					// OverflowException, which the handlers below report as InvalidPropertyValue
					// before returning null.
					newId = new global::System.Guid(idValue);
				}

				return new Validation(partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, newId));
			}
			catch (global::System.ArgumentNullException)
			{
				// the requirement of throwing away the element is not satisfied
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue);
			}
			catch (global::System.FormatException)
			{
				// the requirement of throwing away the element is not satisfied
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue);
			}
			catch (global::System.OverflowException)
			{
				// the requirement of throwing away the element is not satisfied
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idValue);
			}

			return null;
		}


		/// <summary>
		/// Constructs the private dictionaries that hold information about the domain classes
		/// that are derived from Validation and their monikers.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// the dictionaries are case sensitve, which requires all xml tags to appear in the exact same case
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// Keys are compared with the current culture's case-sensitive comparer, the same
			// comparison TryCreateInstance uses on the tag name.
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo currentClassInfo = domainDataDirectory.GetDomainClass(Validation.DomainClassId);
			global::System.Diagnostics.Debug.Assert(currentClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// AllDescendants covers every level of subtype, not just direct children.
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo>  derivedClassInfos = currentClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in derivedClassInfos)
				{
					global::System.Type implClass =  domainClassInfo.ImplementationClass;
					// Abstract subtypes are left out because no instance of them can be created
					// from XML.
					if (!implClass.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// Two concrete subtypes that share a tag name trip only the assert
								// in debug builds; in release builds Add throws ArgumentException.
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTag));
								this.derivedClasses.Add(xmlTag, domainClassInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Tries to create an instance of the moniker of <see cref="Validation"/> using the
		/// information from the xml reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">
		/// The model element that is the source for the element described by the serialization data.
		/// </param>
		/// <param name="relDomainClassId">
		/// The domain class id of the relationship that is described by the serialization data.
		/// </param>
		/// <param name="partition">The partition in which the new element will be put.</param>
		/// <returns>A new instance of the moniker of Validation.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");
			// sourceRolePlayer is required because CreateMonikerInstance reads the Id attribute
			// through it.
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new global::System.ArgumentNullException("partition");

			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;

			if (!serializationContext.Result.Failed
				&& !reader.EOF
				&& reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string xmlTagName = reader.LocalName;
				if (string.Compare(xmlTagName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// The moniker table is built lazily like the element table, but it also lists
					// abstract subtypes, since it does not filter on IsAbstract; a tag that
					// matches neither this class's moniker tag nor any subtype's yields a null
					// moniker.
					if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(xmlTagName, out derivedClassInfo)
						&& derivedClassInfo != null)
					{
						ValidationSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ValidationSerializer;
						global::System.Diagnostics.Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}


		/// <summary>
		/// Creates a new instance of a Validation moniker.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader to take the Moniker information from.</param>
		/// <param name="sourceRolePlayer">The element playing the role of source for this moniker.</param>
		/// <param name="relDomainClassId">Identifies the relationship between Validation and its source.</param>
		/// <param name="partition">The partition in which the new moniker will be placed.</param>
		/// <returns>A new instance of a Validation moniker or null if the information provided by the xml reader is not enough.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The moniker is read from the same "Id" attribute that WriteMoniker writes, so these
			// two must keep using the same attribute name.
			string moniker = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// An empty or missing Id cannot identify a target, so this reports MissingMoniker and
			// returns null rather than generating a guid.
			if (string.IsNullOrEmpty(moniker))
			{
				// report missing information
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);

				// we could not find enough information about this moniker
				return null;
			}

			// Parsing and then reformatting with "D" makes every accepted Guid form match the key
			// that CalculateQualifiedName produces. For example, "{0A1B...}" in braces becomes the
			// 36-character hyphenated lowercase form without braces.
			try
			{
				// parse guid
				global::System.Guid id = new global::System.Guid(moniker);

				// reformat
				moniker = id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);

				// create a moniker
				global::Microsoft.VisualStudio.Modeling.Moniker newMoniker = new global::Microsoft.VisualStudio.Modeling.Moniker(
					new global::Microsoft.VisualStudio.Modeling.MonikerKey(moniker, relDomainClassId, Validation.DomainClassId, partition.Store), partition.Store);

				// add location information
				newMoniker.Location = serializationContext.Location;
				// Line and column are recorded only when the reader implements IXmlLineInfo, so
				// messages about an unresolved moniker can point at its position in the file.
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}

				return newMoniker;
			}
			catch (global::System.FormatException)
			{
				// the requirement of throwing away the element is not satisfied
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), moniker);
			}
			catch (global::System.OverflowException)
			{
				// the requirement of throwing away the element is not satisfied
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), moniker);
			}

			return null;
		}


		/// <summary>
		/// Constructs the private dictionaries that hold information about moniker types of domain
		/// classes that are derived from Validation; where each moniker type is derived from
		/// the moniker of Validation.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			// the dictionaries are case sensitve, which requires all xml tags to appear in the exact same case
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			// Unlike the element table, this one keeps abstract subtypes, because a moniker refers
			// to an existing element rather than creating one.
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);

			global::Microsoft.VisualStudio.Modeling.DomainClassInfo currentClassInfo = domainDataDirectory.GetDomainClass(Validation.DomainClassId);
			global::System.Diagnostics.Debug.Assert(currentClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo>  derivedClassInfos = currentClassInfo.AllDescendants;
			if (derivedClassInfos != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in derivedClassInfos)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string xmlTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							// A moniker tag shared by two subtypes trips only the assert in debug
							// builds; in release builds Add throws.
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(xmlTag));
							this.derivedClassMonikers.Add(xmlTag, domainClassInfo);
						}
					}
				}
			}
		}

		#endregion

		#region Serialization

		#region Write

		/// <summary>
		/// Writes a moniker of a Validation instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element for which the moniker will be serialized.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="sourceRolePlayer">Source of the relationship.</param>
		/// <param name="relSerializer">The xml serializer for the relationship.</param>
		public override void WriteMoniker(
			global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext,
			global::Microsoft.VisualStudio.Modeling.ModelElement element,
			global::System.Xml.XmlWriter writer,
			global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer,
			global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new global::System.ArgumentNullException("relSerializer");

			// The moniker text is the element's Guid in "D" form, which CreateMonikerInstance
			// accepts when reading it back.
			string moniker = this.CalculateQualifiedName(serializationContext.Directory, element);
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(moniker));

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, moniker);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes serialized data of an instance of Validation.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element that is to be serialized.</param>
		/// <param name="writer">Xml writer.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new global::System.ArgumentNullException("writer");

			// The namespace and the domain model namespace declarations are written only when this
			// element is the document root with a target namespace; otherwise the element has no
			// namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
			    writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// write version information
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// id
			writer.WriteAttributeString("Id", element.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture));

			// properties
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when rootElementSettings is present, which means a
			// nested Validation omits them in this path.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// extensions
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				// child elements
				this.WriteElements(serializationContext, element, writer);
			}

			// The end element is written even after a failure, so the XML stays well formed.
			writer.WriteEndElement();
		}


		#region properties

		/// <summary>
		/// Serializes the properties of an instance of <see cref="Validation"/>
		/// as attributes of xml element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Validation instance to write property data for.</param>
		/// <param name="writer">Xml writer.</param>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			global::System.Diagnostics.Debug.Assert(element is Validation, "Expecting an instance of Validation");
			// If element is not a Validation, instance is null in release builds and reading the
			// first property throws.
			Validation instance = element as Validation;
			string valueAsString;
				bool value;

			// Each switch defaults to true: "true" is omitted unless
			// WriteOptionalPropertiesWithDefaultValue is set, and only "false" is always written.
			// On reading, a missing attribute leaves the property unchanged, so this depends on
			// new elements starting at true.
			if (!serializationContext.Result.Failed)
			{
				value = instance.UseLoad;
				valueAsString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// write optional attributes only when serialization is run in the verbose mode
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(valueAsString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useLoad", valueAsString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				value = instance.UseMenu;
				valueAsString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// write optional attributes only when serialization is run in the verbose mode
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(valueAsString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useMenu", valueAsString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				value = instance.UseOpen;
				valueAsString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// write optional attributes only when serialization is run in the verbose mode
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(valueAsString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useOpen", valueAsString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				value = instance.UseSave;
				valueAsString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// write optional attributes only when serialization is run in the verbose mode
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(valueAsString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useSave", valueAsString);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				value = instance.UseAutoValidation;
				valueAsString = global::Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, value);
				if (!serializationContext.Result.Failed)
				{
					// write optional attributes only when serialization is run in the verbose mode
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(valueAsString, "true") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "useAutoValidation", valueAsString);
					}
				}
			}
		}
		#endregion

		#region child elements

		/// <summary>
		/// Serializes any child elements of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element instance for which to serialize child elements.</param>
		/// <param name="writer">Xml writer.</param>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			// Validation adds no child elements of its own.
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion

		#endregion

		/// <summary>
		/// Calculates a qualified name for the given model element.
		/// </summary>
		/// <param name="directory">Xml serializer directory.</param>
		/// <param name="element">Model element for which to calculate a qualified name.</param>
		/// <returns>Qualified name of the element.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			global::System.Diagnostics.Debug.Assert(element is Validation, "Expecting an instance of Validation!");
			Validation instance = element as Validation;
			// The qualified name is the element's Id alone, so it is unique without any qualifier.
			return instance.Id.ToString("D", global::System.Globalization.CultureInfo.CurrentCulture);
		}


		/// <summary>
		/// Gets a qualifier to distinguish between multiple monikers.
		/// </summary>
		/// <param name="directory">Xml serializer directory.</param>
		/// <param name="element">Model element to obtain a qualifier from.</param>
		/// <returns>Qualifier of monikers.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// The qualified name is already a unique Guid, so GetMonikerQualifier returns an empty
			// qualifier.
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");

			// no qualifiers for this class
			return string.Empty;
		}

		#endregion
	}

	#endregion // ValidationSerializer
}
#pragma warning restore 1591
