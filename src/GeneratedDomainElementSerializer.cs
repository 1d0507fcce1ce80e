namespace Synedor.PDE.LanguageDSL
{
	using System;
	using Microsoft.VisualStudio.Modeling;
	using DslModeling = global::Microsoft.VisualStudio.Modeling;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using System.Xml;
	using System.Globalization;


	public class GeneratedDomainElementSerializer : NamedDomainElementSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		///  Initializes the <see cref="GeneratedDomainElementSerializer"/>.
		/// </summary>
		public GeneratedDomainElementSerializer()
		{
		}

		/// <summary>
		/// Resets all cached information about the store.
		/// It is called when the directory is disconnected from the store.
		/// </summary>
		/// <remarks>
		/// Deriving classes should override this method to reset their own cache.
		/// </remarks>
		public override void Reset() 
		{
			base.Reset();
			// Both lookup tables refer to serializers in the directory, so they are dropped here
			// and rebuilt on next use.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#region DomainClassXmlSerializer Virtual Methods - Read

		/// <summary>
		/// Gets the tag name for this element in an XML document.
		/// </summary>
		/// <remarks>The empty string denotes an abstract class that has no element tag name.</remarks>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// Gets the tag name for this element's moniker in an XML document.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		/// <summary>
		/// Gets the tag name for this element's moniker in an XML document.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Populates the relationships and attributes of the specified <paramref name="element"/>
		/// by reading the xml values from the <paramref name="reader"/> and setting the instances
		/// of the element's relationships and attributes appropriately.
		/// </summary>
		/// <remarks>
		/// Used by:
		/// a) <see cref="DomainClassXmlSerializer.CreateElement()"/> to read the element from the XML</p>
		/// b) <see cref="DomainClassXmlSerializer.PostLoadElement()"/> to load explicit child
		/// elements and your own. Return here if the 
		/// serializationContext.EncounteredError property becomes true</p>
		/// </remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Reading is handled by the concrete subtype serializers; this abstract base only adds
			// its attributes through ReadPropertiesFromAttributes.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Reads the data stored in attributes on this element.
		/// This method is called from by <see cref="DomainClassXmlSerializer.Read"/> and before
		/// relationships and extension elements are read.
		/// </summary>
		/// <remarks>
		/// returns sucessfully if the element has no attributes.
		/// </remarks>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes (serializationContext, element, reader);
			GeneratedDomainElement dslElement = element as GeneratedDomainElement;
			Debug.Assert(dslElement != null, "Expecting an instance of GeneratedDomainElement");
			// Each attribute is read only while the context has not failed, so one failure stops
			// reading every attribute that follows it.
			if (!serializationContext.Result.Failed)
			{
				string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "generatesDoubleDerived");
				// An absent attribute leaves the property at its current value, so files written
				// without defaults load with the model defaults.
				if (attribute != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribute, out value))
					{
						dslElement.GeneratesDoubleDerived = value;
					}
					else
					{
						// A value that cannot be parsed is reported and then ignored, leaving the
						// property unchanged, and reading goes on.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "generatesDoubleDerived", typeof(bool), attribute);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "hasCustomConstructor");
				if (attribute != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, attribute, out value))
					{
						dslElement.HasCustomConstructor = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "hasCustomConstructor", typeof(bool), attribute);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "accessModifier");
				if (attribute != null)
				{
					AccessModifier value;
					if (SerializationUtilities.TryGetValue<AccessModifier>(serializationContext, attribute, out value))
					{
						dslElement.AccessModifier = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "accessModifier", typeof(AccessModifier), attribute);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "inheritanceModifier");
				if (attribute != null)
				{
					InheritanceModifier value;
					if (SerializationUtilities.TryGetValue<InheritanceModifier>(serializationContext, attribute, out value))
					{
						dslElement.InheritanceModifier = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "inheritanceModifier", typeof(InheritanceModifier), attribute);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "namespace");
				if (attribute != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, attribute, out value))
					{
						dslElement.Namespace = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "namespace", typeof(string), attribute);
					}
				}
			}
		}
						
		/// <summary>
		/// Tries to instantiate a new instance of the serializer's element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">The reader positioned at the beginning of an element, inside the CustomSerializedContentElement.</param>
		/// <param name="partition"></param>
		/// <returns>The instantiated element, or null on failure.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/>, <paramref name="reader"/> or <paramref name="partition"/> are <see langword="null"/></exception>
		/// <remarks>
		/// Called from DomainXmlSerializerDirectory.TryCreateElement to create an instance
		/// for a given serializer from BNF serialized content.
		/// </remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			// Nothing is created once the context has failed, at end of input, or when the reader
			// is not on an element node; in those cases the result is null.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
			
				// The lookup table is built lazily on first use and cached until Reset clears it,
				// so classes or serializers registered later are only seen after a Reset.
				if (derivedClasses == null) this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(derivedClasses != null);

				// A tag is routed only if its serializer was found and its class was concrete with
				// a non-empty XmlTagName when the lookup table was built; any other tag gives null
				// rather than an exception, so the caller can try other serializers.
				DomainClassInfo derivedClass = null;
				if (this.derivedClasses.TryGetValue(elementName, out derivedClass) && derivedClass != null)
				{
					// Creation is delegated to the derived serializer because this class's own
					// CreateInstance throws; the derived serializer must therefore be a
					// GeneratedDomainElementSerializer subtype that overrides CreateInstance.
					GeneratedDomainElementSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as GeneratedDomainElementSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for "+derivedClass.Name+"!");
					element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Instantiates a new instance of the serializer's element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">The reader positioned at the beginning of an element, inside the CustomSerializedContentElement.</param>
		/// <param name="partition"></param>
		/// <returns>The instantiated element, or null on failure.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();				
		}
		
		/// <summary>
		/// Reads the derived class instances of the ModelRoot serializer and adds them in a Dictionary for fast retrieval
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory containing DomainClassInfo instances</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			#region Debug Assertions
			Debug.Assert(this.derivedClasses == null);
			#endregion //Debug Assertions

			// ModelRoot DomainClassInfo instance
			this.derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo modelRootDomainClassInfo = domainDataDirectory.GetDomainClass(GeneratedDomainElement.DomainClassId);
			Debug.Assert(modelRootDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// ModelRoot DomainSerializer instance and list of derived classes
			ReadOnlyCollection<DomainClassInfo> derivedClassInfoList = modelRootDomainClassInfo.AllDescendants;
			if (derivedClassInfoList != null)
			{                            
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfoList)
				{
					// Do not put abstract classes in the lookup table. They cannot be instantiated; they are just the base classes
					Type derivedClassType = derivedClassInfo.ImplementationClass;
					// Abstract implementation classes are skipped because they cannot be
					// instantiated from XML.
					if (!derivedClassType.IsAbstract)
					{
						// For non-abstract classes, get the DomainClassXmlSerializer instance for the derived class
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if (derivedSerializer != null)
						{
							string xmlTagName = derivedSerializer.XmlTagName;
							// Classes with an empty tag name (such as this abstract base, whose
							// XmlTagName is empty) are left out, so their tags never match.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two concrete descendants with the same tag name would make Add
								// throw; the assertion surfaces that earlier in debug builds.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClassInfo);
							}
						}
					}
					else
					{
						// Do nothing, continue for abstract classes without serializer
					}
				}
			}
		}
		#endregion

		#region DomainClassXmlSerializer Virtual Methods - Write

		/// <summary>
		/// Tries to instantiate a new instance of the serializer's moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The relationship type.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>The instantiated moniker, or null on failure.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="serializationContext"/>,<paramref name="reader"/>, <paramref name="sourceRolePlayer"/> or<paramref name="partition"/> or <see langword="null"/></exception>
		/// <remarks>
		/// Called from DomainXmlReferenceReader.Read to create a moniker instance for monikerized elements.
		/// Serializers for elements can be monikerized should override this method.
		/// </remarks>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

            Moniker monikerInstance = null;
            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
            {
                string monikerElementName = reader.LocalName;

                // The moniker table is built lazily and cached like the element table, and Reset
                // clears it as well.
                if (derivedClassMonikers == null) this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
                Debug.Assert(derivedClassMonikers != null);

                DomainClassInfo derivedClass = null;
                // An unknown moniker tag, or one whose derived class had an empty MonikerTagName,
                // yields a null moniker instead of an error.
                if (this.derivedClassMonikers.TryGetValue(monikerElementName, out derivedClass) && derivedClass != null)
                {
                    GeneratedDomainElementSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as GeneratedDomainElementSerializer;
                    Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
                    // The derived serializer supplies the moniker; its MonikerAttributeName must
                    // be non-empty, because this class returns an empty name, which the base
                    // CreateMonikerInstance cannot read.
                    monikerInstance = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
                }
            }
            return monikerInstance;
		}

		/// <summary>
		/// Creates a new instance of the serializer's moniker.
		/// </summary>
		/// <remarks>
		/// This method also sanity checks the moniker attribute.
		/// the derived class can call this and get back a valid moniker,
		/// without further sanity checks.
		/// </remarks>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="reader">XmlReader</param>
		/// <param name="sourceRolePlayer">The source role player.</param>
		/// <param name="relDomainClassId">The relationship type.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>The instantiated moniker, or null on failure.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string attribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Both a missing and an empty moniker attribute are reported as a missing moniker, and
			// no moniker is created.
			if (string.IsNullOrEmpty(attribute))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				// The attribute is parsed as a Guid and then rewritten in "D" form, so every
				// accepted spelling maps to one moniker key; for example, braces or upper-case hex
				// give the same hyphenated lower-case text.
				Guid id = new Guid(attribute);
				attribute = id.ToString("D", CultureInfo.CurrentCulture);
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), attribute);
				return null;
			}
            catch (OverflowException)
            {
                TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), attribute);
                return null;
            }

			// The key pairs the normalised id with the relationship and this base domain class id,
			// so lookups match no matter which derived class the element turns out to be.
			Moniker moniker = new Moniker(new MonikerKey(attribute, relDomainClassId, GeneratedDomainElement.DomainClassId, partition.Store),partition.Store);
			moniker.Location = serializationContext.Location;
			// Line and column are copied only when the reader exposes IXmlLineInfo; otherwise they
			// keep their defaults.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}
		/// <summary>
		/// Reads the derived class instances of the ModelRoot serializer and adds them in a Dictionary for fast retrieval
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="domainDataDirectory">DomainDataDirectory containing DomainClassInfo instances</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			#region Debug Assertions
			Debug.Assert(this.derivedClassMonikers == null);
			#endregion //Debug Assertions

			// ModelRoot DomainClassInfo instance
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo modelRootDomainClassInfo = domainDataDirectory.GetDomainClass(GeneratedDomainElement.DomainClassId);
			Debug.Assert(modelRootDomainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// ModelRoot DomainSerializer instance and list of derived classes
			ReadOnlyCollection<DomainClassInfo> derivedClassInfoList = modelRootDomainClassInfo.AllDescendants;
			if (derivedClassInfoList != null)
			{
				// Unlike the element table, abstract descendants are not filtered out here; only a
				// missing serializer or an empty MonikerTagName excludes a class.
				foreach (DomainClassInfo derivedClassInfo in derivedClassInfoList)
				{
					// Get the DomainClassXmlSerializer instance for the derived class
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if (derivedSerializer != null)
					{
						string monikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							// A duplicate moniker tag name makes Add throw; the assertion reports
							// it first in debug builds.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes the specified custom moniker <paramref name="element"/> to the XML stream
		/// using <paramref name="writer"/> as a wrapper around stream.
		/// </summary>
		/// <remarks>
		/// Used by <see cref="DomainXmlReferenceWriter"/> to write custom monikers.
		/// Generally this method should not write anything but the moniker
		/// </remarks>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="element">element to write</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="sourceRolePlayer">source role player</param>
		/// <param name="relSerializer">relationship serializer</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, 
			XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// This type cannot be written as a moniker; the attempt is reported through the
			// context and nothing is written.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "GeneratedDomainElement");
			return;
		}

		/// <summary>
		/// Writes the data of an instance of the ModelElement to the XML stream using the 
		/// specified <paramref name="writer"/> as a wrapper around the underlying stream
		/// </summary>
		/// <param name="serializationContext">serializationContext</param>
		/// <param name="element">element to write</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="rootElementSettings">RootElementSettings</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Writing is handled by the concrete subtype serializers; this base only contributes
			// WritePropertiesAsAttributes.
			throw new NotSupportedException();
		}
		/// <summary>
		/// Writes the element's properties as XML attributes.
		/// Called from <see cref="DomainClassXmlSerializer.Write"/> after the element's
		/// tag has been written.
		/// </summary>
		/// <param name="serializationContext">SerializationContext</param>
		/// <param name="element">element to write</param>
		/// <param name="writer">XmlWriter</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			GeneratedDomainElement dslElement = element as GeneratedDomainElement;
			Debug.Assert(dslElement != null, "Expecting an instance of GeneratedDomainElement");
			
			if (!serializationContext.Result.Failed)
			{
				bool value0 = dslElement.GeneratesDoubleDerived;
				string stringValue0 = SerializationUtilities.GetString<bool>(serializationContext, value0);
				if (!serializationContext.Result.Failed)
				{
					// Default values are left out unless the context asks for them; "false" is the
					// default text for this bool, so false is written only on request.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValue0,"false") != 0)
					{                                   
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "generatesDoubleDerived", stringValue0);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				bool value0 = dslElement.HasCustomConstructor;
				string stringValue0 = SerializationUtilities.GetString<bool>(serializationContext, value0);
				if (!serializationContext.Result.Failed)
				{
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValue0,"false") != 0)
					{                                   
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "hasCustomConstructor", stringValue0);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				AccessModifier value0 = dslElement.AccessModifier;
				string stringValue0 = SerializationUtilities.GetString<AccessModifier>(serializationContext, value0);
				if (!serializationContext.Result.Failed)
				{
					// "Public" is the access modifier text that is left out by default.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValue0,"Public") != 0)
					{                                   
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "accessModifier", stringValue0);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				InheritanceModifier value0 = dslElement.InheritanceModifier;
				string stringValue0 = SerializationUtilities.GetString<InheritanceModifier>(serializationContext, value0);
				if (!serializationContext.Result.Failed)
				{
					// "None" is the inheritance modifier text that is left out by default.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(stringValue0,"None") != 0)
					{                                   
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "inheritanceModifier", stringValue0);
					}
				}
			}
			if (!serializationContext.Result.Failed)
			{
				string value0 = dslElement.Namespace;
				if (!serializationContext.Result.Failed)
				{
					// A null namespace is never written, even when defaults are requested;
					// "DslEditor.Model" is treated as the default and left out otherwise.
					if (value0 != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(value0,"DslEditor.Model") != 0))
					{                                   
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "namespace", value0);
					}
				}
			}
		}

		#endregion
		#region DomainClassXmlSerializer Virtual Methods

		/// <summary>
		/// Override this method to calculate a qualified name for the specified element.
		/// </summary>
		/// <param name="directory">Used to find the element's serializer</param>
		/// <param name="element">the element that is being serialized</param>
		/// <returns>the qualified name that will be used for the specified element</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			GeneratedDomainElement dslElement = element as GeneratedDomainElement;
			Debug.Assert(dslElement != null, "Expecting an instance of GeneratedDomainElement!");
			// The qualified name is the element id in "D" form, the same Guid text that
			// CreateMonikerInstance produces, so written names and read monikers match.
			return dslElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Get the qualifier for an element that is used to qualify the element's moniker.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>the empty string</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// Monikers are not qualified, so the id alone has to identify the element.
			return string.Empty;
		}
		#endregion
	}		
}
