using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Synedor.PDE.LanguageDSL
{
	#region MetaModelHasViewSerializer
	/// <summary>
	/// Serializer MetaModelHasViewSerializer for DomainRelationship MetaModelHasView.
	/// </summary>
	public class MetaModelHasViewSerializer : DomainRelationshipXmlSerializer
	{
		#region Member variables
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Construction
		/// <summary>
		/// MetaModelHasViewSerializer Constructor.
		/// </summary>
		public MetaModelHasViewSerializer()
			: base()
		{
		}
		#endregion

		#region Serializer overrides
		/// <summary>
		/// Reset the internal state of the serializer prior to serializing a new file.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Both lookup tables are dropped so that they are rebuilt against the directory of the
			// next file.
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		/// <summary>
		/// Gets the XML tag name for an instance of this relationship.
		/// </summary>
		/// <remarks>
		/// This method can be overridden in derived XML serializers in order to provide a
		/// custom XML tag.
		/// </remarks>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "metaModelHasView";
			}
		}
		/// <summary>
		/// Gets the XML tag name for a Moniker to an instance of this relationship.
		/// </summary>
		/// <remarks>
		/// This method can be overridden in derived XML serializers in order to provide a
		/// custom XML tag for Moniker.
		/// </remarks>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "metaModelHasViewMoniker";
			}
		}
		/// <summary>
		/// Gets the attribute name for a Moniker to an instance of this relationship.
		/// </summary>
		/// <remarks>
		/// This method can be overridden in derived XML serializers in order to provide a
		/// custom XML attribute for a Moniker.
		/// </remarks>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		/// <summary>
		/// Reads the current element and populates an existing model element with data. The method is expected to leave the
		/// incoming XmlReader pointing at a node of type EndElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">The element to be updated with data.</param>
		/// <param name="reader">The serialized data.</param>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Incoming Data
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
			// Read properties/embedding relationship attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			// Once the context has failed, no further content is read. The element is then only
			// skipped below.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing element cannot contain the View child, so the link is reported as
				// dangling.
				if (!reader.IsEmptyElement)
				{
					// Advance to the first child element
					SerializationUtilities.SkipToFirstChild(reader);
					// Read extensions
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// Read target role playerts
					this.ReadTargetRolePlayer(serializationContext, element, reader);
					// Each pass either consumes child elements through ReadElements or skips one
					// unknown element, so the loop always advances until a non-element node, end
					// of input or failure.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						#region Process child elements
						// Read all child elements that are present
						// ie. not recognized or processed when reading properties/embedding relationship
						// attributes for this element.
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// We are still at an element node after reading embedded elements
							// We do not understand the current element
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip unknown element
							SerializationUtilities.Skip(reader);
						}
						#endregion
					}
				}
				else
				{
					// If serialized element is empty, then target role player is missing
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasView");
				}
			}
			// Always runs, including after a failure or an empty element, so the reader ends on
			// this element's end node as the Read contract requires and the caller's loop
			// continues from a known position.
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Reads and creates TargetRolePlayer
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">The element to be updated with data.</param>
		/// <param name="reader">The serialized data.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Check Incoming Data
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
			// Read all child Target Role Player.
			ModelElement roleElement = null;
			// The View serializer decides which child tags can serve as the target, including tags
			// of classes derived from View.
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(View.DomainClassId);
			Debug.Assert(serializer != null, "Cannot find serializer for View!");
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				roleElement = serializer.TryCreateInstance(serializationContext, reader, element.Partition);
				if (roleElement != null)
				{
					// Hook up target role player to role
					DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasView.ViewDomainRoleId, roleElement);
					// Serializer target role player
					DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(roleElement.GetDomainClass().Id);
					Debug.Assert(roleSerializer != null, "Cannot find serializer for " + roleElement.GetDomainClass().Name + "!");
					roleSerializer.Read(serializationContext, roleElement, reader);
					// Only the first child the View serializer accepts becomes the target role
					// player. Leaving the loop here hands any remaining children to the caller's
					// ReadElements loop.
					break;
				}
				else
				{
					// We do not understand the current element
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					// Skip unknown element
					SerializationUtilities.Skip(reader);
				}
			}
			// This is reached with null both when no child elements remain and when a failure
			// stopped the loop before any child was accepted, so either case is reported as a
			// dangling link.
			if (roleElement == null)
			{
				// If there is no serialized target role player, then it is dangling relationship.
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasView");
			}
		}
		/// <summary>
		/// Reads each property as attribute and sets the property on an empty model element.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">The element to be updated with data.</param>
		/// <param name="reader">The serialized data.</param>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		/// <summary>
		/// Reads all elements in the underlying XmlReader stream and sets the properties on an empty ModelElement. Every successfully read
		/// element is removed from the reader stream. If there are multiple child elements then they are read in sequence, but read order
		/// may not always be significant.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">The element to be updated with data.</param>
		/// <param name="reader">The serialized data.</param>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		/// <summary>
		/// Reads the current element and returns the corresponding model element after setting populating it with serialized data.
		/// Also checks whether the serialized element represents a valid instance of the serializer type. The method is expected to
		/// leave the incoming XmlReader pointing at a node of type EndElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="reader">The serialized data.</param>
		/// <param name="partition">The Partition into which the model element should be created.</param>
		/// <returns>A DomainModelElement representing the current serialized element. This element must be a child of the partition specified
		/// by the partition parameter. If there is an error, or if the serialized element does not correspond a valid instance of this serializer then
		/// the method should return null.</returns>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Incoming Data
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
			// false allows the base tag as well as descendant tags.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Reads the current element and returns the corresponding model element after setting populating it with serialized data.
		/// Also checks whether the serialized element represents a valid derived instance instance of the serializer type.
		/// The method is expected to leave the incoming XmlReader pointing at a node of type EndElement.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="reader">The serialized data.</param>
		/// <param name="partition">The Partition into which the model element should be created.</param>
		/// <returns>A DomainModelElement representing the current serialized element. This element must be a child of the partition specified
		/// by the partition parameter. If there is an error, or if the serialized element does not correspond to a valid derived instance of this serializer
		/// then the method should return null.</returns>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Check Incoming Data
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
			// true restricts creation to descendant tags. The cast returns the result as an
			// ElementLink.
			return this.InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}

		/// <summary>
		/// Internal helper method, called by TryCreateInstance and TryCreateDerivedInstance in order to
		/// read the serialized data and construct a model element.
		/// </summary>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// Determine current element tag name.
				string tagName = reader.LocalName;
				// Check for derived types and determine if current element tag name is for a derived type
				if (!derivedTypesOnly && String.Compare(tagName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					// The tag matches this serializer exactly, so the base link type is created.
					// When derivedTypesOnly is true this branch is skipped and only the descendant
					// table is consulted.
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built lazily on first use and cleared by Reset, so it reflects
					// the directory of the current file.
					if (derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClass = null;
					// A tag found in neither place leaves element null, and TryCreateInstance then
					// returns null without consuming the reader.
					if (derivedClasses.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Determine serializer for derived type.
						MetaModelHasViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasViewSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// Create instance of derived type.
						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		/// <summary>
		/// Creates model element, reads properties and child elements and add to partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="reader">The serialized data.</param>
		/// <param name="partition">The Parition into which the ModelElement should be created.</param>
		/// <returns>ModelElement to be created</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Create MetaModelHasView instance
			string idReadString = reader.GetAttribute("Id");
			Guid id;
			try
			{
				// A missing or empty Id does not stop loading. A fresh Guid is used instead and a
				// MissingId message is recorded, so the link survives with a new identity.
				if (string.IsNullOrEmpty(idReadString))
				{
					// Generate new error and let recovery proceed using the new Guid
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Parse Guid
					id = new Guid(idReadString);
				}
				// Both roles start as placeholders because the role players are not known yet. The
				// View role is filled by ReadTargetRolePlayer, and the MetaModel role is expected
				// to be attached by whoever reads the enclosing element.
				return new MetaModelHasView(
					partition,
					new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasView.MetaModelDomainRoleId), RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasView.ViewDomainRoleId) },
					new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (ArgumentNullException)
			{
				// Any parse failure of the Id attribute is reported against "Id" with the raw
				// text, and the method then returns null instead of throwing.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idReadString);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idReadString);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idReadString);
			}
			// Only reached after one of the catch blocks. Callers treat null as "not created".
			return null;
		}
		/// <summary>
		/// Construct lookup table for derived classes.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Tag lookups compare with the current culture, the same comparison
			// InternalTryCreateInstance uses for the base tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelHasView.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants excludes MetaModelHasView itself, so the base tag is never in this
			// table and is matched directly by the caller.
			ReadOnlyCollection<DomainClassInfo> allDecendants = domainClass.AllDescendants;
			if (allDecendants != null)
			{
				Type type;
				DomainClassXmlSerializer descendantSerializer = null;
				string descendantXmlTagName = null;
				foreach (DomainClassInfo descendant in allDecendants)
				{
					type = descendant.ImplementationClass;
					// Abstract descendants cannot be instantiated, so they get no tag entry. A tag
					// for one of them therefore falls through as unknown.
					if (!type.IsAbstract)
					{
						descendantSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
						if (descendantSerializer != null)
						{
							descendantXmlTagName = descendantSerializer.XmlTagName;
							// Descendants without a serializer or without a tag are left out.
							// Their elements are reported as unexpected when they are read.
							if (!string.IsNullOrEmpty(descendantXmlTagName))
							{
								// Two descendants with the same tag would make Add throw in
								// release builds. The assert surfaces the clash earlier in debug
								// builds.
								Debug.Assert(!derivedClasses.ContainsKey(descendantXmlTagName));
								derivedClasses.Add(descendantXmlTagName, descendant);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads the current element and returns the corresponding monikers that point to an existing model element as
		/// a key built from the serialized data. The method is expected to leave the incoming XmlReader pointing
		/// at a node of type EndElement or null if reading faild.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="reader">The serialized data..</param>
		/// <param name="sourceRolePlayer">Linking element to get domain class information.</param>
		/// <param name="relDomainClassId">The Guid of the MetaModelHasView Domain Relationship for which the serializer is invoked.</param>
		/// <param name="partition">Store partition on which element is created</param>
		/// <returns>New Element or null if no elements were read.</returns>
		/// <exception cref="InvalidOperationException">If the XmlReader.NodeType is not Element when this method is called.</exception>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{

			#region Check Incoming Data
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
				// Determine current element's tag name.
				string tagName = reader.LocalName;
				// A moniker tag for the base type creates a reference directly. Other tags are
				// looked up in the moniker table of descendants.
				if (String.Compare(tagName , this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Construct lookup table for derived classes if not done already.
					if (derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					// Determine if current element corresponds to a derived type
					DomainClassInfo derivedClass = null;
					// An unknown moniker tag returns null, leaving the caller to decide how to
					// report it.
					if (derivedClassMonikers.TryGetValue(tagName, out derivedClass) && derivedClass != null)
					{
						// Determine serializer for derived type
						MetaModelHasViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasViewSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						// Create moniker for derived type
						moniker = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates model element, reads properties and child elements and add to partition.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="reader">The serialized data.</param>
		/// <param name="sourceRolePlayer">The Element from which the source role player information is obtained.</param>
		/// <param name="relDomainClassId">Domain relationship class id for the generated moniker.</param>
		/// <param name="partition">The Parition into which the moniker should be created.</param>
		/// <returns>Moniker to be created</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Get serialized moniker attribute value.
			string monikerValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// An absent or empty reference attribute records MissingMoniker and yields no moniker.
			if (string.IsNullOrEmpty(monikerValue))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					// Parse moniker
					Guid id = new Guid(monikerValue);
					// Format the id in the standard "D" canonical form (32 hex digits separated by dashes).
					// Ids should be case-insensitive and have the same canonical form in the storage and at
					// run time so that they can be compared as ordinal strings independent of culture/machine.
					monikerValue = id.ToString("D", CultureInfo.CurrentCulture);
					// Create moniker
					Moniker moniker = new Moniker(new MonikerKey(monikerValue, relDomainClassId, MetaModelHasView.DomainClassId, partition.Store), partition.Store);
					moniker.Location = serializationContext.Location;
					// We can only get line information from XMLReader
					// The XMLReader interface has given us an out to walk the
					// interface chain to try any figure out if we are
					// dealing with a type that implements IXmlLineInfo.
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					// Line and column are only recorded when the reader can supply them. Otherwise
					// the moniker carries just the file location.
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				}
				catch (OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerValue);
				}
				return null;
			}
		}
		/// <summary>
		/// Construct lookup table for derived class monikers.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the element table, abstract descendants are kept here, because a moniker only
			// refers to an existing link and does not create one.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MetaModelHasView.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDecendants = domainClass.AllDescendants;
			if (allDecendants != null)
			{
				DomainClassXmlSerializer descendantSerializer = null;
				string descendantMonikerXmlTagName = null;
				foreach (DomainClassInfo descendant in allDecendants)
				{
					descendantSerializer = serializationContext.Directory.GetSerializer(descendant.Id);
					if (descendantSerializer != null)
					{
						descendantMonikerXmlTagName = descendantSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(descendantMonikerXmlTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(descendantMonikerXmlTagName));
							derivedClassMonikers.Add(descendantMonikerXmlTagName, descendant);
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes a moniker for the current model element in serialized format to the underlying XmlWriter as children
		/// of <paramref name="writer"/>.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">A model element, whose moniker is to be written.</param>
		/// <param name="writer">The XmlWriter the referenced element is written to.</param>
		/// <param name="sourceRolePlayer">Linking element to get domain class information.</param> 
		/// <param name="relSerializer">The XML serializer for the relationship instance for which this method has been invoked.
		/// Do not assume that the incoming relSerializer is of the type of this serializer, or that it is this serializer.
		/// </param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check Incoming Data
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

			// The written reference is the link's own Id in "D" form, which is the same form
			// CreateMonikerInstance produces when it reads the reference back, so the two compare
			// equal.
			string qualifiedID = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedID));

			writer.WriteStartElement(this.MonikerTagName);

			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedID);

			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes the current model element in serialized format to the underlying XmlWriter.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">A model element, which is to be written.</param>
		/// <param name="writer">The XmlWriter the serialized data is to be written to.</param>
		/// <param name="rootElementSettings">The root element settings for this serialization operation. If the serialized element represents a ModelRoot
		/// then this parameter will be non-null and will contain information about the correct namespace/prefix to be used as well as the correct Version number to
		/// use. This parameter can be null if there is no appropriate information to be passed.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check Incoming Data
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
			// Namespace declarations are written only when this link is serialized as a root
			// element with a target namespace. As a nested element it inherits the namespace in
			// scope.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Write root element's namespace and all namespaces for all serializers of this domain model and any domain models that have been, or may be, imported.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Write domain serializer custom XML namespace (according to targetNamespace DslDefinition option), default (according to namespacePrefix DslDefinition option) or none.
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// Write version number attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Write element id
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			// Write properties as attributes
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			// Write extensions
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Write target role playerts
			MetaModelHasView targetRolePlayerParent = element as MetaModelHasView;
			Debug.Assert(targetRolePlayerParent != null, "Expecting an instance of MetaModelHasView!");
			// The target role player, the View, is written inline as the first child, ahead of any
			// other child elements. ReadTargetRolePlayer expects it in that position.
			ModelElement roleElement = targetRolePlayerParent.View;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(roleElement.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + roleElement.GetDomainClass().Name + "!");
			serializer.Write(serializationContext, roleElement, writer);
			// After a failure, child elements are skipped, but the end element is still written so
			// the XML stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Write child elements
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes each property as attribute on a serialized representation of <paramref name="element"/>
		/// as part of the current XmlWriter stream in a start element state.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">A model element, whose properties are to be written.</param>
		/// <param name="writer">The XmlWriter the serialized data is to be written to.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		/// <summary>
		/// Writes all child elements for the current model element as part of the current XmlWriter stream in a start element state.
		/// </summary>
		/// <param name="serializationContext">Serialization context containing a directory domain model, store, Result etc.</param>
		/// <param name="element">A model element, whose child elements are to be written.</param>
		/// <param name="writer">The XmlWriter the serialized data is to be written to.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Let base class handles all embedding relationships
			base.WriteElements(serializationContext, element, writer);
		}
		/// <summary>
		/// Calculates the fully qualified moniker for an element.
		/// </summary>
		/// <param name="directory">The directory that contains the model serializers.</param>
		/// <param name="element">The element used to determine the fully qualified moniker.</param>
		/// <returns>String containing the qualified moniker for this element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Incoming Data
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			// Convert the element id into a string taking care to do the conversion
			// in a way that is guaranteed to be case-insensitive and culture-independent.
			MetaModelHasView relationship = element as MetaModelHasView;
			Debug.Assert(relationship != null, "Expecting an instance of MetaModelHasView!");
			// Uses the same "D" formatting as Write and CreateMonikerInstance, so written
			// references and parsed keys agree.
			return relationship.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Generates the qualified name for another element against which the moniker is resolved.
		/// If an element is cross-linked within or outside a file, the moniker contains the id of
		/// the target element. The qualified name includes a prefix for the file containing
		/// the target element, so that the file containing is identified uniquely. This qualified
		/// name is calculated for its partition.
		/// </summary>
		/// <param name="directory">Directory containing this xml serializer</param>
		/// <param name="element">Model element, whose moniker is to be created.</param>
		/// <returns>A prefix that represents the file containing the moniker for the other model element. An empty string
		/// if the serialization is to happen in-line.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check Incoming Data
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			#endregion
			// An empty qualifier means references to this link are always resolved within the same
			// file, with no file prefix.
			return string.Empty;
		}
		/// <summary>
		/// Will return true if the serializer expects to write the Id property as part of serializing the element.
		/// </summary>
		/// <value>false if the serializer will ignore the Id property for the element.</value>
		public override bool SerializesId
		{
			get
			{
				// True means the Id attribute is written and expected on read.
				return true;
			}
		}
		/// <summary>
		/// UsesFullForm : Full form string of the serializer is used to build the
		/// string table in partition serialization.
		/// </summary>
		/// <value>true if the serializer wants its full name in the string table.</value>
		public override bool UsesFullForm
		{
			get
			{
				// True asks for this serializer's full name in the partition string table.
				return true;
			}
		}
		#endregion
	}
	#endregion
}
