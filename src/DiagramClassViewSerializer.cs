namespace Synedor.PDE.LanguageDSL
{
	using System;

	/// <summary>
	/// An instance serializer for DiagramClassView. This class supports the
	/// XML serialization of DiagramClassView instances.
	/// </summary>
	public class DiagramClassViewSerializer : Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer
	{
		#region Private Member Variables
		/// <summary>
		/// Maps the XML tag of each non-abstract descendant of DiagramClassView to its class info.
		/// It is filled lazily on the first unrecognised tag and cached until Reset.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps the moniker tag of each descendant of DiagramClassView to its class info. Unlike
		/// derivedClasses, abstract descendants are not filtered out here.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public DiagramClassViewSerializer()
		{
		}
		#endregion

		#region DomainClassXmlSerializer Overrides
		/// <summary>
		/// Resets this instance to its initial state.
		/// </summary>
		public override void Reset()
		{
			// Dropping both lookup tables makes the next TryCreateInstance or
			// TryCreateMonikerInstance call rebuild them against the directory and domain data it
			// is then given.
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		/// <summary>
		/// Gets the XML tag name to use for instances of DiagramClassView.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "diagramClassView"; }
		}

		/// <summary>
		/// Gets the XML tag name to use for monikers to DiagramClassView.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "diagramClassViewMoniker"; }
		}

		/// <summary>
		/// Gets the XML attribute name to use for the name of the Moniker property.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}

		/// <summary> 
		/// Reads the XML data of the instance. 
		/// This method should be called after the serializer is created using 
		/// the TryCreateInstance method, and after the instance properties are read 
		/// using the ReadInstanceRoot method. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		///     <param name="element"> 
		/// An instance of DiagramClassView to load data into.
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			// Attributes are read before any child element, so IsExpanded is already set when
			// related elements are loaded.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// An empty element such as <diagramClassView Id="..."/> has no children to read. The
			// final Skip alone then moves the reader past it.
			if (!reader.IsEmptyElement && !serializationContext.Result.Failed)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
                // Extensions are read right after stepping onto the first child, so they must come
                // before the diagramClass and rootDiagramNodes elements.
                LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
                // ReadElements stops at the first tag it does not know. This loop reports that
                // tag, skips it and resumes, so one stray element does not end the read.
                while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					this.ReadElements(serializationContext, element, reader);
					if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
			// Consumes the end tag, or the empty element itself, leaving the reader on the next
			// sibling for the caller.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		
		/// <summary> 
		/// Reads the properties of an instance of DiagramClassView from the attributes of 
		/// the current element of the XML reader. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> 
		/// An instance of DiagramClassView to load data into.
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			DiagramClassView instance = element as DiagramClassView;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of DiagramClassView");
			if (!serializationContext.Result.Failed)
			{
				// A null value means the attribute is absent, and IsExpanded keeps its default.
				// The writer leaves the attribute out when the value is "true".
				string isExpandedValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isExpanded");
				if (isExpandedValue != null)
				{
					bool isExpanded;
					if (Microsoft.VisualStudio.Modeling.SerializationUtilities.TryGetValue<bool>(serializationContext, isExpandedValue, out isExpanded))
					{
						instance.IsExpanded = isExpanded;
					}
					else
					{
						// An unparsable value such as isExpanded="yes" is reported and ignored
						// rather than failing the whole load.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isExpanded", typeof(bool), isExpandedValue);
					}
				}
			}
		}
					
		/// <summary> 
		/// Reads elements related to DiagramClassView from the XML reader into the specified 
		/// element. Any related elements that are expected but missing from the XML 
		/// reader are left as null in the current instance. However, if new related elements 
		/// are created, their properties can be initialized only from the corresponding 
		/// related elements read from the XML reader. Accessing other related elements at this 
		/// stage can cause unnecessary element fix-ups, performance degradation and issues 
		/// like circular references or contradictions within the same transaction. 
		/// Hence this flexibility to restrict access to only those related elements that are 
		/// really required. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> 
		/// An instance of DiagramClassView to load related elements into.
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			DiagramClassView instance = element as DiagramClassView;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of DiagramClassView!");
			// The reader is checked again because the base call may have consumed the remaining
			// children.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, instance, reader);
		}
				
		/// <summary>
		/// Reads all child (and descendant) elements related to the specified DiagramClassView instance.
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 		
		/// <param name="element"> 
		/// An instance of DiagramClassView to load related elements into.
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DiagramClassView element, System.Xml.XmlReader reader)
		{
			// Child elements can appear in any order and more than once. Each pass handles one
			// known wrapper and continues, and the first unknown tag ends the loop.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				System.Diagnostics.Debug.Assert(reader.LocalName != null);
				switch (reader.LocalName)
				{
					case "diagramClass":
						// An empty wrapper such as <diagramClass/> carries no content and is
						// only skipped.
						if (reader.IsEmptyElement)
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
							ReadDiagramClassViewReferencesDiagramClassInstance(serializationContext, element, reader);
							// Skips whatever is left inside the wrapper, including entries the
							// inner reader stopped at, plus its end tag.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						continue;

					case "rootDiagramNodes":
						if (reader.IsEmptyElement)
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						else
						{
							Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
							ReadDiagramClassViewHasRootDiagramNodesInstances(serializationContext, element, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
						continue;

                }
                // Not found; stop reading child elements
                break;
            }
        }

		/// <summary>
		/// Reads at most one DiagramClass link. It accepts either the full relationship element or
		/// a bare DiagramClass moniker.
		/// </summary>
		private static void ReadDiagramClassViewReferencesDiagramClassInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DiagramClassView element, System.Xml.XmlReader reader)
		{
			// If a link already exists, for example from an earlier diagramClass wrapper, the
			// whole content is skipped so the element never gets a second link.
			if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<DiagramClassViewReferencesDiagramClass>(element, DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId).Count > 0)
			{
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return ;
			}
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The full relationship form is tried first. A tag it does not recognise yields
				// null and falls through to the moniker form.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerInstance = serializationContext.Directory.GetSerializer(DiagramClassViewReferencesDiagramClass.DomainClassId);
				System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for DiagramClassViewReferencesDiagramClass!");
				DiagramClassViewReferencesDiagramClass instance = serializerInstance.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramClassViewReferencesDiagramClass;
				if (instance != null)
				{
					// Add new member to relationship Or set the reference the related element
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instance, DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, element);
					// The serializer is looked up again by the created instance's actual class,
					// which may be a subclass of the relationship.
					serializerInstance = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					serializerInstance.Read(serializationContext, instance, reader);
					// Only one link is taken. Any further entries in the wrapper are skipped by
					// the caller.
					return;
				}
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(DiagramClass.DomainClassId);
				System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for DiagramClass!");
				// Short form: a DiagramClass moniker written directly without the relationship
				// element. It is accepted but reported, since the full form is expected.
				Microsoft.VisualStudio.Modeling.Moniker moniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DiagramClassViewReferencesDiagramClass.DomainClassId, element.Partition);
				if (moniker != null)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DiagramClassViewReferencesDiagramClass));
					// The target is held as a moniker and is resolved later, when monikers are
					// resolved. The DiagramClass need not be loaded yet.
					instance = new DiagramClassViewReferencesDiagramClass(element.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment(DiagramClassViewReferencesDiagramClass.DiagramClassViewDomainRoleId, element), new Microsoft.VisualStudio.Modeling.RoleAssignment(DiagramClassViewReferencesDiagramClass.DiagramClassDomainRoleId, moniker));
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					return ;
				}
				// Neither form matched. The element is dropped and the next sibling is tried.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads every entry inside rootDiagramNodes. Each entry may be the full link element or a
		/// RootDiagramNode written directly.
		/// </summary>
		private static void ReadDiagramClassViewHasRootDiagramNodesInstances(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DiagramClassView element, System.Xml.XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
                Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerInstance = serializationContext.Directory.GetSerializer(DiagramClassViewHasRootDiagramNodes.DomainClassId);
				System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for DiagramClassViewHasRootDiagramNodes!");
				DiagramClassViewHasRootDiagramNodes instance = serializerInstance.TryCreateInstance(serializationContext, reader, element.Partition) as DiagramClassViewHasRootDiagramNodes;
				if (instance != null)
				{
					// Add new member to relationship Or set the reference the related element
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(instance, DiagramClassViewHasRootDiagramNodes.DiagramClassViewDomainRoleId, element);
					serializerInstance = serializationContext.Directory.GetSerializer(instance.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for " + instance.GetDomainClass().Name + "!");
					// The link's own serializer reads the embedded RootDiagramNode and attaches it
					// as the target.
					serializerInstance.Read(serializationContext, instance, reader);
				}
				else
				{
					serializerInstance = serializationContext.Directory.GetSerializer(RootDiagramNode.DomainClassId);
					System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for RootDiagramNode!");
					// Fallback for a node stored without its link element. The node is created
					// here and linked through the RootDiagramNodes collection.
					RootDiagramNode instanceOfRootDiagramNodes = serializerInstance.TryCreateInstance(serializationContext, reader, element.Partition) as RootDiagramNode;
					if (instanceOfRootDiagramNodes != null)
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DiagramClassViewHasRootDiagramNodes));
                        // Adding to the collection creates the DiagramClassViewHasRootDiagramNodes
                        // link. It happens before Read so the node is already parented while its
                        // content loads.
                        element.RootDiagramNodes.Add(instanceOfRootDiagramNodes);
                        serializerInstance = serializationContext.Directory.GetSerializer(instanceOfRootDiagramNodes.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for " + instanceOfRootDiagramNodes.GetDomainClass().Name + "!");
						serializerInstance.Read(serializationContext, instanceOfRootDiagramNodes, reader);
					}
					else
					{
						// Unknown entries are skipped one at a time, so the loop always moves
						// forward and ends at the wrapper's end.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
            }
        }
        /// <summary> 
        /// Tries to create an instance of DiagramClassView from XML.
        /// </summary> 
        /// <param name="serializationContext"> 
        /// Contains context information that is used during serialization. 
        /// </param> 
        /// <param name="reader"> 
        /// The XML reader from which to load the data. 
        /// </param> 
        /// <param name="partition"> 
        /// The partition in which to create an instance.
        /// </param> 
        public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
	
			Microsoft.VisualStudio.Modeling.ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// An exact match with this class's own tag creates a DiagramClassView. Any other
				// tag is looked up as a possible derived class.
				if (string.Compare(xmlTag, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer and reused, so later lookups ignore
					// changes to the directory until Reset.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);
                    Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
                    // An unknown tag leaves result null. Callers treat null as "not this kind of
                    // element" and try other forms or skip.
                    if (this.derivedClasses.TryGetValue(xmlTag, out classInfo) && classInfo != null)
					{
						DiagramClassViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as DiagramClassViewSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + classInfo.Name + "!");
						// CreateInstance is called directly on the derived serializer, which
						// avoids repeating the tag dispatch.
						result = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Creates an instance of DiagramClassView from XmlTag specified in the 
		/// current element instance of the XML reader. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		/// <param name="partition"> 
		/// The partition in which to create an instance.
		/// </param> 
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Process the Id attribute, if any
			string idStr = reader.GetAttribute("Id");
			System.Guid id;
			try
			{
				// A missing Id does not stop the load. A fresh Guid is used and the gap is
				// reported, but monikers written elsewhere with the old Id can no longer resolve
				// to this instance.
				if (string.IsNullOrEmpty(idStr))
				{
					// Create an instance using a new Id. 
					// This instance may not be usable unless the Id is called with Read method 
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Accepts the usual Guid text forms. A malformed value throws FormatException
					// or OverflowException, which is reported below, and null is returned.
					id = new System.Guid(idStr);
				}
				return new DiagramClassView(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch (System.ArgumentNullException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idStr);
			}
			// Reached only after an invalid Id was reported. The element is not created and the
			// caller skips it.
			return null;
		}
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);

			// Keys use CurrentCulture comparison to match the string.Compare call in
			// TryCreateInstance.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(DiagramClassView.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = rootClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					Type domainClass = domainClassInfo.ImplementationClass;
					// Abstract classes cannot be instantiated from XML, so their tags are never
					// registered.
					if (!domainClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTag = serializer.XmlTagName;
							// Classes whose serializer has no tag cannot appear as elements and
							// are left out.
							if (!string.IsNullOrEmpty(xmlTag))
							{
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTag));
								// Add throws on a duplicate tag. Two descendants sharing one XML
								// tag would make the lookup ambiguous, so release builds fail here
								// as well.
								this.derivedClasses.Add(xmlTag, domainClassInfo);
							}
						}
					}
				}
			}
		}
		
		/// <summary> 
		/// Tries to create a moniker from the XML data of the instance.
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		/// <param name="sourceRolePlayer">
		/// The source rolePlayer in which this moniker is to be created.
		/// </param> 
		/// <param name="relDomainClassId">
		/// The domain id of the relationship to which this element belongs.
		/// This id is used to instantiate the correct type of the relationship.
		/// </param> 
		/// <param name="partition"> 
		/// The partition in which to create an instance.
		/// </param> 
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new System.ArgumentNullException("partition");
		
			Microsoft.VisualStudio.Modeling.Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string xmlTag = reader.LocalName;
				// A moniker tag for this class goes to CreateMonikerInstance here. Tags of
				// subclasses are dispatched through the derived table below.
				if (string.Compare(xmlTag, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
                    Microsoft.VisualStudio.Modeling.DomainClassInfo classInfo = null;
                    if (this.derivedClassMonikers.TryGetValue(xmlTag, out classInfo) && classInfo != null)
					{
						DiagramClassViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(classInfo.Id) as DiagramClassViewSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + classInfo.Name + "!");
						result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return result;
		}
		
		/// <summary> 
		/// Creates an instance of DiagramClassView moniker from XmlTag specified in the 
		/// current element instance of the XML reader. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="reader"> 
		/// The XML reader from which to load the data. 
		/// </param> 
		/// <param name="sourceRolePlayer">
		/// The source rolePlayer in which this moniker is to be created.
		/// </param> 
		/// <param name="relDomainClassId">
		/// The domain id of the relationship to which this element belongs.
		/// This id is used to instantiate the correct type of the relationship.
		/// </param> 
		/// <param name="partition"> 
		/// The partition in which to create an instance.
		/// </param> 
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// The Id attribute of a moniker is a plain Guid, with no qualifier (see
			// GetMonikerQualifier).
			string qualifiedId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(qualifiedId))
			{
				// "A moniker for {0} is missing the '{1}' attribute";
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
			}
			else
			{
				try
				{
					// Normalising to the "D" form makes equal Guids written differently produce
					// the same key. For example, 32 hex digits without hyphens become 8-4-4-4-12
					// groups in lowercase, matching what CalculateQualifiedName writes for the
					// target.
					System.Guid idGuid = new System.Guid(qualifiedId);
					qualifiedId = idGuid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

					// The key combines the Id with the relationship and target class, so the same
					// Guid under another relationship forms a separate moniker.
					Microsoft.VisualStudio.Modeling.Moniker result = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(qualifiedId, relDomainClassId, DiagramClassView.DomainClassId, partition.Store), partition.Store);
                    result.Location = serializationContext.Location;
					// Line and column are kept only when the reader tracks them. They let an
					// unresolved moniker be reported at its place in the file.
					System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
					if (lineInfo != null)
					{							
						result.Line = lineInfo.LineNumber;
						result.Column = lineInfo.LinePosition;
					}
					return result;
				}
				catch (System.FormatException)
				{
					// The raw attribute text is reported, because normalisation had not happened
					// before the exception.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedId);
				}
				catch (System.OverflowException)
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(System.Guid), qualifiedId);
				}
			}
			// A null moniker means nothing was created. The caller then falls back to skipping the
			// element.
			return null;
		}
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);

			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo rootClass = domainDataDirectory.GetDomainClass(DiagramClassView.DomainClassId);
			System.Diagnostics.Debug.Assert(rootClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = rootClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo domainClassInfo in allDerivedClasses)
				{
					// The serializer is registered whether or not the class is abstract, because
					// monikers only name a target and never instantiate it.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClassInfo.Id);
					if (serializer != null)
					{
						string monikerTag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTag))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTag));
							this.derivedClassMonikers.Add(monikerTag, domainClassInfo);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the XML data of the instance as moniker.
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> An instance of DiagramClassView to persist as moniker.</param>
		/// <param name="writer"> The XML writer in which to persist the instance.</param>
		/// <param name="sourceRolePlayer"> The element to use as container, element could be null if it is of type ModelRoot
		/// otherwise it need to be the instance of Partition</param>
		/// <param name="relSerializer"> serializer for relationship of this moniker.</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null)
				throw new System.ArgumentNullException("relSerializer");

			// For this class the qualified name is the element's Guid in "D" form.
			// CreateMonikerInstance reads back exactly this format.
			System.String qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes the XML data of the instance. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> The instance to persist.</param>
		/// <param name="writer"> The XML writer in which to persist the instance.</param>
		/// <param name="rootElementSettings">
		/// Contains context information used when a DiagramClassView is a root element.
		/// </param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only the root element declares the schema namespace and the domain model
				// namespaces. Nested elements inherit them.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Id is always written, even though the reader can invent one, so monikers elsewhere
			// in the file stay resolvable.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			this.WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
                // Extensions are written only for a root element, directly after the attributes,
                // where Read expects them before the first child.
                LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			if (!serializationContext.Result.Failed)
			{
				// Child elements follow the attributes and extensions, in the order Read consumes
				// them.
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		
		/// <summary> 
		/// Writes the properties of an instance of DiagramClassView as attributes of the current 
		/// element of the XML writer. 
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> 
		/// The instance to persist.
		/// </param> 
		/// <param name="writer"> The XML writer in which to persist the instance.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			DiagramClassView instance = element as DiagramClassView;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of DiagramClassView");
			if (!serializationContext.Result.Failed)
			{
				// IsExpanded property - bool
				bool isExpandedValue = instance.IsExpanded;
				string isExpandedAsString = Microsoft.VisualStudio.Modeling.SerializationUtilities.GetString<bool>(serializationContext, isExpandedValue);
				if (!serializationContext.Result.Failed)
				{
					// "true" is the value the reader leaves in place when the attribute is absent,
					// so it is omitted unless defaults are forced. For example, false is written
					// as isExpanded="false", while true normally writes nothing.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(isExpandedAsString, "true") != 0)
					{
                        LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isExpanded", isExpandedAsString);
                    }
				}
			}
		}
		
		/// <summary> 
		/// Serializes elements related to DiagramClassView using the specified
		/// serialization context and XML writer.
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 
		/// <param name="element"> 
		/// The instance to persist
		/// </param> 
		/// <param name="writer"> The XML writer in which to persist the instance.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			DiagramClassView instance = element as DiagramClassView;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of DiagramClassView!");
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}
		
		/// <summary>
		/// Writes all child (and descendant) elements related to the specified DiagramClassView instance.
		/// </summary> 
		/// <param name="serializationContext"> 
		/// Contains context information that is used during serialization. 
		/// </param> 		
		/// <param name="element"> 
		/// The instance to persist.
		/// </param> 
		/// <param name="writer"> The XML writer in which to persist the instance.</param>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, DiagramClassView element, System.Xml.XmlWriter writer)
		{
			// The diagramClass wrapper is written only when a link exists, so a view with no
			// DiagramClass has no empty <diagramClass/> in the output.
			DiagramClassViewReferencesDiagramClass linkToDiagramClass = DiagramClassViewReferencesDiagramClass.GetLinkToDiagramClass(element);
			if (!serializationContext.Result.Failed && linkToDiagramClass != null)
			{
				writer.WriteStartElement("diagramClass");
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerInstance = serializationContext.Directory.GetSerializer(linkToDiagramClass.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for " + linkToDiagramClass.GetDomainClass().Name + "!");
				// The full relationship form is written. The short moniker form is accepted on
				// read only with a warning.
				serializerInstance.Write(serializationContext, linkToDiagramClass, writer);
				writer.WriteEndElement();
			}

			System.Collections.ObjectModel.ReadOnlyCollection<DiagramClassViewHasRootDiagramNodes> linksRootDiagramNodes = DiagramClassViewHasRootDiagramNodes.GetLinksToRootDiagramNodes(element);
			// The wrapper is omitted when there are no nodes. The reader also accepts an empty
			// wrapper.
			if (!serializationContext.Result.Failed && linksRootDiagramNodes.Count > 0)
			{
				writer.WriteStartElement("rootDiagramNodes");
				foreach (DiagramClassViewHasRootDiagramNodes instanceRootDiagramNodes in linksRootDiagramNodes)
				{
					// Stops at the first failure, but the wrapper's end tag is still written so
					// the XML stays well formed.
					if (serializationContext.Result.Failed)
						break;
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializerInstance = serializationContext.Directory.GetSerializer(instanceRootDiagramNodes.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializerInstance != null, "Cannot find serializer for " + instanceRootDiagramNodes.GetDomainClass().Name + "!");
					serializerInstance.Write(serializationContext, instanceRootDiagramNodes, writer);
				}
				writer.WriteEndElement();
			}
		}
				
		/// <summary>
		/// Calculates and returns a qualified name for the given element based on the specified directory.
		/// </summary> 
		/// <param name="directory"> 
		/// The domain xml serializer directory.
		/// </param> 
		/// <param name="element"> 
		/// The element to generate qualified name for.
		/// </param> 
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			DiagramClassView instance = element as DiagramClassView;
			System.Diagnostics.Debug.Assert(instance != null, "Expecting an instance of DiagramClassView!");
			// The "D" format gives the hyphenated 36-character form, which CreateMonikerInstance
			// normalises to when reading.
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the qualifier for moniker creation.
		/// </summary>
		/// <param name="directory">Directory of domain model.</param>
		/// <param name="element">Model element to create moniker for, can be 'this'.</param>
		/// <returns>Returns the fully qualified namespace for safe moniker creation. Empty string if no qualifier is needed.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// No qualifier is needed, because monikers use the globally unique Id and not a name
			// that could clash.
			return String.Empty;
		}
		#endregion
	}
}
