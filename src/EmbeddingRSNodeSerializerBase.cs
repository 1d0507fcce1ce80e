using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;


namespace Synedor.PDE.LanguageDSL
{
	#region Serializer Behavior Class Declaration
	/// <summary>
	/// Serializer for EmbeddingRSNode. It maps the node to an "embeddingRSNode" element holding an
	/// isExpanded attribute and at most one "relationship" child and one "embeddingNode" child. It
	/// also resolves "embeddingRSNodeMoniker" references whose Id attribute holds the node's Guid.
	/// </summary>
	public abstract class EmbeddingRSNodeSerializerBase : ModelTreeNodeSerializer
	{
		/// <summary>
		/// Maps an XML tag name to a concrete descendant class. It is built on first use by
		/// TryCreateInstance and holds only non-abstract classes that have a serializer with a
		/// non-empty tag.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a moniker tag name to a descendant class. It is built on first use by
		/// TryCreateMonikerInstance. Unlike derivedClasses it also holds abstract classes, because
		/// a moniker only refers to an element and never creates one.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#region Constructor and Reset
		protected EmbeddingRSNodeSerializerBase()
		{
		}
		
		/// <summary>
		/// Clearing both tables makes the next lookup rebuild them from the current directory, so
		/// stale class mappings are not reused across serialization runs.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region Methods needed for the DomainClassXmlSerializer to work properly

		public override string XmlTagName { [DebuggerStepThrough] get { return "embeddingRSNode"; } }
		public override string MonikerTagName { [DebuggerStepThrough] get { return "embeddingRSNodeMoniker"; } }
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "Id"; } }

		#endregion
		#region Deserialization methods
		#region Read Element

		/// <summary>
		/// Read and map an XML element to a model element.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			// Attributes are read before any child content, and a failure here stops all content
			// reading. The trailing Skip still runs, so the reader moves past this element either
			// way.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			if (!serializationContext.Result.Failed)
			{
				// Proceed with content
				// Check for non-empty element.
				if (!reader.IsEmptyElement)
				{
					// Skip to the first child element
					SerializationUtilities.SkipToFirstChild(reader);
					// Extensions are read first, so they must come ahead of the known child
					// elements in the file.
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						// Now read the element
						ReadElements(serializationContext, element, reader);
						// ReadChildElements returns while still on an element only when it meets a
						// tag it does not handle. That element is reported and skipped, and
						// reading resumes with the next sibling. Unknown elements therefore do not
						// abort the load.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// If the read operation completed successfully and the reader is still pointing to 
							// element node, then the element is not recognized.
							Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement( serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}
			// Skip any remaining elements that have not been read.
			SerializationUtilities.Skip(reader);
		}

		#endregion
		#region ReadPropertiesFromAttributes

		/// <summary>
		/// Read the attributes of the for the given element.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">The element to map attributes to</param>
		/// <param name="reader">The reader.</param>		
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			EmbeddingRSNode targetElement = element as EmbeddingRSNode;
			Debug.Assert(targetElement != null, "Expecting an instance of EmbeddingRSNode");
			if (!serializationContext.Result.Failed)
			{
			String isExpandedRawValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isExpanded");
			if (isExpandedRawValue != null)
			{
			bool isExpandedValue;
			if (SerializationUtilities.TryGetValue<bool>(serializationContext, isExpandedRawValue, out isExpandedValue))
			{
				targetElement.IsExpanded = isExpandedValue;
			}
			else
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isExpanded", typeof(bool), isExpandedRawValue);
			}
			}
			}
		}

		#endregion
		#region ReadElements
		/// <summary>
		/// Read in all of the child elements.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">The domain element that corresponds to the parent xml element.</param>
		/// <param name="reader">The reader.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
		base.ReadElements(serializationContext, element, reader);
		EmbeddingRSNode targetElement = element as EmbeddingRSNode;
		Debug.Assert(targetElement != null, "Expecting an instance of EmbeddingRSNode!");
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			EmbeddingRSNodeSerializerBase.ReadChildElements(serializationContext, targetElement, reader);
		}

		#endregion
		#region ReadChildElements
		/// <summary>
		/// Each case ends in continue, so the loop runs for any number of known children in any
		/// order, and a repeated tag is handled again. An unknown tag reaches the break with the
		/// reader still on it, which leaves the reporting to Read.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, EmbeddingRSNode element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
				case "relationship":
					// An empty element such as <relationship/> holds no link, so it is only
					// stepped over.
					if (!reader.IsEmptyElement)
					{
					SerializationUtilities.SkipToFirstChild(reader);
					ReadEmbeddingRSNodeReferencesRelationshipInstance(serializationContext, element, reader); 
					// This leaves the wrapper element after its single inner link has been read or
					// skipped.
					SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
					continue;
				case "embeddingNode":
					if (!reader.IsEmptyElement)
					{
					SerializationUtilities.SkipToFirstChild(reader);
					ReadEmbeddingRSNodeReferencesEmbeddingNodeInstance(serializationContext, element, reader); 
					SerializationUtilities.Skip(reader);
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
					continue;
				}
				break;
			}
		}
		#endregion
		#region ReadEmbeddingRSNodeReferencesRelationshipInstance
		/// <summary>
		/// Reads the one link from the node to its relationship. The full form is a link element
		/// that the link's serializer reads. The short form is a bare moniker, which is still
		/// accepted but reported.
		/// </summary>
		private static void ReadEmbeddingRSNodeReferencesRelationshipInstance(SerializationContext serializationContext, EmbeddingRSNode element, XmlReader reader)
		{
			// The node can own only one such link. If an earlier "relationship" element already
			// created it, every later one is skipped whole.
			if ( DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesRelationship>(element, EmbeddingRSNodeReferencesRelationship.EmbeddingRSNodeDomainRoleId).Count > 0 )
			{
				SerializationUtilities.Skip(reader); // an EmbeddingRSNodeReferencesRelationship already exists at target role. So skip the EmbeddingRSNodeReferencesRelationshipInstances elements.
			}
			else
			{
				// The loop returns after the first link it builds. Elements that match neither
				// form are skipped one by one until a match is found or the wrapper ends.
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) // EmbeddingRSNodeReferencesRelationshipInstance elements except the first one are ignored.
				{
					DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(EmbeddingRSNodeReferencesRelationship.DomainClassId);
					Debug.Assert(relSerializer != null, "Cannot find serializer for EmbeddingRSNodeReferencesRelationship!");
					EmbeddingRSNodeReferencesRelationship newGeneratedRel = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as EmbeddingRSNodeReferencesRelationship;
					if (newGeneratedRel != null)
					{
						// The role player is set before Read so the link's own serializer sees a
						// link already attached to this node.
						DomainRoleInfo.SetRolePlayer(newGeneratedRel, EmbeddingRSNodeReferencesRelationship.EmbeddingRSNodeDomainRoleId, element);
						DomainClassXmlSerializer  serializer = serializationContext.Directory.GetSerializer(newGeneratedRel.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + newGeneratedRel.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, newGeneratedRel , reader);
						return;
					}
					else
					{
						// The moniker lookup goes through the DomainRelationship serializer, so
						// any tag known to it can stand for the target.
						DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(DomainRelationship.DomainClassId);
						Debug.Assert(monikerSerializer != null, "Cannot find serializer for DomainRelationship!");
						Moniker relationshipMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, EmbeddingRSNodeReferencesRelationship.DomainClassId, element.Partition);
						if (relationshipMoniker != null)
						{
							// A moniker is accepted in place of the full link element, but the
							// message records that the full form was expected. The link is then
							// created with the moniker as its target, to be resolved later.
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(EmbeddingRSNodeReferencesRelationship));
							new EmbeddingRSNodeReferencesRelationship(element.Partition, new RoleAssignment(EmbeddingRSNodeReferencesRelationship.EmbeddingRSNodeDomainRoleId, element), new RoleAssignment(EmbeddingRSNodeReferencesRelationship.DomainRelationshipDomainRoleId, relationshipMoniker));
							SerializationUtilities.Skip(reader);
							return;
						}
					}
					SerializationUtilities.Skip(reader);
				}
			}
		}

		#endregion
		#region ReadEmbeddingRSNodeReferencesEmbeddingNodeInstance
		/// <summary>
		/// Same pattern as the relationship case, applied to the link to the embedded node. The
		/// moniker form is resolved through the EmbeddingNode serializer.
		/// </summary>
		private static void ReadEmbeddingRSNodeReferencesEmbeddingNodeInstance(SerializationContext serializationContext, EmbeddingRSNode element, XmlReader reader)
		{
			// Only one embedded-node link per node is kept, so later "embeddingNode" elements are
			// skipped once it exists.
			if ( DomainRoleInfo.GetElementLinks<EmbeddingRSNodeReferencesEmbeddingNode>(element, EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingRSNodeDomainRoleId).Count > 0 )
			{
				SerializationUtilities.Skip(reader); // an EmbeddingRSNodeReferencesEmbeddingNode already exists at target role. So skip the EmbeddingRSNodeReferencesEmbeddingNodeInstances elements.
			}
			else
			{
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element) // EmbeddingRSNodeReferencesEmbeddingNodeInstance elements except the first one are ignored.
				{
					DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId);
					Debug.Assert(relSerializer != null, "Cannot find serializer for EmbeddingRSNodeReferencesEmbeddingNode!");
					EmbeddingRSNodeReferencesEmbeddingNode newGeneratedRel = relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as EmbeddingRSNodeReferencesEmbeddingNode;
					if (newGeneratedRel != null)
					{
						// The role player is attached before the link serializer reads the rest of
						// the element.
						DomainRoleInfo.SetRolePlayer(newGeneratedRel, EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingRSNodeDomainRoleId, element);
						DomainClassXmlSerializer  serializer = serializationContext.Directory.GetSerializer(newGeneratedRel.GetDomainClass().Id);
						Debug.Assert(serializer != null, "Cannot find serializer for " + newGeneratedRel.GetDomainClass().Name + "!");
						serializer.Read(serializationContext, newGeneratedRel , reader);
						return;
					}
					else
					{
						DomainClassXmlSerializer monikerSerializer = serializationContext.Directory.GetSerializer(EmbeddingNode.DomainClassId);
						Debug.Assert(monikerSerializer != null, "Cannot find serializer for EmbeddingNode!");
						Moniker relationshipMoniker = monikerSerializer.TryCreateMonikerInstance(serializationContext, reader, element, EmbeddingRSNodeReferencesEmbeddingNode.DomainClassId, element.Partition);
						if (relationshipMoniker != null)
						{
							// The short moniker form is reported but still produces a link whose
							// embedded-node end is left as a moniker.
							TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(EmbeddingRSNodeReferencesEmbeddingNode));
							new EmbeddingRSNodeReferencesEmbeddingNode(element.Partition, new RoleAssignment(EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingRSNodeDomainRoleId, element), new RoleAssignment(EmbeddingRSNodeReferencesEmbeddingNode.EmbeddingNodeDomainRoleId, relationshipMoniker));
							SerializationUtilities.Skip(reader);
							return;
						}
					}
					SerializationUtilities.Skip(reader);
				}
			}
		}
		#endregion
		#endregion
		#region Instance Creation

		/// <summary>
		/// Create an instance of the element that maps to the xml element provided in the partition provided.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="reader">The reader.</param>
		/// <param name="partition">Partition</param>
		/// <returns>EmbeddingRSNode instance</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null)
				throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null)
				throw new ArgumentNullException("partition");

			ModelElement element = null;
			// Check for null result
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				//if the read cursor is on a XmlTagName element, create an instance
				// and return it.
				string nodeName = reader.LocalName;
				// An exact tag match creates this class. Any other tag is looked up among
				// descendants, so a derived node's element can appear wherever an EmbeddingRSNode
				// is expected. The result is null when no class claims the tag.
				if (string.Compare(nodeName, XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					element = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					//if this class is not instantiable and needs to inspect derived types
					//explicitly, then do it here.
					if (derivedClasses == null)
						ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo derivedClassInfo = null;
					// A tag that is missing from the table yields null rather than an error, so
					// the caller decides how to treat the element.
					if (derivedClasses.TryGetValue(nodeName, out derivedClassInfo) && (derivedClassInfo != null))
					{
						EmbeddingRSNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as EmbeddingRSNodeSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						element = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return element;
		}
		#region CreateInstance
		/// <summary>
		/// Create an instance of the EmbeddingRSNode
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="reader">The reader.</param>
		/// <param name="partition">Partition</param>
		/// <returns>An EmbeddingRSNode Instance</returns>
		/// <remarks>Do not call this method directly. Instead, call TryCreateInstance().</remarks>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// The Id attribute becomes the element's Guid, which keeps monikers written as this Id
			// resolvable after load.
			string elementGuidString = reader.GetAttribute("Id");
			Guid elementId;
			try
			{
				// A missing or empty Id does not fail the load. A fresh Guid is used and MissingId
				// is reported. Any moniker that pointed at the lost Id will no longer resolve to
				// this node.
				if (string.IsNullOrEmpty(elementGuidString)) // There should be a guid.
				{
					elementId = Guid.NewGuid();
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, elementId );
				}
				else
				{
					// A malformed Guid throws FormatException or OverflowException. These are
					// reported as an invalid Id and the method returns null, so no element is
					// created.
					elementId = new Guid(elementGuidString);
				}
				return new EmbeddingRSNode(partition, new PropertyAssignment(ElementFactory.IdPropertyAssignment, elementId ));
			}
			catch (ArgumentNullException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementGuidString);
			}
			catch (FormatException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementGuidString);
			}
			catch (OverflowException)
			{
				Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), elementGuidString);
			}
			return null;
		}
		#endregion
		#region ConstructDerivedClassesLookupTable
		/// <summary>
		/// Collects every non-abstract descendant of EmbeddingRSNodeBase that has a serializer and
		/// a tag. Two classes sharing a tag trip the assert, and in a release build Add throws.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainModelBase = domainDataDirectory.GetDomainClass(EmbeddingRSNodeBase.DomainClassId);
			Debug.Assert(domainModelBase != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> domainModelBaseDescendents = domainModelBase.AllDescendants;
			if (domainModelBaseDescendents != null)
			{
				foreach (DomainClassInfo domainClass in domainModelBaseDescendents)
				{					
					Type domainClassImplementationClass = domainClass.ImplementationClass;
					// Abstract classes are left out because CreateInstance cannot construct them.
					if (!domainClassImplementationClass.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(tagName))
							{
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, domainClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#region TryCreateMonikerInstance
		/// <summary>
		/// Try to create a moniker from the element being pointed to.
		/// If this serializer does not handle the current element, a null value is returned
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="reader">The reader.</param>
		/// <param name="sourceRolePlayer">Source role player for the inbound relationship (for which moniker is to be created)</param>
		/// <param name="relDomainClassId">Moniker of the relationship between the sourceRolePlayer and parentElement</param>
		/// <param name="partition">Partition</param>
		/// <returns>null or a moniker</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition )
		{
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
			Moniker moniker = null;
			// Check for null result
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				//if the read cursor is on a XmlTagName element, create an instance
				// and return it.
				string nodeName = reader.LocalName;
				if (string.Compare(nodeName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					moniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					//if this class is not instantiable and needs to inspect derived types
					//explicitly then do it here.
					if (derivedClassMonikers == null)
						ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(nodeName, out derivedClassInfo) && (derivedClassInfo != null))
					{
						EmbeddingRSNodeSerializerBase serializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as EmbeddingRSNodeSerializerBase;
						Debug.Assert(serializer != null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						moniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return moniker;
		}
		#region CreateMonikerInstance
		/// <summary>
		/// Create an instance of the Moniker pointing to this element.
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="reader">The reader.</param>
		/// <param name="sourceRolePlayer">Relationship between this element and the parent element for which this moniker was generated.</param>
		/// <param name=	"relDomainClassId">RelDomainClassId of the relationship to create a moniker for.</param>
		/// <param name="partition">Partition where the Moniker will be eventually created.</param>
		/// <remarks>Do not call this method directly, instead call TryCreateMonikerInstance().</remarks>
		/// <returns>Moniker</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
            // The attribute is read through the source role player, not the referenced element,
            // which has not been resolved yet.
            string monikerKeyString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			if (string.IsNullOrEmpty(monikerKeyString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					//Validate the string is of correct format
					Guid monikerKeyAsGuid = new Guid(monikerKeyString);
					// The key is normalized to the hyphenated "D" form, which is what
					// CalculateQualifiedName writes. An Id written with braces or without hyphens
					// then still matches the same element's key.
					monikerKeyString = monikerKeyAsGuid.ToString("D", CultureInfo.CurrentCulture);
					Moniker moniker = new Moniker(new MonikerKey(monikerKeyString, relDomainClassId, EmbeddingRSNodeBase.DomainClassId, partition.Store), partition.Store);
					// Location, line and column are kept on the moniker so that a failed
					// resolution can point at the place in the file.
					moniker.Location = serializationContext.Location;
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						moniker.Line = lineInfo.LineNumber;
						moniker.Column = lineInfo.LinePosition;
					}
					return moniker;
				}
				catch (FormatException)
				{
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerKeyString);
					return null;
				}
				catch (OverflowException)
				{
					Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerKeyString);
					return null;
				}
			}
		}

		#endregion
		#region ConstructDerivedClassMonikersLookupTable
		/// <summary>
		/// Builds the moniker-tag table in the same way as ConstructDerivedClassesLookupTable, but
		/// it includes abstract classes. A duplicate moniker tag trips the assert, and in a release
		/// build Add throws.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainModelBase = domainDataDirectory.GetDomainClass(EmbeddingRSNodeBase.DomainClassId);
			Debug.Assert(domainModelBase != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> domainModelBaseDescendents = domainModelBase.AllDescendants;
			if (domainModelBaseDescendents != null)
			{
				foreach (DomainClassInfo domainClass in domainModelBaseDescendents)
				{					
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, domainClass);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		#endregion
		#region Serialization methods
		#region WriteMoniker

		/// <summary>
		/// Write a moniker to the EmbeddingRSNode
		/// </summary>
		/// <param name="serializationContext">The serialization context</param>
		/// <param name="element">The element for which to write the qualified name</param>
		/// <param name="writer">The writer.</param>
		/// <param name="sourceRolePlayer">Source role player for the inbound relationship (for which moniker is to be created)</param>
		/// <param name="relSerializer">relSerializer for the relationship to write</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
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

			// Calculate the qualified name within parentDirectory
			string qualifiedName = CalculateQualifiedName(serializationContext.Directory, element);
			// The moniker body is the element's Guid in "D" form, so it is never empty for a live
			// element.
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			// Write the moniker
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
		}

		#endregion
		#region Write
		/// <summary>
		/// Write the element in the XML format
		/// </summary>
		/// <param name="serializationContext">Serialization Context</param>
		/// <param name="element">Element to be serialized.</param>
		/// <param name="writer">XmlWriter</param>
		/// <param name="rootElementSettings">RootElementSettings</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null)
				throw new ArgumentNullException("writer");
			
            // A namespace is written only when root settings supply one, which is the case when
            // this node is the document root. As a nested element it inherits its parent's
            // namespace.
            if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
			    writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
			    SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
			    writer.WriteStartElement(XmlTagName);
			}
			// Write attributes
			if (rootElementSettings != null && rootElementSettings.Version != null)
			    writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			// Id is written before the other attributes, and all attributes precede child
			// elements, as XmlWriter requires attributes before content.
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			this.WritePropertiesAsAttributes(serializationContext, element, writer);
			//write Extensions
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only at the root, where rootElementSettings is non-null.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			// Write Elements
			if (!serializationContext.Result.Failed) 
			{
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		#endregion
		#region WritePropertiesAsAttributes
		/// <summary>
		/// Write the properties and roles of required, decorated for serialization
		/// and of intrinsic type as XML attributes
		/// </summary>
		/// <param name="serializationContext">Serialization Context.</param>
		/// <param name="element">Element to be serialized.</param>
		/// <param name="writer">XmlWriter</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			EmbeddingRSNode targetElement = element as EmbeddingRSNode;
			Debug.Assert(targetElement != null, "Expecting an instance of EmbeddingRSNode");
			if (!serializationContext.Result.Failed)
			{
				{
					bool  valueToWrite = targetElement.IsExpanded;
					String rawValueToWrite = SerializationUtilities.GetString<bool>(serializationContext, valueToWrite);
					if (!serializationContext.Result.Failed)
					{
						// False is the default, so isExpanded is left out unless the context asks
						// for default values. On reading, a missing attribute leaves IsExpanded at
						// its default, so both forms round-trip.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(rawValueToWrite, "false") != 0)
						{
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isExpanded", rawValueToWrite);
					}
				}
				}
			}
		}

		#endregion
		#region WriteElements
		/// <summary>
		/// Write the custom data for this element
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="element">The element containing the custom data to write</param>
		/// <param name="writer">XmlWriter</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
			EmbeddingRSNode targetElement = element as EmbeddingRSNode;
			Debug.Assert(targetElement != null, "Expecting an instance of EmbeddingRSNode!");
			if (!serializationContext.Result.Failed)
				EmbeddingRSNodeSerializerBase.WriteChildElements(serializationContext, targetElement, writer);
		}
		/// <summary>
		/// Writes "relationship" before "embeddingNode". The reader accepts either order, and each
		/// wrapper holds exactly one link, written in full form by that link's serializer.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, EmbeddingRSNode element, XmlWriter writer)		{
			EmbeddingRSNodeReferencesRelationship channelledRelInstance = EmbeddingRSNodeReferencesRelationship.GetLinkToRelationship(element);
			if (!serializationContext.Result.Failed && channelledRelInstance != null)
			{
				writer.WriteStartElement("relationship");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(channelledRelInstance.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + channelledRelInstance.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, channelledRelInstance, writer);
				writer.WriteEndElement();
			}
			EmbeddingRSNodeReferencesEmbeddingNode embeddingNodeRelInstance = EmbeddingRSNodeReferencesEmbeddingNode.GetLinkToEmbeddingNode(element);
			if (!serializationContext.Result.Failed && embeddingNodeRelInstance != null)
			{
				writer.WriteStartElement("embeddingNode");
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(embeddingNodeRelInstance.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + embeddingNodeRelInstance.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, embeddingNodeRelInstance, writer);
				writer.WriteEndElement();
			}
		}
		#endregion
		#region CalculateQualifiedName
		/// <summary>
		/// Calculate the qualified name within parentDirectory for a given element.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		/// <returns>qualified name</returns>
		public override string CalculateQualifiedName( DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");
			EmbeddingRSNode targetElement = element as EmbeddingRSNode;
			Debug.Assert(targetElement != null, "Expecting an instance of EmbeddingRSNode!");

			// The qualified name is only the Guid, which matches the key that
			// CreateMonikerInstance builds when reading.
			return targetElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		#endregion
		#region GetMonikerQualifier
		/// <summary>
		/// Get the namespace qualifier for this element's Moniker if it has one.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="element">The element.</param>
		public override string GetMonikerQualifier( DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null)
				throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null)
				throw new ArgumentNullException("element");

			// Guid keys are unique on their own, so monikers to this node carry no qualifier.
			return string.Empty;
		}
		#endregion
		#endregion
	}
	#endregion 
}
