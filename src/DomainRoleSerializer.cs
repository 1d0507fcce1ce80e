using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region Domain-specific serializer class
	/// <summary>
	/// A custom serializer for the domain class DomainRole.
	/// </summary>
	public class DomainRoleSerializer : NamedDomainElementSerializer
	{
        #region Construction

		/// <summary>
        /// DomainRoleSerializer Constructor.
		/// </summary>
		public DomainRoleSerializer()
            : base()
		{
		}

        #endregion // Construction

        #region Overrides

        #region Reset

        /// <summary>
        /// Reset serialization derived from a specific root element.
        /// </summary>
        public override void Reset()
        {
            // Both lookup tables are cleared so they are rebuilt, from the current directory, on
            // the next read.
            base.Reset();
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }

        #endregion 

		#region Xml Tag Names

		/// <summary>
		/// Xml tag name for this instance.
		/// </summary>
        public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "domainRole"; }
		}

        /// <summary>
        /// Xml tag name for a moniker to this instance.
        /// </summary>
        public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "domainRoleMoniker"; }
		}

		/// <summary>
		/// Xml attribute name of included element type monikers.
		/// </summary>
        public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Read from Xml

		/// <summary>
		/// Read an instance of DomainRole from an Xml reader.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The existing instance created already by CreateInstance, to be deserialized.</param>
		/// <param name="reader">XmlReader to read from, positioned at opening tag of this instance.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Preconditions

			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) 
				throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			#endregion
			
			#region Read properties as xml attributes

			// Attributes are read before any child is consumed, because they belong to the start
			// tag and moving the reader would lose them.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			#endregion // Read properties as xml attributes

			#region Read xml child elements

			// If reading a rootElement (the instance was created by a call to TryCreateInstance)
			// reader might be positioned on element (!EOF)
			// If reading a non-rootElement (the instance was created by a call to ReadElements)
			// reader is positioned one node before the element itself (could be EOF).
			if (!serializationContext.Result.Failed)
            {
				// An empty element such as <domainRole .../> has no children, and SkipToFirstChild
				// would step past its end into the next sibling.
				if (!reader.IsEmptyElement) 
                {
					SerializationUtilities.SkipToFirstChild(reader);

                    // Extensions are read before the known children, so they must appear first
                    // inside the element.
                    LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// This loop reads child elements (if any) until
					// we reach the end of this element or end of file (malformed xml file?)
					while (!serializationContext.Result.Failed &&
						!reader.EOF && reader.NodeType == XmlNodeType.Element) 
					{
                        ReadElements(serializationContext, element, reader);

						// ReadElements stops at the first tag it does not recognise; that tag is
						// reported and skipped, and the loop tries again with what follows.
						if (!serializationContext.Result.Failed && 
							!reader.EOF && reader.NodeType == XmlNodeType.Element) 
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
							continue;
						}
					}
				}
			}
			
			// This leaves the reader just after this element's end tag, which is where the caller
			// expects to find the next sibling.
			SerializationUtilities.Skip(reader);

			#endregion // Read xml child elements
		}

        /// <summary>
        /// Reads properties from xml attributes of the DomainRole instance element.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole to read.</param>
        /// <param name="reader">XmlReader to read from, positioned at opening tag of this instance.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
            base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			DomainRole actualElement = element as DomainRole;
			Debug.Assert(actualElement != null, "Expecting an instance of DomainRole");

			#region Read property Multiplicity
			
			if (!serializationContext.Result.Failed)
			{
                // A missing attribute returns null and leaves the property at its default; only
                // text that cannot be converted is reported as ignored.
                string strMultiplicity = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "multiplicity");
				if (strMultiplicity != null)
				{
					Multiplicity valMultiplicity;
					// A value that cannot be parsed is reported and skipped while reading
					// continues, so one bad attribute does not fail the whole load.
					if (SerializationUtilities.TryGetValue<Multiplicity>(serializationContext, strMultiplicity, out valMultiplicity))
					{
						actualElement.Multiplicity = valMultiplicity;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "multiplicity", typeof(Multiplicity), strMultiplicity);
					}
				}
			}

			#endregion

			#region Read property PropertyName
			
			if (!serializationContext.Result.Failed)
			{
                string strPropertyName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propertyName");
				if (strPropertyName != null)
				{
					string valPropertyName;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, strPropertyName, out valPropertyName))
					{
						actualElement.PropertyName = valPropertyName;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propertyName", typeof(string), strPropertyName);
					}
				}
			}

			#endregion

			#region Read property PropertyDisplayName
			
			if (!serializationContext.Result.Failed)
			{
                string strPropertyDisplayName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propertyDisplayName");
				if (strPropertyDisplayName != null)
				{
					string valPropertyDisplayName;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, strPropertyDisplayName, out valPropertyDisplayName))
					{
						actualElement.PropertyDisplayName = valPropertyDisplayName;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propertyDisplayName", typeof(string), strPropertyDisplayName);
					}
				}
			}

			#endregion

			#region Read property IsPropertyNameTracking
			
			if (!serializationContext.Result.Failed)
			{
                string strIsPropertyNameTracking = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isPropertyNameTracking");
				if (strIsPropertyNameTracking != null)
				{
					TrackingEnum valIsPropertyNameTracking;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, strIsPropertyNameTracking, out valIsPropertyNameTracking))
					{
						actualElement.IsPropertyNameTracking = valIsPropertyNameTracking;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isPropertyNameTracking", typeof(TrackingEnum), strIsPropertyNameTracking);
					}
				}
			}

			#endregion

			#region Read property IsPropertyDisplayNameTracking
			
			if (!serializationContext.Result.Failed)
			{
                string strIsPropertyDisplayNameTracking = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isPropertyDisplayNameTracking");
				if (strIsPropertyDisplayNameTracking != null)
				{
					TrackingEnum valIsPropertyDisplayNameTracking;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, strIsPropertyDisplayNameTracking, out valIsPropertyDisplayNameTracking))
					{
						actualElement.IsPropertyDisplayNameTracking = valIsPropertyDisplayNameTracking;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isPropertyDisplayNameTracking", typeof(TrackingEnum), strIsPropertyDisplayNameTracking);
					}
				}
			}

			#endregion

			#region Read property Category
			
			if (!serializationContext.Result.Failed)
			{
                string strCategory = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "category");
				if (strCategory != null)
				{
					string valCategory;
					if (SerializationUtilities.TryGetValue<string>(serializationContext, strCategory, out valCategory))
					{
						actualElement.Category = valCategory;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "category", typeof(string), strCategory);
					}
				}
			}

			#endregion

			#region Read property PropertyGetterAccessModifier
			
			if (!serializationContext.Result.Failed)
			{
                string strPropertyGetterAccessModifier = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propertyGetterAccessModifier");
				if (strPropertyGetterAccessModifier != null)
				{
					AccessModifier valPropertyGetterAccessModifier;
					if (SerializationUtilities.TryGetValue<AccessModifier>(serializationContext, strPropertyGetterAccessModifier, out valPropertyGetterAccessModifier))
					{
						actualElement.PropertyGetterAccessModifier = valPropertyGetterAccessModifier;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propertyGetterAccessModifier", typeof(AccessModifier), strPropertyGetterAccessModifier);
					}
				}
			}

			#endregion

			#region Read property PropertySetterAccessModifier
			
			if (!serializationContext.Result.Failed)
			{
                string strPropertySetterAccessModifier = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propertySetterAccessModifier");
				if (strPropertySetterAccessModifier != null)
				{
					AccessModifier valPropertySetterAccessModifier;
					if (SerializationUtilities.TryGetValue<AccessModifier>(serializationContext, strPropertySetterAccessModifier, out valPropertySetterAccessModifier))
					{
						actualElement.PropertySetterAccessModifier = valPropertySetterAccessModifier;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propertySetterAccessModifier", typeof(AccessModifier), strPropertySetterAccessModifier);
					}
				}
			}

			#endregion

			#region Read property IsPropertyBrowsable
			
			if (!serializationContext.Result.Failed)
			{
                string strIsPropertyBrowsable = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isPropertyBrowsable");
				if (strIsPropertyBrowsable != null)
				{
					bool valIsPropertyBrowsable;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strIsPropertyBrowsable, out valIsPropertyBrowsable))
					{
						actualElement.IsPropertyBrowsable = valIsPropertyBrowsable;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isPropertyBrowsable", typeof(bool), strIsPropertyBrowsable);
					}
				}
			}

			#endregion

			#region Read property IsPropertyGenerator
			
			if (!serializationContext.Result.Failed)
			{
                string strIsPropertyGenerator = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isPropertyGenerator");
				if (strIsPropertyGenerator != null)
				{
					bool valIsPropertyGenerator;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strIsPropertyGenerator, out valIsPropertyGenerator))
					{
						actualElement.IsPropertyGenerator = valIsPropertyGenerator;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isPropertyGenerator", typeof(bool), strIsPropertyGenerator);
					}
				}
			}

			#endregion

			#region Read property PropagatesDelete
			
			if (!serializationContext.Result.Failed)
			{
                string strPropagatesDelete = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "propagatesDelete");
				if (strPropagatesDelete != null)
				{
					bool valPropagatesDelete;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strPropagatesDelete, out valPropagatesDelete))
					{
						actualElement.PropagatesDelete = valPropagatesDelete;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "propagatesDelete", typeof(bool), strPropagatesDelete);
					}
				}
			}

			#endregion

			#region Read property IsNameTracking
			
			if (!serializationContext.Result.Failed)
			{
                string strIsNameTracking = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isNameTracking");
				if (strIsNameTracking != null)
				{
					TrackingEnum valIsNameTracking;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, strIsNameTracking, out valIsNameTracking))
					{
						actualElement.IsNameTracking = valIsNameTracking;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isNameTracking", typeof(TrackingEnum), strIsNameTracking);
					}
				}
			}

			#endregion

			#region Read property IsPropertyUIReadOnly
			
			if (!serializationContext.Result.Failed)
			{
                string strIsPropertyUIReadOnly = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isPropertyUIReadOnly");
				if (strIsPropertyUIReadOnly != null)
				{
					bool valIsPropertyUIReadOnly;
					if (SerializationUtilities.TryGetValue<bool>(serializationContext, strIsPropertyUIReadOnly, out valIsPropertyUIReadOnly))
					{
						actualElement.IsPropertyUIReadOnly = valIsPropertyUIReadOnly;
					}
					else
					{
                        TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isPropertyUIReadOnly", typeof(bool), strIsPropertyUIReadOnly);
					}
				}
			}

			#endregion
		}

        /// <summary>
        /// Read child elements of the DomainRole instance.
        /// Child elements consist of any embedded element or relationship types.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole.</param>
        /// <param name="reader">XmlReader to read from, positioned on the opening tag of the child element.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
            base.ReadElements(serializationContext, element, reader);

			DomainRole actualElement = element as DomainRole;
			Debug.Assert(actualElement != null, "Expecting an instance of DomainRole!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, actualElement, reader);
		}

        /// <summary>
        /// Read child elements of the DomainRole instance.
        /// Child elements consist of any embedded element or relationship types.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole.</param>
        /// <param name="reader">XmlReader to read from, positioned on the opening tag of the child element.</param>
		private static void ReadChildElements(SerializationContext serializationContext, DomainRole element, XmlReader reader)
		{
			// Positioned on opening tag of first child element
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
                // Only the three known wrapper tags are consumed; any other tag ends this loop and
                // returns to Read, which reports it as unexpected and skips it.
                switch (reader.LocalName) 
                {
                    case "opposite":
    					// An empty wrapper such as <opposite/> has no child to read;
    					// SkipToFirstChild would otherwise move past the end of the wrapper.
    					if (reader.IsEmptyElement)
                        {
                            SerializationUtilities.Skip(reader);
                            break;
                        }
                        SerializationUtilities.SkipToFirstChild(reader);
						ReadDomainRoleReferencesOppositeInstance(serializationContext, element, reader);
                        // After the link reader returns, the reader is still inside or at the end
                        // of the wrapper, and this Skip moves past its closing tag.
                        SerializationUtilities.Skip(reader);
                        break;
                    case "rolePlayer":
    					if (reader.IsEmptyElement)
                        {
                            SerializationUtilities.Skip(reader);
                            break;
                        }
                        SerializationUtilities.SkipToFirstChild(reader);
						ReadDomainRoleReferencesRolePlayerInstance(serializationContext, element, reader);
                        SerializationUtilities.Skip(reader);
                        break;
                    case "customPropertyGridEditor":
    					if (reader.IsEmptyElement)
                        {
                            SerializationUtilities.Skip(reader);
                            break;
                        }
                        SerializationUtilities.SkipToFirstChild(reader);
						ReadDomainRoleReferencesCustomPropertyGridEditorInstance(serializationContext, element, reader);
                        SerializationUtilities.Skip(reader);
                        break;
                    default:
                        return;
                }
			}
		}

        /// <summary>
        /// Read an instance of relationship type DomainRoleReferencesOpposite into element
        /// from an Xml reader positioned on first child element of parent element of the relationship type.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole to read from.</param>
        /// <param name="reader">XmlReader to read from, positioned at opening tag of this instance.</param>
		private static void ReadDomainRoleReferencesOppositeInstance(SerializationContext serializationContext, DomainRole element, XmlReader reader)
		{
            // If a link of this kind already exists from this role, the whole child element is
            // skipped, so a second "opposite" entry in the file is silently dropped and the first
            // one wins.
            if (DomainRoleInfo.GetElementLinks<DomainRoleReferencesOpposite>(element, DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId).Count > 0)
            {
                // We already have an instance of this relationship (by design we can't have more than one).
                SerializationUtilities.Skip(reader);
            }
            else
            {
                // Loop while reader is positioned on opening tags of child elements (information about the child element being read later)
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainRoleReferencesOpposite.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for DomainRoleReferencesOpposite!");
                    // The full-form link is tried first; TryCreateInstance returns null when the
                    // current tag is not a link tag, which sends control on to the moniker
                    // attempt.
                    DomainRoleReferencesOpposite instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRoleReferencesOpposite;

                    if (instance != null)
                    {
                        // Read relationship type from start tag of next Xml element
                        DomainRoleInfo.SetRolePlayer(instance, DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, element);

                        // The serializer is looked up again by the created instance's actual
                        // class, because TryCreateInstance may have produced a derived link type
                        // with its own serializer.
                        serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
                        Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");

                        serializer.Read(serializationContext, instance, reader);

                        // Only one link is read per wrapper element; returning here leaves the
                        // reader after the link so the caller's Skip closes the wrapper.
                        return;
                    }    
                        
                    // We didn't find any type that can be instantiated by CreateInstance.
                    // Try if we can create a Moniker.
                    serializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for DomainRole!");
                    // The short form is a bare moniker naming the target; it is accepted but
                    // reported through ExpectingFullFormRelationship, since the link's own
                    // properties cannot be carried that way.
                    Moniker m = serializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRoleReferencesOpposite.DomainClassId, element.Partition);

                    if (m != null) 
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRoleReferencesOpposite));

                        // The link is created with the moniker as its target role player, so the
                        // reference stays unresolved until monikers are resolved after loading.
                        new DomainRoleReferencesOpposite(element.Partition,
                            new RoleAssignment(DomainRoleReferencesOpposite.SourceDomainRoleDomainRoleId, element),
                            new RoleAssignment(DomainRoleReferencesOpposite.TargetDomainRoleDomainRoleId, m));
                            
                        // The moniker element has no content to read, so Skip moves past it;
                        // without this the caller would see the same tag again.
                        SerializationUtilities.Skip(reader);
                        
                        return;
                    }    

                    // Skip the unrecognized element.
                    SerializationUtilities.Skip(reader);
                }
            }
		}

        /// <summary>
        /// Read an instance of relationship type DomainRoleReferencesRolePlayer into element
        /// from an Xml reader positioned on first child element of parent element of the relationship type.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole to read from.</param>
        /// <param name="reader">XmlReader to read from, positioned at opening tag of this instance.</param>
		private static void ReadDomainRoleReferencesRolePlayerInstance(SerializationContext serializationContext, DomainRole element, XmlReader reader)
		{
            if (DomainRoleInfo.GetElementLinks<DomainRoleReferencesRolePlayer>(element, DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId).Count > 0)
            {
                // We already have an instance of this relationship (by design we can't have more than one).
                SerializationUtilities.Skip(reader);
            }
            else
            {
                // Loop while reader is positioned on opening tags of child elements (information about the child element being read later)
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainRoleReferencesRolePlayer.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for DomainRoleReferencesRolePlayer!");
                    DomainRoleReferencesRolePlayer instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRoleReferencesRolePlayer;

                    if (instance != null)
                    {
                        // Read relationship type from start tag of next Xml element
                        DomainRoleInfo.SetRolePlayer(instance, DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId, element);

                        serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
                        Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");

                        serializer.Read(serializationContext, instance, reader);

                        return;
                    }    
                        
                    // We didn't find any type that can be instantiated by CreateInstance.
                    // Try if we can create a Moniker.
                    serializer = serializationContext.Directory.GetSerializer(AttributedDomainElement.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for AttributedDomainElement!");
                    Moniker m = serializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRoleReferencesRolePlayer.DomainClassId, element.Partition);

                    if (m != null) 
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRoleReferencesRolePlayer));

                        new DomainRoleReferencesRolePlayer(element.Partition,
                            new RoleAssignment(DomainRoleReferencesRolePlayer.DomainRoleDomainRoleId, element),
                            new RoleAssignment(DomainRoleReferencesRolePlayer.AttributedDomainElementDomainRoleId, m));
                            
                        SerializationUtilities.Skip(reader);
                        
                        return;
                    }    

                    // Skip the unrecognized element.
                    SerializationUtilities.Skip(reader);
                }
            }
		}

        /// <summary>
        /// Read an instance of relationship type DomainRoleReferencesCustomPropertyGridEditor into element
        /// from an Xml reader positioned on first child element of parent element of the relationship type.
        /// </summary>
        /// <param name="serializationContext">The serialization process context.</param>
        /// <param name="element">The instance of DomainRole to read from.</param>
        /// <param name="reader">XmlReader to read from, positioned at opening tag of this instance.</param>
		private static void ReadDomainRoleReferencesCustomPropertyGridEditorInstance(SerializationContext serializationContext, DomainRole element, XmlReader reader)
		{
            if (DomainRoleInfo.GetElementLinks<DomainRoleReferencesCustomPropertyGridEditor>(element, DomainRoleReferencesCustomPropertyGridEditor.DomainRoleDomainRoleId).Count > 0)
            {
                // We already have an instance of this relationship (by design we can't have more than one).
                SerializationUtilities.Skip(reader);
            }
            else
            {
                // Loop while reader is positioned on opening tags of child elements (information about the child element being read later)
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
                {
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainRoleReferencesCustomPropertyGridEditor.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for DomainRoleReferencesCustomPropertyGridEditor!");
                    DomainRoleReferencesCustomPropertyGridEditor instance = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRoleReferencesCustomPropertyGridEditor;

                    if (instance != null)
                    {
                        // Read relationship type from start tag of next Xml element
                        DomainRoleInfo.SetRolePlayer(instance, DomainRoleReferencesCustomPropertyGridEditor.DomainRoleDomainRoleId, element);

                        serializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
                        Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");

                        serializer.Read(serializationContext, instance, reader);

                        return;
                    }    
                        
                    // We didn't find any type that can be instantiated by CreateInstance.
                    // Try if we can create a Moniker.
                    serializer = serializationContext.Directory.GetSerializer(PropertyGridEditorBase.DomainClassId);
                    Debug.Assert(serializer != null, "Cannot find serializer for PropertyGridEditor!");
                    Moniker m = serializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRoleReferencesCustomPropertyGridEditor.DomainClassId, element.Partition);

                    if (m != null) 
                    {
                        TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRoleReferencesCustomPropertyGridEditor));

                        new DomainRoleReferencesCustomPropertyGridEditor(element.Partition,
                            new RoleAssignment(DomainRoleReferencesCustomPropertyGridEditor.DomainRoleDomainRoleId, element),
                            new RoleAssignment(DomainRoleReferencesCustomPropertyGridEditor.PropertyGridEditorDomainRoleId, m));
                            
                        SerializationUtilities.Skip(reader);
                        
                        return;
                    }    

                    // Skip the unrecognized element.
                    SerializationUtilities.Skip(reader);
                }
            }
		}

        /// <summary>
        /// Construct an instance of DomainRole from the Xml reader.
        /// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="reader">XmlReader to read from, positioned at the instance element describing this instance.</param>
		/// <param name="partition">Partition which will be used by the instance.</param>
		/// <returns>The instance created from the XmlReader, null if nothing could be recognized as a DomainRole instance.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Preconditions

			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			#endregion

			ModelElement instance = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
			{
				string nodeName = reader.LocalName;

				// A tag equal to "domainRole" creates this class directly; any other tag is looked
				// up among derived classes.
				if (String.Compare(nodeName, XmlTagName, StringComparison.CurrentCulture) == 0) 
				{
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else  
				{
					// The derived-class table is built lazily on first use and dropped by Reset,
					// so it is rebuilt if the domain model changes.
					if (this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo domainClass = null;

					// An unknown tag yields null, which callers read as "not a DomainRole" and
					// handle by trying a moniker or skipping.
					if (this.derivedClasses.TryGetValue(nodeName, out domainClass) && domainClass != null)
					{
						DomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainRoleSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");

						instance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return instance;
		}

		/// <summary>
		/// Create an instance of DomainRole from the Xml reader.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="reader">XmlReader to read from, positioned at the instance element describing this instance.</param>
		/// <param name="partition">Partition to be used by the instance.</param>
		/// <returns>The instance created from the XmlReader.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition) 
		{
			// The Id attribute is read straight off the reader here, while the moniker path goes
			// through the helper's ReadAttribute; only the "D"-style text produced by Write is
			// guaranteed to round-trip.
			string attrId = reader.GetAttribute("Id");
			DomainRole instance = null;
			Guid id;

			try
			{
				// A missing or empty Id is not an error: a fresh Guid is made and a MissingId
				// message is recorded, so the element loads but no earlier moniker can resolve to
				// it.
				if (String.IsNullOrEmpty(attrId)) 
				{
					id = Guid.NewGuid();
              	 	TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else 
				{
					// new Guid throws FormatException or OverflowException on malformed text; each
					// is caught below, a message is reported, and null is returned instead of an
					// instance.
					id = new Guid(attrId);
				}

				// The Guid is passed as the Id property assignment at construction time because an
				// element's Id cannot be changed after it exists in the store.
				instance = new DomainRole(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attrId);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attrId);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attrId);
			}

			// Null here means the Id could not be parsed; callers such as TryCreateInstance pass
			// that null on rather than throwing.
			return instance;
		}

		private Dictionary<string, DomainClassInfo> derivedClasses;

		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);

			// Tags are matched with current-culture comparison, the same comparison used against
			// XmlTagName above.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainRole.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> descendants = domainClass.AllDescendants;
                
			if (descendants != null) 
			{
				foreach (DomainClassInfo derivedClass in descendants) 
				{
					Type t = derivedClass.ImplementationClass;

					// Abstract classes are left out because no instance can be created for them.
					if (!t.IsAbstract) 
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					
						if (serializer != null) 
						{
							string tagName = serializer.XmlTagName;

							// A derived class whose serializer has no tag name cannot appear as an
							// element, so it gets no entry.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two derived classes sharing one tag would make Add throw, so tag
								// names must be unique among DomainRole descendants.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Read moniker

		/// <summary>
		/// Read a moniker for this instance (if supported) from the Xml reader.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="reader">XmlReader to read from, positioned at the moniker element describing this instance.</param>
		/// <param name="sourceRolePlayer">The element requiring this relationship to a third party.</param>
		/// <param name="relDomainClassId">The relationship requiring a third party.</param>
		/// <param name="partition">Partition to be used by the instance.</param>
		/// <returns>The moniker created from the XmlReader.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Preconditions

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

			#endregion

			Moniker moniker = null;

            if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) 
			{
				string nodeName = reader.LocalName;

				// Monikers match on "domainRoleMoniker"; derived-class moniker tags are checked
				// next.
				if (String.Compare(nodeName, MonikerTagName, StringComparison.CurrentCulture) == 0) 
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else  
				{
					if (this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo domainClass = null;

					if (this.derivedClassMonikers.TryGetValue(nodeName, out domainClass) && domainClass != null)
					{
						DomainRoleSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainRoleSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");

						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return moniker;
		}

		/// <summary>
		/// Create a moniker to an instance of DomainRole from the Xml reader.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="reader">XmlReader to read from, positioned at the moniker element describing this instance.</param>
		/// <param name="sourceRolePlayer">The element requiring this relationship to a third party.</param>
		/// <param name="relDomainClassId">The relationship requiring a third party.</param>
		/// <param name="partition">Partition to be used by the instance.</param>
		/// <returns>The moniker created from the XmlReader.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition) 
		{
			// The moniker attribute is "Id", read through the helper so extensions can take part.
			string attrId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);

			// A missing or empty Id is reported and null returned, and callers then skip the
			// element.
			if (String.IsNullOrEmpty(attrId)) 
			{
          	 	TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try 
			{
				// Guid attributes can be listed in any format supported by the .Net Guid class parser
				// A consistent format should be defined in the language DSL. The code below uses the "D" format: 
				// nnnnnnnn-nnnn-nnnn-nnnn-nnnnnnnnnnnn where each n is a hex digit
				Guid monikerId = new Guid(attrId);
				// The Guid is re-formatted to "D" so every textual form of the same Guid, braced
				// or not, gives the same moniker key and resolves to one element.
				attrId = monikerId.ToString("D", CultureInfo.CurrentCulture);

				Moniker instance = new Moniker(
					new MonikerKey(attrId, relDomainClassId, DomainRole.DomainClassId, partition.Store), 
					partition.Store);
			
				// The file location and line are stored on the moniker so a reference that fails
				// to resolve can be reported at its source position.
				instance.Location = serializationContext.Location;
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;

				if (lineInfo != null)
				{
					instance.Line = lineInfo.LineNumber;
					instance.Column = lineInfo.LinePosition;
				}

				return instance;
			}
			catch (FormatException)
			{
               	 TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attrId);
			}
			catch (OverflowException)
			{
               	 TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), attrId);
			}

			return null;
		}

		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainRole.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedClasses = domainClass.AllDescendants;
                
			if (derivedClasses != null) 
			{
				foreach (DomainClassInfo derivedClass in derivedClasses) 
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					
					if (serializer != null) 
					{
						string tagName = serializer.MonikerTagName;

						if (!string.IsNullOrEmpty(tagName))
						{
							// Unlike the instance table, abstract classes are included here, since
							// a moniker may name an element by its abstract class tag.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}

		#endregion

		#region Write moniker

		/// <summary>
		/// Write a moniker (if supported) describing an element to an Xml writer.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The instance of DomainRole to write out.</param>
		/// <param name="writer">XmlWriter to write data to, positioned inside opening tag for parent.</param>
		/// <param name="sourceRolePlayer">The element requiring this relationship to a third party.</param>
		/// <param name="relSerializer">The relationship serializer requiring a third party.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Preconditions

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

			#endregion	

			// The written Id is the element's own Guid in "D" form, 32 hex digits in hyphenated
			// groups of 8-4-4-4-12, which CreateMonikerInstance parses back with new Guid and
			// re-formats the same way, so a written moniker reads back to the same key.
			string id = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(id));

			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, id);
			writer.WriteEndElement();
		}

		#endregion // Write moniker

		#region Write to Xml

		/// <summary>
		/// Serialize an instance of DomainRole to the serialization context.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The instance of DomainRole to write out.</param>
		/// <param name="writer">XmlWriter to write data to, positioned inside opening tag for parent.</param>
		/// <param name="rootElementSettings">Null means this is not a rootElement, else it is a rootElement.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Preconditions

			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");

			#endregion	

            // If the domain model for the instance is defined in a different namespace, write out the corresponding namespace attributes
            if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
            {
                writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);

                // Output all directly or indirectly imported domain models 
                SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory,
                    writer, rootElementSettings.SchemaTargetNamespace);
            }
            else
            {
                writer.WriteStartElement(XmlTagName);
            }		

            // dslVersion is written only for root elements, in four-part form such as 1.0.0.0.
            if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is always written, whatever the verbosity setting, because monikers elsewhere
			// in the file refer to it.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

			WritePropertiesAsAttributes(serializationContext, element, writer);

            // Extensions are written only for root elements, after the attributes and before the
            // child elements, matching the order in which Read expects them.
            if (rootElementSettings != null && !serializationContext.Result.Failed) 
            {
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

        /// <summary>
        /// Write out the properties as xml attributes.
        /// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The instance of DomainRole to write out.</param>
		/// <param name="writer">XmlWriter to write data to, positioned inside the opening tag of this instance.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            base.WritePropertiesAsAttributes(serializationContext, element, writer);

			DomainRole actualElement = element as DomainRole;
			Debug.Assert(actualElement != null, "Expecting an instance of DomainRole");

			#region Write property Multiplicity	
			
			if (!serializationContext.Result.Failed)
			{
				Multiplicity valMultiplicity = actualElement.Multiplicity;
				string strMultiplicity = SerializationUtilities.GetString<Multiplicity>(serializationContext, valMultiplicity);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strMultiplicity, "ZeroMany") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "multiplicity", strMultiplicity);
             		}
				}
			}

			#endregion
			#region Write property PropertyName	
			
			if (!serializationContext.Result.Failed)
			{
				string valPropertyName = actualElement.PropertyName;
		
				if (!serializationContext.Result.Failed)
				{
					// An empty or null property name is never written, so on reading the property
					// keeps whatever default it has.
					if (!string.IsNullOrEmpty(valPropertyName))
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propertyName", valPropertyName);
				}
			}

			#endregion
			#region Write property PropertyDisplayName	
			
			if (!serializationContext.Result.Failed)
			{
				string valPropertyDisplayName = actualElement.PropertyDisplayName;
		
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(valPropertyDisplayName))
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propertyDisplayName", valPropertyDisplayName);
				}
			}

			#endregion
			#region Write property IsPropertyNameTracking	
			
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum valIsPropertyNameTracking = actualElement.IsPropertyNameTracking;
				string strIsPropertyNameTracking = SerializationUtilities.GetString<TrackingEnum>(serializationContext, valIsPropertyNameTracking);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsPropertyNameTracking, "True") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isPropertyNameTracking", strIsPropertyNameTracking);
             		}
				}
			}

			#endregion
			#region Write property IsPropertyDisplayNameTracking	
			
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum valIsPropertyDisplayNameTracking = actualElement.IsPropertyDisplayNameTracking;
				string strIsPropertyDisplayNameTracking = SerializationUtilities.GetString<TrackingEnum>(serializationContext, valIsPropertyDisplayNameTracking);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsPropertyDisplayNameTracking, "True") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isPropertyDisplayNameTracking", strIsPropertyDisplayNameTracking);
             		}
				}
			}

			#endregion
			#region Write property Category	
			
			if (!serializationContext.Result.Failed)
			{
				string valCategory = actualElement.Category;
		
				if (!serializationContext.Result.Failed)
				{
					if (!string.IsNullOrEmpty(valCategory))
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "category", valCategory);
				}
			}

			#endregion
			#region Write property PropertyGetterAccessModifier	
			
			if (!serializationContext.Result.Failed)
			{
				AccessModifier valPropertyGetterAccessModifier = actualElement.PropertyGetterAccessModifier;
				string strPropertyGetterAccessModifier = SerializationUtilities.GetString<AccessModifier>(serializationContext, valPropertyGetterAccessModifier);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strPropertyGetterAccessModifier, "Public") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propertyGetterAccessModifier", strPropertyGetterAccessModifier);
             		}
				}
			}

			#endregion
			#region Write property PropertySetterAccessModifier	
			
			if (!serializationContext.Result.Failed)
			{
				AccessModifier valPropertySetterAccessModifier = actualElement.PropertySetterAccessModifier;
				string strPropertySetterAccessModifier = SerializationUtilities.GetString<AccessModifier>(serializationContext, valPropertySetterAccessModifier);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strPropertySetterAccessModifier, "Public") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propertySetterAccessModifier", strPropertySetterAccessModifier);
             		}
				}
			}

			#endregion
			#region Write property IsPropertyBrowsable	
			
			if (!serializationContext.Result.Failed)
			{
				bool valIsPropertyBrowsable = actualElement.IsPropertyBrowsable;
				string strIsPropertyBrowsable = SerializationUtilities.GetString<bool>(serializationContext, valIsPropertyBrowsable);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsPropertyBrowsable, "true") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isPropertyBrowsable", strIsPropertyBrowsable);
             		}
				}
			}

			#endregion
			#region Write property IsPropertyGenerator	
			
			if (!serializationContext.Result.Failed)
			{
				bool valIsPropertyGenerator = actualElement.IsPropertyGenerator;
				string strIsPropertyGenerator = SerializationUtilities.GetString<bool>(serializationContext, valIsPropertyGenerator);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsPropertyGenerator, "true") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isPropertyGenerator", strIsPropertyGenerator);
             		}
				}
			}

			#endregion
			#region Write property PropagatesDelete	
			
			if (!serializationContext.Result.Failed)
			{
				bool valPropagatesDelete = actualElement.PropagatesDelete;
				string strPropagatesDelete = SerializationUtilities.GetString<bool>(serializationContext, valPropagatesDelete);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strPropagatesDelete, "false") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "propagatesDelete", strPropagatesDelete);
             		}
				}
			}

			#endregion
			#region Write property IsNameTracking	
			
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum valIsNameTracking = actualElement.IsNameTracking;
				string strIsNameTracking = SerializationUtilities.GetString<TrackingEnum>(serializationContext, valIsNameTracking);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsNameTracking, "True") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isNameTracking", strIsNameTracking);
             		}
				}
			}

			#endregion
			#region Write property IsPropertyUIReadOnly	
			
			if (!serializationContext.Result.Failed)
			{
				bool valIsPropertyUIReadOnly = actualElement.IsPropertyUIReadOnly;
				string strIsPropertyUIReadOnly = SerializationUtilities.GetString<bool>(serializationContext, valIsPropertyUIReadOnly);
		
				if (!serializationContext.Result.Failed)
				{
					// Skip writing default value in non-verbose format
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(strIsPropertyUIReadOnly, "false") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isPropertyUIReadOnly", strIsPropertyUIReadOnly);
             		}
				}
			}

			#endregion
		}

        /// <summary>
        /// Write out all child elements for this element.
        /// Child elements consist of any embedded element or relationship types.
        /// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The instance of DomainRole to write out.</param>
		/// <param name="writer">XmlWriter to write data to, positioned inside the opening tag of this instance.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
            base.WriteElements(serializationContext, element, writer);

			DomainRole actualElement = element as DomainRole;
			Debug.Assert(actualElement != null, "Expecting an instance of DomainRole!");

			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, actualElement, writer);
		}
		 		
		/// <summary>
		/// Write out all child elements for this element.
		/// Child elements consist of any embedded element or relationship types.
		/// </summary>
		/// <param name="serializationContext">The serialization process context.</param>
		/// <param name="element">The instance of DomainRole to write out.</param>
		/// <param name="writer">XmlWriter to write data to, positioned inside the opening tag of this instance.</param>
		private static void WriteChildElements(SerializationContext serializationContext, DomainRole element, XmlWriter writer)
		{
#pragma warning disable 168

			#region Write relationship DomainRoleReferencesOpposite
			// Each relationship is written inside its own wrapper tag ("opposite", "rolePlayer",
			// "customPropertyGridEditor"), and ReadChildElements matches on exactly these names.
			DomainRoleReferencesOpposite linkToOpposite = DomainRoleReferencesOpposite.GetLinkToOpposite(element);
	
			if (!serializationContext.Result.Failed && linkToOpposite != null)
			{
				writer.WriteStartElement("opposite");

				// The link's own serializer writes it, so a derived link class is written with its
				// own tag.
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToOpposite.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToOpposite.GetDomainClass().Name + "!");
		
				serializer.Write(serializationContext, linkToOpposite, writer);
			
				writer.WriteEndElement();
			}
			#endregion
			#region Write relationship DomainRoleReferencesRolePlayer
			DomainRoleReferencesRolePlayer linkToRolePlayer = DomainRoleReferencesRolePlayer.GetLinkToRolePlayer(element);
	
			if (!serializationContext.Result.Failed && linkToRolePlayer != null)
			{
				writer.WriteStartElement("rolePlayer");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToRolePlayer.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToRolePlayer.GetDomainClass().Name + "!");
		
				serializer.Write(serializationContext, linkToRolePlayer, writer);
			
				writer.WriteEndElement();
			}
			#endregion
			#region Write relationship DomainRoleReferencesCustomPropertyGridEditor
			DomainRoleReferencesCustomPropertyGridEditor linkToCustomPropertyGridEditor = DomainRoleReferencesCustomPropertyGridEditor.GetLinkToCustomPropertyGridEditor(element);
	
			if (!serializationContext.Result.Failed && linkToCustomPropertyGridEditor != null)
			{
				writer.WriteStartElement("customPropertyGridEditor");

				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToCustomPropertyGridEditor.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + linkToCustomPropertyGridEditor.GetDomainClass().Name + "!");
		
				serializer.Write(serializationContext, linkToCustomPropertyGridEditor, writer);
			
				writer.WriteEndElement();
			}
			#endregion
#pragma warning restore 168
		}

        #endregion // Write to Xml

        #region Utility methods

        /// <summary>
        /// Compute based on the element type and its unique properties values a qualified name that is used
        /// to create a moniker that uniquely identifies this instance across resources (files).
        /// The qualified name does not include any namespace prefix or delimiters. Example: MonikerName
        /// </summary>
		/// <param name="directory">Used to get a serializer for any related element that may be part of the moniker.</param>
		/// <param name="element">The actual instance of the element used to compute the qualified name.</param>
		/// <returns>An unprefixed qualified name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions

			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			#endregion	

			DomainRole actualElement = element as DomainRole;
			Debug.Assert(actualElement != null, "Expecting an instance of DomainRole!");

			// A DomainRole's qualified name is just its Id, so its monikers stay valid when the
			// element is renamed.
			return actualElement.Id.ToString("D", CultureInfo.CurrentCulture); 
		}

		/// <summary>
		/// Some element monikers have a namespace prefix that treat them
		/// as monikers usable across files. Others don't.
		/// </summary>
		/// <param name="directory">The serialization directory handling the file.</param>
		/// <param name="element">The element to determine the namespace prefix.</param>
		/// <returns>The qualified name to use in a moniker attribute.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions

			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			#endregion	

			// No namespace prefix is used, so these monikers only refer to elements by plain Guid.
			return string.Empty;
		}

		#endregion // Utility methods

        #endregion // Overrides
	}

	#endregion // Domain-specific serializer class
}
