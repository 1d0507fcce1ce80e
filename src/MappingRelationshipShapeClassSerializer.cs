using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Serializer for the MappingRelationshipShapeClass presentation element. It writes the shape's
	/// Id, its properties and its optional source and target links, reads them back, and resolves
	/// references to the shape by moniker, either for this class or for any concrete derived class.
	/// </summary>
	public class MappingRelationshipShapeClassSerializer : PresentationDomainClassElementSerializer
	{
		#region Instance Data & State
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClasses;
		private System.Collections.Generic.Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		/// <summary>
		/// Public constructor for programatic instantiation.
		/// </summary>
		public MappingRelationshipShapeClassSerializer()
		{
		}

		#region Reset
		/// <summary>
		/// Reset all state.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Static Metadata
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get{return "mappingRelationshipShapeClass";}
		}

		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get{return "mappingRelationshipShapeClassMoniker";}
		}

		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get{return "Id";}
		}
		#endregion

		#region Read Support
		/// <summary>
		/// Implements deserialization.  Reads the XML representation of an
		/// instance of the class MappingRelationshipShapeClass from the
		/// current XmlReader position (which must be positioned at the opening
		/// element tag).
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">Element being loaded.</param>
		/// <param name="reader">XmlReader to read from.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new global::System.ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new global::System.ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new global::System.ArgumentNullException("reader");

			ReadPropertiesFromAttributes(serializationContext, element, reader);

			if(serializationContext.Result.Failed == false)
			{
				if(reader.IsEmptyElement == false)
				{
					// This moves into the element's content so that extensions and child elements
					// are read at the first child. It runs only when the element is not empty,
					// because an empty element has no children to move into.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// The loop stops on failure, at end of file, or at the closing tag. Each pass
					// either consumes known children through ReadElements or reports and skips one
					// unknown element, so no pass can leave the reader where it started.
					while(serializationContext.Result.Failed == false
						&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						// Read the next element
						ReadElements(serializationContext, element, reader);
						if(serializationContext.Result.Failed == false
							&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
						{
							// We are at an element but its name is something we do not know
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// This runs on every path, including after a failure and for an empty element, so the
			// reader always ends up past this element's end tag. The caller's read loop depends on
			// that to make progress.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Called from Read() to read child elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">Element being loaded.</param>
		/// <param name="reader">XmlReader to read from.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlReader reader)
		{
			// The base presentation elements are read first. Only after that are the source and
			// target children, which belong to this class, handled.
			base.ReadElements(serializationContext, element, reader);

			MappingRelationshipShapeClass relationshipElement = element as MappingRelationshipShapeClass;
			System.Diagnostics.Debug.Assert(relationshipElement != null, "Expecting an instance of MappingRelationshipShapeClass!");

			if(serializationContext.Result.Failed == false && reader.EOF == false
				 && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, relationshipElement, reader);
			}
		}

		/// <summary>
		/// Called from ReadElements() to read child elements.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="element">Element being read.</param>
		private static void ReadChildElements(SerializationContext serializationContext, MappingRelationshipShapeClass element, System.Xml.XmlReader reader)
		{
			// The method returns at the first element whose name is neither "source" nor "target".
			// That element stays under the reader so that Read can report it as unexpected, so
			// this loop must never skip an unknown element itself.
			while(serializationContext.Result.Failed == false
					&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				if(localName != null)
				{
					switch(localName)
					{
						case "source":
							// A self-closing <source/> holds no link. It is skipped so that the
							// shape is left without a source link.
							if(reader.IsEmptyElement == false)
							{
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

								// <TestDslDefinition.MappingRelationship.MappingRelationshipShapeClassReferencesSource>
								ReadMappingRelationshipShapeClassReferencesSourceInstance(serializationContext, element, reader);

								// This closes the <source> wrapper. Anything after the first link
								// inside it is discarded, so at most one source link is read for
								// each wrapper.
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
							else
							{
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
							continue;
						case "target":
							if(reader.IsEmptyElement == false)
							{
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);

								// <TestDslDefinition.MappingRelationship.MappingRelationshipShapeClassReferencesTarget>
								ReadMappingRelationshipShapeClassReferencesTargetInstance(serializationContext, element, reader);

								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
							else
							{
								global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
							}
							continue;
					}
				}
				return;
			}
		}

		#region Inter-class relationship reading

		/// <summary>
		/// Reads the MappingRelationshipShapeClassReferencesSource link of the given element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">Element being read.</param>
		/// <param name="reader">XmlReader to read from.</param>
		private static void ReadMappingRelationshipShapeClassReferencesSourceInstance(SerializationContext serializationContext, MappingRelationshipShapeClass element, System.Xml.XmlReader reader)
		{
			// A shape keeps at most one source link. If one is already attached, for example from
			// an earlier <source> element, the new content is skipped rather than creating a
			// second link.
			if(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<MappingRelationshipShapeClassReferencesSource>(element, MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId).Count > 0)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
			else
			{ 
				while(serializationContext.Result.Failed == false
					&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
                    // MappingRelationshipShapeClassReferencesSource is deriving from ReferenceRelationship
                    // ---------------------------
                    // Create a m:n ElementLink: we need to check if this is only a Moniker definition
                    // ---------------------------
                    // Find serializer appropriate for reading and writing MappingRelationshipShapeClassReferencesSource
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(MappingRelationshipShapeClassReferencesSource.DomainClassId);
                    System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for MappingRelationshipShapeClassReferencesSource!");
                    // Does an instance element of type MappingRelationshipShapeClassReferencesSource exist in the subtree? (Full form)
                    MappingRelationshipShapeClassReferencesSource embeddedelement = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MappingRelationshipShapeClassReferencesSource;
					// This is the full form: the link element itself is present. The shape is
					// attached as role player before Read runs, so the link's own serializer sees
					// a connected link.
					if(embeddedelement != null)
					{
						// Yes, it does
						// Connect the newly created relationship with the element that we deserialized
						global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(embeddedelement, MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId, element);

						// Read the link with the serializer of its actual domain class
						serializer = serializationContext.Directory.GetSerializer(embeddedelement.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + embeddedelement.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, embeddedelement, reader);

						return;
					}

                    // No, it doesn't
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ReferenceRelationship.DomainClassId);
                    System.Diagnostics.Debug.Assert(monikerSerializer != null, "Cannot find serializer for ReferenceRelationship!");

                    // Attempt to resolve the m:n ElementLink
                    global::Microsoft.VisualStudio.Modeling.Moniker relationshipMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, 
                        MappingRelationshipShapeClassReferencesSource.DomainClassId, element.Partition);
					// This is the short form: only a moniker of the referenced relationship is
					// given. A warning is recorded because the full form is expected. The link is
					// still created against the unresolved moniker, so the reference is kept and
					// can be bound when monikers are resolved later.
					if(relationshipMoniker != null)
					{
						// If we have this attribute then display a message
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship
							(serializationContext, reader, typeof(MappingRelationshipShapeClassReferencesSource));

						// But still connect the ModelElement to be deserialized with the resolved ModelElement
						// It will be deserialized later on via GetResolvedElement
						// The MappingRelationshipShapeClassReferencesSource will only be created in
						// ReferenceRelationship.ResolveReferenceRelationship()
						//import roles
						new MappingRelationshipShapeClassReferencesSource(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId, element) ,new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId, relationshipMoniker));
						
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						return;
					}

					// Neither, load a instance element in a Moniker, nor an instance element of a subtype serializer was created
					// This is an error, this element should not be contained in the file
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
		}

		/// <summary>
		/// Reads the MappingRelationshipShapeClassReferencesTarget link of the given element.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="element">Element being read.</param>
		/// <param name="reader">XmlReader to read from.</param>
		private static void ReadMappingRelationshipShapeClassReferencesTargetInstance(SerializationContext serializationContext, MappingRelationshipShapeClass element, System.Xml.XmlReader reader)
		{
			// This mirrors the source logic: a shape keeps at most one target link, so content for
			// a second one is skipped.
			if(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<MappingRelationshipShapeClassReferencesTarget>(element, MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId).Count > 0)
			{
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
			else
			{ 
				while(serializationContext.Result.Failed == false
					&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
				{
                    // MappingRelationshipShapeClassReferencesTarget is deriving from ReferenceRelationship
                    // ---------------------------
                    // Create a m:n ElementLink: we need to check if this is only a Moniker definition
                    // ---------------------------
                    // Find serializer appropriate for reading and writing MappingRelationshipShapeClassReferencesTarget
                    DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(MappingRelationshipShapeClassReferencesTarget.DomainClassId);
                    System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for MappingRelationshipShapeClassReferencesTarget!");
                    // Does an instance element of type MappingRelationshipShapeClassReferencesTarget exist in the subtree? (Full form)
                    MappingRelationshipShapeClassReferencesTarget embeddedelement = serializer.TryCreateInstance(serializationContext, reader, element.Partition) as MappingRelationshipShapeClassReferencesTarget;
					// This is the full form for the target link. The role player is set first, and
					// the link is then read with the serializer of its runtime class.
					if(embeddedelement != null)
					{
						// Yes, it does
						// Connect the newly created relationship with the element that we deserialized
						global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(embeddedelement, MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId, element);

						// Read the link with the serializer of its actual domain class
						serializer = serializationContext.Directory.GetSerializer(embeddedelement.GetDomainClass().Id);
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + embeddedelement.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, embeddedelement, reader);

						return;
					}

                    // No, it doesn't
                    DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(ReferenceRelationship.DomainClassId);
                    System.Diagnostics.Debug.Assert(monikerSerializer != null, "Cannot find serializer for ReferenceRelationship!");

                    // Attempt to resolve the m:n ElementLink
                    global::Microsoft.VisualStudio.Modeling.Moniker relationshipMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, 
                        MappingRelationshipShapeClassReferencesTarget.DomainClassId, element.Partition);
					// This is the short form: a warning is recorded, but a target link to the
					// unresolved moniker is still created so that it can be bound later.
					if(relationshipMoniker != null)
					{
						// If we have this attribute then display a message
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship
							(serializationContext, reader, typeof(MappingRelationshipShapeClassReferencesTarget));

						// But still connect the ModelElement to be deserialized with the resolved ModelElement
						// It will be deserialized later on via GetResolvedElement
						// The MappingRelationshipShapeClassReferencesTarget will only be created in
						// ReferenceRelationship.ResolveReferenceRelationship()
						//import roles
						new MappingRelationshipShapeClassReferencesTarget(element.Partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MappingRelationshipShapeClassReferencesTarget.MappingRelationshipShapeClassDomainRoleId, element) ,new global::Microsoft.VisualStudio.Modeling.RoleAssignment(MappingRelationshipShapeClassReferencesTarget.ReferenceRelationshipDomainRoleId, relationshipMoniker));
						
						global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						return;
					}

					// Neither, load a instance element in a Moniker, nor an instance element of a subtype serializer was created
					// This is an error, this element should not be contained in the file
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
		}
		#endregion
		#endregion

		#region Derived Classes / Moniker support (Instance Reading)
		/// <summary>
		/// Attempts to load an instance of the class MappingRelationshipShapeClass
		/// represented by the XmlReader implementation at its current position.
		/// If the XmlReader is not positioned over the correct XML element or
		/// the data is corrupt, returns null.  Any errors that occur during
		/// the attempt to load are recorded to the SerializationResult, and this
		/// method will try to position the XmlReader at the end of the element
		/// that represents this instance; the XmlReader should be checked for
		/// fatal error states before trying to use it to continue.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">The Partition in which to place the newly created element.</param>
		/// <returns>An instance of the class MappingRelationshipShapeClass if successful, or null.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;

			if(serializationContext.Result.Failed == false
				&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// The exact tag creates this class. Any other tag is tried against the tag names
				// of derived classes, so one entry point can load every concrete subtype.
				if(string.Compare(localName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					// <mappingRelationshipShapeClass ...>
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The derived-class table is built on first use and cached until Reset clears
					// it. The table depends on the partition's DomainDataDirectory that was passed
					// on first use.
					if(this.derivedClasses == null)
					{
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown tag returns null without moving the reader. The caller can then
					// treat the element as something else.
					if(this.derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// This localName matches an XmlTagName for one of our derived classes.
						// Get the serializer for this derived class and defer to it.
						MappingRelationshipShapeClassSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MappingRelationshipShapeClassSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						// <derivedClass ...>
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Create and add a new instance of the class MappingRelationshipShapeClass.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="partition">The Partition in which to place the newly created element.</param>
		/// <returns>An instance of the MappingRelationshipShapeClass.</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, Partition partition)
		{
			// A missing or empty Id is not an error. A new Guid is generated and a MissingId
			// message records it. A malformed Id records InvalidPropertyValue and returns null, so
			// no element is created.
			string idAttr = reader.GetAttribute("Id");
			System.Guid id;
			try
			{
				if(string.IsNullOrEmpty(idAttr))
				{
					id = global::System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// The Guid constructor throws FormatException or OverflowException on bad
					// text. Both are caught below and turned into a serialization message instead
					// of ending the load.
					id = new global::System.Guid(idAttr);
				}

				return new MappingRelationshipShapeClass(partition,
					new global::Microsoft.VisualStudio.Modeling.PropertyAssignment(global::Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id));
			}
			catch(System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttr);
			}
			catch(System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttr);
			}
			catch(System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttr);
			}

			return null;
		}
		#endregion

		#region Derived Classes / Moniker Support (Instance Reading)
		/// <summary>
		/// Build the DerivedClasses dictionary.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo classInfoForModelRoot = domainDataDirectory.GetDomainClass(MappingRelationshipShapeClass.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfoForModelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			// Only concrete descendants are added, because abstract classes cannot be instantiated
			// from XML. Descendants without a serializer or without a tag name are also left out.
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = classInfoForModelRoot.AllDescendants;
			if(allDerivedDomainClasses != null)
			{
				foreach(DomainClassInfo derivedClass in allDerivedDomainClasses)
				{
					global::System.Type derivedClassType = derivedClass.ImplementationClass;

					// Only look at concrete classes
					if(derivedClassType.IsAbstract == false)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if(serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if(string.IsNullOrEmpty(xmlTagName) == false)
							{
								// Two derived classes sharing a tag name would make the lookup
								// ambiguous. In a release build the Add call would throw
								// ArgumentException for the duplicate key.
								System.Diagnostics.Debug.Assert(this.derivedClasses.ContainsKey(xmlTagName) == false);
								this.derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion

		#region MonikerResolution Support (Moniker Reading)
		/// <summary>
		/// Attempts to load an instance of the class MappingRelationshipShapeClass
		/// represented by the XmlReader implementation at its current position.
		/// If the XmlReader is not positioned over the correct XML element or
		/// the data is corrupt, returns null.  Any errors that occur during
		/// the attempt to load are recorded to the SerializationResult, and this
		/// method will try to position the XmlReader at the end of the element
		/// that represents this instance; the XmlReader should be checked for
		/// fatal error states before trying to use it to continue.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Model element being serialized.</param>
		/// <param name="relDomainClassId">The guid for the relationship being deserialized.</param>
		/// <param name="partition">The Partition in which to place the newly created element.</param>
		/// <returns>A Moniker if successful, or null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker monikerElement = null;

			if(serializationContext.Result.Failed == false
				&& reader.EOF == false && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Moniker tags are matched the same way as instance tags: first this class's tag,
				// then the tags of derived classes through a lazily built table.
				if(string.Compare(localName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					monikerElement = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if(this.derivedClassMonikers == null)
					{
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if(this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// This localName matches a MonikerTagName for one of our derived classes.
						// Get the serializer for this derived class and defer to it.
						MappingRelationshipShapeClassSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MappingRelationshipShapeClassSerializer;
						System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClass.Name + "!");

						monikerElement = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return monikerElement;
		}

		/// <summary>
		/// Create a new instance of the class MappingRelationshipShapeClass.
		/// </summary>
		/// <param name="serializationContext">A SerializationContext.</param>
		/// <param name="reader">XmlReader to read from.</param>
		/// <param name="sourceRolePlayer">Model element being serialized.</param>
		/// <param name="relDomainClassId">The class Id for the relationship being serialized.</param>
		/// <param name="partition">The Partition in which to place the newly created element.</param>
		/// <returns>A Moniker instance</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, System.Xml.XmlReader reader, ModelElement sourceRolePlayer, System.Guid relDomainClassId, Partition partition)
		{
			// The Id is read through the helper, not straight from the reader, so the helper can
			// handle the attribute for the source role player.
			string idAttr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			if(string.IsNullOrEmpty(idAttr))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// Verify the GUID and normalize it by the rules for "D"
				System.Guid elementId = new global::System.Guid(idAttr);
				// The Guid is normalized to "D" form, for example 32 hex digits in 8-4-4-4-12
				// groups separated by hyphens, so it matches the Id text that
				// CalculateQualifiedName produces. Differently formatted Ids that hold the same
				// Guid still resolve to the same element.
				idAttr = elementId.ToString(@"D", global::System.Globalization.CultureInfo.CurrentCulture);

				// The key combines the Id, the relationship class and this shape class. The same
				// Id can therefore stand for different references depending on the relationship
				// being read.
				Moniker elementMoniker = new Moniker(new MonikerKey(idAttr, relDomainClassId, MappingRelationshipShapeClass.DomainClassId, partition.Store), partition.Store);
				elementMoniker.Location = serializationContext.Location;
				// If this XmlReader can tell us the line number, and position within that line, then use the information to help us
				// report useful error messages if the Moniker fails to be resolved later.
				// See the IXmlLineInfo MSDN class reference for more information.
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				// Line and column are recorded only when the reader provides them. They are used
				// to place the error message if the moniker cannot be resolved later.
				if(lineInfo != null)
				{
					elementMoniker.Line = lineInfo.LineNumber;
					elementMoniker.Column = lineInfo.LinePosition;
				}
				return elementMoniker;
			}
			catch(System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), idAttr);
			}
			catch(System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(global::System.Guid), idAttr);
			}

			return null;
		}
		#endregion

		#region Derived Classes / Moniker Support (Moniker Reading)
		/// <summary>
		/// Build the DerivedClasses dictionary.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Unlike the instance table, abstract classes are included here, because a moniker
			// only references an element and never creates one.
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, DomainClassInfo>(System.StringComparer.CurrentCulture);

			DomainClassInfo classInfoForModelRoot = domainDataDirectory.GetDomainClass(MappingRelationshipShapeClass.DomainClassId);
			System.Diagnostics.Debug.Assert(classInfoForModelRoot != null, "Cannot find DomainClassInfo for ModelRoot!");
			System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> allDerivedDomainClasses = classInfoForModelRoot.AllDescendants;
			if(allDerivedDomainClasses != null)
			{
				foreach(DomainClassInfo derivedClass in allDerivedDomainClasses)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if(serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if(string.IsNullOrEmpty(monikerTagName) == false)
						{
							System.Diagnostics.Debug.Assert(this.derivedClassMonikers.ContainsKey(monikerTagName) == false);
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion

		#region Write Support
		/// <summary>
		/// Implements serialization.  Writes the XML representation of a
		/// class instance to the current XmlWriter position.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="sourceRolePlayer">Model element being serialized.</param>
		/// <param name="relSerializer">XmlSerializer for the relationship being serialized.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			System.Diagnostics.Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// <mappingRelationshipShapeClassMoniker ...>
			string monikerAttr = CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(string.IsNullOrEmpty(monikerAttr) == false);
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, monikerAttr);

			// </mappingRelationshipShapeClassMoniker>
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serialize this element into the XmlWriter, if necessary.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">Element being serialized.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="rootElementSettings">Settings used when serializing this element as a root element.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			System.Diagnostics.Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// <mappingRelationshipShapeClass ...>
			if(rootElementSettings != null && string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace) == false)
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// dslVersion is written only for a root element. ToString(4) writes all four version
			// parts, for example 1.0.0.0.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is always written, and before the other properties. Read depends on it in
			// CreateInstance, and CreateMonikerInstance compares against this same "D" form.
			writer.WriteAttributeString("Id", element.Id.ToString(@"D", global::System.Globalization.CultureInfo.CurrentCulture));
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for root elements.
			if(rootElementSettings != null)
			{
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}

			// Child elements are skipped after a failure, but the end tag below is still written
			// so the XML stays well-formed.
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}


			// </mappingRelationshipShapeClass>
			writer.WriteEndElement();
		}

		/// <summary>
		/// Called from Write() to write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="element">Element being serialized.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			MappingRelationshipShapeClass relationshipElement = element as MappingRelationshipShapeClass;
			System.Diagnostics.Debug.Assert(relationshipElement != null, "Expecting an instance of MappingRelationshipShapeClass!");

			if(!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, relationshipElement, writer);
		}

		/// <summary>
		/// Called from WriteElements() to write child elements.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="element">Element being serialized.</param>
		private static void WriteChildElements(SerializationContext serializationContext, MappingRelationshipShapeClass element, System.Xml.XmlWriter writer)
		{
		
			// The <source> and <target> wrappers are written only when a link exists. On reading,
			// a missing wrapper leaves the link absent, so the round trip keeps the same shape.
			MappingRelationshipShapeClassReferencesSource linkToSource = MappingRelationshipShapeClassReferencesSource.GetLinkToSource(element);
			if(!serializationContext.Result.Failed 
				&& linkToSource != null)
			{
				// <source>
				writer.WriteStartElement("source");

				// <TestDslDefinition.MappingRelationship.MappingRelationshipShapeClassReferencesSource>
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToSource.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + linkToSource.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, linkToSource, writer);
				
				// </source>
				writer.WriteEndElement();
			}
			MappingRelationshipShapeClassReferencesTarget linkToTarget = MappingRelationshipShapeClassReferencesTarget.GetLinkToTarget(element);
			if(!serializationContext.Result.Failed 
				&& linkToTarget != null)
			{
				// <target>
				writer.WriteStartElement("target");

				// <TestDslDefinition.MappingRelationship.MappingRelationshipShapeClassReferencesTarget>
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(linkToTarget.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + linkToTarget.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, linkToTarget, writer);
				
				// </target>
				writer.WriteEndElement();
			}
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Calculate a qualified name for the supplied element. This method is used to
		/// provide consistent names for the GetResolvedElement and Write methods.
		/// </summary>
		/// <param name="directory">Serialization directory.</param>
		/// <param name="element">Model element to calculate qualified name for.</param>
		/// <returns>Qualified name for supplied model element.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			MappingRelationshipShapeClass thisElement = element as MappingRelationshipShapeClass;
			System.Diagnostics.Debug.Assert(thisElement != null, "Expecting an instance of MappingRelationshipShapeClass!");

			return thisElement.Id.ToString(@"D", global::System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// References to this class are not qualified by any enclosing name. An empty qualifier
		/// means the Id alone identifies the shape.
		/// </summary>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			System.Diagnostics.Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			return string.Empty;
		}
		#endregion
	}
}
