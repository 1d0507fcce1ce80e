namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	
	
	/// <summary>
	/// Serializer ViewContextHasDiagramViewSerializer for DomainRelationship ViewContextHasDiagramView.
	/// </summary>
	public class ViewContextHasDiagramViewSerializer : DomainRelationshipXmlSerializer
	{
		
		#region Constructor, State, overrides
        #region Constructor
		/// <summary>
		/// ViewContextHasDiagramViewSerializer Constructor
		/// </summary>
		public ViewContextHasDiagramViewSerializer() : 
				base()
		{
		}
        #endregion
        #region State
        /// <summary>
        /// Reset method.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals", Justification = "Generated code.")]
        public override void Reset()
        {
            base.Reset();
            // Dropping both caches forces the lookup tables to be rebuilt on next use. A later run
            // with a different serializer directory then does not reuse stale tag mappings.
            this.derivedClasses = null;
            this.derivedClassMonikers = null;
        }
        #endregion
        #region Overrides
        /// <summary>
		/// Gets the XML tag name for the serialized element.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "viewContextHasDiagramView";
			}
		}
		
		/// <summary>
		/// Gets the Xml tag name for the serialized moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				return "viewContextHasDiagramViewMoniker";
			}
		}
		
		/// <summary>
		/// Gets the xml tag name for the attribute that carries the moniker.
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
        #endregion

        #region Deserializer

        /// <summary>
		/// Reads an Xml tag and constructs the serialized element.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)					throw new ArgumentNullException("reader");
			#endregion

			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If reading the attributes failed, the body is not parsed. The final Skip still
			// consumes the element.
			if (!serializationContext.Result.Failed)
			{
				if (!reader.IsEmptyElement)
				{
					SerializationUtilities.SkipToFirstChild(reader);
					
					//Embedded class
													LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					// The embedded diagram view has to come first inside the element, after any
					// extensions. Only what follows it is treated as along-forms by the loop
					// below.
					this.ReadTargetRolePlayer(serializationContext, element, reader);										
					
					// Each pass gives the along-form readers a chance. Anything still unread is
					// reported and skipped, so each pass either consumes input or stops.
					while (!serializationContext.Result.Failed &&
						   !reader.EOF &&
						   (reader.NodeType == XmlNodeType.Element))
					{
						// Read along-forms (explicit role properties)
						this.ReadElements(serializationContext, element, reader);
						
						if (!serializationContext.Result.Failed &&
							!reader.EOF &&
							(reader.NodeType == XmlNodeType.Element))
						{
							// If haven't found any appropriate along-forms, handle the exception by skipping
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the unrecognised element guarantees progress, so the loop
							// cannot spin on the same node.
							SerializationUtilities.Skip(reader);
						}						
					}					
				}
				else
				{
					// An empty element cannot contain the embedded view, so the link has no target
					// and is reported as dangling.
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewContextHasDiagramView");
				}
			}
			// Always runs, even when reading failed. It moves the reader past the rest of this
			// relationship element so the caller's loop resumes at the next sibling and does not
			// loop on the same node.
			SerializationUtilities.Skip(reader);
		}
		
		/// <summary>
		/// Reads the Child element
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Disable this warning for serialize/deserialize code.")]
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)					throw new ArgumentNullException("reader");
			#endregion

			ModelElement embeddedElement = null;
			
			// Looked up by the base diagram view class so that TryCreateInstance also accepts the
			// tags of derived view classes.
			DomainClassXmlSerializer embeddedElementSerializer = serializationContext.Directory.GetSerializer( DiagramViewBase.DomainClassId);
			Debug.Assert(embeddedElementSerializer != null, "Cannot find serializer for DiagramView!");

			while (!serializationContext.Result.Failed &&
				   !reader.EOF &&
				   (reader.NodeType == XmlNodeType.Element))
			{
				embeddedElement = embeddedElementSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
					
				if (embeddedElement != null)
				{
					// The link's target role is set before the embedded element reads its own
					// content. While its children are being read, the view is already attached to
					// its context.
					DomainRoleInfo.SetRolePlayer(element as ElementLink, ViewContextHasDiagramView.DiagramViewDomainRoleId, embeddedElement);
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(embeddedElement.GetDomainClass().Id);
					Debug.Assert(serializer != null, "Cannot find serializer for " + embeddedElement.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, embeddedElement, reader);
					// Only one diagram view is taken per link. Any further child elements are left
					// for the along-forms loop in Read, which reports and skips them.
					break;// after reading an embedded class there is nothing else to read for this relationship
				}
				// Couldn't find a matching element, handle the exception by skipping
				TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				// A child that no diagram view serializer recognises is reported and skipped. This
				// keeps the loop moving forward until a match or the end of the element's
				// children.
				SerializationUtilities.Skip(reader);
			}						

			// Null here means no child element was a recognised diagram view, either because there
			// were no elements or all were skipped. The link is then reported as dangling, with no
			// target.
			if (embeddedElement == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "ViewContextHasDiagramView");
			}
		}
		
		/// <summary>
		/// Reads the attributes of the Xml tag and sets it on the partially constructed serialized element.
		/// This is not used for deriving classes(for embedding relationship properties).
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Reads along roles represented by nested xml elements and sets it on the partially constructed serialized element.
		///  This is not used for deriving classes(for embedding relationship properties).
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Disable this warning for serialize/deserialize code.")]
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		
		
		/// <summary>
		/// Attempts to create an instance of the serialized element given the Xml tag name.
		/// If derived type it tries to create an instance depending upon derivedTypesOnly flag.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)					throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)				throw new ArgumentNullException("partition");
			#endregion

			// Accepts either this relationship's own tag or a descendant's tag.
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}




		/// <summary>
		/// This is called to create an instance of the IElementLink serialized element given the Xml tag name.
		/// If derived type it tries to create an instance depending upon derivedTypesOnly flag.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)					throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)				throw new ArgumentNullException("partition");
			#endregion

			// Only descendant tags are considered here, never this relationship's own tag.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
	

		
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			ModelElement element = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				
				// With derivedTypesOnly set, the exact tag of this relationship is ignored and
				// only tags of descendant classes can create an instance.
				if (!derivedTypesOnly && string.Compare(elementName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The tag table is built on first use and cached. Reset clears it, so it is
					// rebuilt against the directory current at that time.
					if (this.derivedClasses == null)
					{
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClasses != null);
					
					DomainClassInfo derivedClass = null;
					
					if (this.derivedClasses.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						// Get the appropriate serializer and call its CreateInstance
						ViewContextHasDiagramViewSerializer customSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ViewContextHasDiagramViewSerializer;
						Debug.Assert(customSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");							
						element = customSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}

		
		/// <summary>
		/// Creates an instance of the serialized element.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			string attribValue = reader.GetAttribute("Id");
			Guid attribId;
			try
			{
				// A missing or empty Id does not stop loading. A fresh Guid is made and the file
				// is reported as missing the Id, so the link still gets a usable identity.
				if (string.IsNullOrEmpty(attribValue))
				{
					attribId = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, attribId);
				}
				else
					attribId = new Guid(attribValue);
				// Both ends start as placeholders. The target is filled by ReadTargetRolePlayer,
				// and the source is assigned when the owning element attaches the link.
				RoleAssignment[] roleAssignments = new RoleAssignment[] { RoleAssignment.CreatePlaceholderRoleAssignment(ViewContextHasDiagramView.ViewContextDomainRoleId),
						RoleAssignment.CreatePlaceholderRoleAssignment(ViewContextHasDiagramView.DiagramViewDomainRoleId)
						 };
				// Creates the link with the Id from the file, so monikers written elsewhere as
				// this Id resolve to it.
				PropertyAssignment[] propertyAssignments = new PropertyAssignment[] { 			new PropertyAssignment(ElementFactory.IdPropertyAssignment, attribId)};
				return new ViewContextHasDiagramView(partition, roleAssignments, propertyAssignments);
			}
			catch (ArgumentNullException)
			{
				// Each parse failure is reported and falls through to return null, so the caller
				// sees no instance rather than an exception.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attribValue); 
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attribValue);
			}
			catch(OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), attribValue);
			}
			return null;
		}
		
		
		
		/// <summary>
		/// Constructs a lookup table of derived element tag names to the corresponding DomainClassInfo.
		/// Returns an empty table if there are no derived classes or if there are duplicate tag names.
		/// This method will be called only once since the table is cached in a local member. 
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext,
			DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			
			// Uses the same culture-sensitive comparison as the tag test in
			// InternalTryCreateInstance, so both lookups treat tag names alike.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ViewContextHasDiagramView.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = classInfo.AllDescendants;
			
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in derivedDomainClasses)
				{
					Type currentImplType = domainClass.ImplementationClass;
					
					// Abstract classes can never be instantiated, so their tags are not mapped for
					// element creation. The moniker table below has no such filter.
					if (!currentImplType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							
							if (!string.IsNullOrEmpty(xmlTag))
							{
								// Tags must be unique across descendants. Dictionary.Add throws
								// ArgumentException on a repeated key when asserts are not
								// compiled in.
								Debug.Assert(!this.derivedClasses.ContainsKey(xmlTag));
								this.derivedClasses.Add(xmlTag, domainClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region Monikers

		/// <summary>
		/// Given the xml, tries to create an equivalent Moniker for the it.
		/// This method does not create a fully initialized moniker and adds it to the table
		/// but only the minimal state. This allows the serialization/deserialization code to  queue matching changes
		/// to perform fix-up for cross links as soon as possible.
		/// </summary>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext,
			XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)					throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)		throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null)				throw new ArgumentNullException("partition");
			#endregion
			Moniker moniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				
				// The element is somewhere under this tag, possibly a derived element.
				if (string.Compare(elementName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					Debug.Assert(this.derivedClassMonikers != null);
				
					DomainClassInfo derivedClass = null;				
					// Unknown moniker tags leave the moniker null, and the caller decides how to
					// report that.
					if (this.derivedClassMonikers.TryGetValue(elementName, out derivedClass) && derivedClass != null)
					{
						// Get the appropriate serializer and call its CreateMonikerInstance
						ViewContextHasDiagramViewSerializer customSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ViewContextHasDiagramViewSerializer;
						Debug.Assert(customSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");							
						moniker = customSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}

		/// <summary>
		/// Creates an instance of the serialized moniker.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Disable this warning for serialize/deserialize code.")]
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Read only the reference attribute.
			string attribRef = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			
			// Without the reference attribute there is nothing to resolve. The error is reported
			// and no moniker is returned.
			if (string.IsNullOrEmpty(attribRef))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				// Returning null lets the caller carry on with the next element.
				return null; // no moniker to create, can't recover.
			}
			
			try
			{
				// Check if the string is a well-formed Guid. Also convert it to a canonical string representation.
				Guid guidVal = new Guid(attribRef);
				// Normalises any accepted Guid spelling to the "D" form that Write and
				// CalculateQualifiedName emit. For example, a braced value and a hyphenated value
				// for the same Guid both become 32 hex digits in 8-4-4-4-12 groups, so the key
				// matches.
				attribRef = guidVal.ToString("D", CultureInfo.CurrentCulture);

				// Create the Moniker and set the key well using the "fake" guid setup for the relationship.

				Moniker moniker = new Moniker(new MonikerKey(attribRef, relDomainClassId, ViewContextHasDiagramView.DomainClassId, partition.Store), partition.Store);

				moniker.Location = serializationContext.Location;
				// Position is recorded only when the reader exposes line info, so unresolved
				// references can be reported at their place in the file.
				IXmlLineInfo xmlInfo = reader as IXmlLineInfo;
				if (xmlInfo != null)
				{
					moniker.Line = xmlInfo.LineNumber;
					moniker.Column = xmlInfo.LinePosition;
				}

				// Return the serialized moniker.
				return moniker;
			}
			catch(FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), attribRef);
			}
			catch(OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), attribRef);
			}
			return null;			
		}
		
		/// <summary>
		/// Constructs a lookup table of derived moniker tag names to the corresponding DomainClassInfo.
		/// Returns an empty table if there are no derived classes or if there are duplicate tag names.
		/// This method will be called only once since the table is cached in a local member. 
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Disable this warning for serialize/deserialize code.")]
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			
			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(ViewContextHasDiagramView.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = classInfo.AllDescendants;
			
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo domainClass in derivedDomainClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (serializer != null)
					{
						string monikerTag = serializer.MonikerTagName;
						
						if (!string.IsNullOrEmpty(monikerTag))
						{
							// Moniker tags must be unique across descendants. Add throws
							// ArgumentException on a repeat.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTag));
							this.derivedClassMonikers.Add(monikerTag, domainClass);
						}
					}
				}
			}
		}

		#endregion
		#region Serializer

        /// <summary>
		/// Writes a moniker for the given model element.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "4", Justification = "Disable this warning for serialize/deserialize code.")]
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
		    #region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)					throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)		throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)			throw new ArgumentNullException("relSerializer");
			#endregion
            // The key is the link's Id in "D" form, the same text Write puts in the Id attribute,
            // so a written moniker resolves to the written link.
            string monikerKey = CalculateQualifiedName(serializationContext.Directory, element);
            Debug.Assert(!string.IsNullOrEmpty(monikerKey));
            writer.WriteStartElement(this.MonikerTagName);
			
            LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerKey);
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Write an Xml tag in response to the given model element.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Disable this warning for serialize/deserialize code.")]
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Preconditions
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)	throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)					throw new ArgumentNullException("writer");
			#endregion
			
			// The namespace and the domain model namespace declarations are written only when this
			// element is a file root with a target namespace. Nested elements inherit them.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			if(rootElementSettings!=null && rootElementSettings.Version!=null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			
			// The Id is always written because SerializesId is true. CreateInstance reads this
			// same attribute back.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extensions are written only at root level, when root settings are given.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
							LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			ViewContextHasDiagramView embeddingRelInstance = element as ViewContextHasDiagramView;
			Debug.Assert(embeddingRelInstance != null, "Expecting an instance of ViewContextHasDiagramView!");

			ModelElement embeddedClassInstance = embeddingRelInstance.DiagramView;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(embeddedClassInstance.GetDomainClass().Id);
			Debug.Assert(serializer != null, "Cannot find serializer for " + embeddedClassInstance.GetDomainClass().Name + "!");
			// The embedded view is written before the along-forms. Read expects the target element
			// first and treats later elements as along-forms.
			serializer.Write(serializationContext, embeddedClassInstance, writer);			

			// After a failure, along-forms are not written, but the end tag below still closes the
			// element.
			if (!serializationContext.Result.Failed)
			{			
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the properties of the element as Xml attributes.
		/// This is not used for deriving classes(for embedding relationship properties).
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}

		/// <summary>
		/// Writes the along roles represented as nested xml elements.
		///  This is not used for deriving classes(for embedding relationship properties).
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Disable this warning for serialize/deserialize code.")]
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Calculates qualified name for the element, must be unique within file.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions
			Debug.Assert(directory != null);
			if (directory == null)				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			#endregion	
			
			ViewContextHasDiagramView embeddingRelInstance = element as ViewContextHasDiagramView;
			Debug.Assert(embeddingRelInstance != null, "Expecting an instance of ViewContextHasDiagramView!");
			
			return embeddingRelInstance.Id.ToString("D", CultureInfo.CurrentCulture);

		}
		
		/// <summary>
		/// Gets the qualifier that goes on the contained element's moniker.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1801:ReviewUnusedParameters", MessageId = "0", Justification = "Disable this warning for serialize/deserialize code.")]
		[SuppressMessage("Microsoft.Design", "CA1801:ReviewUnusedParameters", MessageId = "1", Justification = "Disable this warning for serialize/deserialize code.")]
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Preconditions
			Debug.Assert(directory != null);
			if (directory == null)				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)				throw new ArgumentNullException("element");
			#endregion	
			// The Id is a Guid that is unique on its own, so moniker keys need no qualifier.
			return string.Empty; // nothing to qualify with
		}
		#endregion

		#region properties
		/// <summary>
		/// Indicates that this relationship should serialize its Id.  Default is false for relationships.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				// Relationships do not write their Id by default. This one must, because
				// references to it are by Id.
				return true;
			}
		}
		/// <summary>
		/// Indicates that this relationship uses the full form when it is serialized,
		/// even within path contexts that support the abbreviated form.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				// The link is always written as its own element wrapping the diagram view, never
				// in abbreviated form.
				return true;
			}
		}
		#endregion
		
		#region Fields
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion
	}
}
