/*
 * Converts DiagramClass elements of a Microsoft.VisualStudio.Modeling store to and from XML. On
 * reading, TryCreateInstance picks this serializer or a derived one from the element's tag, and
 * CreateInstance builds the element with the Guid from its Id attribute. Read then fills the name,
 * title and isCustom attributes and walks the children. Under "presentationElements" it accepts
 * full-form relationship links or, as a shortcut, bare presentation elements. Moniker reading
 * works the same way through its own lookup table, and both tables are built lazily per serializer
 * instance and dropped by Reset. Writing emits the tag, Id, attributes, extensions on the root
 * only, and then one link per entry under "presentationElements".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualStudio.Modeling;
namespace Synedor.PDE.LanguageDSL
{	
	/// <summary>
	/// Every read and write routine here assumes the ModelElement passed in is a DiagramClass and
	/// uses the DiagramClass domain class id for lookups and monikers.
	/// </summary>
	public class DiagramClassSerializer
 : DomainClassXmlSerializer
	{
		#region properties
		/// <summary>
		/// Maps the XML tag of each non-abstract descendant of DiagramClass to its DomainClassInfo,
		/// with current-culture key comparison. It stays null until TryCreateInstance first meets a
		/// tag other than "diagramClass".
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tags of descendants to their DomainClassInfo, used by
		/// TryCreateMonikerInstance. Unlike derivedClasses it has no abstract-class filter, and it
		/// is built independently and lazily.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion
		#region construction
		/// <summary>
		/// Constructor
		/// </summary>
		public DiagramClassSerializer()
		{
			
		}
		
		/// <summary>
		/// Calls the base reset first, then drops both cached lookup tables so they are rebuilt
		/// from the serializer directory on their next use.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			
			// Setting the tables to null, rather than emptying them, is what triggers the lazy
			// rebuild and satisfies the null assertions in both table builders.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region XmlNames and IDeserializable
				/// <summary>
				/// Gets the XML tag for this Domain Class
				/// </summary>
				public override string XmlTagName
				{
					// Keeps the debugger from stepping into this constant getter.
					[DebuggerStepThrough]
					get
					{
						// TryCreateInstance compares this tag against reader.LocalName and Write
						// emits it, so changing it makes files written earlier unreadable.
						return "diagramClass";
					}
				}
				
				/// <summary>
				/// Gets the Moniker tag for this Domain Class
				/// </summary>
				public override string MonikerTagName
				{
					[DebuggerStepThrough]
					get
					{
						// WriteMoniker writes this tag and TryCreateMonikerInstance matches it
						// when resolving references to a DiagramClass.
						return "diagramClassMoniker";
					}
				}
				
				/// <summary>
				/// Gets the attribute name for the Moniker
				/// </summary>
				public override string MonikerAttributeName
				{
					[DebuggerStepThrough]
					get
					{
						// The attribute holds the element's Guid in "D" format, as produced by
						// CalculateQualifiedName.
						return "Id";
					}
				}
					#region Read Region
						/// <summary>
						/// Deserialize an element from the input Xml stream in the direction from the root element to the leaf child element
						/// </summary>
						/// <param name="serializationContext">current serialization context</param>
						/// <param name="element">element instance converted from the Xml element</param>
						/// <param name="reader">current Xml stream</param>
						public override void Read( SerializationContext serializationContext, ModelElement element, XmlReader reader)
						{
							// Debug.Assert fires only in debug builds, and the explicit throw
							// keeps the null check in release builds; the same pattern guards
							// every public entry point below.
							Debug.Assert( serializationContext != null, "Expecting a valid serializationContext!" );
							if ( serializationContext == null ) throw new System.ArgumentNullException ( "serializationContext" );
							
							Debug.Assert( element != null, "Expecting a valid element!" );
							if ( element == null ) throw new System.ArgumentNullException ( "element" );
							
							Debug.Assert( reader != null, "Expecting a valid reader!" );
							if ( reader == null ) throw new System.ArgumentNullException ( "reader" );
							// Attributes must be read while the reader still sits on the start
							// tag, because moving into the children makes them unreachable.
							this.ReadPropertiesFromAttributes( serializationContext, element, reader);
							// After a failure is recorded in the context, no further content is
							// read, but the final Skip still runs so the caller's reader moves
							// past this element.
							if ( serializationContext.Result.Failed == false )
							{
								// A self-closing <diagramClass .../> has no children, so
								// SkipToFirstChild is only used when the element has content.
								if ( reader.IsEmptyElement == false )
								{
									SerializationUtilities.SkipToFirstChild(reader);
									
									// Extensions
									LanguageDSLSerializationHelper.Instance.ReadExtensions( serializationContext, element, reader);
									
									// Each pass lets ReadElements consume the recognised children.
									// Anything still positioned on an element afterwards is
									// unknown, so it is reported and skipped, and the loop tries
									// again so known elements after an unknown one are still read.
									// The loop ends on the end tag, on EOF or on failure.
									while ( serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element )
									{
										ReadElements( serializationContext , element , reader );
										if ( serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element )
										{
											TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement( serializationContext, reader );
											SerializationUtilities.Skip(reader);
										}
									}
								}
							}
							// Moves past the closing tag, or past the whole empty element, so the
							// reader ends on the next sibling for the caller.
							SerializationUtilities.Skip(reader);
						}
						//DiagramClass DiagramClass
						/// <summary>
						/// Reads all the properties from the attributes.
						/// </summary>
						protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
						{
							// Inherited attributes are read by the base class before the
							// DiagramClass-specific ones below.
							base.ReadPropertiesFromAttributes(serializationContext, element, reader );
							
							DiagramClass instanceOfDiagramClass = element as DiagramClass;
							Debug.Assert( instanceOfDiagramClass != null , "Expecting an instance of DiagramClass" );
							
							//start of property: Name;
							if ( serializationContext.Result.Failed == false )
							{
								// A null result means the attribute is absent, and the property
								// then keeps the value the element already had.
								string strAttributeValueOfName = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");
								if (strAttributeValueOfName != null)
								{
									string valueTypedOfName;
									// When conversion fails, the property is left unchanged and an
									// IgnoredPropertyValue message is logged instead of stopping
									// the read.
									if (SerializationUtilities.TryGetValue<string>(serializationContext, strAttributeValueOfName, out valueTypedOfName) )
									{
										instanceOfDiagramClass.Name = valueTypedOfName;
									}
									else
									{
										TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "name", typeof(System.String), strAttributeValueOfName);
									}
								}
							}
							//ending of property: Name;
							
							
							//start of property: Title;
							if ( serializationContext.Result.Failed == false )
							{
								string strAttributeValueOfTitle = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "title");
								if (strAttributeValueOfTitle != null)
								{
									string valueTypedOfTitle;
									if (SerializationUtilities.TryGetValue<string>(serializationContext, strAttributeValueOfTitle, out valueTypedOfTitle) )
									{
										instanceOfDiagramClass.Title = valueTypedOfTitle;
									}
									else
									{
										TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "title", typeof(System.String), strAttributeValueOfTitle);
									}
								}
							}
							//ending of property: Title;
							
							
							//start of property: IsCustom;
							if ( serializationContext.Result.Failed == false )
							{
								// isCustom follows the same pattern as name and title, but
								// converts to bool instead of string.
								string strAttributeValueOfIsCustom = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isCustom");
								if (strAttributeValueOfIsCustom != null)
								{
									bool valueTypedOfIsCustom;
									if (SerializationUtilities.TryGetValue<bool>(serializationContext, strAttributeValueOfIsCustom, out valueTypedOfIsCustom) )
									{
										instanceOfDiagramClass.IsCustom = valueTypedOfIsCustom;
									}
									else
									{
										TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isCustom", typeof(System.Boolean), strAttributeValueOfIsCustom);
									}
								}
							}
							//ending of property: IsCustom;
						}
						
						/// <summary>
						/// Base-class child elements are read first, and then the DiagramClass
						/// relationship groups are read.
						/// </summary>
						protected override void ReadElements( SerializationContext serializationContext , ModelElement element , XmlReader reader )
						{
							base.ReadElements( serializationContext , element , reader );
							DiagramClass instanceOfDiagramClass = element as DiagramClass;
							
							Debug.Assert( instanceOfDiagramClass != null , "Expecting an instance of DiagramClass!" );
							
							// The guard is repeated because the base class may have consumed
							// elements and left the reader on an end tag.
							if ( serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element )
								ReadChildElements( serializationContext , instanceOfDiagramClass , reader );
						}
						
						/// <summary>
						/// Recognises only the "presentationElements" group. Any other element is
						/// left unread, so Read's loop reports it as unexpected and skips it.
						/// </summary>
						private static void ReadChildElements( SerializationContext serializationContext , DiagramClass element , XmlReader reader )
						{
							if ( serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element )
							{
								// Reading relationship group DiagramClassHasPresentationElements
								if ( string.Compare( reader.LocalName ,"presentationElements", StringComparison.CurrentCulture ) == 0 )
								{
									// An empty <presentationElements/> holds no links, so it is
									// skipped whole.
									if ( reader.IsEmptyElement )
									{
										SerializationUtilities.Skip(reader);
									}
									else
									{
										// The reader steps into the group, reads each entry, and
										// then Skip moves past the group's end tag.
										SerializationUtilities.SkipToFirstChild(reader);
										ReadDiagramClassHasPresentationElementsInstances( serializationContext , element , reader );
										SerializationUtilities.Skip(reader);
									}
								}

							}
						}
						
						/// <summary>
						/// Reads the entries of the group until the reader reaches the group's end
						/// tag. A full-form entry is a relationship element whose tag belongs to
						/// DiagramClassHasPresentationElements or one of its descendants; otherwise
						/// the entry is tried as a bare PresentationElementClass.
						/// </summary>
						private static void ReadDiagramClassHasPresentationElementsInstances( SerializationContext serializationContext , DiagramClass element , XmlReader reader )
						{
							while ( serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element )
							{
								DomainClassXmlSerializer relationshipSerializer = serializationContext.Directory.GetSerializer( DiagramClassHasPresentationElements.DomainClassId );
								Debug.Assert( relationshipSerializer != null, "Cannot find serializer for DiagramClassHasPresentationElements!" );
								// TryCreateInstance returns null when the tag is not a
								// relationship tag, and that null is what selects the shortcut
								// branch below.
								DiagramClassHasPresentationElements addedLinkToPresentationElement = relationshipSerializer.TryCreateInstance( serializationContext , reader , element.Partition ) as DiagramClassHasPresentationElements;
								

								if ( addedLinkToPresentationElement != null )
								{
									// The new link has no source yet, so the DiagramClass being
									// read is set as its DiagramClass role player before the
									// link's own content, including its target, is read.
									DomainRoleInfo.SetRolePlayer( addedLinkToPresentationElement, DiagramClassHasPresentationElements.DiagramClassDomainRoleId, element);
									// The serializer is fetched again for the link's actual domain
									// class, so a derived relationship reads its own extra
									// properties.
									relationshipSerializer = serializationContext.Directory.GetSerializer(addedLinkToPresentationElement.GetDomainClass().Id);
									Debug.Assert(relationshipSerializer != null, "Cannot find serializer for " + addedLinkToPresentationElement.GetDomainClass().Name + "!");
									relationshipSerializer.Read(serializationContext, addedLinkToPresentationElement, reader);
								}
								else
								{
									// Shortcut form: the entry is a presentation element written
									// directly inside the group with no link element around it.
									DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(PresentationElementClass.DomainClassId);
									Debug.Assert(childSerializer != null, "Cannot find serializer for PresentationElementClass!");
									PresentationElementClass child = childSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as PresentationElementClass;

									if (child != null)
									{
										// Logging a warning message of using the shortcut form to specify the relationship
										TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DiagramClassHasPresentationElements));
										element.PresentationElements.Add(child);
										childSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
										Debug.Assert(childSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
										childSerializer.Read(serializationContext, child, reader);
									}
									else
									{
										// An entry that fits neither form is skipped without a
										// message, and the loop moves on to the next sibling.
										SerializationUtilities.Skip(reader);
									}
									
								}
							}
						}
						
						/// <summary>
						/// Deserialize an element from the input Xml stream and return the deserialized element instance
						/// </summary>
						/// <param name="serializationContext">Current serialization context</param>
						/// <param name="reader">Current Xml Stream</param>
						/// <param name="partition">Partition</param>
						/// <returns>Deserialized element instance Instance of ModelElement child class</returns>
						public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
						{
							Debug.Assert(serializationContext != null, "Expecting a valid serializationContext!");
							if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			
							Debug.Assert(reader != null, "Expecting a valid reader!");
							if (reader == null) throw new ArgumentNullException("reader");
							
							Debug.Assert(partition != null, "Expecting a valid partition!");
							if (partition == null) throw new ArgumentNullException("partition");
			
							ModelElement element = null;
			
							// Returns null unless the reader is on an element whose tag is
							// "diagramClass" or belongs to a known descendant; callers use null to
							// decide whether to try another form.
							if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
							{
								string localName = reader.LocalName;
								// A matching own tag is created directly by this serializer.
								if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
								{
									element = this.CreateInstance(serializationContext, reader, partition);
								}
								else
								{
									// The tag table is built at most once per serializer instance,
									// until Reset clears it.
									if (this.derivedClasses == null)
										this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
									Debug.Assert(this.derivedClasses != null);
									DomainClassInfo domainClassInfo = null;
									
									if (this.derivedClasses.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
									{
										// The cast to DiagramClassSerializer is needed because C#
										// allows calling the protected CreateInstance on another
										// instance only through a reference of this class type or
										// a derived one.
										DiagramClassSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DiagramClassSerializer;
										
										Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
										element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
									}
								}
							}
			
							return element;
						}
		
						/// <summary>
						/// Create a serializer instance based on the domain class that can be received
						///  by this serializer. This is in direction from the root to the leaf element.   
						/// </summary>
						/// <param name="serializationContext">Current serialization context</param>
						/// <param name="reader">Stream reader for the input Xml</param>
						/// <param name="partition">Partition</param>
						/// <returns>Serializer</returns>
						protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
						{
							// The Id is read straight from the reader here, while the other
							// attributes go through the helper's ReadAttribute.
							string idStr = reader.GetAttribute("Id");
							
							System.Guid id;
							try
							{
								// A missing or empty Id does not stop creation: a fresh Guid is
								// generated and a MissingId message records it.
								if (string.IsNullOrEmpty(idStr) )
								{
									id = System.Guid.NewGuid();
									TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
								}
								else
								{
									// Text that does not parse as a Guid, for example "abc",
									// throws FormatException, which is caught below and reported
									// as an invalid Id; the method then returns null.
									id = new System.Guid(idStr);
								}
								
								// The Id is assigned at construction through a PropertyAssignment,
								// so monikers that name this Guid resolve to the new element.
								return new DiagramClass(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
							}
							catch (ArgumentNullException ane)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
							}
							catch (FormatException fe)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
							}
							catch (OverflowException oe)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
							}
							
							// Reached only after a caught parse exception. The null result travels
							// back through TryCreateInstance, and the presentation-element reader
							// then skips the entry.
							return null;
						}
		
						
						//start of creating derived classes look up table for deserialization.
						private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
						{
							// Precondition: the table is built only once, and only while null.
							Debug.Assert(this.derivedClasses == null);
			
							// The current-culture comparer keeps lookups consistent with the
							// string.Compare calls made on own tags.
							this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
							
							DomainClassInfo diagramClass = domainDataDirectory.GetDomainClass( DiagramClass.DomainClassId );
							Debug.Assert( diagramClass != null, "Cannot find DomainClassInfo for ModelRoot!" );
							
							// Get all derived classes
							ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = diagramClass.AllDescendants;
							
							// Each descendant of DiagramClass is considered, not just its direct
							// subclasses.
							if (derivedDomainClasses != null)
							{
								foreach (DomainClassInfo domainClassInfo in derivedDomainClasses)
								{
									System.Type domainClassType = domainClassInfo.ImplementationClass;
									
									// Abstract classes are left out because no element can be
									// created from their tag.
									if (domainClassType.IsAbstract == false)
									{
										DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer( domainClassInfo.Id );
										// A descendant with no registered serializer, or with an
										// empty tag, gets no entry, so its tag is never
										// recognised.
										if (serializer != null)
										{
											string derivedElementName = serializer.XmlTagName;
											if (string.IsNullOrEmpty(derivedElementName) == false)
											{
												// Tags must be unique across descendants;
												// Dictionary.Add throws ArgumentException on a
												// duplicate even when the assertion is compiled out.
												Debug.Assert(this.derivedClasses.ContainsKey(derivedElementName) == false);
												this.derivedClasses.Add(derivedElementName, domainClassInfo);
											}
										}
									}
									else
									{
										// This should be never happen, unless in some very strange case.
									}
								}
							}
						}
						//end of creating derived classes look up table for deserialization.
						
						//start of creating derived classes monikers look up table for deserialization.
						public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
						{
							Debug.Assert(serializationContext != null, "Expecting a valid serializationContext!");
							if (serializationContext == null) throw new ArgumentNullException("serializationContext");
							
							Debug.Assert(reader != null, "Expecting a valid reader!");
							if (reader == null) throw new ArgumentNullException("reader");
			
							Debug.Assert(sourceRolePlayer != null, "Expecting a valid sourceRolePlayer!");
							if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			
							Debug.Assert(partition != null, "Expecting a valid partition!");
							if (partition == null) throw new ArgumentNullException("partition");
							
							Moniker moniker = null;
							
							// Works like TryCreateInstance, but matches moniker tags and returns a
							// Moniker, or null when the tag is neither this class's nor a known
							// descendant's.
							if (serializationContext.Result.Failed == false && reader.EOF == false && reader.NodeType == XmlNodeType.Element)
							{
								string localName = reader.LocalName;
								if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
								{
									moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
								}
								else
								{
									// Moniker tags differ from element tags, so a separate table
									// built from MonikerTagName is used.
									if (this.derivedClassMonikers == null)
										this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
									Debug.Assert(this.derivedClassMonikers != null);
									DomainClassInfo domainClassInfo = null;
									
									if (this.derivedClassMonikers.TryGetValue(localName, out domainClassInfo) && domainClassInfo != null)
									{
										// As in TryCreateInstance, the cast lets the protected
										// CreateMonikerInstance be called on the derived
										// serializer.
										DiagramClassSerializer derivedSerializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id) as DiagramClassSerializer;
										Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClassInfo.Name + "!");
										moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
									}
								}
							}
			
							return moniker;
						}
		
						/// <summary>
						/// Create a Moniker instance based on the domain class that can be received
						///  by this serializer. This is in direction from the root to the leaf element.   
						/// </summary>
						/// <param name="serializationContext">Current serialization context</param>
						/// <param name="reader">Stream reader for the input Xml</param>
						/// <param name="sourceRolePlayer">Source ModelElement</param>
						/// <param name="relDomainClassId">Relationship DomainClass Id</param>
						/// <param name="partition">Partition</param>
						/// <returns>Serializer</returns>
						protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
						{
							// The reference attribute is read with sourceRolePlayer as the context
							// element. An absent or empty value is reported as a missing moniker
							// and yields null.
							string idStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
							
							if(string.IsNullOrEmpty(idStr) )
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
								return null;
							}
			
							// create a moniker on the diagram itself
							try
							{
								// An unparsable reference throws FormatException and is reported
								// as an invalid property value, with null returned.
								Guid id = new Guid(idStr);
								#region Workaround for Beta1
								// Re-formats the Guid in "D" form, lowercase hex with hyphens and
								// no braces, so a reference written with braces or uppercase still
								// matches the Id string from CalculateQualifiedName.
								idStr = id.ToString("D", CultureInfo.CurrentCulture);
								#endregion
								// The key pairs the Id string with the relationship and the
								// DiagramClass domain class, and is resolved against the store
								// later.
								Moniker diagramMoniker = new Moniker(new MonikerKey(idStr, relDomainClassId, DiagramClass.DomainClassId, partition.Store), partition.Store);
								// for SmartMonikers--Tracer can truly follow links
								diagramMoniker.Location = serializationContext.Location;
								IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
								if (xmlLineInfo != null)
								{
									diagramMoniker.Line = xmlLineInfo.LineNumber;
									diagramMoniker.Column = xmlLineInfo.LinePosition;
								}
								return diagramMoniker;
							}
							catch (FormatException fe)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idStr);
								return null;
							}
							catch (OverflowException oe)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), idStr);
								return null;
							}
						}
						
						/// <summary>
						/// Builds the moniker-tag table from each descendant that has a serializer
						/// and a non-empty moniker tag, with abstract ones included.
						/// </summary>
						private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
						{
							Debug.Assert(this.derivedClassMonikers == null);
							this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);
							
							DomainClassInfo diagramClass = domainDataDirectory.GetDomainClass( DiagramClass.DomainClassId );
							Debug.Assert( diagramClass != null, "Cannot find DomainClassInfo for ModelRoot!" );
							
							// Get all derived classes
							ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = diagramClass.AllDescendants;
							if (derivedDomainClasses != null)
							{
								foreach (DomainClassInfo domainClassInfo in derivedDomainClasses)
								{
									DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer( domainClassInfo.Id );
									if (serializer != null)
									{
										string derivedMonikerElementName = serializer.MonikerTagName;
										if (string.IsNullOrEmpty(derivedMonikerElementName) == false)
										{
											Debug.Assert(this.derivedClassMonikers.ContainsKey(derivedMonikerElementName) == false);
												// Tags must be unique here too, since Dictionary.Add
												// throws on a duplicate key.
												this.derivedClassMonikers.Add(derivedMonikerElementName, domainClassInfo);
										}
									}
								}
							}
						}

						//end of creating derived classes monikers look up table for deserialization.
					#endregion
					#region Write Region	
						public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
						{
							Debug.Assert(serializationContext != null, "Expecting a valid serializationContext!");
							if (serializationContext == null) throw new ArgumentNullException("serializationContext");
							
							Debug.Assert(element != null, "Expecting a valid element!");
							if (element == null) throw new ArgumentNullException("element");
		
							Debug.Assert(writer != null, "Expecting a valid writer!");
							if (writer == null) throw new ArgumentNullException("writer");
							
							Debug.Assert(sourceRolePlayer != null, "Expecting a valid sourceRolePlayer!");
							if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
							
							Debug.Assert(relSerializer != null, "Expecting a valid relationship serializer!");
							if (relSerializer == null) throw new ArgumentNullException("relSerializer");
							// Writes <diagramClassMoniker Id="..."/>, where the Id is the Guid in
							// "D" form that CreateMonikerInstance reads back; sourceRolePlayer and
							// relSerializer are only checked for null.
							string idStr = this.CalculateQualifiedName(serializationContext.Directory, element);
							Debug.Assert(string.IsNullOrEmpty(idStr) == false);
							writer.WriteStartElement(this.MonikerTagName);
							
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, idStr);
							
							writer.WriteEndElement();
						}
						
						/// <summary>
						/// Serialize from an element instance
						/// </summary>
						/// <param name="serializationContext">Current serialization context</param>
						/// <param name="element">An element instance</param>
						/// <param name="writer">Current Xml stream</param>
						/// <param name="rootElementSettings">RootElementSettings that indicates whether to generate the version number and namespaces for the root element</param>
						public override void Write( SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings )
						{
							Debug.Assert( serializationContext != null, "Expecting a valid serializationContext!" );
							if ( serializationContext == null ) throw new System.ArgumentNullException ( "serializationContext" );
			
							Debug.Assert( element != null, "Expecting a valid element!" );
							if ( element == null ) throw new System.ArgumentNullException ( "element" );
			
							Debug.Assert( writer != null, "Expecting a valid writer!" );
							if ( writer == null ) throw new System.ArgumentNullException ( "writer" );
							
							// Namespace declarations are written only when settings with a target
							// namespace are supplied, which is the case for a root element.
							if (rootElementSettings != null && string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)
							{
								writer.WriteStartElement( this.XmlTagName , rootElementSettings.SchemaTargetNamespace );
								SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
							}
							else
							{
								writer.WriteStartElement( this.XmlTagName );
							}
							
							// Version.ToString(4) throws ArgumentException unless the version
							// defines all four components.
							if (rootElementSettings != null && rootElementSettings.Version != null) 
								writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
							
							
							// The Id is written in "D" form, which CreateInstance parses back into
							// the same Guid.
							if ( element.Id.ToString("D", CultureInfo.CurrentCulture) != null ) writer.WriteAttributeString ("Id" , element.Id.ToString("D", CultureInfo.CurrentCulture));
							
							this.WritePropertiesAsAttributes( serializationContext , element , writer );
						
							// Extensions are written only for a root element, since nested writes
							// pass no settings.
							if ( rootElementSettings != null && serializationContext.Result.Failed == false )
							{
								// Extensions
								LanguageDSLSerializationHelper.Instance.WriteExtensions( serializationContext, element, writer);
							}
						
							if ( serializationContext.Result.Failed == false )
							{
								this.WriteElements( serializationContext , element , writer );
							}
							
							// The end tag is written even after a failure, so the XmlWriter's open
							// and close elements stay balanced.
							writer.WriteEndElement();
						}
						
						/// <summary>
						/// Write all the properties as Xml Attribute
						/// </summary>
						protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
						{
							base.WritePropertiesAsAttributes(serializationContext, element, writer);
						
							DiagramClass instanceOfDiagramClass = element as DiagramClass;
							Debug.Assert( instanceOfDiagramClass != null , "Expecting an instance of DiagramClass" );
							
							string serializedProperty;
							
							
							//start of property: Name;
							if ( serializationContext.Result.Failed == false )
							{
								// An empty or null Name is not written at all, and reading then
								// leaves Name at whatever the new element was created with.
								serializedProperty = instanceOfDiagramClass.Name;
								
								if ( serializationContext.Result.Failed == false )
								{
									if (!string.IsNullOrEmpty(serializedProperty))
										LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", serializedProperty);
								}
							}
							//ending of property: Name;
							
							
							//start of property: Title;
							if ( serializationContext.Result.Failed == false )
							{
								serializedProperty = instanceOfDiagramClass.Title;
								
								if ( serializationContext.Result.Failed == false )
								{
									if (!string.IsNullOrEmpty(serializedProperty))
										LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "title", serializedProperty);
								}
							}
							//ending of property: Title;
							
							
							//start of property: IsCustom;
							if ( serializationContext.Result.Failed == false )
							{
								bool propertyValue = instanceOfDiagramClass.IsCustom;
								
								// With IsCustom false and WriteOptionalPropertiesWithDefaultValue
								// off, the serialized text is "false" and CompareOrdinal returns
								// 0, so the attribute is omitted; a true value is always written.
								serializedProperty = SerializationUtilities.GetString<bool>(serializationContext, propertyValue);
								if ( serializationContext.Result.Failed == false )
								{
									if (serializationContext.WriteOptionalPropertiesWithDefaultValue == true || string.CompareOrdinal(serializedProperty, "false") != 0)
									{
										LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isCustom", serializedProperty);
									}
								}
							}
							//ending of property: IsCustom;
						}
						
						protected override void WriteElements( SerializationContext serializationContext , ModelElement element , XmlWriter writer )
						{
							base.WriteElements( serializationContext , element , writer );
							
							DiagramClass instanceOfDiagramClass = element as DiagramClass;
							
							Debug.Assert( instanceOfDiagramClass != null , "Expecting an instance of DiagramClass!" );
							
							if ( serializationContext.Result.Failed == false ) WriteChildElements( serializationContext, instanceOfDiagramClass , writer );
						}
						
						private static void WriteChildElements( SerializationContext serializationContext , DiagramClass element , XmlWriter writer)
						{
							//DiagramClassHasPresentationElements DiagramClassHasPresentationElements
							ReadOnlyCollection<DiagramClassHasPresentationElements> Links = DiagramClassHasPresentationElements.GetLinksToPresentationElements( element);
							// The group element is written only when there is at least one link,
							// so an empty <presentationElements/> is never produced, though
							// reading accepts one.
							if ( serializationContext.Result.Failed == false && Links.Count > 0)
							{
								writer.WriteStartElement("presentationElements");
								foreach ( DiagramClassHasPresentationElements linkInstance in Links )
								{
									// On failure the loop stops early, but the group's end tag
									// below is still written.
									if ( serializationContext.Result.Failed == true )
									{
										break;
									}
									
									// Get the serializer of the link
									DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
									Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + linkInstance.GetDomainClass().Name + "!");
									sourceSerializer.Write(serializationContext, linkInstance, writer);
								}
								writer.WriteEndElement();
							}
						}
						
						/// <summary>
						/// Return a string to uniquely identify an instance of ModelElement.
						/// </summary>
						public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
						{
							Debug.Assert( directory != null, "Expecting a valid serialization directory!" );
							if ( directory == null ) throw new System.ArgumentNullException ( "directory" );
							
							Debug.Assert( element != null, "Expecting a valid element!" );
							if ( element == null ) throw new System.ArgumentNullException ( "element" );
							
							DiagramClass instanceOfDiagramClass = element as DiagramClass;
							Debug.Assert( instanceOfDiagramClass != null , "Expecting an instance of DiagramClass!" );
							
							// The qualified name is just the Id in "D" form; it is unique per
							// element and matches the Id attribute written by Write.
							return instanceOfDiagramClass.Id.ToString("D", CultureInfo.CurrentCulture);
						}
						
						/// <summary>
						/// When serializing a relationship, this method is called to get the value of MonikerQualifier attribute. 
						/// </summary>
						public override string GetMonikerQualifier( DomainXmlSerializerDirectory directory, ModelElement element )
						{
							Debug.Assert( directory != null, "Expecting a valid serialization directory!" );
							if ( directory == null ) throw new System.ArgumentNullException ( "directory" );
							
							Debug.Assert( element != null, "Expecting a valid element!" );
							if ( element == null ) throw new System.ArgumentNullException ( "element" );
							
							// DiagramClass monikers carry no qualifier, so an empty string is
							// returned for every element.
							return string.Empty;
						}
					#endregion
				#endregion
		#region Relationship serializers related to this Element Class
		#endregion
	}

}
