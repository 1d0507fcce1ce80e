using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer class MetaModelHasMetaModelLibrariesSerializer for DomainRelationship MetaModelHasMetaModelLibraries
	/// </summary>
	public class MetaModelHasMetaModelLibrariesSerializer : DomainRelationshipXmlSerializer
	{
    #region Private members

    /// <summary>
    /// Stores a dictionary of Xml tag names to derived ClassInfo classes.
    /// </summary>
		private Dictionary<string,DomainClassInfo> derivedClasses;

    /// <summary>
    /// Stores the Moniker Xml tag names to derived ClassInfo classes.
    /// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

    #region Constructor
		public MetaModelHasMetaModelLibrariesSerializer() : base()
		{
		}
		#endregion
    #region Overriden methods
		/// <summary>
		/// Resets state (fields) of this instance.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#endregion
    #region Xml tags generation
		/// <summary>
		/// Gets the Xml tag name for an instance of MetaModelHasMetaModelLibrariesSerializer.
		/// </summary>
		/// <value>The name of the XML for this serializer.</value>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "metaModelHasMetaModelLibraries";
			}
		}

	    /// <summary>
		/// Gets the Xml tag name of the moniker element for an instance of MetaModelHasMetaModelLibrariesSerializer.
		/// </summary>
		/// <value>The Xml tag name of the moniker element for this serializer.</value>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "metaModelHasMetaModelLibrariesMoniker";
			}
		}

    	/// <summary>
		/// Gets the name of the Xml attribute of the Moniker element
		/// </summary>
		/// <value>The name of the attribute that takes the Moniker value.</value>
		public override String MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "Id";
			}
		}
		#endregion
    	#region Deserialization methods
		/// <summary>
		/// Reads a DomainRelationship of type MetaModelHasMetaModelLibraries from the Xml stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element to populate.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Argument validation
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
			
			// Collect attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			if(!serializationContext.Result.Failed)
			{
				// Collect elements
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child. The extension container, then the
					// target role player, are expected in that order, and any later child elements
					// follow them.
					SerializationUtilities.SkipToFirstChild(reader);
					
					// Read ExtensionContainer
	                LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
	
					// Only the target role player is read here. The source role player is the
					// element that contains this relationship in the file, and it is assigned by
					// the caller.
					ReadTargetRolePlayer(serializationContext, element, reader);
					// Repeats until a non-element node, end of file or a failure. Each pass reads
					// the known elements and then skips one unexpected element, so an unknown tag
					// cannot stall the loop.
					while(!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
					{
						ReadElements(serializationContext, element, reader);
						
						if (!serializationContext.Result.Failed)
						{
							if (!reader.EOF && XmlNodeType.Element == reader.NodeType)
							{
								TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
								
								// Skip invalid element
								SerializationUtilities.Skip(reader);
							}
						}				
					}
				}
				else
				{
					// An empty element has no room for a target role player, so it is reported as
					// dangling.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasMetaModelLibraries");
				}
			}
			// Runs whether or not reading succeeded, so the reader always moves past this
			// relationship's element, including its end tag. Without it the caller would see this
			// element again and the load would fall out of step.
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the target element for MetaModelHasMetaModelLibraries.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element to populate.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		
			#region Argument validation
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
			
			ModelElement targetRolePlayer = null;
			
			DomainClassXmlSerializer domainClassXmlSerializer = serializationContext.Directory.GetSerializer(MetaModelLibraryBase.DomainClassId);
			Debug.Assert(domainClassXmlSerializer != null, "Cannot find serializer for MetaModelLibrary!");
				
			// Skips over child elements that are not a library, reporting each one, until one
			// produces a target or the children run out. Only the first match is used.
			while(!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				// Read target element
				targetRolePlayer = domainClassXmlSerializer.TryCreateInstance(serializationContext, reader, element.Partition);	
				if (targetRolePlayer != null)
				{	
					// The role player is set before the target's own content is read, so while its
					// children are read the target is already linked to this relationship.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId, targetRolePlayer);
						
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, targetRolePlayer, reader);
					// Stops after one target because this relationship has a single library role
					// player. Any further children are left for the loop in Read.
					break;				
				}
				
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				
				SerializationUtilities.Skip(reader);
			}
			
			// Also reached when the children run out or reading fails before a library was found.
			// The link is then reported as dangling rather than thrown on.
			if(	targetRolePlayer == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MetaModelHasMetaModelLibraries");
			}
		}
		
		/// <summary>
		/// Reads the attributes of the element,
		/// into the Properties of the ModelElement instance for type MetaModelHasMetaModelLibraries.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}

		/// <summary>
		/// Collects the elements that needs to be loaded, into the properties of the
		/// ModelElement instance for DomainRelationship MetaModelHasMetaModelLibraries.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No more elements to collect
			base.ReadElements(serializationContext, element, reader);
		}

		#region Deserialize Instance
		/// <summary>
		/// Creates an instance of MetaModelHasMetaModelLibraries from the current position
		/// on the stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		/// <param name="partition">The partition to create the new instance in.</param>
		/// <returns>An instance of the MetaModelHasMetaModelLibraries.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{	
			#region Argument validation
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

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Creates an instance of MetaModelHasMetaModelLibraries or one of its derived classes from the current position
		/// on the stream.  If returned type is a derived class, it must be a 1-step derived class.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		/// <param name="partition">The partition to create the new instance in.</param>
		/// <returns>An instance of the DomainRelationship.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{	
			#region Argument validation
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

			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		
		/// <summary>
		/// Creates an instance of MetaModelHasMetaModelLibraries, or of one of its derived classes,
		/// from the current position on the stream.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		/// <param name="partition">Partition in which element is being created.</param>
		/// <param name="derivedTypesOnly">If true, only instances of derived classes are created.</param>
		/// <returns>An instance of the class, or null if no matching class was found.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement instance = null;		
			if(!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				String xmlTagName = reader.LocalName;
				// The plain tag is matched only when derived types are allowed.
				// TryCreateDerivedInstance passes true, so it never creates the base class itself,
				// only a subclass.
				if(!derivedTypesOnly && String.Compare(xmlTagName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// This checks the incoming Xml tag name against the MetaModelHasMetaModelLibraries
					instance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and kept until Reset clears
					// it. One serializer instance can therefore serve many elements in a single
					// load.
					if(derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);

					DomainClassInfo derivedClass = null;
					// An unknown tag gives null and no message. The caller decides whether that is
					// an error.
					if(derivedClasses.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
					{
						MetaModelHasMetaModelLibrariesSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasMetaModelLibrariesSerializer;
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					
						instance = derivedClassSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			// Null means no instance was created. This covers an earlier failure, the end of file,
			// a non-element node and an unmatched tag.
			return instance;
		}
		
		/// <summary>
		/// Build an instance of the same type as MetaModelHasMetaModelLibraries class but ignores any derived types.
		/// Finally the return instance is added to the appropriate place in the partition.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="reader">The System.Xml.XmlReader to read the Xml from.</param>
		/// <param name="partition">The partition to create the new instance in.</param>
		/// <returns>The created MetaModelHasMetaModelLibraries instance.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
        
			// Unique Id attribute for this element.
			String uidString = reader.GetAttribute("Id");	
		
			// Both role players start as placeholders. The source is filled in by the caller and
			// the target by ReadTargetRolePlayer.
			Guid elementId;
		
			// A missing Id is not fatal. A fresh Guid is made and a MissingId message is recorded,
			// so references made by Id to this link cannot resolve to it.
			try
			{
				if (string.IsNullOrEmpty(uidString))
				{				
					// No Id for this DomainRelationship
					elementId = Guid.NewGuid();	
					
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId);	
				}
				else
				{
					// The Guid constructor throws FormatException on malformed text, and this is
					// caught below. The element is then reported as an invalid Id and null is
					// returned, so the link is not created.
					elementId = new Guid(uidString);	
				}
		    
		   		// Create and initialize a new MetaModelHasMetaModelLibraries
				return new MetaModelHasMetaModelLibraries(partition, 
					new RoleAssignment[]{
						RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasMetaModelLibraries.MetaModelDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(MetaModelHasMetaModelLibraries.MetaModelLibraryDomainRoleId)},
				new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId) });
			}
			catch(ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), uidString);
				return null;
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), uidString);
				return null;
			}
			catch(OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), uidString);
				return null;
			}
		}
		
		/// <summary>
		/// Constructs a dictionary of Xml tags to DomainClass objects,
		/// so that we can hunt for derived classes.
		/// </summary>
		/// <param name="serializationContext">The context for the load.</param>
		/// <param name="domainDataDirectory">The data directory for the model.</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			derivedClasses = new Dictionary<string,DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo modelRootInfo = domainDataDirectory.GetDomainClass(MetaModelHasMetaModelLibraries.DomainClassId);
			Debug.Assert(modelRootInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses =  modelRootInfo.AllDescendants;
			if(allDerivedClasses != null)
			{
				foreach(DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					Type domainClassType = domainClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated, so they are left out of the tag
					// table. The moniker table below keeps them, because a moniker only refers to
					// an existing element.
					if (!domainClassType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							// Classes with no tag are left out, so a lookup for an empty tag never
							// matches.
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// Two derived classes sharing one tag would make Add throw an
								// ArgumentException. The assert reports this earlier in debug
								// builds.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTag));
								derivedClasses.Add(xmlTag, domainClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion // Deserialize Instance

		#region TryCreateMonikerInstance
		/// <summary>
		/// Try to create the Moniker resolver for the source element. 
		/// </summary>
		/// <param name="serializationContext">The context of the load.</param>
		/// <param name="reader">The XmlReader in position to read ModelRoot element</param>
		/// <param name="partition">The Partition element instance is to be added in.</param>
		/// <param name="relDomainClassId">The relationship for which moniker exists.</param>
		/// <param name="sourceRolePlayer">The source of the relationship who needs to be resolved.</param>
		/// <returns>The moniker for the role player.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
		    #region Argument validation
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
			
			Moniker monikerInstance = null;
			if(!serializationContext.Result.Failed && !reader.EOF && XmlNodeType.Element == reader.NodeType)
			{
				String xmlTagName = reader.LocalName;
				// The comparison uses the current culture, the same comparer the tables use. Tags
				// in the file must match the tag names exactly under that culture.
				if(String.Compare(xmlTagName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0 )
				{
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if(derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClass = null;
					if(derivedClassMonikers.TryGetValue(xmlTagName, out derivedClass) && derivedClass != null)
					{
						MetaModelHasMetaModelLibrariesSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MetaModelHasMetaModelLibrariesSerializer;
						Debug.Assert(derivedClassSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
					
						monikerInstance = derivedClassSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return monikerInstance;
		}
		
		/// <summary>
		/// Create the moniker for the role player in a DomainRelationship
		/// </summary>
		/// <param name="serializationContext">The context of the load.</param>
		/// <param name="reader">The XmlReader in position to read ModelRoot element</param>
		/// <param name="sourceRolePlayer">The source of the relationship who needs to be resolved.</param>
		/// <param name="relDomainClassId">The relationship for which moniker exists.</param>
		/// <param name="partition">The Partition element instance is to be added in.</param>
		/// <returns>The moniker for the role player.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			String monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName); 

			// A missing or empty Id attribute produces no moniker and a MissingMoniker message.
			// The reference is then never resolved.
			if (string.IsNullOrEmpty(monikerString))
			{				
				// No Id attribute to resolve to
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);		
				return null;
			}

        	// There is no ArgumentNullException handler here, unlike CreateInstance, because the
        	// empty case has already returned above.
        	try
        	{
				Guid id = new Guid(monikerString);
				
				// The Id is normalised to the "D" form, for example 32 hex digits in 8-4-4-4-12
				// groups with hyphens. Ids written in braces or without hyphens then give the same
				// key as the form written by CalculateQualifiedName.
				monikerString = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
			
				// Construct the moniker 
				Moniker moniker = new Moniker(new MonikerKey(monikerString, relDomainClassId, MetaModelHasMetaModelLibraries.DomainClassId, partition.Store), partition.Store);
				// Records where the reference was read, so later messages about an unresolved
				// moniker can point to the file, line and column.
				moniker.Location = serializationContext.Location;//sets the value only for deserialization context useful for write back cases
				IXmlLineInfo lineInfo = reader as IXmlLineInfo;
				if(lineInfo != null)
				{
					moniker.Line = lineInfo.LineNumber;
					moniker.Column = lineInfo.LinePosition;
				}				
				return moniker;
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
				return null;
			}
			catch(OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), monikerString);
				return null;
			}				
		}
		
		/// <summary>
		/// Constructs a dictionary of Xml tags to DomainClass objects,
		/// so that we can hunt for derived classes.
		/// </summary>
		/// <param name="serializationContext">The context for the load.</param>
		/// <param name="domainDataDirectory">The data directory for the model.</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo modelRootInfo = domainDataDirectory.GetDomainClass(MetaModelHasMetaModelLibraries.DomainClassId);
			Debug.Assert(modelRootInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses =  modelRootInfo.AllDescendants;
			if(allDerivedClasses != null)
			{
				foreach(DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string xmlTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTag))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlTag));
							derivedClassMonikers.Add(xmlTag, domainClassInfo);
						}
					}
				}
			}
		}
		#endregion //TryCreateMonikerInstance
		
    #endregion // Deserialization methods

    #region Serialization methods
		#region Save (write) methods
		/// <summary>
		/// Writes a classified element between the Xml tags specified by ClassMoniker.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element to persist.</param>
		/// <param name="writer">The System.Xml.XmlWriter to write the Xml to.</param>
		/// <param name="sourceRolePlayer">The source of the relationship who needs to be resolved.</param>
		/// <param name="relSerializer">The relationship serializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer,	DomainRelationshipXmlSerializer relSerializer)
		{
			#region Argument validation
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
		
			string monikerString = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));

			// Write the Moniker element out
			writer.WriteStartElement(this.MonikerTagName);

			// Write the Id attribute
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext,	element, writer, this.MonikerAttributeName, monikerString);
		
			writer.WriteEndElement();	
		}
		
		/// <summary>
		/// Writes a DomainRelationship of type MetaModelHasMetaModelLibrariesSerializer out as Xml.
		/// </summary>
		/// <param name="serializationContext">The serialization context.</param>
		/// <param name="element">The model element to persist.</param>
		/// <param name="writer">The System.Xml.XmlWriter to write the Xml to.</param>
		/// <param name="rootElementSettings">Settings for writing the root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Argument validation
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
			
			// Generate class element
			if(rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only the root element carries the namespace declarations. A nested relationship
				// is written without a namespace and inherits it from its parent.
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);			
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			if(rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4)); //Major.Minor.Build.Revision
			// The Id is always written, matching SerializesId. CreateInstance reads it back so
			// that monikers stay stable across save and load.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			
			// Write properties out as Attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extensions are written only when root settings were given, that is, only when this
			// relationship is the root of the file.
			if(rootElementSettings != null && !serializationContext.Result.Failed)
		    {
				// Write ExtensionContainer
		        LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element , writer);
            }

			MetaModelHasMetaModelLibraries instance = element as MetaModelHasMetaModelLibraries;
			Debug.Assert(instance != null, "Expecting an instance of MetaModelHasMetaModelLibraries!");
			
			// The target is written inline inside this element, which mirrors
			// ReadTargetRolePlayer. A null library would fail here with a NullReferenceException.
			ModelElement targetRolePlayer = (ModelElement)instance.MetaModelLibrary;

			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The target must come before any other child elements, because Read expects it
			// immediately after the extensions.
			serializer.Write(serializationContext, targetRolePlayer, writer);

			if(!serializationContext.Result.Failed)
				WriteElements(serializationContext, element, writer);
			writer.WriteEndElement();
		}

    
		/// <summary>
		/// Writes the Properties of the ModelElement instance as attributes.
		/// </summary>

		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes out any child element instances contained by the ModelElement instance
		/// for DomainRelationship type = MetaModelHasMetaModelLibraries.
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write properties out as elements
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion //Save (write) methods
    
    #region Custom save (Moniker) method
		/// <summary>
		/// Calculates the monikers qualified name.
		/// </summary>
		/// <param name="directory">The directory of XML serializers for this model.</param>
		/// <param name="element">The element to persist.</param>
		/// <returns>The serializable string for this instance.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)	
		{	
			#region Argument Validation	
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");	
			Debug.Assert(element != null);				
			if (element == null)
				throw new ArgumentNullException("element");					
			#endregion
			
			MetaModelHasMetaModelLibraries instance = element as MetaModelHasMetaModelLibraries;
			Debug.Assert(instance != null, "Expecting an instance of MetaModelHasMetaModelLibraries!");
			// The moniker is just the link's Guid in "D" form, the same text that
			// CreateMonikerInstance normalises on read.
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);	
		}					

		/// <summary>
		/// Gets a value for the MonikerQualifier, which is used by the monikers ToString() method,
		/// for populating the cross-model reference attributes.
		/// </summary>
		/// <param name="directory">The directory of XML serializers for this model.</param>
		/// <param name="element">The element to persist.</param>
		/// <returns>An empty string, as no qualifier is used.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{	
			#region Argument Validation	
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");	
			Debug.Assert(element != null);				
			if (element == null)
				throw new ArgumentNullException("element");					
			#endregion
			
			// Don't use the qualifier in MetaModelHasMetaModelLibrariesMoniker
			return string.Empty;
		}
		#endregion //Custom save (Moniker) method

		#endregion //Save methods

		#region Custom serialization
		/// <summary>
		/// Returns true (Yes) if the DomainClass for this DomainRelationship serializes the Id attribute.
		/// </summary>
        public override bool SerializesId
        {
            // Must stay true while Write emits the Id attribute and monikers depend on it.
            get { return true; }
        }
        
		/// <summary>
		/// Returns  true (Yes) if monikers by this DomainClass for this DomainRelationship serializes the Id attribute.
		/// </summary>
        public override bool UsesFullForm
        {
            get { return true; }
        }
		#endregion //Custom serialization
	}
}
