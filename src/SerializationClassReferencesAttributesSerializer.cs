using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using System.Xml;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer for SerializationClassReferencesAttributes.
	/// </summary>
	public class SerializationClassReferencesAttributesSerializer : DomainRelationshipXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#region Type constructor
		/// <summary>
		/// Serializer for SerializationClassReferencesAttributes.
		/// </summary>
		public SerializationClassReferencesAttributesSerializer()
		{
		}
		#endregion
		#region Reset override
		/// <summary>
		/// Reset is called before deserialization starts. Reset any serializer data
		/// to a starting state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Name of the xml element for a SerializationClassReferencesAttributesSerializer.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializationClassReferencesAttributes";
			}
		}
		/// <summary>
		/// Name of the xml element for a SerializationClassReferencesAttributes moniker.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "serializationClassReferencesAttributesMoniker";
			}
		}
		/// <summary>
		/// Name of the xml element for a SerializationClassReferencesAttributes moniker's moniker attribute
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion
		#region Deserialization
		/// <summary>
		/// Deserialize a SerializationClassReferencesAttributesSerializer.
		/// </summary>
		/// <remarks>
		/// Read is called when the reader is positioned on the start element of a registered
		/// element class. This method should read all attributes and child elements and
		/// create and fill in a fully populated model element. On exit, the reader should
		/// be positioned on the last node of the input XML related to this model element.
		/// Policy for unrecognized content should be handled by the serialization context
		/// and AddError.
		/// This method is called by TryCreateInstance
		/// </remarks>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			// Read attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Properties that failed to read stop all child processing, but the element is still
			// skipped below.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The target role player must be read first, directly after extensions;
					// ReadElements and the unexpected-element loop only run on what remains after
					// it.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass lets ReadElements consume what it recognizes; anything still
					// sitting on an element afterwards is reported and skipped, so the loop always
					// advances and cannot spin on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
					{
						this.ReadElements(serializationContext, element, reader);
						// Error handling - eat bad contents and don't annoy the user
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// An empty element cannot carry the target moniker, so the link is reported as
					// dangling instead of being read further.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassReferencesAttributes");
				}
			}
			// Always runs, even on failure or an empty element, so the reader leaves this element
			// as the Read contract requires.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Deserialize the target end of SerializationClassReferencesAttributes
		/// </summary>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Moniker rolePlayerMoniker = null;
			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(SerializationAttributeElement.DomainClassId);
			Debug.Assert(childSerializer != null, "Cannot find serializer for SerializationAttributeElement!");
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				// Only the first element that yields a moniker is taken; elements before it are
				// reported as unexpected and skipped, and anything after it is left for the
				// caller's ReadElements loop.
				rolePlayerMoniker = childSerializer.TryCreateMonikerInstance(serializationContext, reader, ((SerializationClassReferencesAttributes)element).Element, SerializationClassReferencesAttributes.DomainClassId, element.Partition);
				if (rolePlayerMoniker != null)
				{
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, SerializationClassReferencesAttributes.ChildDomainRoleId, rolePlayerMoniker);
					// The reader must be advanced past the moniker element before breaking out, so
					// the caller resumes on the next sibling rather than re-reading this one.
					SerializationUtilities.Skip(reader);
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			// A null moniker here means either no child elements were present or none was
			// recognized; either way the link has no target and is reported as dangling rather
			// than failing the load.
			if (rolePlayerMoniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "SerializationClassReferencesAttributes");
			}
		}
		/// <summary>
		/// This method is invoked by Read to assign property values for the modelClass.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Deserialize child elements of a SerializationClassReferencesAttributesSerializer
		/// </summary>
		/// <remarks>
		/// Read through each contained element until there are no more available.
		/// Contained elements that are recognized by the registered model are expected
		/// to be handled by calls to other deserializers in their TryCreateInstance
		/// methods, which automatically Link the new element to this instance.
		/// Unrecognized content can either cause a dangling link, producing a minor
		/// warning, or produce a serialization error. Call serializationContext.AddError
		/// for unrecognized content.
		/// This method is called by Read.
		/// </remarks>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		/// <summary>
		/// This method tries to create SerializationClassReferencesAttributes instance
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// This method tries to create SerializationClassReferencesAttributes instance using one of its derived Xml element names
		/// </summary>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		/// <summary>
		/// This method tries to create SerializationClassReferencesAttributes instance. If the flag derivedTypesOnly
		/// is true, this method will only try to create SerializationClassReferencesAttributes instance if the Xml element's name
		/// is one of derived classes of SerializationClassReferencesAttributes
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement rootElement = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// With derivedTypesOnly set, the base tag name is deliberately not matched, so
				// only subclasses' tag names can create an instance through
				// TryCreateDerivedInstance.
				if ((!derivedTypesOnly &&
					string.Compare(localName,this.XmlTagName,System.StringComparison.CurrentCulture) == 0))
				{
					rootElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and cleared by Reset, so it is
					// rebuilt for each deserialization run.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo derivedDomainClassInfo = null;
					// A tag name with no entry, or mapped to null, leaves rootElement null so the
					// caller can try another serializer.
					if (this.derivedClasses.TryGetValue(localName, out derivedDomainClassInfo) && (derivedDomainClassInfo != null))
					{
						SerializationClassReferencesAttributesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as SerializationClassReferencesAttributesSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for "+derivedDomainClassInfo.Name+"!");
						rootElement = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return rootElement;
		}
		/// <summary>
		/// Create a uninitialized instance of SerializationClassReferencesAttributes
		/// </summary>
		/// <remarks>
		/// CreateInstance is called when the reader is positioned on the start element of a registered
		/// element class. This method should create the element if possible and set initial
		/// identity that does not need resolution (No Role players, no EmbeddedElement, only the Id properties).
		/// On exit, the reader should be positioned at the same depth, typically on the attribute for last
		/// properties.
		/// Policy for unrecognized content should be handled by the serialization context and AddError.
		/// This method is called by TryCreateInstance
		/// </remarks>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			ModelElement modelElement = null;
			string IdStr;
		
			IdStr = reader.GetAttribute("Id");
			Guid auxProp_Id;
			try
			{
				// A missing or empty Id does not fail the load: a fresh Guid is generated and only
				// a warning is reported, so the element gets a new identity on each such load.
				if (string.IsNullOrEmpty(IdStr))
				{
					auxProp_Id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, auxProp_Id);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException for
					// malformed text; both are caught below and turned into an
					// InvalidPropertyValue error with a null result.
					auxProp_Id = new Guid(IdStr);
				}
				// Both role players are placeholders here because monikers are resolved later;
				// only the Id property is set at creation.
				modelElement = new SerializationClassReferencesAttributes(partition
					, new RoleAssignment[] {RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassReferencesAttributes.ElementDomainRoleId),RoleAssignment.CreatePlaceholderRoleAssignment(SerializationClassReferencesAttributes.ChildDomainRoleId)}
					, new PropertyAssignment[] {new PropertyAssignment(ElementFactory.IdPropertyAssignment, auxProp_Id)}
				);
				
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), IdStr);
				return null;
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), IdStr);
				return null;
			}
			catch(OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), IdStr);
				return null;
			}
			
			return modelElement;
		}
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are compared with the current culture, matching the string.Compare used on the
			// base tag name in InternalTryCreateInstance.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SerializationClassReferencesAttributes.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> alldescendants = domainClassInfo.AllDescendants;
			if (alldescendants != null)
			{
				foreach (DomainClassInfo descendant in alldescendants)
				{
					Type implType = descendant.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML; the moniker table below keeps them.
					if (!implType.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (derivedSerializer != null)
						{
							string derivedXmlTagName = derivedSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Two descendants sharing one tag name would make lookups
								// ambiguous; in release builds Add would throw ArgumentException
								// on the duplicate.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlTagName));
								this.derivedClasses.Add(derivedXmlTagName, descendant);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Moniker serialization
		/// <summary>
		/// This method tries to create SerializationClassReferencesAttributesMoniker instance. Note that SerializationClassReferencesAttributes is a relationship serializer.
		/// </summary>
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
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built lazily like derivedClasses and cleared by Reset.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);
					DomainClassInfo derivedDomainClassInfo = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedDomainClassInfo) && (derivedDomainClassInfo != null))
					{
						SerializationClassReferencesAttributesSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as SerializationClassReferencesAttributesSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for "+derivedDomainClassInfo.Name+"!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		/// <summary>
		/// Moniker deserialization (CreateMonikerInstance) <para/>
		/// Read is called when the reader is positioned on the start element of a registered moniker element. <para/>
		/// This method creates and fills in a fully populated DomainRelationship moniker. On exit, the reader should
		/// be positioned on the last node of the input XML related to this moniker element. Policy for unrecognized
		/// content should be handled by the serialization context and AddError. This method is called by
		/// TryCreateMonikerInstance. Note that SerializationClassReferencesAttributes is a relationship serializer. <para/>
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			string idString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing moniker Id makes this reference unresolvable, so it is reported and null
			// is returned rather than inventing a Guid as CreateInstance does.
			if (string.IsNullOrEmpty(idString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			Guid monikerIdGuid;
			try
			{
				monikerIdGuid = new Guid(idString);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idString);
				return null;
			}
			// The parsed Guid is rewritten in "D" form so the key matches the form written by
			// CalculateQualifiedName; for example, braced input "{0a1b...}" becomes the plain
			// hyphenated "0a1b...".
			idString = monikerIdGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
			Moniker moniker = new Moniker(new MonikerKey(idString, relDomainClassId, SerializationClassReferencesAttributes.DomainClassId, partition.Store), partition.Store);
			// Location, line and column are kept on the moniker so that a later resolution failure
			// can point at the source position.
			moniker.Location = serializationContext.Location;
			// Line information is only available when the reader implements IXmlLineInfo;
			// otherwise line and column keep their defaults.
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null)
			{
				moniker.Line = lineInfo.LineNumber;
				moniker.Column = lineInfo.LinePosition;
			}
			return moniker;
		}
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SerializationClassReferencesAttributes.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> alldescendants = domainClassInfo.AllDescendants;
			if (alldescendants != null)
			{
				foreach (DomainClassInfo descendant in alldescendants)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (derivedSerializer != null)
					{
						string derivedMonikerTagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, descendant);
						}
					}
				}
			}
		}
		#endregion
		#region Serialization
		/// <summary>
		/// This method writes moniker to SerializationClassReferencesAttributes.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");
			// For this relationship the qualified name is the link's own Id, which
			// CalculateQualifiedName states must be globally unique.
			string idString = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(idString));
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, idString);
			writer.WriteEndElement();
		}
		/// <summary>
		/// This method writes SerializationClassReferencesAttributes.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			// A schema namespace is written only when root settings carry one; nested writes pass
			// no settings and get an unqualified element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// The dslVersion attribute is written only at the root and uses all four version
			// components, for example 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null)
			{
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only for root writes and only while no error has occurred.
			if (rootElementSettings != null && (!serializationContext.Result.Failed))
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			SerializationClassReferencesAttributes instanceTyped = element as SerializationClassReferencesAttributes;
			Debug.Assert(instanceTyped != null, "Expecting an instance of SerializationClassReferencesAttributes!");
			{
				// The target role player is always written as a moniker, never in full, because
				// the link does not own the attribute element; Read expects this moniker as the
				// first child.
				ModelElement child = instanceTyped.Child;

				DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
				Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for "+child.GetDomainClass().Name+"!");
				rolePlayerSerializer.WriteMoniker(serializationContext, child, writer, instanceTyped.Element, this);
				}
			// Child elements are skipped once an error has been recorded, but the end element is
			// still written so the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write property values as attributes of the model element. Implementations
		/// should not leave the xml writer in an invalid state for writing child
		/// elements. This method should not write contained or many-to-one model
		/// elements.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Write contained model elements. The writer automatically handles
		/// placeholders in many-to-one relationships.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		/// <summary>
		/// This method calculates the qualified name for an instance of SerializationClassReferencesAttributes. Note that SerializationClassReferencesAttributes is a relationship serializer, the returned value must be globally unique.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			SerializationClassReferencesAttributes instanceTyped = element as SerializationClassReferencesAttributes;
			Debug.Assert(instanceTyped != null, "Expecting an instance of SerializationClassReferencesAttributes!");
			return instanceTyped.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
				/// <summary>
		/// This method retrieves the qualifer from a SerializationClassReferencesAttributes instance.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// An empty qualifier means monikers for this relationship are not scoped under any
			// parent name.
			return string.Empty;
		}
		/// <summary>
		/// This method converts the given monikerString to a moniker.
		/// </summary>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement,  Guid domainClassId, String monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is SerializationClass, "Expecting an instance of SerializationClass!");
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString)) throw new ArgumentNullException("monikerString");
			Debug.Assert(store != null);
			if (store == null) throw new ArgumentNullException("store");
			MonikerKey fullMonikerKey = null;
			// A fully qualified string is used as it is; otherwise it is prefixed with the
			// source's qualifier, for example qualifier "Pkg" and string "Attr" give "Pkg/Attr".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				fullMonikerKey = new MonikerKey(monikerString, SerializationClassReferencesAttributes.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for "+sourceElement.GetDomainClass().Name+"!");
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				fullMonikerKey = new MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", sourceQualifier, monikerString), SerializationClassReferencesAttributes.DomainClassId, domainClassId, store);
			}
			return new Moniker(fullMonikerKey, store);
		}
		/// <summary>
		/// This method calculates the moniker for the SerializationAttributeElement
		/// </summary>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(sourceElement != null);
			if (sourceElement == null) throw new ArgumentNullException("sourceElement");
			Debug.Assert(sourceElement is SerializationClass, "Expecting an instance of SerializationClass!");
			Debug.Assert(targetElement != null);
			if (targetElement == null) throw new ArgumentNullException("targetElement");
			Debug.Assert(targetElement is SerializationAttributeElement, "Expecting an instance of SerializationAttributeElement!");
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for "+ targetElement.GetDomainClass().Name+"!");
			string targetElementMonikerString = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			if (!string.IsNullOrEmpty(targetQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for "+sourceElement.GetDomainClass().Name+"!");
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// The qualifier is dropped only when source and target share it, which mirrors
				// MonikerizeReference putting the source qualifier back when reading.
				if (string.Compare(targetQualifier, sourceQualifier, System.StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(targetElementMonikerString.StartsWith(targetQualifier + "/",System.StringComparison.CurrentCulture));
					string shortKey = targetElementMonikerString.Substring(targetQualifier.Length + 1);
					// The short form is kept only if it cannot itself be mistaken for a fully
					// qualified moniker; otherwise re-reading it would skip the prefixing and lose
					// the qualifier.
					if (!SimpleMonikerResolver.IsFullyQualified(shortKey))
						targetElementMonikerString = shortKey;
				}
			}
			return targetElementMonikerString;
		}
		/// <summary>
		/// Indicates whether element ids need to be persisted
		/// </summary>
		public override bool SerializesId
		{
			// Ids are always written, because both the link's Id and its moniker rely on the Guid.
			get { return true; }
		}
		/// <summary>
		/// Indicates whether monikers should use the full syntax or short syntax (QualifiedName)
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion
	}
}
