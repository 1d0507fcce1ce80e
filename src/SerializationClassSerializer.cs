using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serialization class for the ModelElement SerializationClass.
	/// </summary>
	public class SerializationClassSerializer : SerializationElementSerializer
	{
		/// <summary>
		/// A dictionary containing the XML tag names and DomainClassInfo for all serializable derived classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// A dictionary containing the XML tag names and DomainClassInfo for all monikerizable derived classes.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// Public constructor.
		/// </summary>
		public SerializationClassSerializer() : base()
		{
		}

		/// <summary>
		/// Resets the serializer. Every Serializer has a chance to reset itself to an initial state before every serialization or deserialization. This prevents 
		/// the serializer from keeping state between the serialization and deserialization runs.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#region DomainClassXmlSerializer Overrides

		/// <summary>
		/// Gets the XML tag name for this object.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the XML tag name for this object when it is monikerized.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the moniker attribute name for this element.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Deserialize a specific element into an existing 'element'.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">An existing element to deserialize into</param>
		/// <param name="reader">The XmlReader containing the Xml to deserialize from</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			throw new NotSupportedException();
		}

		#endregion

		/// <summary>
		/// Given the specified element and XmlReader, reads any applicable attributes of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to read attributes from.</param>
		/// <param name="reader">XmlReader instance to read attributes from.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			SerializationClass instance = element as SerializationClass;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClass");
			//	Deserialize property SerializationClass.IsSerializationNameTracking
			if (!serializationContext.Result.Failed)
			{
				string attributeString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isSerializationNameTracking");
				if (attributeString != null)
				{
					TrackingEnum propertyValue;
					if (SerializationUtilities.TryGetValue(serializationContext, attributeString, out propertyValue))
					{
						instance.IsSerializationNameTracking = propertyValue;
					}
					else
					{
						//	Error Message: IgnoredPropertyValue
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isSerializationNameTracking", typeof(TrackingEnum), attributeString);
					}
				}
			}
			//	Deserialize property SerializationClass.SerializationName
			if (!serializationContext.Result.Failed)
			{
				string attributeString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationName");
				if (attributeString != null)
				{
					string propertyValue;
					if (SerializationUtilities.TryGetValue(serializationContext, attributeString, out propertyValue))
					{
						instance.SerializationName = propertyValue;
					}
					else
					{
						//	Error Message: IgnoredPropertyValue
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "serializationName", typeof(string), attributeString);
					}
				}
			}
		}

		#region Read From Xml

		/// <summary>
		/// Given the specified element and XmlReader, reads any applicable child elements of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to read child elements from.</param>
		/// <param name="reader">XmlReader instance to read child elements from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			SerializationClass instance = element as SerializationClass;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClass!");

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, instance, reader);
			}
		}

		/// <summary>
		/// Reads the child elements and children elements of type SerializationClassReferencesChildren.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element instance whose children are being read.</param>
		/// <param name="reader">XmlReader whose children are being processed.</param>
		private static void ReadChildElements(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlReader reader)
		{
			//	ReferencingChildrenElement "children" with child elements of type SerializationClassReferencesChildren
			//  ReferencingChildrenElement "attributes" with child elements of type SerializationClassReferencesAttributes
			//  EmbeddingElement "idProperty" with child element of type SerializationClassHasIdProperty
			//  EmbeddingElement "properties" with child element of type SerializationClassHasProperties

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					//	Read 'children' element
					case "children":
						// An empty 'children' tag has no first child to step into, so it is only
						// skipped; stepping into it would move the reader past the next sibling.
						if (!reader.IsEmptyElement)
						{
								SerializationUtilities.SkipToFirstChild(reader);
								// Reads each link inside 'children' until the reader leaves
								// element content; the following Skip then moves past the closing
								// tag so the outer loop sees the next sibling.
								ReadSerializationClassReferencesChildrenInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					//	Read 'attributes' element
					case "attributes":
						if (!reader.IsEmptyElement)
						{
								SerializationUtilities.SkipToFirstChild(reader);
								ReadSerializationClassReferencesAttributesInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					//	Read 'idProperty' element
					case "idProperty":
						if (!reader.IsEmptyElement)
						{
								SerializationUtilities.SkipToFirstChild(reader);
								ReadSerializationClassHasIdPropertyInstance(serializationContext, element, reader);
								SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					//	Read 'properties' element
					case "properties":
						if (!reader.IsEmptyElement)
						{
								SerializationUtilities.SkipToFirstChild(reader);
								ReadSerializationClassHasPropertiesInstances(serializationContext, element, reader);
								SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						// Any other tag ends child reading and is left unread, so the reader stays
						// on it for the caller; the four known tags may come in any order and may
						// repeat.
						return;
				}
			}
		}

		/// <summary>
		/// Reads the 'children' element and its containing SerializationClassReferencesChildren elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The SerializationClass element.</param>
		/// <param name="reader">Xml Reader containing the Xml to be deserialized.</param>
		private static void ReadSerializationClassReferencesChildrenInstances(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlReader reader)
		{
			// Each pass must either read a full link, create a link from a moniker, or skip the
			// element, so the reader always advances and the loop cannot spin on the same node.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializationClassReferencesChildren.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for SerializationClassReferencesChildren!");
				// TryCreateInstance returns null when the tag does not name a serializable link
				// class, which sends the element to the short moniker form below.
				SerializationClassReferencesChildren newLink = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializationClassReferencesChildren;
				if (newLink != null)
				{
					// The parent role is set before Read so the link's own serializer sees its
					// source element while it reads the target reference.
					DomainRoleInfo.SetRolePlayer(newLink, SerializationClassReferencesChildren.ParentDomainRoleId, element);
					DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
					Debug.Assert(localSerializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
					localSerializer.Read(serializationContext, newLink, reader);
					// Read has already consumed the link element, so no Skip is needed before the
					// next pass.
					continue;
				}
				else
				{
					//	An element that matches the tag name for an embedded relationship but does not have a corresponding serializer available.
					//	Log a message and continue. Another serializer may be monikerizing this relationship to one if its children.
					DomainClassXmlSerializer serializationCenterSerializer = serializationContext.Directory.GetSerializer(SerializationElement.DomainClassId);
					Debug.Assert(serializationCenterSerializer != null, "Cannot find serializer for SerializationElement!");
					// A short form names only the target by id; the moniker is resolved later,
					// after the whole file is loaded, so the target may appear further on in the
					// file.
					Moniker moniker = serializationCenterSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializationClassReferencesChildren.DomainClassId, element.Partition);
					if (moniker != null)
					{
						//	Error Message: ExpectingFullFormRelationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializationClassReferencesChildren));
						// The link is created with the moniker as the child role player, so it is
						// bound once the moniker resolves.
						new SerializationClassReferencesChildren(element.Partition,
							new RoleAssignment(SerializationClassReferencesChildren.ParentDomainRoleId, element),
							new RoleAssignment(SerializationClassReferencesChildren.ChildDomainRoleId, moniker)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// Unknown elements are skipped without a message so that reading can go on
						// with the next sibling.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads the 'attributes' element and its containing SerializationClassReferencesAttributes elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The SerializationClass element.</param>
		/// <param name="reader">Xml Reader containing the Xml to be deserialized.</param>
		private static void ReadSerializationClassReferencesAttributesInstances(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlReader reader)
		{
			// Same pattern as the 'children' loop: every pass reads, binds by moniker, or skips
			// one element.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializationClassReferencesAttributes.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for SerializationClassReferencesAttributes!");
				SerializationClassReferencesAttributes newLink = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializationClassReferencesAttributes;
				if (newLink != null)
				{
					DomainRoleInfo.SetRolePlayer(newLink, SerializationClassReferencesAttributes.ElementDomainRoleId, element);
					DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
					Debug.Assert(localSerializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
					localSerializer.Read(serializationContext, newLink, reader);
					continue;
				}
				else
				{
					//	An element that matches the tag name for an embedded relationship but does not have a corresponding serializer available.
					//	Log a message and continue. Another serializer may be monikerizing this relationship to one if its children.
					DomainClassXmlSerializer serializationCenterSerializer = serializationContext.Directory.GetSerializer(SerializationAttributeElement.DomainClassId);
					Debug.Assert(serializationCenterSerializer != null, "Cannot find serializer for SerializationAttributeElement!");
					// Monikers here are built by the serializer for SerializationAttributeElement,
					// the target kind of this relationship.
					Moniker moniker = serializationCenterSerializer.TryCreateMonikerInstance(serializationContext, reader, element, SerializationClassReferencesAttributes.DomainClassId, element.Partition);
					if (moniker != null)
					{
						//	Error Message: ExpectingFullFormRelationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializationClassReferencesAttributes));
						new SerializationClassReferencesAttributes(element.Partition,
							new RoleAssignment(SerializationClassReferencesAttributes.ElementDomainRoleId, element),
							new RoleAssignment(SerializationClassReferencesAttributes.ChildDomainRoleId, moniker)
						);
						SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Reads the 'idProperty' element and its containing SerializationClassHasIdProperty elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The SerializationClass element.</param>
		/// <param name="reader">Xml Reader containing the Xml to be deserialized.</param>
		private static void ReadSerializationClassHasIdPropertyInstance(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlReader reader)
		{
			// At most one id property is kept; if a link already exists the whole 'idProperty'
			// content is skipped rather than adding a second one.
			if (DomainRoleInfo.GetElementLinks<SerializationClassHasIdProperty>(element, SerializationClassHasIdProperty.SerializationClassDomainRoleId).Count > 0)
			{
				SerializationUtilities.Skip(reader);
			}
			else
			{
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializationClassHasIdProperty.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for SerializationClassHasIdProperty!");
					SerializationClassHasIdProperty newLink = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializationClassHasIdProperty;
					if (newLink != null)
					{
						DomainRoleInfo.SetRolePlayer(newLink, SerializationClassHasIdProperty.SerializationClassDomainRoleId, element);
						DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
						Debug.Assert(localSerializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
						localSerializer.Read(serializationContext, newLink, reader);
						// Returns after the first link read, so any further elements inside
						// 'idProperty' are left for the caller's Skip to pass over.
						return;
					}
					else
					{
						// When no link tag matches, the bare embedded element is accepted in place
						// of the full relationship form.
						DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(SerializedIdProperty.DomainClassId);
						Debug.Assert(localSerializer != null, "Cannot find serializer for SerializedIdProperty!");
						SerializedIdProperty instance = localSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedIdProperty;
						if (instance != null)
						{
							//	Error Message: ExpectingFullFormRelationship
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializationClassHasIdProperty));
							// Setting IdProperty creates the embedding link, after which the
							// element's own serializer reads its content.
							element.IdProperty = instance;
							localSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
							Debug.Assert(localSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
							localSerializer.Read(serializationContext, instance, reader);
							// As with a full link, only the first embedded property is taken.
							return;
						}
						else
						{
							// Skipping keeps the loop advancing until a usable element or the end
							// of the content is reached.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the 'properties' element and its containing SerializationClassHasProperties elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The SerializationClass element.</param>
		/// <param name="reader">Xml Reader containing the Xml to be deserialized.</param>
		private static void ReadSerializationClassHasPropertiesInstances(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(SerializationClassHasProperties.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for SerializationClassHasProperties!");
				SerializationClassHasProperties newLink = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializationClassHasProperties;
				if (newLink != null)
				{
					DomainRoleInfo.SetRolePlayer(newLink, SerializationClassHasProperties.SerializationClassDomainRoleId, element);
					DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
					Debug.Assert(localSerializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
					localSerializer.Read(serializationContext, newLink, reader);
					continue;
				}
				else
				{
					// A bare SerializedDomainProperty is accepted without its link tag and added
					// to Properties, which creates the embedding link.
					DomainClassXmlSerializer localSerializer = serializationContext.Directory.GetSerializer(SerializedDomainProperty.DomainClassId);
					Debug.Assert(localSerializer != null, "Cannot find serializer for SerializedDomainProperty!");
					SerializedDomainProperty instance = localSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as SerializedDomainProperty;
					if (instance != null)
					{
						//	Error Message: ExpectingFullFormRelationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(SerializationClassHasProperties));
						element.Properties.Add(instance);
						localSerializer = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
						Debug.Assert(localSerializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
						// There is no continue here; the loop condition is checked again against
						// the reader left after Read.
						localSerializer.Read(serializationContext, instance, reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Tries to create an instance of the SerializationClass being serialized the specified reader using the given partition
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader instance.</param>
		/// <param name="partition">Partition for the model.</param>
		/// <returns>Instance of the ModelElement that was successfully created; otherwise null.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");
			ModelElement element = null;
			// Returns null on a failed context, at end of input or when not on an element start,
			// so callers fall through to skipping.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The tag table is built lazily on first use and cleared again by Reset, because
				// it depends on the serializer directory of the current run.
				if(this.derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClasses != null);
				DomainClassInfo classInfo = null;
				// Only tags of concrete derived classes are in the table; since this class reports
				// an empty tag name, it never matches its own tag and never creates itself.
				if(this.derivedClasses.TryGetValue(tagName, out classInfo) && classInfo != null)
				{
					SerializationClassSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SerializationClassSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					// Creation is delegated to the serializer of the derived class that owns the
					// tag.
					element = serializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return element;
		}

		/// <summary>
		/// Creates an Instance of the element given the specified reader and partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">Source XmlReader.</param>
		/// <param name="partition">Partition to store the new Instance.</param>
		/// <returns>The new element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			throw new NotSupportedException();

		}

		/// <summary>
		/// Constructs a dictionary of xml tag names and DomainClassInfo for all serializable derived classes
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tags are compared with the current culture, case-sensitively.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfoModelRoot = domainDataDirectory.GetDomainClass(SerializationClass.DomainClassId);
			Debug.Assert(domainClassInfoModelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = domainClassInfoModelRoot.AllDescendants;
			if(derivedClassesInfo != null)
			{
				foreach(DomainClassInfo derivedClassInfo in derivedClassesInfo)
				{
					Type derivedClassImplType = derivedClassInfo.ImplementationClass;
					// Abstract descendants cannot be created, so they get no entry.
					if(!derivedClassImplType.IsAbstract)
					{
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
						if(derivedClassSerializer != null)
						{
							string derivedClassTagName = derivedClassSerializer.XmlTagName;
							// Classes whose serializer has no tag name, such as this one, are left
							// out; duplicate tags would make Add throw.
							if(!string.IsNullOrEmpty(derivedClassTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassTagName));
								this.derivedClasses.Add(derivedClassTagName /* XML tag name of the derived class. */, derivedClassInfo /* derived DomainClassInfo */);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Write To Xml
		/// <summary>
		/// Tries to create an instance of the Moniker given the specified reader.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader instance.</param>
		/// <param name="sourceRolePlayer">ModelElement object for whom role player will be the ModelElement created from the specified Moniker.</param>
		/// <param name="relDomainClassId">DomainClass that owns the relationship in which to use this Moniker to resolve the role player at the end of moniker.</param>
		/// <param name="partition">Partition for the model.</param>
		/// <returns>Instance of the Moniker that was successfully created; otherwise null.</returns>
		public override Moniker TryCreateMonikerInstance(
			SerializationContext serializationContext,
			System.Xml.XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if(serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if(reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if(sourceRolePlayer == null)
				throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if(partition == null)
				throw new ArgumentNullException("partition");
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				if(this.derivedClassMonikers == null)
					this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(this.derivedClassMonikers != null);
				DomainClassInfo classInfo = null;
				// Works like TryCreateInstance but matches moniker tags, choosing the derived
				// class whose moniker is read.
				if(this.derivedClassMonikers.TryGetValue(tagName, out classInfo) && classInfo != null)
				{
					SerializationClassSerializer serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SerializationClassSerializer;
					Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
					moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return moniker;
		}

		/// <summary>
		/// Attempts to create a Moniker element using the given reader for use as a proxy for an element.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader instance.</param>
		/// <param name="sourceRolePlayer">ModelElement object for whom role player will be the ModelElement created from the specified Moniker.</param>
		/// <param name="relDomainClassId">DomainClass that owns the relationship in which to use this Moniker to resolve the role player at the end of moniker.</param>
		/// <param name="partition">Partition for the model.</param>
		/// <returns>Instance of the Moniker that was successfully created; otherwise null.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Moniker attribute name is read from this serializer's property, which returns an
			// empty string here; derived serializers that override it supply the real name.
			string idStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty id is reported as a missing moniker and yields null, so the
			// caller skips the element.
			if (string.IsNullOrEmpty(idStr))
			{
				//	Error Message: MissingMoniker
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					Guid id = new Guid(idStr);
					// The id is normalised to the hyphenated "D" form so a key matches the one
					// made from CalculateQualifiedName; braces or other accepted Guid forms in the
					// file resolve the same way.
					idStr = id.ToString("D", CultureInfo.CurrentCulture);
					Moniker moniker = new Moniker(new MonikerKey(idStr, relDomainClassId, SerializationClass.DomainClassId, partition.Store), partition.Store);
					// Location, line and column are kept so a moniker that fails to resolve can be
					// reported at its place in the file.
					moniker.Location = serializationContext.Location;
					System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}

					return moniker;
				}
				catch (System.FormatException)
				{
					//	Error Message: InvalidPropertyValue
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idStr);
					return null;
				}
				catch (System.OverflowException)
				{
					//	Error Message: InvalidPropertyValue
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), idStr);
					return null;
				}

			}
		}

		/// <summary>
		/// Constructs a dictionary of xml tag names and DomainClassInfo for all monikerizable derived classes
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfoModelRoot = domainDataDirectory.GetDomainClass(SerializationClass.DomainClassId);
			Debug.Assert(domainClassInfoModelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClassesInfo = domainClassInfoModelRoot.AllDescendants;
			if(derivedClassesInfo != null)
			{
				foreach(DomainClassInfo derivedClassInfo in derivedClassesInfo)
				{
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id);
					if(derivedClassSerializer != null)
					{
						string derivedClassMonikerTagName = derivedClassSerializer.MonikerTagName;
						if(!string.IsNullOrEmpty(derivedClassMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedClassMonikerTagName));
							this.derivedClassMonikers.Add(derivedClassMonikerTagName /* XML tag name of the derived class's moniker. */, derivedClassInfo /* derived DomainClassInfo for which to monikerize. */);

						}
					}
				}
			}
		}


		/// <summary>
		/// Serializes the given element to the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance whose proxy is being written out.</param>
		/// <param name="writer">XmlWriter instance to which to write Xml corresponding to this element.</param>
		/// <param name="sourceRolePlayer">The ModelElement on the other side of the relationship whose proxy is needed.</param>
		/// <param name="relSerializer">The relationship serializer being used for this relationship</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			//	Error Message: CannotMonikerizeElement
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "SerializationClass");
		}

		/// <summary>
		/// Writes the given SerializationClass element to the specified XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance.</param>
		/// <param name="writer">XmlWriter instance to which to write Xml corresponding to this element.</param>
		/// <param name="rootElementSettings">Root element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Given the specified element and XmlWriter, writes any applicable attributes of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to obtain attributes from.</param>
		/// <param name="writer">XmlWriter instance to which to write attributes.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			SerializationClass instance = element as SerializationClass;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClass");
			//	Serialize property SerializationClass.IsSerializationNameTracking
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum propertyValue = instance.IsSerializationNameTracking;
				string attributeValue = SerializationUtilities.GetString(serializationContext, propertyValue);
				if (!serializationContext.Result.Failed)
				{
					// The flag is written only when it differs from the value "True" or when
					// default values are asked for, so default-valued files stay short.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue ||
						String.CompareOrdinal(attributeValue, "True") != 0)
					{
						//	This is not a move, hence not bypassing default values
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isSerializationNameTracking", attributeValue);
					}
				}
			}
			//	Serialize property SerializationClass.SerializationName
			if (!serializationContext.Result.Failed)
			{
				string propertyValue = instance.SerializationName;
				if (!serializationContext.Result.Failed)
				{
					// A null or empty name writes no attribute, and reading back leaves the
					// property unset.
					if (!string.IsNullOrEmpty(propertyValue))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationName", propertyValue);
				}
			}
		}

		/// <summary>
		/// Given the specified element and XmlWriter, writes any applicable child elements of the element.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">ModelElement instance to obtain child elements from.</param>
		/// <param name="writer">XmlWriter instance to which to write child elements.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			SerializationClass instance = element as SerializationClass;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClass!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}

		/// <summary>
		/// Writes the 'children', 'attributes', 'idProperty' and 'properties' elements and their containing DomainRelationship instances.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">The SerializationClass element.</param>
		/// <param name="writer">Xml Writer to which to write child elements.</param>
		private static void WriteChildElements(SerializationContext serializationContext, SerializationClass element, System.Xml.XmlWriter writer)
		{
			//	ReferencingChildrenElement "children" with child elements of type SerializationClassReferencesChildren
			ReadOnlyCollection<SerializationClassReferencesChildren> childrenList = SerializationClassReferencesChildren.GetLinksToChildren(element);
			// Each wrapper element is written only if it has content, so an element with no links
			// writes no empty tags.
			if (!serializationContext.Result.Failed && childrenList.Count > 0)
			{
				writer.WriteStartElement("children");
				foreach (SerializationClassReferencesChildren link in childrenList)
				{
					// Stops writing further links once the context has failed; the end tag is
					// still written so the XML stays well formed.
					if (serializationContext.Result.Failed)
						break;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, link, writer);
				}
				writer.WriteEndElement();
			}
			//	ReferencingChildrenElement "attributes" with child elements of type SerializationClassReferencesAttributes
			ReadOnlyCollection<SerializationClassReferencesAttributes> attributesList = SerializationClassReferencesAttributes.GetLinksToAttributes(element);
			if (!serializationContext.Result.Failed && attributesList.Count > 0)
			{
				writer.WriteStartElement("attributes");
				foreach (SerializationClassReferencesAttributes link in attributesList)
				{
					if (serializationContext.Result.Failed)
						break;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, link, writer);
				}
				writer.WriteEndElement();
			}
			//	EmbeddingElement "idProperty" with child elements of type SerializationClassHasIdProperty
			SerializationClassHasIdProperty idProp = SerializationClassHasIdProperty.GetLinkToIdProperty(element);
			if (!serializationContext.Result.Failed && idProp != null)
			{
				writer.WriteStartElement("idProperty");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(idProp.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + idProp.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, idProp, writer);
				writer.WriteEndElement();
			}
			//	EmbeddingElement "properties" with child elements of type SerializationClassHasProperties
			ReadOnlyCollection<SerializationClassHasProperties> propList = SerializationClassHasProperties.GetLinksToProperties(element);
			if (!serializationContext.Result.Failed && propList.Count > 0)
			{
				writer.WriteStartElement("properties");
				foreach (SerializationClassHasProperties link in propList)
				{
					if (serializationContext.Result.Failed)
						break;
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Write(serializationContext, link, writer);
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Calculates the qualified name for the element.
		/// </summary>
		/// <param name="directory">Directory of serializers.</param>
		/// <param name="element">ModelElement being serialized.</param>
		/// <returns>A qualified string for the element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			SerializationClass instance = element as SerializationClass;
			Debug.Assert(instance != null, "Expecting an instance of SerializationClass!");
			// The qualified name is the element's Guid in "D" form, the same form
			// CreateMonikerInstance builds its key from.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the moniker qualifier for the element.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if(directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if(element == null)
				throw new ArgumentNullException("element");
			// An empty qualifier means moniker keys for this class are not scoped by any parent
			// name.
			return string.Empty;
		}
		#endregion
	}
}
