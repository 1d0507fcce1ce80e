using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Handles ExternViewContext and any subclass that reuses this serializer. Subclasses are
	/// recognised by tag name through the two lookup tables below, one for elements and one for
	/// monikers.
	/// </summary>
	public class ExternViewContextSerializer : BaseViewContextSerializer
	{
		/// <summary>
		/// Maps element tag names to creatable subclasses. It is null until first needed and is
		/// cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag names to subclasses, abstract ones included.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExternViewContextSerializer() : base()
		{
		}
		
		/// <summary>
		/// Reset the data structures used to track state during a pass.
		/// Make sure to call base.Reset().
		/// </summary>
		public override void Reset()
		{
			// The base state must be reset as well as this class's tables.
			base.Reset();
			// The lookup tables depend on the directory and the domain data of one pass. Clearing
			// them makes the next pass rebuild them.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		
		/// <summary>
		/// The XML Tag name for ExternViewContext elements.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get { return "externViewContext"; }
		}
		
		/// <summary>
		/// The XML Tag name for ExternViewContext monikers.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return "externViewContextMoniker"; }
		}
		
		/// <summary>
		/// The XML Attribute name for ExternViewContext moniker key.
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return "Id"; }
		}
		
		/// <summary>
		/// Reads an XML representation of a ExternViewContext into a ModelElement.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct
		/// instance containing context about the serialization.</param>
		/// <param name="element">The ModelElement instance into which to
		/// deserialize the XML representation.  This instance is guaranteed
		/// to be compatible with this serializer.</param>
		/// <param name="reader">The XmlReader instance containing the XML
		/// representation of element.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			// Load attributes into properties.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Child content is read only when the attributes loaded without error. The final Skip
			// below still runs in every case, so the reader always ends past this element.
			if (!serializationContext.Result.Failed)
			{
				// An empty ExternViewContext element is okay.
				if (!reader.IsEmptyElement)
				{
					// Skip to first child element.
					SerializationUtilities.SkipToFirstChild(reader);
					// Deserialize the contents of the ExternViewContext.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The loop runs only while the reader sits on a start element and no error has
					// been recorded. An end tag, end of file or a failed result ends it.
					for (;
					     !serializationContext.Result.Failed
					     	&& !reader.EOF
					     	&& reader.NodeType == XmlNodeType.Element;
					     )
					{
						// ReadElements consumes the elements it recognises. Anything still sitting
						// on a start element after it returns is unknown content.
						ReadElements(serializationContext, element, reader);
						// An element that is still pending here was not recognized.
						if (!serializationContext.Result.Failed
						    && !reader.EOF
						    && reader.NodeType == XmlNodeType.Element)
						{
							// Reporting can mark the result as failed, which ends the loop.
							// Otherwise Skip moves past the unknown element so the loop makes
							// progress and cannot spin on the same node.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// We call Skip() here in case the serialization context
							// Handles the error & allows us to proceed.
							// Note that Skip() should have no effect if invoked when we are
							// already sitting on any kind of EndElement.  Which should
							// be the case if ReadXXX() functions did their job correctly.
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Done reading.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the child XML elements of the ExternViewContext element, and modifies the
		/// given element parameter to reflect the child element contents.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct
		/// instance containing context about the serialization.</param>
		/// <param name="element">The ModelElement instance that was
		/// deserialized from the XML parent embedding child XML elements to be deserialized.</param>
		/// <param name="reader">The XmlReader instance containing the XML
		/// representation child elements to be deserialized.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Call the base class implementation.
			base.ReadElements(serializationContext, element, reader);
			// Read the child elements of this class.
			ExternViewContext concreteElement = element as ExternViewContext;
			Debug.Assert(concreteElement != null, "Expecting an instance of ExternViewContext!");
			if (!serializationContext.Result.Failed
			    && !reader.EOF
			    && reader.NodeType == XmlNodeType.Element)
			{
				// Child elements are only looked at while the reader is on a start element. This
				// keeps the base class's reading and this class's reading on the same stream
				// position.
				ReadChildElements(serializationContext, concreteElement, reader);
			}
		}
		
		#region Child XML Element Deserialization functions
		
		/// <summary>
		/// Only the 'externModelContext' child is handled here. Any other tag is left for the
		/// caller to report.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, ExternViewContext element, XmlReader reader)
		{
			if (!serializationContext.Result.Failed
			    && !reader.EOF
			    && reader.NodeType == XmlNodeType.Element)
			{
				// Read child element 'externModelContext' defined as:
				// 'Navigables ExternViewContextReferencesExternModelContext.externModelContext Target.externModelContext ExternModelContext'.
				if (string.Compare(reader.LocalName, "externModelContext", StringComparison.CurrentCulture) == 0)
				{
					// An empty <externModelContext/> carries no link and is simply passed over.
					if (reader.IsEmptyElement)
					{
						SerializationUtilities.Skip(reader);
					}
					else
					{
						// The reader moves inside the wrapper to the link or moniker element. The
						// closing Skip then leaves the wrapper's end tag.
						SerializationUtilities.SkipToFirstChild(reader);
						ExternViewContextSerializer.ReadExternViewContextReferencesExternModelContextInstance(serializationContext, element, reader);
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Only one link to an external model context is kept per element. If one already exists,
		/// the whole serialized instance is skipped, so a second 'externModelContext' entry in the
		/// file is dropped rather than added.
		/// </summary>
		private static void ReadExternViewContextReferencesExternModelContextInstance(SerializationContext serializationContext, ExternViewContext element, XmlReader reader)
		{
			if (DomainRoleInfo.GetElementLinks<ExternViewContextReferencesExternModelContext>(element,
			                                                                                  ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId).Count > 0)
			{
				// A link already exists; just skip to the end of the serialized instance.
				SerializationUtilities.Skip(reader);
			}
			else
			{
				// Serialize the instance, skipping elements that are not recognized.
				for (;
				     !serializationContext.Result.Failed
				     	&& !reader.EOF
				     	&& reader.NodeType == XmlNodeType.Element;
				     SerializationUtilities.Skip(reader))
				{
					// The first element inside the wrapper may be either a full link or a moniker,
					// and each is tried in that order.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(ExternViewContextReferencesExternModelContext.DomainClassId);
					Debug.Assert(serializer != null, "Cannot find serializer for ExternViewContextReferencesExternModelContext!");
					// A full-form link is tried first. TryCreateInstance returns null when the tag
					// is not a link tag, and only then is the same element read as a moniker.
					ExternViewContextReferencesExternModelContext child = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as ExternViewContextReferencesExternModelContext;
					if (child != null)
					{
						// Set the found role player.
						DomainRoleInfo.SetRolePlayer(child, ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, element);
						// Set our proper child properties.
						DomainClassXmlSerializer childSerializer = serializationContext.Directory.GetSerializer(child.GetDomainClass().Id);
						Debug.Assert(childSerializer != null, "Cannot find serializer for " + child.GetDomainClass().Name + "!");
						childSerializer.Read(serializationContext, child, reader);
						// Returns after the first link that is recognised. Any sibling elements
						// left after it are passed over by the Skip calls in the caller.
						return;
					}
					
					DomainClassXmlSerializer InternalReferenceSerializer = serializationContext.Directory.GetSerializer(ExternModelContext.DomainClassId);
					Debug.Assert(InternalReferenceSerializer != null, "Cannot find serializer for ExternModelContext!");
					// The moniker is resolved against the ExternModelContext serializer, because
					// the reference points at the target role player and not at the link itself.
					Moniker referenceMoniker = InternalReferenceSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ExternViewContextReferencesExternModelContext.DomainClassId, element.Partition);
					//
					// If we instead find a moniker instance, simply instantiate the relationship.
					//
					if(referenceMoniker != null)
					{
						// Reading the reference form still creates the link, but a message is
						// reported first because this relationship is expected in full form.
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ExternViewContextReferencesExternModelContext));
						// Create and configure the relationship using the role assignments.
						new ExternViewContextReferencesExternModelContext(element.Partition,
						                                                  new RoleAssignment(ExternViewContextReferencesExternModelContext.ExternViewContextDomainRoleId, element),
						                                                  new RoleAssignment(ExternViewContextReferencesExternModelContext.ExternModelContextDomainRoleId, referenceMoniker));
						// Skip to the end of the serialized relationship instance.
						SerializationUtilities.Skip(reader);
						// Without this return the loop step would call Skip a second time and move
						// past an element belonging to the parent.
						return;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Tries to recreate an ExternViewContext instance from an XML element.
		/// Checks if the element's XML tag name equals the ExternViewContext tag name (from the serializer description).
		/// If not, checks the element's XML tag name against the tag names of all custom subclasses of ExternViewContext.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct instance containing context about the serialization.</param>
		/// <param name="reader">The XmlReader instance containing the XML representation of element.</param>
		/// <param name="partition">The destination partition.</param>
		/// <returns>Instantiated ModelElement.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			// Check if the element is valid.
			ModelElement element = null;
			if(!serializationContext.Result.Failed
			   && !reader.EOF
			   && reader.NodeType == XmlNodeType.Element)
			{
				string elementTagName = reader.LocalName;
				// Check this class.
				if (string.Compare(elementTagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// Only an exact match on the local name counts. Namespace prefixes are
					// ignored.
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					//
					// If we didn't match this class, check derived classes.
					//
					if(this.derivedClasses == null)
					{
						// The tag-to-subclass table is built once, on the first tag that does not
						// match this class, and is reused until Reset clears it.
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);
					// Check if we are allowed to instantiate this element.
					DomainClassInfo elementClassInfo = null;
					// A tag that is neither this class's tag nor a known subclass tag gives a null
					// result, and the caller then treats the element as unrecognised.
					if (this.derivedClasses.TryGetValue(elementTagName, out elementClassInfo) && elementClassInfo != null)
					{
						// Try to obtain the right serializer for the derived class.
						ExternViewContextSerializer customSerializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ExternViewContextSerializer;
						Debug.Assert(customSerializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						// Create the actual element using the attributes we find in the Xml file using the serializer we just found.
						element = customSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		
		/// <summary>
		/// Creates an ExternViewContext instance and sets its attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct instance containing context about the serialization.</param>
		/// <param name="reader">The XmlReader instance containing the XML representation of element.</param>
		/// <param name="partition">The destination partition.</param>
		/// <returns>Instantiated ModelElement.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Get the existing id attribute.
			string elementId = reader.GetAttribute("Id");
			// The element keeps the GUID read from the file. Monikers written with WriteMoniker
			// use the same "D" text of this Id, so references can find it again.
			Guid id;
			// Create the element.
			try
			{
				// Check if we have a valid value.
				if (string.IsNullOrEmpty(elementId))
				{
					// If Id attribute is empty, create local ID.
					id = Guid.NewGuid();
					// A missing or empty Id does not stop loading. A fresh GUID is made and a
					// message reports it. References written against the old identity will not
					// resolve to this element.
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Text that is not a valid GUID lands in the catch blocks below. The problem
					// is reported and the method returns null instead of throwing.
					id = new Guid(elementId);
				}
				return new ExternViewContext(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, id));
			}
			catch (ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementId);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementId);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementId);
			}
			// Null is reached only after an invalid Id was reported.
			return null;
		}
		
		//
		// === Custom XML element deserialization code begin here ===
		//
#region Custom XML element - common mechanism to be used for serializing all XML elements with a type hierarchy
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Must be called only while the table is unset. Calling it twice would trip the assert
			// and then rebuild from scratch.
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			// Look up the domain class info for ExternViewContext
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ExternViewContext.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Loop through all its subclasses and build the tag name to class id lookup table.
			ReadOnlyCollection<DomainClassInfo> subclassCollection = domainClass.AllDescendants;
			// A class with no descendants leaves the table empty, so only this class's own tag is
			// accepted.
			if (subclassCollection != null)
			{
				foreach (DomainClassInfo subclass in subclassCollection)
				{
					Type implementationClass = subclass.ImplementationClass;
					// Abstract subclasses cannot be created, so their tag names are never mapped
					// for element creation.
					if (!implementationClass.IsAbstract)
					{
						// Found an implemented custom class; eligible to serialize.
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subclass.Id);
						if (serializer != null)
						{
							string derivedXmlTagName = serializer.XmlTagName;
							// A subclass whose serializer has no tag name cannot be recognised
							// from XML and is left out.
							if (!string.IsNullOrEmpty(derivedXmlTagName))
							{
								// Two subclasses must not share a tag name. Add throws on a
								// duplicate key even when asserts are off.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedXmlTagName));
								this.derivedClasses.Add(derivedXmlTagName, subclass);
							}
						}
					}
				}
			}
		}
#endregion

		//
		// === Custom XML moniker deserialization code begins here ===
		//
#region Custom XML moniker - common mechanism to be used for serializing all XML elements with a type hierarchy
		/// <summary>
		/// Tries to recreate an ExternViewContext moniker from an XML element.
		/// Checks if the element's XML tag name equals the ExternViewContext moniker tag name (from the serializer description).
		/// If not, checks the element's XML tag name against the tag names of all custom subclasses of ExternViewContext.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct instance containing context about the serialization.</param>
		/// <param name="reader">The XmlReader instance containing the XML representation of element.</param>
		/// <param name="sourceRolePlayer">The source of the relationship.</param>
		/// <param name="relDomainClassId">The relationship which will be containing the referenced element.</param>
		/// <param name="partition">The destination partition.</param>
		/// <returns>Instantiated Moniker.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			// Check if the element is valid.
			Moniker moniker = null;
			if(!serializationContext.Result.Failed
			   && !reader.EOF
			   && reader.NodeType == XmlNodeType.Element)
			{
				string elementTagName = reader.LocalName;
				// Check this class.
				if (string.Compare(elementTagName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					//
					// If we didn't match this class, check derived classes.
					//
					if(this.derivedClassMonikers == null)
					{
						// Built lazily on the first moniker tag that does not match this class,
						// and kept until Reset.
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);
					// Check if we are allowed to instantiate this element.
					DomainClassInfo elementClassInfo = null;
					// An unknown moniker tag gives null and is not reported here.
					if (this.derivedClassMonikers.TryGetValue(elementTagName, out elementClassInfo) && elementClassInfo != null)
					{
						// Try to obtain the right serializer for the derived class.
						ExternViewContextSerializer customSerializer = serializationContext.Directory.GetSerializer(elementClassInfo.Id) as ExternViewContextSerializer;
						Debug.Assert(customSerializer != null, "Cannot find serializer for " + elementClassInfo.Name + "!");
						// Create the actual element using the attributes we find in the Xml file using the serializer we just found.
						moniker = customSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		
		/// <summary>
		/// Creates an ExternViewContext moniker and sets its attributes.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct instance containing context about the serialization.</param>
		/// <param name="reader">The XmlReader instance containing the XML representation of element.</param>
		/// <param name="sourceRolePlayer">The model element which will host the relationship in which the referenced object instance is contained.</param>
		/// <param name="relDomainClassId">The relationship in which the referenced object instance is contained.</param>
		/// <param name="partition">The destination partition.</param>
		/// <returns>Instantiated Moniker.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			string monikerKey = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// An empty or missing key is reported and gives a null moniker, which leaves the
			// reference unresolved.
			if (string.IsNullOrEmpty(monikerKey))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			try
			{
				Guid guid = new Guid(monikerKey);
				// The key is normalised to "D" form to match CalculateQualifiedName. For example,
				// "{0A1B...}" in braces, or the same GUID in upper case, resolves to the same
				// lower-case hyphenated key.
				monikerKey = guid.ToString("D", CultureInfo.CurrentCulture);
				// The key pairs the element's class id with the relationship id, so the same GUID
				// text used by another relationship gives a different moniker key.
				Moniker moniker = new Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerKey, relDomainClassId, ExternViewContext.DomainClassId, partition.Store), partition.Store);
				
				// File, line and column are stored on the moniker so that a reference which cannot
				// be resolved later can be reported at its place in the source.
				moniker.Location = serializationContext.Location;
				// Line information is copied only when the reader provides it.
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					moniker.Line = xmlLineInfo.LineNumber;
					moniker.Column = xmlLineInfo.LinePosition;
				}
				return moniker;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
				return null;
			}
		}
#endregion
#region Custom XML moniker deserialization - common mechanism to be used for serializing all XML elements with a type hierarchy
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);
			// Look up the domain class info for ExternViewContext
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(ExternViewContext.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Loop through all its subclasses and build the tag name to class id lookup table.
			ReadOnlyCollection<DomainClassInfo> subclassCollection = domainClass.AllDescendants;
			if (subclassCollection != null)
			{
				foreach (DomainClassInfo subclass in subclassCollection)
				{
					// Unlike the element table, abstract subclasses are kept here, because a
					// moniker only refers to an element and does not create it.
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(subclass.Id);
					if (serializer != null)
					{
						string derivedMonikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(derivedMonikerTagName))
						{
							// Moniker tag names must be unique across the subclass tree, or Add
							// throws.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerTagName));
							this.derivedClassMonikers.Add(derivedMonikerTagName, subclass);
						}
					}
				}
			}
		}
#endregion

		//
		// === Custom XML code positioned between Write() function calls begin here ===
		//
		/// <summary>
		/// Serializes the given ExternViewContext model element instance as a stub embedded in another instance in the Xml file.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct instance containing context about the serialization.</param>
		/// <param name="element">The ModelElement instance to be serialized. This instance is guaranteed to be compatible with this serializer.</param>
		/// <param name="writer">The XmlWriter instance generated to serialize the element.</param>
		/// <param name="sourceRolePlayer">The source of the relationship.</param>
		/// <param name="relSerializer">The serializer for the class in which this element is eventually contained.</param>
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
			// The moniker attribute holds the element's Id in "D" form, the same text
			// CreateMonikerInstance produces when reading, so written references round-trip.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			// Write the ExternViewContext element start tag.
			writer.WriteStartElement(this.MonikerTagName);
			// Write the moniker attribute.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			// Write the end tag.
			writer.WriteEndElement();
		}
		
		#region Specific root element serialization functions
		
		/// <summary>
		/// Serializes an ExternViewContext instance.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct
		/// instance containing context about the serialization.</param>
		/// <param name="element">The ModelElement instance to be serialized.
		/// This instance is guaranteed to be compatible with this serializer.</param>
		/// <param name="writer">The XmlWriter instance generated to serialize
		/// the element.</param>
		/// <param name="rootElementSettings">The root element settings.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			
			// Start the element.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// If a non-empty targetNamespace was passed in, write out the
				// definitive targetNamespace as an attribute on the root element.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// The targetNamespace also dictates the default namespace for the XML document,
				// so that child elements adhering to our schema don't need to have xmlns declarations.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				// The root element does not adhere to a schema.
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// Write attributes dslVersion & Id.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Id is always written, even when no root settings are given, so the element keeps its
			// identity on reload.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write the rest of the class attributes.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Extensions are written only when root settings are given.
			if (rootElementSettings != null
			    && !serializationContext.Result.Failed)
			{
				// Write the extensions of the element.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Write the XML REPRESENTATIONS & PROPERTIES
			if (!serializationContext.Result.Failed)
			{
				// Descend into the other elements.
				this.WriteElements(serializationContext, element, writer);
			}
			// End the element.
			writer.WriteEndElement();
		}
		#endregion
		
		#region Child XML Element Serialization Functions
		
		/// <summary>
		/// Writes out the XML child elements of the ExternViewContext element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext struct
		/// instance containing context about the serialization.</param>
		/// <param name="element">The ModelElement instance containing child elements to be serialized.</param>
		/// <param name="writer">The XmlWriter instance to be used for
		/// writing the XML representation of the child elements.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write out the elements defined in the base class.
			base.WriteElements(serializationContext, element, writer);
			// Write out the concrete class elements.
			ExternViewContext concreteElement = element as ExternViewContext;
			Debug.Assert(concreteElement != null, "Expecting an instance of ExternViewContext!");
			// Child elements are skipped once an error has been recorded, but the end tag is still
			// written by Write.
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, concreteElement, writer);
		}
		
		/// <summary>
		/// Write the child elements of the ExternViewContext element.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, ExternViewContext element,  XmlWriter writer)
		{
			// Write element 'externModelContext', defined as:
			// 'Navigables ExternViewContextReferencesExternModelContext.externModelContext Target.externModelContext ExternModelContext'.
			ExternViewContextReferencesExternModelContext link = ExternViewContextReferencesExternModelContext.GetLinkToExternModelContext(element);
			// No link means no 'externModelContext' wrapper is written at all. Reading treats a
			// missing wrapper the same way as an empty one.
			if (!serializationContext.Result.Failed && link != null)
			{
				writer.WriteStartElement("externModelContext");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(link.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + link.GetDomainClass().Name + "!");
				// The link is written by the serializer for its actual class, so a derived link
				// type keeps its own tag and attributes.
				serializer.Write(serializationContext, link, writer);
				writer.WriteEndElement();
			}
		}
		#endregion

		/// <summary>
		/// Computes a unique, fully qualified name for this model
		/// element to act as its key during serialization.
		/// </summary>
		/// <param name="directory">The directory to use for getting the serializers for object types.</param>
		/// <param name="element">The element for which to generate a fully qualified name.</param>
		/// <returns>The name that was generated.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			ExternViewContext concreteElement = element as ExternViewContext;
			Debug.Assert(concreteElement != null, "Expecting an instance of ExternViewContext!");
			// The qualified name is the bare GUID, with no path or qualifier, so it is unique only
			// through the Id.
			return concreteElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Return the qualifier string that is to be used as the first attribute of
		/// any monikers created by this serializer.
		/// Defaults to empty string meaning that the first attribute will not appear at all.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// An empty qualifier means no qualifier attribute is written on monikers.
			return string.Empty;
		}
	}
}
