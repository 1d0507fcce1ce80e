/*
 * Reads and writes a SerializationModel element as XML, including its serializedIdAttributeName
 * attribute and its two wrapper sections, serializedDomainModel and children. Reading runs Read,
 * then the attribute pass, then ReadElements, which hands each recognized wrapper to a
 * relationship reader that creates links and delegates to serializers fetched from the context
 * directory. Writing mirrors this order: start tag, Id, attributes, extensions, then the child
 * links inside their wrappers. Two tag-name lookup tables for derived classes are built lazily on
 * first use, shared by every later call, and dropped by Reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region Base serializer class
	/// <summary>
	/// Base Xml serializer class for domain class SerializationModel.
	/// </summary>
	public abstract class SerializationModelSerializerBase : DomainClassXmlSerializer
	{
		/// <summary>
		/// Maps the XML tag name of each non-abstract descendant of SerializationModelBase to its
		/// class info; null until TryCreateInstance first meets a tag other than this serializer's
		/// own.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps each descendant's moniker tag name to its class info; null until
		/// TryCreateMonikerInstance first meets a tag other than serializationModelMoniker.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		///<summary>
		/// SerializationModelSerializerBase Constructor
		///</summary>
		protected SerializationModelSerializerBase()
			: base()
		{
		}
		/// <summary>
		/// SerializationModelSerializerBase.Reset() implementation.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes the next lookup rebuild them from the current directory
			// rather than keep entries from an earlier one.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		/// <summary>
		/// SerializationModelSerializerBase.XmlTagName implementation.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				// TryCreateInstance and Write both use this name, so the reader only accepts what
				// Write produced under the same tag.
				return "serializationModel";
			}
		}
		/// <summary>
		/// SerializationModelSerializerBase.MonikerTagName implementation.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// WriteMoniker emits this tag and TryCreateMonikerInstance matches against it, so
				// the two stay in step.
				return "serializationModelMoniker";
			}
		}
		/// <summary>
		/// SerializationModelSerializerBase.MonikerAttributeName implementation.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				// The same attribute name holds the element's Guid in both full elements and
				// monikers.
				return "Id";
			}
		}
		#region Deserialization Methods
		/// <summary>
		/// SerializationModelSerializerBase.Read(...) implementation.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Parameters validation
			Debug.Assert(serializationContext != null);
			// Each Debug.Assert only fires in debug builds; the throw that follows it enforces the
			// same rule in release builds.
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			#endregion
			//  Read attributes owned by the element.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// After an attribute failure the whole element, children included, is skipped so the
			// reader stays aligned for the caller.
			if (serializationContext.Result.Failed)
			{
				SerializationUtilities.Skip(reader);
				return;
			}

			//  If we are here, then we have an element.  If element is empty then we're done.
			if (reader.IsEmptyElement)
			{
				// An empty element has no children to read, so skipping it finishes the element.
				SerializationUtilities.Skip(reader);
				return;
			}
			//  Skip to the first child node, whatever it is.
			SerializationUtilities.SkipToFirstChild(reader);
			//  Read child XML; may read zero or more elements.
			LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
			// ReadElements stops at the first tag it does not recognize; the body below reports
			// that tag and skips it, and the loop then resumes with the next sibling, so unknown
			// tags are dropped while recognized ones are still read.
			while ((!serializationContext.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
			{
				this.ReadElements(serializationContext, element, reader);
				if ((!serializationContext.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
				{
					// Reached only when ReadElements returned while still on an element, which
					// means ReadChildElements hit its default branch.
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader);
				}
			}
			//  Skip the reader beyond us.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// SerializationModelSerializerBase.ReadPropertiesFromAttributes(...) implementation.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base pass runs first; this override then reads only the single attribute this
			// class adds.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			{
				// An element of the wrong type trips the assert in debug builds; in release,
				// manualElement would be null when the attribute is assigned.
				SerializationModel manualElement = element as SerializationModel;
				Debug.Assert(manualElement != null, "Expecting an instance of SerializationModel");
				if (!serializationContext.Result.Failed)
				{
					string propertyValue;
					#region SerializedIdAttributeName
					propertyValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext,
						element, reader, "serializedIdAttributeName");
					// A missing attribute leaves SerializedIdAttributeName at whatever value the
					// element already has.
					if (propertyValue != null)
					{
						String typedPropertyValue;
						if (SerializationUtilities.TryGetValue<String>(serializationContext, propertyValue, out typedPropertyValue))
						{
							manualElement.SerializedIdAttributeName = typedPropertyValue;
						}
						else
						{
							// A value that cannot be converted is reported and ignored rather than
							// failing the read.
							TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(
								serializationContext, reader,
								"serializedIdAttributeName", typeof(string), propertyValue);
						}
					}
					#endregion
				}
			}
		}
		/// <summary>
		/// SerializationModelSerializerBase.ReadElements(...) implementation.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// The base pass may consume elements of its own, so the reader position is checked
			// again before this class reads its children.
			base.ReadElements(serializationContext, element, reader);
			SerializationModel manualElement = element as SerializationModel;
			Debug.Assert(manualElement != null, "Expecting an instance of SerializationModel!");
			if (serializationContext.Result.Failed || (reader.EOF || (reader.NodeType != XmlNodeType.Element)))
			{
				return;
			}
			// A static helper is used because it needs only the typed element and the reader, not
			// serializer state.
			SerializationModelSerializerBase.ReadChildElements(serializationContext, manualElement, reader);
		}
		private static void ReadChildElements(SerializationContext context, SerializationModel element, XmlReader reader)
		{
			// Each pass consumes one wrapper element, so wrappers may appear in any order and more
			// than once.
			while((!context.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
			{
				switch(reader.LocalName)
				{
					case "serializedDomainModel":
						if (!reader.IsEmptyElement)
						{
							// For a non-empty wrapper the reader moves onto its first child, the
							// relationship reader consumes what it handles, and Skip then moves
							// past the rest of the wrapper.
							SerializationUtilities.SkipToFirstChild(reader);
							SerializationModelSerializerBase.ReadSerializationModelHasSerializedDomainModelInstance(context, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							// An empty wrapper carries no link, so it is skipped.
							SerializationUtilities.Skip(reader);
						}	
					break;
					case "children":
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);
							SerializationModelSerializerBase.ReadSerializationModelHasChildrenInstances(context, element, reader);
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}	
					break;
					// Returning here leaves the reader on the unknown tag, where Read reports it
					// as unexpected and skips it.
					default:
						// Unrecognized element ... break.
						// Unknown elements should be skipped at the end of this method by the base class
					return;
				}
			}
		}
		/// <summary>
		/// Reads at most one SerializedDomainModel, because the relationship allows one. It skips
		/// unrecognized child tags until either a link element or a bare SerializedDomainModel
		/// element is found, then reads it and returns, leaving any later siblings for the caller's
		/// Skip.
		/// </summary>
		private static void ReadSerializationModelHasSerializedDomainModelInstance(SerializationContext context, SerializationModel element, XmlReader reader)
		{
			// When the model already has a link, the current child element is skipped without
			// reading it, so a second link is never created.
			if (!(DomainRoleInfo.GetElementLinks<SerializationModelHasSerializedDomainModel>(element, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId).Count > 0))
			{
				DomainClassXmlSerializer serializer;
				while ((!context.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
				{
					serializer = context.Directory.GetSerializer(SerializationModelHasSerializedDomainModel.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for SerializationModelHasSerializedDomainModel!");
					// TryCreateInstance returns null when the current tag is not a link tag, and
					// the next form is tried.
					SerializationModelHasSerializedDomainModel link = serializer.TryCreateInstance(context, reader, element.Partition) as SerializationModelHasSerializedDomainModel;
					if (link != null)
					{
						// We're expecting the <serializedDomainModel> XML to be of the form <serializedDomainModel>*, but we also support full-form serialization
						// (where the relationship previously wasn't embedded).
						DomainRoleInfo.SetRolePlayer(link, SerializationModelHasSerializedDomainModel.SerializationModelDomainRoleId, element);
						serializer = context.Directory.GetSerializer(link.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
						serializer.Read(context, link, reader);
						return;
					}
					// Fallback form: the domain model element sits directly inside the wrapper
					// with no link element around it.
					serializer = context.Directory.GetSerializer(SerializedDomainModel.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for SerializedDomainModel!");
					SerializedDomainModel instance = serializer.TryCreateInstance(context, reader, element.Partition) as SerializedDomainModel;
					if (instance != null)
					{
						// We should only get this case if someone explictly xml-serialized a SerializationModelHasSerializedDomainModel link domain relationship.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(context, reader, typeof(SerializationModelHasSerializedDomainModel));
						// Assigning the property creates the link implicitly, unlike the link
						// form, where the link element is created first.
						element.SerializedDomainModel = instance;
						serializer = context.Directory.GetSerializer(instance.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
						serializer.Read(context, instance, reader);
						return;
					}


					// Skip incorrect element.
					SerializationUtilities.Skip(reader);
				}
			}
			else
			{
				SerializationUtilities.Skip(reader);
			}
		}
		/// <summary>
		/// Reads every child inside the children wrapper, accepting both the link form and bare
		/// SerializationClass elements. Unlike the single-valued reader it continues after each
		/// success, so all children are read; tags matching neither form are skipped one at a time.
		/// </summary>
		private static void ReadSerializationModelHasChildrenInstances(SerializationContext context, SerializationModel element, XmlReader reader)
		{
			DomainClassXmlSerializer serializer;
			while ((!context.Result.Failed) && (!reader.EOF && (reader.NodeType == XmlNodeType.Element)))
			{
				serializer = context.Directory.GetSerializer(SerializationModelHasChildren.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for SerializationModelHasChildren!");
				SerializationModelHasChildren link = serializer.TryCreateInstance(context, reader, element.Partition) as SerializationModelHasChildren;
				if (link != null)
				{
					// We're expecting the <children> XML to be of the form <children><link><subElement>...</subElement></link>*</children>, but we also support full-form serialization
					// (where the relationship doesn't appear) i.e. <children><subElement>...</subElement></children>.  If we found the new version ... what we've done here ...skip to the 
					// next element.
					DomainRoleInfo.SetRolePlayer(link, SerializationModelHasChildren.SerializationModelDomainRoleId, element);
					// The serializer is looked up by the link's actual domain class, so a link of
					// a derived relationship type is read by its own serializer.
					serializer = context.Directory.GetSerializer(link.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
					serializer.Read(context, link, reader);
					continue;
				}

				serializer = context.Directory.GetSerializer(SerializationClass.DomainClassId);
				Debug.Assert(serializer != null, "Cannot find serializer for SerializationClass!");
				SerializationClass instance = serializer.TryCreateInstance(context, reader, element.Partition) as SerializationClass;
				if (instance != null)
				{
					// We should only get this case if someone explictly xml-serialized a SerializationModelHasChildren link domain relationship.
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(context, reader, typeof(SerializationModelHasChildren));
					// Adding to Children creates the SerializationModelHasChildren link for a
					// child given without its link element.
					element.Children.Add(instance);
					serializer = context.Directory.GetSerializer(instance.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializer.Read(context, instance, reader);
					continue;
				}


				// Skip incorrect element.
				SerializationUtilities.Skip(reader);
			}
		}
        #endregion
        #region Creational methods
		/// <summary>
		/// SerializationModelSerializerBase.TryCreateInstance(...) implementation.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			#region Parameters validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			ModelElement createdElement = null;

			if ((!serializationContext.Result.Failed) && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))
			{
				string localName = reader.LocalName;
				// A tag equal to this class's own name creates a SerializationModel here; any
				// other tag is looked up among the derived classes.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					createdElement = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					if (this.derivedClasses == null)
					{
						// The table is built once and then reused by later calls until Reset
						// clears it.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);
					DomainClassInfo classInfo = null;
					// An unknown tag leaves createdElement null, which callers such as the
					// relationship readers treat as "not this kind of element".
					if ((this.derivedClasses.TryGetValue(localName, out classInfo)) && (classInfo != null))
					{
						SerializationModelSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SerializationModelSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
						// The derived class's own serializer is asked to create the element, so
						// its own CreateInstance determines the element that is built.
						createdElement = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return createdElement;
		}
		/// <summary>
		/// SerializationModelSerializerBase.CreateInstance(...) implementation.
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The Id attribute becomes the element's Guid, so references made by monikers resolve
			// to it.
			string id = reader.GetAttribute("Id");
			Guid guidId;
			ModelElement element;
			try
			{
				if (String.IsNullOrEmpty(id))
				{
					// A missing or empty Id still produces an element, with a fresh Guid, and
					// MissingId reports the replacement.
					guidId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, guidId);
				}
				else
				{
					// Guid's constructor accepts the common text forms; text it cannot parse
					// raises FormatException, and that is caught below.
					guidId = new Guid(id);
				}
				element = new SerializationModel(partition,
					new PropertyAssignment(ElementFactory.IdPropertyAssignment, guidId));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				// A bad Id yields null rather than an exception, so the caller sees the same
				// result as for an unrecognized tag.
				element = null;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				element = null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), id);
				element = null;
			}
			return element;
		}
		/// <summary>
		/// This method computes the lookup table mapping the derived classes xml tag name to there
		/// class infos.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Keys are compared with the current culture, the same comparison TryCreateInstance
			// uses against XmlTagName.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(SerializationModelBase.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants includes every level of subclass, so grandchildren of
			// SerializationModelBase get entries too.
			ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;
			if (derivedClasses != null)
			{
				foreach(DomainClassInfo derivedClass in derivedClasses)
				{
					Type type = derivedClass.ImplementationClass;
					// Abstract classes are left out because no instance of them can be created
					// from XML.
					if (!type.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string derivedXmlTagName = serializer.XmlTagName;
							if (!String.IsNullOrEmpty(derivedXmlTagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlTagName));
								// Dictionary.Add throws ArgumentException on a duplicate key, so
								// two descendants sharing a tag name stop the table build in
								// release builds as well as tripping the assert in debug builds.
								this.derivedClasses.Add(derivedXmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Monikers methods
		/// <summary>
		/// SerializationModelSerializerBase.TryCreateMonikerInstance(...) implementation.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Parameters validation
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			#endregion
			Moniker createdMoniker = null;
			// Monikers follow the same dispatch as TryCreateInstance: own tag first, then the
			// lazily built derived table; an unknown tag yields null.
			if ((!serializationContext.Result.Failed) && (!reader.EOF && (reader.NodeType == System.Xml.XmlNodeType.Element)))
			{
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					createdMoniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						// This table is kept apart from derivedClasses because monikers use a
						// different tag name per class.
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);
					// We have the tag name for a derived class, find it in the lookup table.
					DomainClassInfo classInfo;
					if ((this.derivedClassMonikers.TryGetValue(localName, out classInfo)) && (classInfo != null))
					{
						SerializationModelSerializerBase serializer = serializationContext.Directory.GetSerializer(classInfo.Id) as SerializationModelSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + classInfo.Name + "!");
						createdMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return createdMoniker;
		}
		/// <summary>
		/// SerializationModelSerializerBase.CreateMonikerInstance(...) implementation.
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// The Guid text is read from the moniker's Id attribute; sourceRolePlayer is passed
			// only as the element that owns the reference.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (String.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			try
			{
				// Parsing and reformatting the Guid normalizes the key, so a value written in a
				// different accepted form, such as 32 digits without hyphens, becomes the
				// hyphenated "D" form that CalculateQualifiedName produces for the target, and the
				// two keys match.
				Guid guidValue = new Guid(monikerValue);
				monikerValue = guidValue.ToString("D", CultureInfo.CurrentCulture);
				// The key pairs the normalized Guid with the relationship id and
				// SerializationModelBase's class id, and is resolved against elements later rather
				// than at once.
				Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, SerializationModelBase.DomainClassId, partition.Store), partition.Store);
				moniker.Location = serializationContext.Location;
				// Set the line & column number for the Moniker so that we can resolve it when we do deferred fixup
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if (lineInfo != null)
				{
					// Recording the source position lets a moniker that fails to resolve during
					// later fixup be reported at its place in the file.
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerValue);
				return null;
			}
		}
		/// <summary>
		/// This method computes the lookup table mapping the derived classes moniker tag names to
		/// their domain class infos.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			// Unlike the element table, abstract descendants are not filtered out here.
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(SerializationModelBase.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedClasses = classInfo.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (DomainClassInfo derivedClass in derivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string derivedMonikerTagName = serializer.MonikerTagName;
						if (!String.IsNullOrEmpty(derivedMonikerTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, derivedClass);
						}
					}
				}
			}
		}
		/// <summary>
		/// SerializationModelSerializerBase.WriteMoniker(...) named writeMoniker implementation.
		/// </summary>
		public override void WriteMoniker(SerializationContext serializationContext,
			ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
		{
			#region Parameters validation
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
			#endregion
			// The moniker value is the target's Guid in "D" format, the form CreateMonikerInstance
			// normalizes incoming values to.
			string monikerValue = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(monikerValue));
			// The output is an empty moniker element whose only content is the Id attribute.
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerValue);
			writer.WriteEndElement();
		}
		#endregion
		#region Serialization Method
		/// <summary>
		/// SerializationModelSerializerBase.Write(...) implementation.
		/// </summary>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			//  Validate arguments.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			//  Write the opening of the element.
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// Version.ToString(4) requires all four version components to be defined; a version
			// with fewer components, such as 1.0, makes it throw ArgumentException.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			//  Write the element identifier.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			//  Write attributes owned by the element.
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only when settings are supplied, that is, for root
				// elements.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			//  Write nested XML elements.
			if (!serializationContext.Result.Failed)
			{
				// The writer still closes the element after a failure, so the start and end tags
				// stay balanced.
				this.WriteElements(serializationContext, element, writer);
			}

			//  Write the closing of the element.
			writer.WriteEndElement();
		}
		/// <summary>
		/// SerializationModelSerializerBase.WritePropertiesAsAttributes(...) implementation.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			{
				SerializationModel manualElement = element as SerializationModel;
				Debug.Assert(manualElement != null, "Expecting an instance of SerializationModel");
				// The failure flag is read again after the property getter, so a failure recorded
				// while reading the value stops the write.
				bool contextFailed = serializationContext.Result.Failed;
				if (!contextFailed)
				{
					#region SerializedIdAttributeName
					string value = manualElement.SerializedIdAttributeName;
					contextFailed = serializationContext.Result.Failed;
					if (!contextFailed)
					{
						string stringValue;
						// Null is never written, and "Id" is omitted unless the context asks for
						// default values; for example "Key" is written while "Id" is left out, so
						// a reader that finds no attribute keeps its existing value.
						if ((value != null) && (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(value, "Id") != 0))
						{
							stringValue = value;
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "serializedIdAttributeName", stringValue);
						}
					}
					#endregion
				}
			}
		}
		/// <summary>
		/// SerializationModelSerializerBase.WriteElements(...) implementation.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			SerializationModel manualElement = element as SerializationModel;
			Debug.Assert(manualElement != null, "Expecting an instance of SerializationModel!");
			if (!serializationContext.Result.Failed)
				SerializationModelSerializerBase.WriteChildElements(serializationContext, manualElement, writer);
		}
		/// <summary>
		/// Writes the single domain-model link inside a serializedDomainModel wrapper and the child
		/// links inside a children wrapper, each through the serializer for the link's actual
		/// class, so the link-form XML that the readers expect is produced.
		/// </summary>
		private static void WriteChildElements(SerializationContext context, SerializationModel element, XmlWriter writer)
		{
			SerializationModelHasSerializedDomainModel link;
			DomainClassXmlSerializer serializer;
			link = SerializationModelHasSerializedDomainModel.GetLinkToSerializedDomainModel(element);
			if (!context.Result.Failed && link != null)
			{
				writer.WriteStartElement("serializedDomainModel");
				serializer = context.Directory.GetSerializer(link.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
				serializer.Write(context, link, writer);
				writer.WriteEndElement();
			}
			ReadOnlyCollection<SerializationModelHasChildren> childLinks = SerializationModelHasChildren.GetLinksToChildren(element);
			// The children wrapper is omitted when there are no child links, which the reader
			// handles as an absent section.
			if (!context.Result.Failed && childLinks.Count > 0)
			{
				writer.WriteStartElement("children");
				foreach (SerializationModelHasChildren childLink in childLinks)
				{
					if (context.Result.Failed)
					{
						// Breaking out still writes the closing children tag below, so the XML
						// stays balanced after a failure.
						break;
					}
					serializer = context.Directory.GetSerializer(childLink.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + childLink.GetDomainClass().Name + "!");
					serializer.Write(context, childLink, writer);
				}
				writer.WriteEndElement();
			}
		}
		#endregion
		#region QualifiedName methods
		/// <summary>
		/// SerializationModelSerializerBase.CalculateQualifiedName(...) implementation.
		/// </summary>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Parameters validation
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion
			SerializationModel manualElement = element as SerializationModel;
			Debug.Assert(manualElement != null, "Expecting an instance of SerializationModel!");
			// For example, an element whose Id is the all-zero Guid gets 36 characters: 8-4-4-4-12
			// hex digits separated by hyphens.
			return manualElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// SerializationModelSerializerBase.GetMonikerQualifier() implementation.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Parameters validation
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			#endregion
			// No qualifier is added, so monikers for this class rely only on the Guid value.
			return string.Empty;
		}
		#endregion
	}
	#endregion
	#region Internal serializer classes
	/// <summary>
	/// Xml serializer for domain class SerializationModel.
	/// </summary>
	public class SerializationModelSerializer : SerializationModelSerializerBase
	{
		/// <summary>
		/// Serializer Constructor
		/// </summary>
		public SerializationModelSerializer()
			: base()
		{
		}
	}
	#endregion
}
