using System;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Diagrams;
namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypeSerializerBase
	/// <summary>
	/// DSL Designer generated serializer to read and write 'DomainType' instances.
	/// </summary>
	public abstract class DomainTypeSerializerBase : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps an element tag to the concrete DomainType subclass that owns it. It is built lazily
		/// by ConstructDerivedClassesLookupTable and dropped by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a moniker tag to the concrete subclass that owns it. It is built lazily by
		/// ConstructDerivedClassMonikersLookupTable and dropped by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor
		/// <summary>
		/// DomainTypeSerializerBase Constructor
		/// </summary>
		protected DomainTypeSerializerBase()
		{
		}
		#endregion
		#region Reset
		/// <summary>
		/// Reset any Xml serialization state for this serializer.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes the next TryCreateInstance or TryCreateMonikerInstance
			// rebuild them from the current serializer directory.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion
		#region XmlTagName, MonikerTagName, MonikerAttributeName
		/// <summary>
		/// Xml element tag identifying this element.
		/// </summary>
		public override string XmlTagName
		{
			// This base has no tag of its own. The lookup tables skip empty tags, so no element
			// tag or moniker tag ever dispatches to this class itself.
			[DebuggerStepThrough] get { return string.Empty; }
		}

		/// <summary>
		/// MonikerTagName -- empty, since this base class has no moniker tag of its own
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough] get { return string.Empty; }
		}

		/// <summary>
		/// MonikerAttributeName -- empty, since this base class has no moniker attribute of its own
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough] get { return string.Empty; }
		}
		#endregion
		#region Read
		/// <summary>
		/// Read instance of DomainType and initialize them appropriately.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element to initialize with data from xml.</param>
		/// <param name="reader">Xml reader.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Whole elements are read only by the concrete subclass serializers. This base
			// contributes only through the attribute and child-element overrides they call.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Reads properties of an element from its attributes.
		/// </summary>
		/// <param name="serializationContext">Xml serialization context object.</param>
		/// <param name="element">Element whose properties are to be deserialized in.</param>
		/// <param name="reader">Xml reader object to read the serialized properties.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base attributes are read first. Every block below is skipped once the context
			// has failed, so the first error stops all later attributes.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			DomainType instanceOfDomainType = element as DomainType;
			Debug.Assert(instanceOfDomainType != null, "Expecting an instance of DomainType");

			if (!(serializationContext.Result.Failed)) // reading Namespace property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "namespace");

				// A missing attribute leaves the property at whatever value the element already
				// holds.
				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.Namespace = value;
					}
					else
					{
						// An unparseable value is reported and the property keeps its current
						// value. Reading goes on with the next attribute unless the report fails
						// the context.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"namespace", typeof(string), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading SerializationStyle property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "serializationStyle");

				if (stringToParse != null)
				{
					SerializationStyle value;
					// The text must parse as a SerializationStyle member. Otherwise it is reported
					// as ignored.
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.SerializationStyle = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"serializationStyle", typeof(SerializationStyle), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading Name property
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "name");

				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.Name = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"name", typeof(string), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading Description property (optional)
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "description");

				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.Description = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"description", typeof(string), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading DisplayName property (optional)
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "displayName");

				if (stringToParse != null)
				{
					string value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.DisplayName = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"displayName", typeof(string), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading IsDisplayNameTracking property (optional)
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isDisplayNameTracking");

				if (stringToParse != null)
				{
					TrackingEnum value;
					// The text must parse as a TrackingEnum member. Otherwise it is reported as
					// ignored.
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.IsDisplayNameTracking = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"isDisplayNameTracking", typeof(TrackingEnum), stringToParse);
					}
				}
			}
			if (!(serializationContext.Result.Failed)) // reading RequiresSerializationConversion property (optional)
			{
				string stringToParse = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "requiresSerializationConversion");

				if (stringToParse != null)
				{
					bool value;
					if (SerializationUtilities.TryGetValue(serializationContext, stringToParse, out value))
					{
						instanceOfDomainType.RequiresSerializationConversion = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"requiresSerializationConversion", typeof(bool), stringToParse);
					}
				}
			}
		}

		/// <summary>
		/// Reads role-players and embedded relationships from child elements.
		/// </summary>
		/// <param name="serializationContext">Xml serialization context object.</param>
		/// <param name="element">Element whose properties are to be deserialized in.</param>
		/// <param name="reader">Xml reader object to read the serialized properties.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
			DomainType instanceOfDomainType = element as DomainType;
			Debug.Assert(instanceOfDomainType != null, "Expecting an instance of DomainType!");

			// Child elements are read only when the context has not failed and the reader sits on
			// an element start.
			if (serializationContext.Result.Failed)
			{
				return;
			}
			if (reader.EOF || reader.NodeType != XmlNodeType.Element)
			{
				return;
			}
			
			ReadChildElements(serializationContext, instanceOfDomainType, reader);
			} // ReadElements

			private static void ReadChildElements(SerializationContext serializationContext, DomainType element, System.Xml.XmlReader reader)
			{
				if (serializationContext.Result.Failed)
				{
					return;
				}
				if (reader.EOF || reader.NodeType != XmlNodeType.Element)
				{
					return;
				}

				// Only a propertyGridEditor child is consumed here. Any other tag leaves the
				// reader where it is, so the subclass or caller can handle it.
				if (string.Compare(reader.LocalName, @"propertyGridEditor", StringComparison.CurrentCulture) == 0)
				{
					if (reader.IsEmptyElement)
					{
						// An empty propertyGridEditor element holds no reference, so it is passed
						// over without creating a link.
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// The reader steps into the wrapper, the content is read, and then the
						// reader skips past the rest of the wrapper. This order leaves the reader
						// on the wrapper's next sibling.
						SerializationUtilities.SkipToFirstChild(reader);

						ReadDomainTypeReferencesPropertyGridEditorInstance(serializationContext, element, reader);

						SerializationUtilities.Skip(reader);
					}
				}
		} // ReadChildElements

			private static void ReadDomainTypeReferencesPropertyGridEditorInstance(SerializationContext serializationContext, DomainType element, System.Xml.XmlReader reader)
			{
				// A DomainType holds at most one property-grid-editor link. If one already exists,
				// the whole entry is skipped rather than adding a second link.
				if ((DomainRoleInfo.GetElementLinks<DomainTypeReferencesPropertyGridEditor>(element, DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId)).Count > 0)
				{
					SerializationUtilities.Skip(reader);
					return;
				}

				// Each sibling inside the wrapper is tried in turn. The loop ends at the first one
				// that yields a link, or when the siblings run out, or when the context fails.
				while (!serializationContext.Result.Failed
					&& !reader.EOF
					&& reader.NodeType == XmlNodeType.Element)
				{
					// first, try the role player
                    DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(PropertyGridEditorBase.DomainClassId);
                    Debug.Assert(rolePlayerSerializer != null, "Cannot find serializer for PropertyGridEditor!");

					// The short form, a moniker to the editor, is tried first. A moniker produces
					// the link straight away, and the referenced element is resolved later.
					Moniker rolePlayerMonikerReference = rolePlayerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainTypeReferencesPropertyGridEditor.DomainClassId, element.Partition);
					if (rolePlayerMonikerReference != null)
					{
						// looking at monikerReference instance
						new DomainTypeReferencesPropertyGridEditor(element.Partition, new RoleAssignment(DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId, element), new RoleAssignment(DomainTypeReferencesPropertyGridEditor.PropertyGridEditorDomainRoleId, rolePlayerMonikerReference));
						SerializationUtilities.Skip(reader);
						return;
					}
				
					// next attempt to create a relationship instance. This is only during serialization support of the SetAsParent command to allow
					// parent relationships to be serialized in their short form.
					System.Type linkInstanceType = typeof(DomainTypeReferencesPropertyGridEditor);
					
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(DomainTypeReferencesPropertyGridEditor.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, "Cannot find serializer for DomainTypeReferencesPropertyGridEditor!");

					// If no moniker matched, the full relationship form is tried as the second
					// option.
					DomainTypeReferencesPropertyGridEditor link = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainTypeReferencesPropertyGridEditor;
					if (link != null)				
					{
						// A link of exactly the base relationship type written in full form is
						// reported as unexpected, because that type is normally written in short
						// form. Reading still goes on.
						if (link.GetType() == linkInstanceType)
						{
							// Expecting a shortform relationship at Element.
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingShortFormRelationship(serializationContext, reader, typeof(DomainTypeReferencesPropertyGridEditor));
						}

						// The DomainType end of the link is set here, before the link's own
						// serializer reads the rest of it.
						DomainRoleInfo.SetRolePlayer(link, DomainTypeReferencesPropertyGridEditor.DomainTypeDomainRoleId, element);

						// continue to deserialize embedded relationship elements
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(serializer != null, @"Cannot find serializer for " + link.GetDomainClass().Name + @"!");
						// The link serializer reads the remaining content of the link, including
						// the editor end.
						serializer.Read(serializationContext, link, reader);
						return;
					}

					// An element that matches neither form is skipped, and the loop moves to the
					// next sibling.
					SerializationUtilities.Skip(reader);
				}
			}

		/// <summary>
		/// Returns an instance of DomainType to deserialize to.
		/// </summary>
		/// <param name="serializationContext">Xml serialization context object.</param>
		/// <param name="reader">Xml reader object to read the serialized instance.</param>
		/// <param name="partition">Partition to create element in.</param>
		/// <returns>An instance of DomainType.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition )
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new ArgumentNullException(@"serializationContext");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new ArgumentNullException(@"reader");
			}
			
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new ArgumentNullException(@"partition");
			}

			ModelElement element = null;
			if (serializationContext.Result.Failed)
			{
				return null;
			}
			if (reader.EOF || reader.NodeType != XmlNodeType.Element)
			{
				return null;
			}

			// The element's local name selects the concrete subclass. Namespaces play no part in
			// this lookup.
			string elementTag = reader.LocalName;

			// Construct the derivedClasses on demand, no one should call another method
			// while deriving a subclass of DslSerializer.

			if (derivedClasses == null)
			{
				// The table is built once and reused until Reset is called.
				ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
			}
			
			Debug.Assert(derivedClasses != null);

			DomainClassInfo derivedClassInfo = null;
			// An unknown tag yields null without moving the reader, so the caller can try other
			// serializers on the same element.
			if (derivedClasses.TryGetValue(elementTag, out derivedClassInfo) && derivedClassInfo != null)
			{
				DomainTypeSerializerBase typeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DomainTypeSerializerBase;
				Debug.Assert(typeSerializer != null, @"Cannot find serializer for " + derivedClassInfo.Name + @"!");
				// The concrete subclass serializer creates the element. The CreateInstance of this
				// base is never reached this way.
				element = typeSerializer.CreateInstance(serializationContext, reader, partition);
			}

			return element;
		} // TryCreateInstance


		/// <summary>
		/// Creates an instance of <see cref="DomainType"/>. This method should never be called because this
		/// serializer is marked as IsLinkInstanceType=True, and this method is only used when the link type
		/// attempts to create an instance.
		/// </summary>
		/// <param name="serializationContext">Xml serialization context object.</param>
		/// <param name="reader">Xml reader object to read the serialized instance.</param>
		/// <param name="partition">Partition object in which the instance is to be created.</param>
		/// <returns>An instance of new <see cref="DomainType"/> element.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// This class is abstract in the model, so instances come only from subclass
			// serializers through TryCreateInstance.
			throw new NotSupportedException();
		}
		#region Support for dynamic serializer determination

		/// <summary>
		/// Constructs the lookup table of xml tag names to derived serializers' DomainClassInfo.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);

			// Tags are compared with the current culture's comparer. The moniker table uses the
			// same comparer.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			// Important note, we cannot use type.IsAssignableFrom(derivedClass.ImplementationClass),
			// because domain types do not implement the serialization at all
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(DomainTypeBase.DomainClassId);
			Debug.Assert(rootDomainClass != null, @"Cannot find DomainClassInfo for ModelRoot!");
			
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					// Abstract subclasses are left out because no element of their type can be
					// created.
					Type implType = derivedClass.ImplementationClass;
					if (!implType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two subclasses with the same tag are a model error.
								// Dictionary.Add throws ArgumentException on the duplicate even
								// when the assert is compiled out.
								Debug.Assert(!derivedClasses.ContainsKey(tagName));
								derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region TryCreateMonikerInstance
		/// <summary>
		/// Returns an instance of <see cref="Moniker"/> for a given monikerized link representation.
		/// </summary>
		/// <param name="serializationContext">Xml deserialization context object.</param>
		/// <param name="reader">Xml reader object from which to get the serialized data.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer of the link. This is needed to create <see cref="Moniker"/>.</param>
		/// <param name="relDomainClassId">Id of the link.</param>
		/// <param name="partition">Partition in which <see cref="Moniker"/> is to be created.</param>
		/// <returns>An instance of <see cref="Moniker"/>.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition )
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new System.ArgumentNullException(@"serializationContext");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new System.ArgumentNullException(@"reader");
			}
			
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new System.ArgumentNullException(@"sourceRolePlayer");
			}
			
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new System.ArgumentNullException(@"partition");
			}

			Moniker monikerInstance = null;
			if (serializationContext.Result.Failed)
			{
				return null;
			}
			if (reader.EOF || reader.NodeType != XmlNodeType.Element)
			{
				return null;
			}

			// The local name selects which subclass's moniker format applies.
			string elementTag = reader.LocalName;

			// Construct the derivedClassMonikers on demand, no one should call another method
			// while deriving a subclass of DslSerializer.

			if (derivedClassMonikers == null)
			{
				ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
			}

			Debug.Assert(derivedClassMonikers != null);

			DomainClassInfo derivedClassInfo = null;
			// An unknown moniker tag yields null, so the caller can treat the element as something
			// other than a moniker.
			if (derivedClassMonikers.TryGetValue(elementTag, out derivedClassInfo) && derivedClassInfo != null)
			{
				DomainTypeSerializerBase typeSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as DomainTypeSerializerBase;
				Debug.Assert(typeSerializer != null, @"Cannot find serializer for " + derivedClassInfo.Name + @"!");
				monikerInstance = typeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
			}

			return monikerInstance;
		} // TryCreateMonikerInstance


		/// <summary>
		/// Creates an instance of <see cref="Moniker"/> for this element. This method should never be called because this
		/// serializer is IsLinkInstanceType=True, and this method is only used when the link type attempts to create
		/// an instance.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">Xml reader.</param>
		/// <param name="sourceRolePlayer">Source RolePlayer.</param>
		/// <param name="relDomainClassId">Id of the link being deserialized.</param>
		/// <param name="partition">Partition in which Moniker is to be created.</param>
		/// <returns>An instance of Moniker with Class code set for this type.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The moniker attribute is read from the element under the reader, not from the source
			// role player. The role player is passed only for context.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// A missing or empty moniker is reported and yields null, so no link is created for
			// it.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			
			DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(relDomainClassId) as DomainRelationshipXmlSerializer;
			Debug.Assert(relSerializer != null, @"Cannot find serializer for DomainRelationship with Id "+relDomainClassId+"!");

			// The reference is typed as DomainTypeBase, so a moniker here may resolve to any
			// DomainType subclass.
			Moniker monikerReference = relSerializer.MonikerizeReference(serializationContext, sourceRolePlayer, DomainTypeBase.DomainClassId, monikerValue, partition.Store);
			// The file location, line and column are kept on the moniker so that a later
			// resolution failure can point to the source. Line and column are set only when the
			// reader tracks line information.
			monikerReference.Location = serializationContext.Location;
			IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
			if (xmlLineInfo != null)
			{
				monikerReference.Line = xmlLineInfo.LineNumber;
				monikerReference.Column = xmlLineInfo.LinePosition;
			}
			return monikerReference;
			}

			#region Support for dynamic serializer determination

		/// <summary>
		/// Constructs the lookup table of xml tag names to derived serializers' DomainClassInfo.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);

			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Important note, we cannot use type.IsAssignableFrom(derivedClass.ImplementationClass),
			// because domain types do not implement the serialization at all
			DomainClassInfo rootDomainClass = domainDataDirectory.GetDomainClass(DomainTypeBase.DomainClassId);
			Debug.Assert(rootDomainClass != null, @"Cannot find DomainClassInfo for ModelRoot!");

			// Unlike the element table, abstract subclasses are not filtered out here, because a
			// moniker only names an existing element and does not create one.
			ReadOnlyCollection<DomainClassInfo> allDescendants = rootDomainClass.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							// Dictionary.Add throws ArgumentException on a duplicate moniker tag,
							// even without the assert.
							Debug.Assert(!derivedClassMonikers.ContainsKey(tagName));
							derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#region WriteMoniker, Write
			/// <summary>
			/// Write a Moniker instance representing this instance of DomainType.
			/// </summary>
			/// <param name="serializationContext">Xml serialization context object.</param>
			/// <param name="element">Element to create a moniker for.</param>
			/// <param name="writer">Xml writer object for writing the element.</param>
			/// <param name="sourceRolePlayer">SourceRolePlayer of the DomainRelationship being serialized.</param>
			/// <param name="relSerializer">Instance of DomainRelationshipXmlSerializer for the relationship being serialized.</param>
			public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
			{
				// A DomainType cannot be written as a moniker. The request is reported as an error
				// and nothing is written.
				TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DomainType");
				return;
			}
	
			/// <summary>
			/// Write an instance of DomainType to XML.
			/// </summary>
			/// <param name="serializationContext">Xml serialization context object.</param>
			/// <param name="element">Element to serialize.</param>
			/// <param name="writer">Xml writer object for writing the element.</param>
			/// <param name="rootElementSettings">Root Element's Settings for writing the Schema Definition file, This will be null if none is needed.</param>
			public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
			{
				// Whole elements are written only by the concrete subclass serializers.
				throw new NotSupportedException();
			}

			/// <summary>
			/// Write properties as well as child elements (including embedded Relationship instances).
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element whose properties are being serialized.</param>
			/// <param name="writer">Xml writer.</param>
			protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
			{
				// The base attributes are written first. Each block below is skipped once the
				// context has failed.
				base.WritePropertiesAsAttributes(serializationContext, element, writer);
				DomainType instanceOfDomainType = element as DomainType;
				Debug.Assert(instanceOfDomainType != null, @"Expecting an instance of DomainType");

				if (!(serializationContext.Result.Failed)) // writing Namespace property
				{
					string value = instanceOfDomainType.Namespace;


					if (!(serializationContext.Result.Failed))
					{
						// A null namespace is never written. The value "DslEditor.Model" is
						// written only when the context asks for default values.
						if (value != null && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, @"DslEditor.Model") != 0))
						{
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "namespace", value);
						}
					}
				}
				if (!(serializationContext.Result.Failed)) // writing SerializationStyle property
				{
					SerializationStyle value = instanceOfDomainType.SerializationStyle;
					string convertedValue = SerializationUtilities.GetString(serializationContext, value);

					if (!(serializationContext.Result.Failed))
					{
						// "Normal" is left out unless the context asks for default values, so an
						// absent attribute reads back with that default.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(convertedValue, @"Normal") != 0)
						{
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializationStyle", convertedValue);
						}
					}
				}
				if (!(serializationContext.Result.Failed)) // writing Name property
				{
					string value = instanceOfDomainType.Name;


					if (!(serializationContext.Result.Failed))
					{
						// The name is written on every pass, even when it is empty.
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "name", value);
					}
				}
				if (!(serializationContext.Result.Failed)) // writing Description property (optional)
				{
					string value = instanceOfDomainType.Description;


					if (!(serializationContext.Result.Failed))
					{
						// An empty or null description is left out entirely.
						if (!string.IsNullOrEmpty(value))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "description", value);
					}
				}
				if (!(serializationContext.Result.Failed)) // writing DisplayName property (optional)
				{
					string value = instanceOfDomainType.DisplayName;


					if (!(serializationContext.Result.Failed))
					{
						// An empty or null display name is left out entirely.
						if (!string.IsNullOrEmpty(value))
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "displayName", value);
					}
				}
				if (!(serializationContext.Result.Failed)) // writing IsDisplayNameTracking property (optional)
				{
					TrackingEnum value = instanceOfDomainType.IsDisplayNameTracking;
					string convertedValue = SerializationUtilities.GetString(serializationContext, value);

					if (!(serializationContext.Result.Failed))
					{
						// The tracking value is written on every pass, whether or not it is the
						// default.
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isDisplayNameTracking", convertedValue);
					}
				}
				if (!(serializationContext.Result.Failed)) // writing RequiresSerializationConversion property (optional)
				{
					bool value = instanceOfDomainType.RequiresSerializationConversion;
					string convertedValue = SerializationUtilities.GetString(serializationContext, value);

					if (!(serializationContext.Result.Failed))
					{
						// "false" is left out unless the context asks for default values.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(convertedValue, @"false") != 0)
						{
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "requiresSerializationConversion", convertedValue);
						}
					}
				}
			} // WritePropertiesAsAttributes

			/// <summary>
			/// Write nested child elements.
			/// </summary>
			/// <param name="serializationContext">Serialization context.</param>
			/// <param name="element">Element whose properties are being serialized.</param>
			/// <param name="writer">Xml writer.</param>
			protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
			{
				base.WriteElements(serializationContext, element, writer);
				DomainType instanceOfDomainType = element as DomainType;
				Debug.Assert(instanceOfDomainType != null, @"Expecting an instance of DomainType!");

				if (serializationContext.Result.Failed)
				{
					return;
				}

				// Subclass child elements come from the base call above, before the
				// propertyGridEditor wrapper is written.
				WriteChildElements(serializationContext, instanceOfDomainType, writer);
			} // WriteElements

			private static void WriteChildElements(SerializationContext serializationContext, DomainType element, XmlWriter writer)
			{
				WriteDomainTypeReferencesPropertyGridEditor(serializationContext, element, writer);
			} // WriteChildElements

			private static void WriteDomainTypeReferencesPropertyGridEditor(SerializationContext serializationContext, DomainType element, XmlWriter writer)
			{
				// GetLinkToPropertyGridEditor returns the instance or null
				DomainTypeReferencesPropertyGridEditor linkInstance = DomainTypeReferencesPropertyGridEditor.GetLinkToPropertyGridEditor(element);
				// With no link, no propertyGridEditor wrapper is written. On reading, a missing
				// wrapper leaves the element without a link.
				if (!(serializationContext.Result.Failed) && linkInstance != null)
				{
					DomainRelationshipXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(DomainTypeReferencesPropertyGridEditor.DomainClassId) as DomainRelationshipXmlSerializer;
					Debug.Assert(relSerializer != null, @"Cannot find serializer for DomainTypeReferencesPropertyGridEditor!");

					writer.WriteStartElement(@"propertyGridEditor");

					Type linkInstanceType = typeof(DomainTypeReferencesPropertyGridEditor);
					// A link of a derived relationship type is written in full by its own
					// serializer, so the reader takes the full-form path.
					if (linkInstance.GetType() != linkInstanceType)
					{
						// handle derived links
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkInstance.GetDomainClass().Id);
						Debug.Assert(serializer != null, @"Cannot find serializer for " + linkInstance.GetDomainClass().Name + @"!");
						serializer.Write(serializationContext, linkInstance, writer);
					}
					else
					{
						// otherwise, embed the RolePlayer
						ModelElement rolePlayer = linkInstance.PropertyGridEditor;
						DomainClassXmlSerializer rolePlayerSerializer = serializationContext.Directory.GetSerializer(rolePlayer.GetDomainClass().Id);
						Debug.Assert(rolePlayerSerializer != null, @"Cannot find serializer for " + rolePlayer.GetDomainClass().Name + @"!");
                        
						// A link of exactly the base type is written as a moniker to the editor,
						// which is the short form that the reader tries first.
						rolePlayerSerializer.WriteMoniker(serializationContext, rolePlayer, writer, element, relSerializer);
					} //if linkInstance
					// The wrapper is closed on both paths, so the reader can always skip past it
					// after the content.
					writer.WriteEndElement();
				}
		} // WriteDomainTypeReferencesPropertyGridEditor

		#endregion
		#region CalculateQualifiedName, GetElementByQualifiedName, GetMonikerQualifier

		/// <summary>
		/// Calculates moniker qualified name and qualifier of an instance of DomainType.
		/// </summary>
		/// <param name="directory">An instance of <see cref="Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory"/>.</param>
		/// <param name="element">Element for which moniker qualified name is to be calculated.</param>
		/// <returns>Qualified name of this element.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}

			DomainType instanceOfDomainType = element as DomainType;
			Debug.Assert(instanceOfDomainType != null, @"Expecting an instance of DomainType!");
			// The name is placed under the parent's qualified name. For example, Name "Order"
			// under a parent whose name is "Sales" gives "/Sales/Order".
			string qualifiedName = instanceOfDomainType.Name;
			string parentQualifiedName = null;

			ModelElement metaModel = instanceOfDomainType.MetaModel;
			if (metaModel != null)
			{
				DomainClassXmlSerializer parentSerializer = directory.GetSerializer(metaModel.GetDomainClass().Id);
				Debug.Assert(parentSerializer != null, @"Cannot find serializer for " + metaModel.GetDomainClass().Name + @"!");
				parentQualifiedName = parentSerializer.CalculateQualifiedName(directory, metaModel);
			}

			// With no MetaModel, or an empty parent name, the result is rooted directly, for
			// example "/Order".
			if (string.IsNullOrEmpty(parentQualifiedName))
			{
				return string.Format(CultureInfo.CurrentCulture, @"/{0}", qualifiedName);
			}
			else if (SimpleMonikerResolver.IsFullyQualified(parentQualifiedName))
			{
				// A fully qualified parent name is used as it stands, and only "/" and the name
				// are appended.
				return string.Format(CultureInfo.CurrentCulture, @"{0}/{1}", parentQualifiedName, qualifiedName);
			}
			else
			{
				// A parent name that is not fully qualified gets a leading "/", so the result is
				// always fully qualified.
				return string.Format(CultureInfo.CurrentCulture, @"/{0}/{1}", parentQualifiedName, qualifiedName);
			}
		}


		/// <summary>
		/// Returns Moniker qualifier for this instance. This is specified in GAX as a property called MonikerPrefixQualifier on DomainClass node.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new ArgumentNullException(@"directory");
			}

			Debug.Assert(element != null);
			if (element == null)
			{
				throw new ArgumentNullException(@"element");
			}

			DomainType instanceOfDomainType = element as DomainType;
			Debug.Assert(instanceOfDomainType != null, @"Expecting an instance of DomainType!");

			// The qualifier is taken from the owning MetaModel, so every type under one MetaModel
			// shares the same qualifier.
			ModelElement metaModel = instanceOfDomainType.MetaModel;
			if (metaModel != null)
			{
				DomainClassXmlSerializer serializer = directory.GetSerializer(metaModel.GetDomainClass().Id);
				Debug.Assert(serializer != null, @"Cannot find serializer for " + metaModel.GetDomainClass().Name + @"!");
				return serializer.GetMonikerQualifier(directory, metaModel);
			}

			// With no MetaModel the qualifier is empty.
			return string.Empty;
		} // GetMonikerQualifier



		#endregion
	}
	#endregion
}
