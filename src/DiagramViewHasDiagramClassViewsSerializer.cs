namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;
	using System.Xml.Schema;
	using Microsoft.VisualStudio.Modeling;
	using Synedor.PDE.LanguageDSL;

	#region Serializer classes

	/// <summary>
	/// Serializer to read and write DiagramViewHasDiagramClassViews instances.
	/// </summary>
	public class DiagramViewHasDiagramClassViewsSerializer : DomainRelationshipXmlSerializer
	{
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// DiagramViewHasDiagramClassViewsSerializer Constructor
		/// </summary>
		public DiagramViewHasDiagramClassViewsSerializer()
		{
		}

		/// <summary>
		/// OnReset method
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing the tables makes them rebuild from the domain data directory on next use,
			// so a serializer reused for another store does not keep subtypes from the previous
			// one.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// XmlTagName
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "diagramViewHasDiagramClassViews";
			}
		}

		/// <summary>
		/// MonikerTagName
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "diagramViewHasDiagramClassViewsMoniker";
			}
		}

		/// <summary>
		/// MonikerAttributeName
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return "Id";
			}
		}
		
		/// <summary>
		/// OnRead method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being read.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
						
			// Attributes are read first while the reader is still positioned on the start tag;
			// once the reader moves to the first child they can no longer be read.
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					// Moves the reader from the start tag to its first child element, which is
					// where extensions and then the role player are expected.
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The target role player must be read before any other child elements, because
					// it is expected as the first child after the extensions; only the first
					// element that the DiagramClassView serializer recognises becomes the role
					// player, and the loop stops there.
					this.ReadTargetRolePlayer(serializationContext, element, reader);
										
					
					// After the role player, any remaining children are offered to ReadElements;
					// whatever it leaves unconsumed is reported as unexpected and skipped, so each
					// pass makes progress and the loop cannot spin on the same element.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					// Empty Dangling relationship just break        
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramViewHasDiagramClassViews");
				}	
			}
				
			// Skips past the end of this element whether reading succeeded, failed or found the
			// element empty, so the caller's reader is left after this link.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Read the target role serializer
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being read.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			ModelElement newElement = null;
			DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(DiagramClassView.DomainClassId);
			Debug.Assert(childSerializer != null, "Cannot find serializer for DiagramClassView!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// TryCreateInstance returns null for an element whose tag matches neither
				// DiagramClassView nor any of its concrete subtypes, so unknown elements ahead of
				// the role player are reported and skipped, not treated as the role player.
				newElement = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (newElement != null)
				{
					// The link was created with placeholder role assignments, so the
					// DiagramClassView role is filled here once its element exists; the
					// DiagramView role is expected to be set by the caller that owns this link.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId, newElement);
					DomainClassXmlSerializer modelSerializer = serializationContext.Directory.GetSerializer(newElement.GetDomainClass().Id);
					Debug.Assert(modelSerializer != null, "Cannot find serializer for " + newElement.GetDomainClass().Name + "!");
					// The serializer is looked up by the created element's actual domain class,
					// not DiagramClassView, so a subtype's own properties and children are read by
					// its own serializer.
					modelSerializer.Read(serializationContext, newElement, reader);
					break;
				}
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				SerializationUtilities.Skip(reader);
			}
							
			// Reached when the loop ran out of elements, met a non-element node, or stopped after
			// a failure without creating anything; the link is then reported as dangling.
			if (newElement == null)
			{
				//  no child elements - dangling relationship so just break
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DiagramViewHasDiagramClassViews");			
			}		
		}

		/// <summary>
		/// OnReadPropertiesFromAttributes method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being read.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Method to read child elements
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being read.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		
		/// <summary>
		/// TryCreateInstance method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>DiagramViewHasDiagramClassViews element created</returns>
		/// <remarks> This method is called to create instances based on xml elements that match the xmlTag of this serializer.
		/// It can also be called indirectly through TryCreateDerivedInstance to create instances based on xml elements
		/// that don't match the xmlTag but match one of the xmlTags of derived elements.
		///</remarks>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		
		/// <summary>
		/// TryCreateDerivedInstance method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>DiagramViewHasDiagramClassViews relationship created</returns>
		/// <remarks>When an element has derived elements this method is called on
		/// the serializer of the base element to determine if the current XmlElement is matches
		/// the xmlTag of any of the derived elements. This method can be called multiple times while
		/// checking for matches. 
		///</remarks>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement elem = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
			
				// Check to see if the base class supports the name passed in
				if (derivedTypesOnly == false && string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					elem = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Check to see if any node sub-types support the name passed in
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClassInfo = null;
					// Tags are matched with a culture-sensitive, case-sensitive comparison, the
					// same one the dictionary was built with.
					if (derivedClasses.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// The subtype's own serializer creates the instance, so each concrete
						// subtype is constructed with its own CreateInstance.
						DiagramViewHasDiagramClassViewsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DiagramViewHasDiagramClassViewsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						elem = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return elem;
		}

		/// <summary>
		/// CreateInstance method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		/// <param name="partition">The partition.</param>
		/// <returns>DiagramViewHasDiagramClassViews element created</returns>		
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string idToParse = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing or empty Id does not stop loading: a fresh Guid is generated and a
				// warning reports it, so the link still gets a unique identity but monikers
				// written earlier against the old Id will not resolve to it.
				if (string.IsNullOrEmpty(idToParse) == true)
				{
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new Guid(idToParse);
				}

				// Both roles start as placeholders because the role players are not known yet; the
				// DiagramClassView role is set in ReadTargetRolePlayer.
				return new DiagramViewHasDiagramClassViews(partition ,
							new[] { 
									RoleAssignment.CreatePlaceholderRoleAssignment(DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId),
									RoleAssignment.CreatePlaceholderRoleAssignment(DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId), 
			                    },
							new[] {
                                        new PropertyAssignment(ElementFactory.IdPropertyAssignment, id),
                                        });			
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idToParse);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idToParse);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idToParse);
			}
			return null;
		}
		
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are XML tag names; abstract subtypes and subtypes without a serializer or tag
			// are left out because no instance can be created from them.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo nodeClassInfo = domainDataDirectory.GetDomainClass(DiagramViewHasDiagramClassViews.DomainClassId);
			Debug.Assert(nodeClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedTypes = nodeClassInfo.AllDescendants;
			if (derivedTypes != null)
			{
				foreach (DomainClassInfo derivedClass in derivedTypes)
				{
					Type type = derivedClass.ImplementationClass;
					if (type.IsAbstract == false)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							if (string.IsNullOrEmpty(xmlTag) == false)
							{
								// Two concrete subtypes sharing one tag would make the match
								// ambiguous; Add throws on a duplicate key in release builds as
								// well.
								Debug.Assert(derivedClasses.ContainsKey(xmlTag) == false);
								derivedClasses.Add(xmlTag, derivedClass);
							}
						}
					}
				}
			}
		}
 
		/// <summary>
		/// TryCreateMonikerInstance method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		/// <param name="sourceRolePlayer">The source element of the relationship.</param>
		/// <param name="relDomainClassId">Id of the relationship being serialized</param>
		/// <param name="partition">The partition.</param>
		/// <returns>DiagramViewHasDiagramClassViews Moniker created</returns>	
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
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Check to see if the base class supports the name passed in
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition); 
				}
				else
				{
					// Check to see if any node sub-types support the name passed in
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(localName, out derivedClassInfo) && derivedClassInfo != null)
					{
						DiagramViewHasDiagramClassViewsSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DiagramViewHasDiagramClassViewsSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					} 
				}
			}
			return moniker;
		}

		/// <summary>
		/// CreateMonikerInstance method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="reader">The XmlReader to read serialized data.</param>
		/// <param name="sourceRolePlayer">The source element of the relationship.</param>
		/// <param name="relDomainClassId">Id of the relationship being serialized</param>
		/// <param name="partition">The partition.</param>
		/// <returns>DiagramViewHasDiagramClassViews Moniker created</returns>	
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The moniker value is read through the helper with the source role player, so any
			// per-element attribute handling in the helper applies to it.
			string valueToRead = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if (string.IsNullOrEmpty(valueToRead) == true)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try 
				{
				    // The text is parsed as a Guid and rewritten in "D" form, e.g.
				    // "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
				    // "0f8fad5b-d9cb-469f-a165-70867728950e", so keys match the form that
				    // WriteMoniker and Write produce.
				    Guid monikerGuid = new Guid(valueToRead);
				    valueToRead = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
					// The key holds the Id, the relationship that refers to it and this link's
					// class, so resolution looks only among DiagramViewHasDiagramClassViews
					// instances.
					Moniker moniker = new Moniker(new MonikerKey(valueToRead, relDomainClassId, DiagramViewHasDiagramClassViews.DomainClassId, partition.Store), partition.Store);
					//DomainLocation is the file on disk; if we are saving in memory then don't have any location
					moniker.Location = serializationContext.Location;
					//Line-numbers assigned to Moniker to enable us to display Errors to user
					IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
					// Line and column are recorded only when the reader tracks positions, so
					// unresolved monikers can be reported at their place in the file.
					if (xmlLineInfo != null)
					{
					  moniker.Line = xmlLineInfo.LineNumber; 
					  moniker.Column = xmlLineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), valueToRead);
					return null;
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), valueToRead);
					return null;
				}
			}
		}
		
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the element table, abstract subtypes are kept here, since a reference may
			// name any subtype that has a moniker tag.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo nodeClassInfo = domainDataDirectory.GetDomainClass(DiagramViewHasDiagramClassViews.DomainClassId);
			Debug.Assert(nodeClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			ReadOnlyCollection<DomainClassInfo> derivedTypes = nodeClassInfo.AllDescendants;
			if (derivedTypes != null)
			{
				foreach (DomainClassInfo derivedClass in derivedTypes)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTag = serializer.MonikerTagName;
						if (string.IsNullOrEmpty(monikerTag) == false)
						{
							Debug.Assert(derivedClassMonikers.ContainsKey(monikerTag) == false);
							derivedClassMonikers.Add(monikerTag, derivedClass);
						}
					}
				}
			}
		}
		
				
		/// <summary>
		/// WriteMoniker method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being serialized.</param>
		/// <param name="writer">The XmlWriter to use to serialize data.</param>
		/// <param name="sourceRolePlayer">The source role player of the relationship.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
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

			// The moniker value is the link's own Id in "D" form, the same form
			// CreateMonikerInstance normalises to when reading.
			string monikerName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(string.IsNullOrEmpty(monikerName) == false);
			writer.WriteStartElement(this.MonikerTagName);
							
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write method
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being serialized.</param>
		/// <param name="writer">The XmlWriter to use to serialize data.</param>
		/// <param name="rootElementSettings">The Root Element Settings</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			
			// A target namespace is written only when this link is the root of the file; as a
			// nested element it inherits the namespace of its parent.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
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

			// The Id is always written because SerializesId is true; reading back without it
			// generates a new Id and reports it as missing.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only at the root and only while no earlier step has failed.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			DiagramViewHasDiagramClassViews relationshipAsDiagramViewHasDiagramClassViews = element as DiagramViewHasDiagramClassViews;
			Debug.Assert(relationshipAsDiagramViewHasDiagramClassViews != null, "Expecting an instance of DiagramViewHasDiagramClassViews!");
			ModelElement roleValue;
			DomainClassXmlSerializer serializerForRoleValue;
			// The DiagramClassView role player is written as a full nested element, not a moniker,
			// which is what ReadTargetRolePlayer expects as the first child after extensions.
			roleValue = relationshipAsDiagramViewHasDiagramClassViews.DiagramClassView;
			serializerForRoleValue = serializationContext.Directory.GetSerializer(roleValue.GetDomainClass().Id);
			Debug.Assert(serializerForRoleValue != null, "Cannot find serializer for " + roleValue.GetDomainClass().Name + "!");
			// The role player's own serializer is chosen by its actual domain class so subtypes
			// write their own tag and properties.
			serializerForRoleValue.Write(serializationContext,roleValue, writer);
			
			if (!serializationContext.Result.Failed)
			{
				// Remaining elements follow the role player, matching the order in which Read
				// consumes them.
				this.WriteElements(serializationContext, element, writer);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Method to write the attributes
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being serialized.</param>
		/// <param name="writer">The XmlWriter to use to serialize data.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Method to write the elements
		/// </summary>
		/// <param name="serializationContext">The SerializationContext used in the serialization.</param>
		/// <param name="element">The ModelElement being serialized.</param>
		/// <param name="writer">The XmlWriter to use to serialize data.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculates the name of the ModelElement for use in a qualified xml file.
		/// </summary>
		/// <param name="directory">The DomainXmlSerialiazerDirectory ot use.</param>
		/// <param name="element">The ModelElement to qualify.</param>
		/// <returns>String containing the qualified name.</returns>
		public override string  CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			DiagramViewHasDiagramClassViews relAsDiagramViewHasDiagramClassViews = element as DiagramViewHasDiagramClassViews;
			Debug.Assert(relAsDiagramViewHasDiagramClassViews != null, "Expecting an instance of DiagramViewHasDiagramClassViews!");
			// The qualified name is just the Id, so it does not depend on the role players;
			// GetMonikerQualifier adds nothing to it.
			return relAsDiagramViewHasDiagramClassViews.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Retrieves the xml Qualifier for the given element.
		/// </summary>
		/// <param name="directory">The DomainXmlSerialiazerDirectory.</param>
		/// <param name="element">The ModelElement.</param>
		/// <returns>String containing the qualified name.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// An empty qualifier means monikers for this link carry no prefix.
			return string.Empty;
		}

		/// <summary>
		/// Indicates if this relationship should be serialized as an xml element or as an xml attribute.
		/// DiagramViewHasDiagramClassViews has SerializesId=true and UsesFullForm=true.
		/// </summary>
		public override bool SerializesId 
		{ 
			get 
			{ 
				// Because the Id is serialized, other elements can refer to this link by moniker.
				return true; 
			} 
		} 

		/// <summary>
		/// Indicates to follow the role chain to build the id for this relationship.
		/// </summary>
		public override bool UsesFullForm
		{ 
			get 
			{ 
				// The link is written as a full element containing its role player rather than as
				// a short reference.
				return true; 
			} 
		}
		#endregion
	}
}
