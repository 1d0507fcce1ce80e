namespace Synedor.PDE.LanguageDSL
{
	#region 'Relationships' serializer (Archetype:FromElementReferenceToTargetSerializer)
	/// <summary>
	/// Serializer defined for DomainRelationship DomainModelTreeViewHasModelTreeNodes targeting ModelTreeNode
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = @"Generated Code")]
	public class DomainModelTreeViewHasModelTreeNodesSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Fields & Constructors & Reset
		#region Fields
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		/// <summary>
		///  Constructor
		/// </summary>
		public DomainModelTreeViewHasModelTreeNodesSerializer()
		{
		}
		/// <summary>
		/// Reset all saved lookup tables
		/// </summary>		
		public override void Reset()
		{
			base.Reset();
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#endregion // Fields & Constructors & Reset
		
		#region Metadata

		#region XmlTagName
		/// <summary>
		/// Exposes the XML tag name of the relationship element.
		/// </summary>
		public override string XmlTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "domainModelTreeViewHasModelTreeNodes"; }
		}
		#endregion // XmlTagName
		#region MonikerTagName
		/// <summary>
		/// Exposes the XML tag name of the moniker element.
		/// </summary>
		public override string MonikerTagName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "domainModelTreeViewHasModelTreeNodesMoniker"; }
		}
		#endregion // MonikerTagName
		#region MonikerAttributeName
		/// <summary>
		///  Exposes the name of the attribute that moniker tags have.
		/// </summary>
		public override string MonikerAttributeName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion // MonikerAttributeName
		#endregion // Metadata

		#region De-serialization

		#region Read Relationship	
		/// <summary>		
		/// This method is invoked by the directory by default to read a relationship instance.  An instance is provided
		/// to set the properties on and the XML representation at the current read position can be used to retrieve the
		/// data.  
		/// This method should not move the reader and should return immediately if the reader is not at the correct position.
		/// This method should also return immediately if any errors have previously been recorded on the serializationContext result
		/// Implementations are free to invoke serializers for nested instances or invoke custom code.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">The element in which the instance needs to be read</param>
		/// <param name="reader">The XmlReader to read the instance xml from</param>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element"); // The Relationship instance should not be null
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");

			// 1. Read Properties as attributes
			ReadPropertiesFromAttributes(serializationContext, element, reader);
	
			// Continue only if attribute reading succeeded
			if (!serializationContext.Result.Failed )
			{
				// 2. Read nested sub-elements, if any
				if (!reader.IsEmptyElement) // the relationship element is not empty so there may be sub-elements to read
				{
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					ReadTargetRolePlayer(serializationContext, element, reader);

					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else 
				{
					// checking XsdMinOccurs="1" for the child relationship type
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainModelTreeViewHasModelTreeNodes");
				}
			}
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	
		}

		/// <summary>
		/// Reads the child sub-elements under the specified relationship element.
		/// Attempts to read any 'embedding' relationship instances in the Xml under the relationship instance.
		/// Returns immediately if the element has already been created.
		/// </summary>	
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">ElementLink instance to read</param>
		/// <param name="reader">XmlReader</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
													Microsoft.VisualStudio.Modeling.ModelElement element,
													System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = null;

			// get the serializer
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(ModelTreeNode.DomainClassId);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for ModelTreeNode!");
			
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				targetRolePlayer = targetSerializer.TryCreateInstance(serializationContext, reader, element.Partition);
				
				if (targetRolePlayer != null)
				{
					// Hook up the element to the relationship
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(element as Microsoft.VisualStudio.Modeling.ElementLink, DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId, targetRolePlayer);
					// create actual instance
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
					System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
					serializer.Read(serializationContext, targetRolePlayer, reader);
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	
				}
			}
			
			if (targetRolePlayer == null)
			{
				// checking XsdMinOccurs="1" for the target role player
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainModelTreeViewHasModelTreeNodes");
			}
		}
	
		/// <summary>
		/// This method is invoked to read the properties represented as attributes in the Xml for the to-be-created element instance.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">element in which properties are to be read</param>
		/// <param name="reader">XmlReader</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
															 Microsoft.VisualStudio.Modeling.ModelElement element,
															 System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element,reader);
		}
		#endregion // Read Relationship

		#region Read Derived instance
		/// <summary>
		/// This method is invoked to read the sub-elements under a relationship element.
		/// Override this method if the relationship class under consideration is upto use the overrides 
		/// which allow derived instances in the serialized XML.
		/// If so, a lookup table for derived xml tag names has to be constructed, which can then be used
		/// to determine what serializer to delegate the request to.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">Instance whose state is to be read</param>
		/// <param name="reader">XmlReader to read from</param>
		
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
											 Microsoft.VisualStudio.Modeling.ModelElement element,
											 System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		/// <summary>
		/// Examines the current element to determine whether it can create an instance of the DomainModelTreeViewHasModelTreeNodes domain relationship
		/// instance.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="partition">partition in which the state is to be read into</param>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}

		/// <summary>
		/// Examines the current element to determine whether it can create an instance of the DomainModelTreeViewHasModelTreeNodes domain relationship
		/// instance.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="partition">partition in which the state is to be read into</param>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink; 
		}

		/// <summary>
		/// Examines the current element to determine whether it can create an instance of the DomainModelTreeViewHasModelTreeNodes domain relationship
		/// instance or of a type that is derived from the DomainModelTreeViewHasModelTreeNodes domain relationship, as indicated by the derivedTypesOnly
		/// argument.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="partition">partition in which the state is to be read into</param>
		/// <param name="derivedTypesOnly">true, if only derived instances are to be created; false, otherwise</param>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement node = null;
			// 'node' should be an XmlElement (if not EOF) at this point in time
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// Check to see if the current Xml tag is the one we are trying to read, unless we are only interested in derived types
				if (!derivedTypesOnly && string.Compare(tagName, XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// we are handling the DomainModelTreeViewHasModelTreeNodes relationship instance itself
					node = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					#region derived relationship instances handling
					if (derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					System.Diagnostics.Debug.Assert(derivedClasses != null);		
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (derivedClasses.TryGetValue(tagName, out domainClass)
						&& domainClass != null)
					{
						// Instantiate the type
						DomainModelTreeViewHasModelTreeNodesSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainModelTreeViewHasModelTreeNodesSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						node = serializer.CreateInstance(serializationContext, reader, partition);
					}
					#endregion 
				}					
			}

			return node;
		}

		/// <summary>
		/// This method is invoked to create an instance of the DomainModelTreeViewHasModelTreeNodes relationship.
		/// </summary>		
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read the state from</param>
		/// <param name="partition">partition in which the state is to be read into</param>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string idAttribute;
			
			// Read the external Id attribute
			Microsoft.VisualStudio.Modeling.ModelElement node = null;
			idAttribute = reader.GetAttribute("Id");
					
			System.Guid extId;
			try
			{
				if (string.IsNullOrEmpty(idAttribute))
				{
					extId = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, extId);
				}
				else
				{
					extId = new System.Guid(idAttribute);
				}  
				node = new DomainModelTreeViewHasModelTreeNodes(partition, 
																new Microsoft.VisualStudio.Modeling.RoleAssignment[] 
																	{ 
															            Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(DomainModelTreeViewHasModelTreeNodes.DomainModelTreeViewDomainRoleId),
															            Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(DomainModelTreeViewHasModelTreeNodes.ModelTreeNodeDomainRoleId)
															        },
																new Microsoft.VisualStudio.Modeling.PropertyAssignment[] 
																	{ 
																		new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, extId) 
																	}
																);  
			}
			catch (System.ArgumentNullException) // id is null
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(System.Guid), idAttribute);
			}
			catch (System.FormatException) // badly formed Id
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(System.Guid), idAttribute);
			}
			catch (System.OverflowException) // badly formed Id
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					"Id", typeof(System.Guid), idAttribute);
			}
			return node;
		}

		/// <summary>
		/// Construct the lookup table for derived relationship instances.
		/// The map is between  DomainClassInfo xml tag and DomainClassInfo
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="domainDataDirectory">domain data directory</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClasses == null);

			// It is a case-sensitive comparison since this map
			// will be used to find serializers
			derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainModelTreeViewHasModelTreeNodes.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClass.AllDescendants;
			
			if (descendants != null)
			{
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo childDomainClass in descendants)
				{
					// Get child domain class and it's serializer
					System.Type implClass = childDomainClass.ImplementationClass;
					if(!implClass.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childDomainClass.Id);
						if (serializer != null)
						{
							string tag = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tag))
							{
								System.Diagnostics.Debug.Assert(!derivedClasses.ContainsKey(tag));
								derivedClasses.Add(tag, childDomainClass);
							}
						}
					}
					else
					{
						// Abstract type, will never get used in deserialization
					}
				}
			}
		}
		#endregion // Read Derived instance
	
		#region Read Moniker	
		/// <summary>
		/// Examines the specified instance to determine whether it can parse the xml and resolve the moniker
		/// </summary>	
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read from</param>
		/// <param name="sourceRolePlayer">source role player for moniker</param>
		/// <param name="relDomainClassId">relationship domain class</param>		
		/// <param name="partition">partition in which the state is to be read into</param>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{	
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new System.ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
            System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new System.ArgumentNullException("partition");
            
			Microsoft.VisualStudio.Modeling.Moniker monikerInstance = null;

			// 'node' should be an XmlElement (if not EOF) at this point in time
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;

				// Check to see if the current Xml tag is the one we are trying to read
				if (string.Compare(tagName, MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					// handling moniker of DomainModelTreeViewHasModelTreeNodes relationship 
					monikerInstance = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					#region derived classes monikers handling
					if (derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
		
					System.Diagnostics.Debug.Assert(derivedClassMonikers != null);		
					Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(tagName, out domainClass)
						&& domainClass != null)
					{
						// Instantiate the type
						DomainModelTreeViewHasModelTreeNodesSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainModelTreeViewHasModelTreeNodesSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						monikerInstance = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
					#endregion 
				}					
			}

			return monikerInstance;
		}

		/// <summary>
		/// Deserialize to create the moniker
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="reader">XmlReader to read the moniker instance xml from</param>
		/// <param name="sourceRolePlayer">source role player for moniker</param>
		/// <param name="relDomainClassId">relationship domain class</param>		
		/// <param name="partition">partition in which the state is to be read into</param>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string monikerString;
			
			// Read the external Id attribute
			monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);

			if (string.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// normalize the guid
				System.Guid id = new System.Guid(monikerString); 				
				monikerString = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				Microsoft.VisualStudio.Modeling.Moniker monikerInstance = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, relDomainClassId, DomainModelTreeViewHasModelTreeNodes.DomainClassId, partition.Store), partition.Store);

				monikerInstance.Location = serializationContext.Location;
                
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					monikerInstance.Line = lineInfo.LineNumber;
					monikerInstance.Column = lineInfo.LinePosition;
				}
				
				return monikerInstance;
			}
			catch (System.FormatException) // badly formed id
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					this.MonikerAttributeName, typeof(System.Guid), monikerString);
			}
			catch (System.OverflowException) // badly formed id
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader,
					this.MonikerAttributeName, typeof(System.Guid), monikerString);
			}
			return null;
		}
		
		/// <summary>
		/// Construct the lookup table for derived relationship moniker instances.
		/// The map is between  DomainClassInfo moniker tag and DomainClassInfo
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="domainDataDirectory">domain data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(derivedClassMonikers == null);

			// It is a case-sensitive comparison since this map
			// will be used to find serializers
			derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);
			
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainModelTreeViewHasModelTreeNodes.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendants = domainClass.AllDescendants;

			if (descendants != null)
			{
				foreach(Microsoft.VisualStudio.Modeling.DomainClassInfo childDomainClass in descendants)
				{
					// Get child domain class and it's serializer
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childDomainClass.Id);
					if (serializer != null)
					{
						string tag = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tag))
						{
							System.Diagnostics.Debug.Assert(!derivedClassMonikers.ContainsKey(tag)); 
							derivedClassMonikers.Add(tag, childDomainClass);
						}
					}
				}
			}
		}
		#endregion // Read Moniker

		#endregion // Deserialization

		#region Serialization

		#region Write Moniker 
		/// <summary>
		/// Write a moniker representing this relationship
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">instance of the element class</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="sourceRolePlayer">source role player of the moniker</param>
		/// <param name="relSerializer">serializer for the relationship</param>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
										  Microsoft.VisualStudio.Modeling.ModelElement element,
										  System.Xml.XmlWriter writer,
										  Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer,
										  Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new System.ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new System.ArgumentNullException("relSerializer");
			
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			
			writer.WriteStartElement(MonikerTagName);
			// Write the Id attribute
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}
		#endregion // Write Moniker

		#region Write
		/// <summary>
		/// Writes the specified instance to the output XmlWriter. 
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">element instance</param>
		/// <param name="writer">XmlWriter where the instance state is to be serialized</param>		
		/// <param name="rootElementSettings">
		/// This parameter is often null. This is because often, the serialization of a ModelElement instance, which is an embedded child instance referenced by a GUID by the parent instance, uses a xml tag that persists the "schema-qualified-name" of the ModelElement Domain class of the instance in the tag. To serialize such xml inside the xml of the containing parent instance, this overloaded method is always invoked with null for the rootElementSettings. 
		/// However in a case where a ModelElement is NOT contained within another ModelElement, maybe when we have Serializer code that operates on a DomainModel instance (for example Clipboards or Drag-Drop scenarios), we need to strongly type that instance in the xml with the Schema that is generated from the containing DomainModel. To achieve this, we need to replace the root xml element generated from the DomainModel with the root tag from the DomainClass to serialize against. This scenario only works in the absence of inheritance and hence the above design decision to not serialize schema-qualified-names of ModelElements as root tags. 
		/// To tag the serialized ModelElement instance, we need to pass in the target namespace and also a guid for the existing DomainModel on which this instance will live. The DomainDataDirectory will determine all the domain model namespaces that are to be included in the xml.
		/// </param>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new System.ArgumentNullException("writer");

			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// write domain model namespaces as xmlns attributes
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
		    
			// Write the dslVersion Attribute
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// Write the id
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			// Write fixed/implicit/autogenerated/permissions properties as attributes
			WritePropertiesAsAttributes(serializationContext, element, writer);

			if (rootElementSettings != null && !serializationContext.Result.Failed )
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			DomainModelTreeViewHasModelTreeNodes relationshipInstance = element as DomainModelTreeViewHasModelTreeNodes;
			System.Diagnostics.Debug.Assert(relationshipInstance != null, "Expecting an instance of DomainModelTreeViewHasModelTreeNodes!");
			Microsoft.VisualStudio.Modeling.ModelElement targetInstance = relationshipInstance.ModelTreeNode;
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetInstance.GetDomainClass().Id);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetInstance.GetDomainClass().Name + "!");
			targetSerializer.Write(serializationContext, targetInstance, writer);

			// Write the sub-elements
			if (!serializationContext.Result.Failed )
			{
				WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
 
		/// <summary>
		/// Writes out properties of the relationship as attributes. What properties are chosen to be serialized as attributes is
		/// controlled by the classes' SerializationDefinition/IsCustomSerialized metadata and the optional customization done by
		/// overriding ShouldSerializeProperty() method.
		/// This overriden implementation should handle any specialized serialization required for the properties, e.g. time time span properties may
		/// need special handling for serialization.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">element instance</param>
		/// <param name="writer">writer to which to write out the section</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
															Microsoft.VisualStudio.Modeling.ModelElement element,
															System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		#endregion // Write

		#region Write sub-elements
		/// <summary>
		/// Writes sub-elements. This overridden implementation may use the serializers to write out the target role element etc.
		/// </summary>
		/// <param name="serializationContext">serialization context</param>
		/// <param name="element">element instance</param>
		/// <param name="writer">XmlWriter to write the elements to</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, 
											  Microsoft.VisualStudio.Modeling.ModelElement element,
											  System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}

		/// <summary>
		/// Calculate a qualified name for the specified element.
		/// </summary>
		/// <param name="directory">serializer directory</param>
		/// <param name="element">instance of the element</param>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory,
													  Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");

			DomainModelTreeViewHasModelTreeNodes relationshipInstance = element as DomainModelTreeViewHasModelTreeNodes;
			System.Diagnostics.Debug.Assert(relationshipInstance != null, "Expecting an instance of DomainModelTreeViewHasModelTreeNodes!");
			return relationshipInstance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the value to store for the xml tag for the domain Moniker
		/// </summary>
		/// <param name="directory">serializer directory</param>
		/// <param name="element">instance of the element</param>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory,
												   Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new System.ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new System.ArgumentNullException("element");
		
			// Relationship moniker can be serialized by
			// single attribute tag.
			// There is no need for qualifyer tag.
			return string.Empty;
		}
		#endregion // Write sub-elements

		#region Serialization-Specific Properties
		/// <summary>
		/// Exposes whether Id property is serialized
		/// </summary>
		public override bool SerializesId
		{
			get { return true; }
		}

		/// <summary>
		///  Exposes whether the fullform has to be used
		/// </summary>
		public override bool UsesFullForm
		{
			get { return true; }
		}
		#endregion // Serialization-Specific Properties

		#endregion // Serialization
	}
	#endregion	// Relationship
}
