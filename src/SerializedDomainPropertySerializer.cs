using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// XmlSerializer class for SerializedDomainProperty.
	/// </summary>
	public class SerializedDomainPropertySerializer : SerializationAttributeElementSerializer
	{
		/// <summary>
		/// A map from XML tags to derived DomainClassInfos
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;

		/// <summary>
		/// A map from XML tags to derived DomainClassInfos for moniker elements.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		/// <summary>
		/// Construct an instance of the class that serializes SerializedDomainProperty class.
		/// </summary>
		public SerializedDomainPropertySerializer()
		{
		}

		/// <summary>
		/// Reset this serializer's instance state
		/// </summary>
		public override void Reset() 
		{
			// Both lookup tables are cleared so they are rebuilt on next use from the directory of
			// the next operation, since tables built against a different serializer directory
			// could map tags to the wrong classes.
			base.Reset();
			// Clear state
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// XmlTagName for SerializedDomainProperty
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "serializedDomainProperty"; } }

		/// <summary>
		/// XmlTagName for SerializedDomainPropertyMoniker
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "serializedDomainPropertyMoniker"; } }

		/// <summary>
		/// XmlAttributeName for Id
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "Id"; } }

		/// <summary>
		/// Read from the xmlreader and assign the values to the instance of SerializedDomainPropertySerializer.
		/// </summary>
		/// <param name="serializationContext">Context for the current serialization operation.</param>
		/// <param name="element">instance of SerializedDomainPropertySerializer to assign to.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <remarks>
		/// This function will change reader.Current to the
		/// start of the subtree for SerializedDomainProperty.
		/// SerializedDomainProperty in XML came from domain model SerializedDomainPropertySerializer.
		/// </remarks>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// reader != null && reader.Current == root element for the the class being read in.
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed: Reads in all properties in model into element from the Xml.
		/// !serializationContext.Result.Failed: Reads in all child relationships model into element from the Xml.
		/// serializationContext.Result.Failed.  Errors logged as warnings.
		/// reader.Current == next node at the same level as the root element originally passed in.
		/// </ensures>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			// Attributes must be read while the reader is still on the start tag; once the reader
			// moves to the children they can no longer be reached this way.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Now handle the properties which are declared as Child="false"
			if (!serializationContext.Result.Failed)
			{
				// An empty element such as <serializedDomainProperty ... /> has no children, and
				// stepping into it would move the reader past the element's own end.
				if (!reader.IsEmptyElement)
				{
					// Extensions are read first, straight after stepping onto the first child, so
					// they must appear before the domainProperty element for this reader to see
					// them.
					SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Child elements are read until a failure, end of input, or a non-element node
					// such as the closing tag; the loop also ends the first time ReadElements
					// leaves the reader on something other than an element.
					while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);
						// If ReadElements returns while still positioned on an element, it did not
						// recognise that element; the warning and skip keep the loop moving
						// forward instead of spinning on the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip this unrecognized element and its descendents.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Whether the body was read, skipped as empty, or abandoned on failure, this single
			// skip moves the reader past the end tag so the caller always resumes at the next
			// sibling of the element just read.
			SerializationUtilities.Skip(reader);

			return;
		}

		/// <summary>
		/// Reads the properties that are declared as XmlAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element for which the properties are being read.</param>
		/// <param name="reader">Reader from where we are reading the xml.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// reader != null && reader.Current == root element for the the class being read in.
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed: Reads in all properties in model into element from the Xml.
		/// serializationContext.Result.Failed.  Errors logged as warnings.
		/// reader.Current == unchanged.
		/// </ensures>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{		
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			SerializedDomainProperty assignedElement = element as SerializedDomainProperty;
			Debug.Assert(assignedElement != null, "Expecting an instance of SerializedDomainProperty");
			// Each attribute below is read only while no failure has been recorded, so one bad
			// value stops the rest from being applied. An attribute that is missing keeps the
			// element's current value.
			if (serializationContext.Result.Failed)
				return;
			
			// Read custom attributes defined in the DSL.
			if(!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (value != null)
				{
					string modelValue;
					// When a value cannot be converted, it is reported and ignored instead of
					// failing the load, and the property keeps its earlier value.
					if (SerializationUtilities.TryGetValue<string>(serializationContext, value, out modelValue))
					{
						assignedElement.SerializationName = modelValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(System.String), value);
					}
				}
			}
			// Read custom attributes defined in the DSL.
			if(!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationRepresentationType");
				if (value != null)
				{
					SerializationRepresentationType modelValue;
					if (SerializationUtilities.TryGetValue<SerializationRepresentationType>(serializationContext, value, out modelValue))
					{
						assignedElement.SerializationRepresentationType = modelValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationRepresentationType", typeof(SerializationRepresentationType), value);
					}
				}
			}
			// Read custom attributes defined in the DSL.
			if(!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isSerializationNameTracking");
				if (value != null)
				{
					TrackingEnum modelValue;
					if (SerializationUtilities.TryGetValue<TrackingEnum>(serializationContext, value, out modelValue))
					{
						assignedElement.IsSerializationNameTracking = modelValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerializationNameTracking", typeof(TrackingEnum), value);
					}
				}
			}
			// Read custom attributes defined in the DSL.
			if(!serializationContext.Result.Failed)
			{
				string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "omitProperty");
				if (value != null)
				{
					System.Boolean modelValue;
					if (SerializationUtilities.TryGetValue<System.Boolean>(serializationContext, value, out modelValue))
					{
						assignedElement.OmitProperty = modelValue;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "omitProperty", typeof(System.Boolean), value);
					}
				}
			}
		}

		/// <summary>
		/// Reads all elements which are child nodes of this element in Xml.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element which is being read.</param>
		/// <param name="reader">XmlReader which gives node information.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// reader != null && reader.Current == root element for the the class being read in.
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed: Reads in all child relationships model into element from the Xml.
		/// serializationContext.Result.Failed.  Errors logged as warnings.
		/// reader.Current == unchanged.
		/// </ensures>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			SerializedDomainProperty assignedElement = element as SerializedDomainProperty;
			System.Diagnostics.Debug.Assert(assignedElement != null, "Expecting an instance of SerializedDomainProperty!");
			// The base class may consume elements or fail; this class only looks at its own
			// children when the reader still sits on an element.
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				SerializedDomainPropertySerializer.ReadChildElements(serializationContext, assignedElement, reader);
		}
		
		/// <summary>
		/// Read the model for the children and associated the children with the parent.
		/// </summary>
		private static void ReadChildElements(
				SerializationContext serializationContext, 
				SerializedDomainProperty element, 
				XmlReader reader)
		{
			if(serializationContext.Result.Failed || reader.EOF || reader.NodeType != XmlNodeType.Element)
				return;
			// Only the domainProperty element is handled here. Any other element is left in place
			// so that Read reports it as unexpected.
			if (string.Compare(reader.LocalName, "domainProperty", StringComparison.CurrentCulture) == 0)
			{	
				// An empty <domainProperty/> carries no link, so it is skipped without creating
				// anything.
				if (reader.IsEmptyElement == true)
				{
					SerializationUtilities.Skip(reader);
				}
				else
				{
					SerializationUtilities.SkipToFirstChild(reader);
					// The trailing Skip moves past the closing </domainProperty> tag. The nested
					// reader leaves the reader on that tag or on another node inside it.
					SerializedDomainPropertySerializer.ReadSerializedDomainPropertyReferencesDomainPropertyInstance(serializationContext, element, reader);
					// Advance to the next element
					SerializationUtilities.Skip(reader);
				}
			}
		}
		private static void ReadSerializedDomainPropertyReferencesDomainPropertyInstance(
			SerializationContext serializationContext, 
			SerializedDomainProperty element, 
			XmlReader reader)
			{
				// Only one link from this SerializedDomainProperty to a DomainProperty is
				// accepted; when one already exists, the whole child is skipped and the first link
				// read is kept.
				if (DomainRoleInfo.GetElementLinks<SerializedDomainPropertyReferencesDomainProperty>(element, SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId).Count > 0)
				{	
					// Advance to the next element
					SerializationUtilities.Skip(reader);
					return;
				}
				// Each pass tries one child element: first as a full relationship, then as a bare
				// moniker. Unrecognised elements are skipped one by one until a match ends the
				// loop with break.
				while(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(SerializedDomainPropertyReferencesDomainProperty.DomainClassId);
					Debug.Assert(relSerializer != null, "Cannot find serializer for SerializedDomainPropertyReferencesDomainProperty!");
					SerializedDomainPropertyReferencesDomainProperty relElement = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedDomainPropertyReferencesDomainProperty;

					if (relElement != null)
					{
						// The source role player must be set before Read runs, because Read fills
						// the rest of the link and expects this end to be attached already.
						DomainRoleInfo.SetRolePlayer(relElement, SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, element);
						DomainClassXmlSerializer serializer;
						serializer = serializationContext.Directory.GetSerializer(relElement.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + relElement.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, relElement, reader);
						// Leaving here means serializer.Read has already moved the reader past the
						// relationship element, so the skip at the bottom of the loop must not
						// run.
						break;
					}
					else
					{
						// Could either be full relationship or contained moniker within forward side
						DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(DomainProperty.DomainClassId);
						Debug.Assert(monikerSerializer != null, "Cannot find serializer for DomainProperty!");
						
						// We have found the opposite end of the relationship serialized.
						Moniker monikerElement = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializedDomainPropertyReferencesDomainProperty.DomainClassId, element.Partition);
						
						if (monikerElement != null)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializedDomainPropertyReferencesDomainProperty));
							// We have a moniker, so just do a conjure based on the handle
							new SerializedDomainPropertyReferencesDomainProperty(element.Partition,
								new RoleAssignment(SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, element),
								new RoleAssignment(SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId, monikerElement)
								);
							// Advance to the next element
							SerializationUtilities.Skip(reader);
							// The moniker form was accepted but produces a warning, because the
							// relationship is expected in full form. The link is still built so
							// the reference survives, and the moniker is resolved later through
							// the store.
							break;
						}
					}
					// Advance to the next element
					SerializationUtilities.Skip(reader);
				}
			}
		/// <summary>
		/// Checks if the cursor is on the element, which could be serialized by this class which includes
		/// all the derived classes of this class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when reading.</param>
		/// <param name="reader">XmlReader to read from.  reader.Current will be on the root element read in</param>
		/// <param name="partition">Partition where model element is created.</param>
		/// <requires>
		/// serializationContext != null
		/// reader != null && reader.Current == firstNode of begin tag for one of the possible NodeTypes
		/// partition != null
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed && result != null: Returned modelElement.
		/// !serializationContext.Result.Failed && result == null: !reader.EOF && reader.Current == root element for the the class being read in.
		///                                                        The reader has not advanced forward.
		/// serializationContext.Result.Failed: Errors logged as warnings, reader.Current == do not check.
		/// </ensures>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");
			
			ModelElement createdElement = null;
			
			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Get the tag name for the current node in the reader
				string localName = reader.LocalName;
				
				// If tag matches xmlTagName name constant
				if (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// Construct the table on demand.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(derivedClasses != null);
					DomainClassInfo classinfo = null;
					// Get the type info corresponding to the current tag.
					if (derivedClasses.TryGetValue(localName, out classinfo) && classinfo != null)
					{
						// Get the serializer for the current element being read.
						SerializedDomainPropertySerializer serializer = serializationContext.Directory.GetSerializer(classinfo.Id) as SerializedDomainPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + classinfo.Name + "!");
						// Create the object
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			
			return createdElement;
		}
		
		/// <summary>
		/// Creates an instance of the SerializedDomainProperty class in the partition.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to use when reading.</param>
		/// <param name="reader">XmlReader to read from.  reader.Current will be on the root element read in</param>
		/// <param name="partition">Partition where model element is created.</param>
		/// <requires>
		/// serializationContext != null
		/// partition != null 
		/// reader != null && reader.Current == firstNode of begin tag for node to read.
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed && result != null: Returned modelElement.
		/// !serializationContext.Result.Failed && result == null: !reader.EOF && reader.Current == root element for the the class being read in.
		///                                                        The reader has not advanced forward.
		/// serializationContext.Result.Failed: Errors logged as warnings, reader.Current == do not check.
		/// </ensures>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Get the Id attribute defined and get its value.
			string idValue = reader.GetAttribute("Id");
			Guid idValueGuid;
			SerializedDomainProperty element;

			// This is a private method where serializationContext, reader and partition has been checked for null.

			// first try the Id attribute at the top level
			try
			{
				// A missing or empty Id is not an error. A fresh Guid is generated so the element
				// can still be created, and a warning records that the Id was made up.
				if (String.IsNullOrEmpty(idValue))
				{
					idValueGuid = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, idValueGuid);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException on
					// malformed text, for example "abc". The catch blocks below turn these into a
					// reported invalid value and a null result, so the caller can skip the
					// element.
					idValueGuid = new Guid(idValue);
				}
				// The element is created with the parsed Id, so references written as that Id
				// elsewhere in the file resolve to this instance.
				element = new SerializedDomainProperty(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, idValueGuid));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
				return null;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idValue);
				return null;
			}

			return element;
		}

		/// <summary>
		/// Constructs the dictionary which maps XML tags to derived classes 
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are compared with the current culture, the same comparison TryCreateInstance
			// uses when it matches the tag itself.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SerializedDomainProperty.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

			// Collect all the derived classes as well.
			ReadOnlyCollection<DomainClassInfo> derivedClassinfoCollection = domainClassInfo.AllDescendants;
			if (derivedClassinfoCollection != null)
			{
				foreach(DomainClassInfo classinfo in derivedClassinfoCollection)
				{
					// Check if the class is concrete, we only need to look at the concerete classes.
					// This logic will not work if the root class is non-abstract.
					Type implementationClass = classinfo.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from a tag. Only descendants are listed; the root class's own tag is matched
					// directly in TryCreateInstance.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classinfo.Id);
						if (serializer != null)
						{
							string elementName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(elementName))
							{
								// XmlTagName is in invariant format and so dictionary look up will work fine.
								Debug.Assert(!this.derivedClasses.ContainsKey(elementName));
								// Add throws if two derived serializers report the same tag, so
								// tag names must be unique across the descendants.
								this.derivedClasses.Add(elementName, classinfo);
							}
						}	
					}
				}
			}
		}
		/// <summary>
		/// Creates a moniker object and sets its association with the relDomainClassId by adding it to its Context store and 
		/// Partition, thus moniker is automatically resolved to the target context granted the context document graph is 
		/// loaded in the context store. Use this overload, if relationship information is required to be associated with the moniker.  
		/// <seealso cref="ResolveMoniker"/> 
		/// </summary>
		/// <remarks>
		/// The format of the <paramref name="sourceRolePlayer"/> and <paramref name="relDomainClassId"/> is as follows:
		/// id#domainClassId@partitionID
		/// <para>
		/// where,
		/// id is the value of the <paramref name="sourceRolePlayer"/>. 
		/// <para> <paramref name="relDomainClassId"/> is the id of the relationship to which this moniker is associated. 
		/// <para>For instance consider a model (UseCases1.emfmodelmoniker) having a moniker 
		/// (cb8df948-3539-4ea1-9470-2a44a52ab3bc#2acfb8a0-3e8d-4781-b12f-d3a903eef4e7@505cd0db-d351-466f-80cc-8ebfbe2ff990) to 
		/// reference an external model (UseCases2.emfmodelmoniker).
		/// <para>In this context, id portion of the moniker is the id of the external model, that is, UseCases2.emfmodelmoniker's Id and 
		/// represents the source role player of the relationship reference, that is, UseCases1.emfmodelmoniker.
		/// <para>In this context, domainClassId portion of the moniker is the id of the relationship reference's domain class id. 
		/// and partition id is the id of the partition containing the model (UseCases1.emfmodelmoniker) having moniker referencing external model (UseCases2.emfmodelmoniker).
		/// </remarks>
		/// <param name="serializationContext">Context for the current serialization operation.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship containing the moniker which references the target context.</param>
		/// <param name="relDomainClassId">relationship's domain class id containing the moniker.</param>
		/// <param name="partition">Partition to add and resolve moniker.</param>
		/// <returns>created moniker</returns>
		/// <requires>
		/// serializationContext != null
		/// reader != null && reader.Current == firstNode of begin tag for node to read.
		/// sourceRolePlayer != null
		/// partition != null
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed && result != null: Returned moniker and !reader.EOF && reader.Current == end element of moniker tag
		/// !serializationContext.Result.Failed && result == null: !reader.EOF && reader.Current == root element for the the class being read in.
		///                                                        The reader has not advanced forward.
		/// serializationContext.Result.Failed: Errors logged as warnings, reader.Current == do not check.
		/// </ensures>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) 
				throw new System.ArgumentNullException("sourceRolePlayer"); 
			Debug.Assert(partition != null);
			if (partition == null) 
				throw new System.ArgumentNullException("partition"); 
			
			Moniker createdMoniker = null;

			if(!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Get the tag name for the current node in the reader
				string localName = reader.LocalName;
				
				// If tag matches xmlTagName name constant
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Construct the table on demand.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo classinfo = null;
					// Get the type info corresponding to the current tag.
					if (derivedClassMonikers.TryGetValue(localName, out classinfo) && classinfo != null)
					{
						// Get the serializer for the current element being read.
						SerializedDomainPropertySerializer serializer = serializationContext.Directory.GetSerializer(classinfo.Id) as SerializedDomainPropertySerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + classinfo.Name + "!");
						// Create the object
						createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}			
			
			return createdMoniker;
		}
		
		/// <summary>
		/// Creates a moniker object and sets its association with the relDomainClassId by adding it to its Context store and 
		/// Partition, thus moniker is automatically resolved to the target context granted the context document graph is 
		/// loaded in the context store. Use this overload, if relationship information is required to be associated with the moniker.  
		/// <seealso cref="ResolveMoniker"/> 
		/// </summary>
		/// <remarks>
		/// The format of the <paramref name="sourceRolePlayer"/> and <paramref name="relDomainClassId"/> is as follows:
		/// id#domainClassId@partitionID
		/// <para>
		/// where,
		/// id is the value of the <paramref name="sourceRolePlayer"/>. 
		/// <para> <paramref name="relDomainClassId"/> is the id of the relationship to which this moniker is associated. 
		/// <para>For instance consider a model (UseCases1.emfmodelmoniker) having a moniker 
		/// (cb8df948-3539-4ea1-9470-2a44a52ab3bc#2acfb8a0-3e8d-4781-b12f-d3a903eef4e7@505cd0db-d351-466f-80cc-8ebfbe2ff990) to 
		/// reference an external model (UseCases2.emfmodelmoniker).
		/// <para>In this context, id portion of the moniker is the id of the external model, that is, UseCases2.emfmodelmoniker's Id and 
		/// represents the source role player of the relationship reference, that is, UseCases1.emfmodelmoniker.
		/// <para>In this context, domainClassId portion of the moniker is the id of the relationship reference's domain class id. 
		/// and partition id is the id of the partition containing the model (UseCases1.emfmodelmoniker) having moniker referencing external model (UseCases2.emfmodelmoniker).
		/// </remarks>
		/// <param name="serializationContext">Context for the current serialization operation.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship containing the moniker which references the target context.</param>
		/// <param name="relDomainClassId">relationship's domain class id containing the moniker.</param>
		/// <param name="partition">Partition to add and resolve moniker.</param>
		/// <returns>created moniker</returns>
		/// <requires>
		/// serializationContext != null
		/// reader != null && reader.Current == firstNode of begin tag for node to read.
		/// sourceRolePlayer != null
		/// partition != null
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed && result != null: Returned moniker and !reader.EOF && reader.Current == end element of moniker tag
		/// serializationContext.Result.Failed: Errors logged as warnings, reader.Current == do not check.
		/// </ensures>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Read the moniker attribute defined and get its value. For the domain model, and if the attribute is
			// present. It is a required attribute and hence cannot be null. If the attribute
			// is missing from the moniker instance, log an error and ignore the current node.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);	
			// The Id attribute is required on a moniker. When it is missing or empty, a warning is
			// reported and null is returned, so the caller can try other forms.
			if (string.IsNullOrEmpty(monikerValue)) 
			{ 
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName); 
				return null; 
			} 
			else 
			{ 
				try 
				{ 
					// Normalize the guid text to its canonical form.
					Guid guid = new Guid(monikerValue); 
					// The text is rewritten in "D" form, for example 32 hex digits in 8-4-4-4-12
					// groups, so ids written with braces or in other accepted forms produce the
					// same MonikerKey.
					monikerValue = guid.ToString("D", CultureInfo.CurrentCulture); 
	
					// The key combines the target id, the relationship class and this domain
					// class, so the moniker resolves only to a SerializedDomainProperty through
					// this relationship.
					Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, SerializedDomainProperty.DomainClassId, partition.Store), partition.Store); 
					moniker.Location = serializationContext.Location; 
					// A line and column are recorded when the reader provides them, so a later
					// failure to resolve can point to the position in the file.
					IXmlLineInfo info = reader as IXmlLineInfo; 
					if (info != null) 
					{ 
						moniker.Line = info.LineNumber; 
						moniker.Column = info.LinePosition; 
					}
					return moniker;
				} 
				catch(FormatException) 
				{ 
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue); 
					return null; 
				} 
				catch(OverflowException) 
				{ 
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), monikerValue); 
					return null; 
				} 
			} 
		} 
		/// <summary>
		/// Constructs a mapping from moniker tags to derived classes Dictionary
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">Domain data directory for looking up domain class info.</param>
		/// <requires>
		/// serializationContext != null.
		/// domainDataDirectory != null.
		/// derivedClassMonikers == null
		/// </requires>
		/// <ensures>
		/// serializationContext.Result.Failed: derivedClasses != null && reports an error message.
		/// !serializationContext.Result.Failed: derivedClasses != null
		/// </ensures>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(SerializedDomainProperty.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			// Collect all the derived classes as well.
			ReadOnlyCollection<DomainClassInfo> derivedClassinfoCollection = domainClassInfo.AllDescendants;
			if (derivedClassinfoCollection != null)
			{
				foreach(DomainClassInfo classinfo in derivedClassinfoCollection)
				{
					// Unlike the element table, abstract classes are not filtered out here. Any
					// descendant with a moniker tag name is listed.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(classinfo.Id);
					if (serializer != null)
					{
						string elementNameForMoniker = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(elementNameForMoniker))
						{
							// XmlTagName is in invariant format and so dictionary look up will work fine.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(elementNameForMoniker));
							this.derivedClassMonikers.Add(elementNameForMoniker, classinfo);
						}
					}	
				}
			}
		}

		/// <summary>
		/// Xml Serializer that will write out the serializedDomainProperty's moniker element.
		/// </summary>
		/// <param name="serializationContext">Context for the current serialization operation.</param>
		/// <param name="element">SerializedDomainProperty to be saved. Note: writer.Current has already advanced to next node.</param>
		/// <param name="writer">XmlWriter to write To.  Current position is on a sibling node of the root element we are asked to write out.</param>
		/// <param name="sourceRolePlayer">Source role player of the relationship containing the moniker which references the element instance.</param>
		/// <param name="relSerializer">Relationship's serializer instance containing the <paramref name="sourceRolePlayer"/>, required to write the 
		/// moniker attribute.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// writer != null
		/// sourceRolePlayer != null
		/// relSerializer != null
		/// </requires>
		/// <ensures>
		/// !serializationContext.Result.Failed: Writes out a moniker element.
		/// serializationContext.Result.Failed: Errors logged as warnings, writer.FormattingState == do not check.
		/// </ensures>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer )
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) 
				throw new System.ArgumentNullException("element"); 
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) 
				throw new System.ArgumentNullException("sourceRolePlayer"); 
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) 
				throw new System.ArgumentNullException("relSerializer"); 
			
			// The moniker carries only the target's Id in "D" form, matching what
			// CreateMonikerInstance reads back.
			string qualifiedElementName = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedElementName));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedElementName);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Xml Serializer that will write out the class SerializedDomainProperty's data in xml format.
		/// </summary>
		/// <remarks>
		/// Note this function should only read in properties and relationships for the class itself, and not
		/// any of its base classes.  If this is a root element in the serialization pass, attributes for 
		/// version and namespace information are output..
		/// </remarks>
		/// <param name="serializationContext">Context for the current serialization operation.</param>
		/// <param name="element">SerializedDomainProperty to be saved. Note: writer.Current has already advanced to next node.</param>
		/// <param name="writer">XmlWriter to write To.  reader.Current is one node beyond the end tag of the last node serialized.</param>
		/// <param name="rootElementSettings">Writes root element information to the xml, including version and schema namespace，may be null if we are not
		/// writing out a root element.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// writer != null
		/// rootElementSettings != null || rootElementSettings could be null if this is not a root element in the serialization pass.
		/// serializationContext.Result.Failed: Errors logged as warnings, writer.FormattingState == do not check.
		/// !serializationContext.Result.Failed: Serializes all model properties, relationships and child elements.
		/// </requires>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) 
				throw new System.ArgumentNullException("serializationContext"); 
			Debug.Assert(element != null);
			if (element == null) 
				throw new System.ArgumentNullException("element"); 
			Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			
			// Write out the root element with namespace and version attributes
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// A namespace is written only for a root element that has a target namespace.
				// Nested elements use the tag without one and take the namespace of their parent.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Id is always written, because CreateInstance and the monikers find the element again
			// by this value.
			writer.WriteAttributeString("Id", element.Id.ToString("D",CultureInfo.CurrentCulture));
			
			WritePropertiesAsAttributes(serializationContext, element, writer); 
			
			// Only call WriteExtensions if we are the root model element.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Do not write contained elements before attributes.
			if(!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}

			// The end tag is always written, even after a failure, so the start and end tags stay
			// balanced.
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes properties which are declared as XmlAttributes.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element to serialize.</param>
		/// <param name="writer">XmlWriter used for writing.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// writer != null
		/// serializationContext.Result.Failed: Errors logged as warnings, writer.FormattingState == do not check.
		/// !serializationContext.Result.Failed: Serializes all model properties, relationships and child elements.
		/// </requires>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			SerializedDomainProperty currentElement = element as SerializedDomainProperty;
			Debug.Assert(currentElement != null, "Expecting an instance of SerializedDomainProperty");
			if (serializationContext.Result.Failed)
				return;
			
			string value;	//stored as a string, so convert property value to string form to give to writer.
			// Get the custom attributes
			if(!serializationContext.Result.Failed)
			{
				value = currentElement.SerializationName;
				if (!serializationContext.Result.Failed)
				{
					// Only write out the attribute if the values are not null or empty. 
					if (!string.IsNullOrEmpty(value))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", value);
				}
			}
			if(!serializationContext.Result.Failed)
			{
				SerializationRepresentationType modelValue = currentElement.SerializationRepresentationType;
				value = SerializationUtilities.GetString<SerializationRepresentationType>(serializationContext, modelValue);
				if (!serializationContext.Result.Failed)
				{
					// The representation type is written whether or not it has its default value.
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationRepresentationType", value);
				}
			}
			if(!serializationContext.Result.Failed)
			{
				TrackingEnum modelValue = currentElement.IsSerializationNameTracking;
				value = SerializationUtilities.GetString<TrackingEnum>(serializationContext, modelValue);
				if (!serializationContext.Result.Failed)
				{
					// Only write out the atttribute if the value is not the default value or we are told to write default values
					// out.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(value, "True") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isSerializationNameTracking", value);
					}
				}
			}
			if(!serializationContext.Result.Failed)
			{
				System.Boolean modelValue = currentElement.OmitProperty;
				value = SerializationUtilities.GetString<System.Boolean>(serializationContext, modelValue);
				if (!serializationContext.Result.Failed)
				{
					// Only write out the atttribute if the value is not the default value or we are told to write default values
					// out.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						string.CompareOrdinal(value, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "omitProperty", value);
					}
				}
			}
		}
		/// <summary>
		/// Writes all the child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Model element which is being serialized.</param>
		/// <param name="writer">XmlWirter which is used for writing to the file.</param>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// writer != null
		/// serializationContext.Result.Failed: Errors logged as warnings, writer.FormattingState == do not check.
		/// !serializationContext.Result.Failed: Serializes all model properties, relationships and child elements.
		/// </requires>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			SerializedDomainProperty parentElement = element as SerializedDomainProperty;
			System.Diagnostics.Debug.Assert(parentElement != null, "Expecting an instance of SerializedDomainProperty!");
			if(!serializationContext.Result.Failed)
				SerializedDomainPropertySerializer.WriteChildElements(serializationContext, parentElement, writer);
		}
		/// <summary>
		/// Write out the serialized element values of child elements.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, SerializedDomainProperty element, XmlWriter writer)
		{
			// Domain Relationship
			SerializedDomainPropertyReferencesDomainProperty relElement
					= SerializedDomainPropertyReferencesDomainProperty.GetLinkToDomainProperty(element);
			// At most one link exists to write, and it is wrapped in a domainProperty element,
			// which is the tag ReadChildElements looks for.
			if (!serializationContext.Result.Failed && relElement != null)
			{
				// Write out the element start tag.
				writer.WriteStartElement("domainProperty");
				DomainClassXmlSerializer serializer;
				serializer = serializationContext.Directory.GetSerializer(relElement.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + relElement.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, relElement, writer);
		
				// Write out the end element tag,
				writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Calculates the value that will replace the target in the Moniker attribute.
		/// </summary>
		/// <param name="directory">Current DomainXmlSerializerDirectory that has access to all the serializers for the current serialization operation.</param>
		/// <param name="element">Element that the value should be calculate for.</param>
		/// <returns>Value replacing the target in the Moniker attribute.</returns>
		/// <requires>
		/// serializationContext != null
		/// element != null
		/// </requires>
		/// <ensures>
		/// String is in format of IDref.
		/// </ensures>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) 
				throw new System.ArgumentNullException("directory"); 
			Debug.Assert(element != null);
			if (element == null) 
				throw new System.ArgumentNullException("element"); 
			
			SerializedDomainProperty serializedDomainProperty = element as SerializedDomainProperty;

			Debug.Assert(serializedDomainProperty != null, "Expecting an instance of SerializedDomainProperty!");

			// The qualified name is the bare Id, with no qualifier, which is consistent with
			// GetMonikerQualifier returning an empty string.
			return serializedDomainProperty.Id.ToString("D",CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Gets the value to be used in generating the target moniker attribute.
		/// </summary>
		/// <param name="directory">Directory to use to look up contained serializers.</param>
		/// <param name="element">Element from which we generate the qualifier from.</param>
		/// <returns>Value of the qualifier value to include to so elements from different files don't conflict.</returns>
		/// <remarks>Note: We always return string.Empty because our serializer's handler will serialize a different target moniker.</remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) 
				throw new System.ArgumentNullException("directory"); 
			Debug.Assert(element != null);
			if (element == null) 
				throw new System.ArgumentNullException("element"); 
			
			// An empty qualifier means monikers for this class are identified by Id alone, with
			// nothing to keep elements from different files apart.
			return string.Empty;
		}
	}
}
