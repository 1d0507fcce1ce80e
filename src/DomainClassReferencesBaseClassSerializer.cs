using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Microsoft.VisualStudio.Modeling;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Provides an implementation of the XML serializer for relationship DomainClassReferencesBaseClass.
	/// </summary>
	public class DomainClassReferencesBaseClassSerializer : DomainRelationshipXmlSerializer
	{
		/// <summary>
		/// Dictionary mapping all derived classes of DomainClass domain class to corresponding DomainClassInfo.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Dictionary mapping all derived classes of DomainClass domain class to corresponding DomainClassInfo for its moniker serializer.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		/// <summary>
		/// DomainClassReferencesBaseClassSerializer constructor.
		/// </summary>
		public DomainClassReferencesBaseClassSerializer() : base()
		{
		}
		/// <summary>
		/// Reset serializer instance.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			//
			// Caches need to be reset
			//
			derivedClasses = null;
			derivedClassMonikers = null;
		}
		#region Public properties
		/// <summary>
		/// Name of Xml tag for element of DomainClassReferencesBaseClass
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "domainClassReferencesBaseClass"; }
		}
		/// <summary>
		/// Name of Xml tag for moniker of DomainClassReferencesBaseClass
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "domainClassReferencesBaseClassMoniker"; }
		}
		/// <summary>
		/// Name of Xml attribute for moniker of DomainClassReferencesBaseClass
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion
		#region Read methods
		/// <summary>
		/// Read DomainClassReferencesBaseClass and optional sub elements from the Xml stream.
		/// </summary>
		/// <param name="serializationContext">DSL Serialization context</param>
		/// <param name="element">A ModelElement. It should be the DomainClassReferencesBaseClass instance whose XML element is read from the Xml stream.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			//
			// Read in element properties from attributes
			//
			ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			//
			// Process sub elements if not an empty element, otherwise there is nothing to do
			//
			if (!serializationContext.Result.Failed)
			{
				// An empty relationship element carries no target role player, so it is reported
				// as a dangling relationship instead of being read further.
				if (!reader.IsEmptyElement)
				{
					//
					// Move to first child element
					//
					SerializationUtilities.SkipToFirstChild(reader);
					
					//
					// Read in all extension elements 
					//
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					
					//
					// Read in target role player
					//
					ReadTargetRolePlayer(serializationContext, element, reader);
					
					// Each pass lets ReadElements consume what it recognises; any element still
					// under the reader afterwards is unknown, so it is reported and skipped so the
					// loop always advances and cannot spin on the same node.
					while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
					{
						ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader); // Error resiliency
							continue;
						}
					}
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainClassReferencesBaseClass");
				}
			}
			
			//
			// Skip to closing element tag to avoid parent serializer property reading issues.
			//
			SerializationUtilities.Skip(reader);
		}
		/// <summary>
		/// Read the target role player.
		/// </summary>
		/// <param name="serializationContext">DSL Serialization context</param>
		/// <param name="element">A ModelElement. It should be the DomainClassReferencesBaseClass instance whose XML element is read from the Xml stream.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		protected virtual void ReadTargetRolePlayer(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			//
			// Read in target role moniker
			//
			Moniker targetRoleMoniker = null;
			DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(DomainClass.DomainClassId) as DomainClassXmlSerializer;
			Debug.Assert(serializer != null, "Cannot find serializer for DomainClass!");
			while (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				// The derived-class end of the link is passed as the source role player, so the
				// moniker for the base class is built relative to it; the link itself still has
				// placeholder role players at this point.
				targetRoleMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader, ((DomainClassReferencesBaseClass)element).DerivedClass, DomainClassReferencesBaseClass.DomainClassId, element.Partition);
				if (targetRoleMoniker != null)
				{
					// Only the moniker is recorded here; the base class element is bound to the
					// link later, when monikers are resolved, so a target defined further on in
					// the file can still be referenced.
					DomainRoleInfo.SetRolePlayerMoniker(element as ElementLink, DomainClassReferencesBaseClass.BaseClassDomainRoleId, targetRoleMoniker);
					
					//
					// Skip to closing element tag to avoid parent serializer property reading issues.
					//
					SerializationUtilities.Skip(reader);
					// Only the first recognised moniker element is taken as the target; any later
					// elements are left for the sub-element loop in Read.
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					SerializationUtilities.Skip(reader); // Error resiliency
					continue;
				}
			}
			// Also reached when the loop never ran, for example when the first child is not an
			// element or the context has already failed, so every path without a target reports a
			// dangling relationship.
			if (targetRoleMoniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainClassReferencesBaseClass");
			}
		}
		/// <summary>
		/// Read all properties stored as, or referenced from, attributes.
		/// </summary>
		/// <param name="serializationContext">DSL Serialization context</param>
		/// <param name="element">A ModelElement. It should be the DomainClassReferencesBaseClass instance whose XML element is read from the Xml stream.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlReader reader)
		{
			// Base attributes are read first so that a failure there stops the inhNodeId read
			// below.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader); // This will read internal reference attributes
			DomainClassReferencesBaseClass instance = element as DomainClassReferencesBaseClass;
			Debug.Assert(instance != null, "Expecting an instance of DomainClassReferencesBaseClass");
			if (!serializationContext.Result.Failed)
			{
				string inhNodeId;
				inhNodeId = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "inhNodeId");
				// A missing attribute leaves InhNodeId at its current value; only a present but
				// unparsable value is reported, and it is then ignored instead of failing the
				// load.
				if (inhNodeId != null)
				{
					global::System.Guid value;
					if (SerializationUtilities.TryGetValue<global::System.Guid>(serializationContext, inhNodeId, out value))
					{
						instance.InhNodeId = value;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "inhNodeId", typeof(global::System.Guid), inhNodeId);
					}
				}
			}
		}
		/// <summary>
		/// Read sub elements.
		/// </summary>
		/// <param name="serializationContext">DSL Serialization context</param>
		/// <param name="element">A ModelElement. It should be the DomainClassReferencesBaseClass instance whose XML element is read from the Xml stream.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion
		#region TryCreateInstance methods
		/// <summary>
		/// Attempt to create an instance of DomainClassReferencesBaseClass based on what is in the Xml stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader for accessing the Xml stream</param>
		/// <param name="partition">Partition where the instance will live after creation</param>
		/// <returns>An instance of DomainClassReferencesBaseClass or its derived type. Null if no instance can be created based on what is in the Xml stream.</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, Partition partition)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion
			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		/// <summary>
		/// Attempt to create an instance of a derived class of DomainClassReferencesBaseClass based on what is in the Xml stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader for accessing the Xml stream</param>
		/// <param name="partition">Partition where the instance will live after creation</param>
		/// <returns>An instance of a derived class of DomainClassReferencesBaseClass. Null if no instance can be created based on what is in the Xml stream.</returns>
		public override ElementLink TryCreateDerivedInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, Partition partition)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as ElementLink;
		}
		/// <summary>
		/// Implements actual instance creation.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader for accessing the Xml stream</param>
		/// <param name="partition">Partition where the instance will live after creation</param>
		/// <param name="derivedTypesOnly">Set to true if only derived instances should be created. Set to false if base instance can be created as well, such as for top level element in a document</param>
		/// <returns>An instance of a derived class of DomainClassReferencesBaseClass. Null if no instance can be created based on what is in the Xml stream.</returns>
		private ModelElement InternalTryCreateInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, Partition partition, bool derivedTypesOnly)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			Debug.Assert(reader != null);
			Debug.Assert(partition != null);
			#endregion
			ModelElement newInstance = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// The base tag is accepted only when derived types are not required; otherwise the
				// tag must map to a concrete derived relationship, and an unknown tag yields null.
				if (!derivedTypesOnly && (string.Compare(localName, XmlTagName, StringComparison.CurrentCulture) == 0))
				{
					newInstance = CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The lookup table is built lazily on first use and cached until Reset clears
					// it, since it depends on the domain data directory and serializer directory
					// of the load in progress.
					if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClasses != null);
					DomainClassInfo domainClass = null;
					// Dispatches creation to the serializer registered for the derived class, so
					// the new link gets that class's concrete type.
					if (derivedClasses.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						DomainClassReferencesBaseClassSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainClassReferencesBaseClassSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						newInstance = serializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return newInstance;
		}
		/// <summary>
		/// Create an instance of DomainClassReferencesBaseClass.
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="reader">XmlReader for accessing the Xml stream</param>
		/// <param name="partition">Partition where the instance will live after creation</param>
		/// <returns>A an instance of DomainClassReferencesBaseClass.</returns>
		/// </summary>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, Partition partition)
		{
			global::System.Guid id;
			string idAttribute = reader.GetAttribute("Id");
			try
			{
				// A missing or empty Id is not fatal: a fresh Guid is generated and a warning is
				// logged, so the link still loads, but with an identity that differs on every
				// load.
				if (string.IsNullOrEmpty(idAttribute))
				{
					id = global::System.Guid.NewGuid();
					
					//
					// Generate a reader warning about missing identity.
					//
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					id = new global::System.Guid(idAttribute);
				}
				// Both role players are placeholders; the derived-class end is filled by the
				// parent being read and the base-class end from the moniker read in
				// ReadTargetRolePlayer.
				return new DomainClassReferencesBaseClass(partition,
				                                          new RoleAssignment[]
				                                          {
				                                            RoleAssignment.CreatePlaceholderRoleAssignment(DomainClassReferencesBaseClass.DerivedClassDomainRoleId),
				                                            RoleAssignment.CreatePlaceholderRoleAssignment(DomainClassReferencesBaseClass.BaseClassDomainRoleId),
				                                          },
				                                          new PropertyAssignment[] { new PropertyAssignment(ElementFactory.IdPropertyAssignment, id) });
			}
			catch (global::System.ArgumentNullException)
			{
				// Each parse failure of the Id attribute is reported as an invalid property value
				// and the method returns null, so the caller treats the element as not creatable
				// instead of aborting the load.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			catch (global::System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			catch (global::System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(global::System.Guid), idAttribute);
			}
			return null;
		}
		/// <summary>
		/// Construct lookup table for all derived classes.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			// Keys are XML tag names matched with the current culture, the same comparison
			// InternalTryCreateInstance uses for the base tag.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainClassReferencesBaseClass.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantDomainClassInfo in descendants)
				{
					Type classType = descendantDomainClassInfo.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be created
					// from XML.
					if (!classType.IsAbstract)
					{
						DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantDomainClassInfo.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								// Two concrete descendants sharing a tag name would make Add
								// throw; the assert flags this sooner in debug builds.
								Debug.Assert(!derivedClasses.ContainsKey(xmlTagName));
								derivedClasses.Add(xmlTagName, descendantDomainClassInfo);
							}
						}
					}
				}
			}
		}
		#endregion
		#region Moniker Handling
		/// <summary>
		/// Attempt to create a Moniker based on what is in the XML stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		/// <param name="sourceRolePlayer">Element playing source role.</param>
		/// <param name="relDomainClassId">Relationship domain class.</param>
		/// <param name="partition">Partition where model will eventually live.</param>
		/// <returns>A Moniker if a valid moniker was defined in the Xml stream, otherwise null.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Partition partition)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(reader != null);
			if (reader == null)
			{
				throw new global::System.ArgumentNullException("reader");
			}
			
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			
			Debug.Assert(partition != null);
			if (partition == null)
			{
				throw new global::System.ArgumentNullException("partition");
			}
			#endregion
			Moniker targetRoleMoniker = null;
			if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
			{
				string localName = reader.LocalName;
				// A moniker under the base moniker tag is handled here; any other tag is looked up
				// among descendant moniker tags and handed to that class's serializer, and an
				// unknown tag yields null.
				if (string.Compare(localName, MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					targetRoleMoniker = CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(derivedClassMonikers != null);
					DomainClassInfo domainClass = null;
					if (derivedClassMonikers.TryGetValue(localName, out domainClass) && domainClass != null)
					{
						DomainClassReferencesBaseClassSerializer serializer = serializationContext.Directory.GetSerializer(domainClass.Id) as DomainClassReferencesBaseClassSerializer;
						Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						targetRoleMoniker = serializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return targetRoleMoniker;
		}
		/// <summary>
		/// Create a Moniker based on what is in the XML stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader for accessing the Xml stream.</param>
		/// <param name="sourceRolePlayer">Element playing source role.</param>
		/// <param name="relDomainClassId">Relationship domain class.</param>
		/// <param name="partition">Partition where model will eventually live.</param>
		/// <returns></returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, global::System.Xml.XmlReader reader, ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, Partition partition)
		{
			//
			// Create moniker
			//
			string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// Null and empty are treated alike: the missing moniker is reported and no reference
			// is made, which leads the caller to report a dangling relationship.
			if (string.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			
			//
			// Validate Guid value
			//
			try
			{
				global::System.Guid id = new global::System.Guid(monikerString);
				
				//
				// We only use the GuidString part of the moniker for reference,
				// so we need to make sure that all moniker values are formatted the same.
				// Without this, it's possible that we'll fail to match up a reference
				// because one moniker value looks like
				// {d8bec7ce-ca2f-4e82-92d7-7a889b96f87b} while another looks like
				// D8BEC7CE-CA2F-4E82-92D7-7A889B96F87B


				monikerString = id.ToString("D", CultureInfo.CurrentCulture);
				Moniker monikerInstance = new Moniker(new MonikerKey(monikerString, relDomainClassId, DomainClassReferencesBaseClass.DomainClassId, partition.Store), partition.Store);
				// Location, line and column are stored so a moniker that later fails to resolve
				// can be reported at its place in the file; line info exists only when the reader
				// implements IXmlLineInfo.
				monikerInstance.Location = serializationContext.Location;
				global::System.Xml.IXmlLineInfo lineInfo = reader as global::System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					monikerInstance.Line = lineInfo.LineNumber;
					monikerInstance.Column = lineInfo.LinePosition;
				}
				return monikerInstance;
			}
			catch (global::System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), monikerString);
				return null;
			}
			catch (global::System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(global::System.Guid), monikerString);
				return null;
			}
		}
		/// <summary>
		/// Construct a lookup table of all derived types for monikers.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="domainDataDirectory">Domain data directory</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClassMonikers == null);
			// Unlike the instance table, abstract descendants are kept here, because a moniker
			// only refers to an existing element and never creates one.
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainClassReferencesBaseClass.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<DomainClassInfo> descendants = domainClassInfo.AllDescendants;
			if (descendants != null)
			{
				foreach (DomainClassInfo descendantDomainClassInfo in descendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(descendantDomainClassInfo.Id);
					if (serializer != null)
					{
						string xmlTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(xmlTagName))
						{
							Debug.Assert(!derivedClassMonikers.ContainsKey(xmlTagName));
							derivedClassMonikers.Add(xmlTagName, descendantDomainClassInfo);
						}
					}
				}
			}
		}
		/// <summary>
		/// Write out moniker for specified element according to DSL path mappings.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainClassReferencesBaseClass instance whose moniker will be written out</param>
		/// <param name="writer">XmlWriter for writing out the attributes of the element in the Xml stream</param>
		/// <param name="sourceRolePlayer">Element playing source domain role.</param>
		/// <param name="relSerializer">Serializer for relationship.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
			{
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			}
			
			Debug.Assert(relSerializer != null);
			if (relSerializer == null)
			{
				throw new global::System.ArgumentNullException("relSerializer");
			}
			#endregion
			// The moniker is the link's own Id in "D" form, matching what CreateMonikerInstance
			// produces on read, so written references resolve after a round trip.
			string monikerString = CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			writer.WriteStartElement(MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, monikerString);
			writer.WriteEndElement();
		}
		#endregion
		#region Write methods
		/// <summary>
		/// Write DomainClassReferencesBaseClass element to the Xml stream.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">A DomainClassReferencesBaseClass instance. It should be the DomainClassReferencesBaseClass instance whose XML element will be written to the Xml stream.</param>
		/// <param name="writer">XmlWriter for writing out the attributes of the element in the Xml stream.</param>
		/// <param name="rootElementSettings">Optional. if specified, it will be root element node of model and will have settings to be serialized..</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlWriter writer, RootElementSettings rootElementSettings)
		{
			#region Check parameters
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			
			Debug.Assert(writer != null);
			if (writer == null)
			{
				throw new global::System.ArgumentNullException("writer");
			}
			#endregion
			//
			// Write out root Xml namespaces.
			//
			if ((rootElementSettings != null) && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(XmlTagName);
			}
			
			//
			// Write out xml version and encoding
			//
			if (rootElementSettings != null)
			{
				if (rootElementSettings.Version != null) writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));
			}
			
			//
			// Write out element identity
			//
			writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));
			
			//
			// Write out properties as attributes.
			//
			WritePropertiesAsAttributes(serializationContext, element, writer);
			
			// Extension elements are written only for a root element, yet Read looks for them on
			// every element; at root they come before the target moniker, in the same order Read
			// expects.
			if (rootElementSettings != null)
			{
				//
				// Write out extension elements first
				//
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}
			
			DomainClassReferencesBaseClass instance = element as DomainClassReferencesBaseClass;
			Debug.Assert(instance != null, "Expecting an instance of DomainClassReferencesBaseClass!");
			
			//
			// Write out target role player moniker
			//
			ModelElement targetRolePlayer = instance.BaseClass;
			DomainClassXmlSerializer targetRolePlayerSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			Debug.Assert(targetRolePlayerSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");
			// The link and the derived class are passed on so the base class serializer can write
			// its moniker relative to the derived-class end, the same element used as the source
			// role player when reading.
			targetRolePlayerSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, instance.DerivedClass, this);
			if (!serializationContext.Result.Failed)
			{
				WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// Write out the 'inhNodeId' property as attribute.
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainClassReferencesBaseClass instance whose properties will be written out.</param>
		/// <param name="writer">XmlWriter for writing out the attributes of the element in the Xml stream.</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			DomainClassReferencesBaseClass instance = element as DomainClassReferencesBaseClass;
			Debug.Assert(instance != null, "Expecting an instance of DomainClassReferencesBaseClass");
			// Skipped once the context has failed so that no further attributes are written to an
			// output already in error.
			if (!serializationContext.Result.Failed)
			{
				global::System.Guid inhNodeIdValue = instance.InhNodeId;
				string inhNodeIdString;
				inhNodeIdString = SerializationUtilities.GetString<global::System.Guid>(serializationContext, inhNodeIdValue);
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer          , "inhNodeId", inhNodeIdString);
				}
			}
		}
		/// <summary>
		/// Write out all sub elements
		/// </summary>
		/// <param name="serializationContext">Serialization context</param>
		/// <param name="element">DomainClassReferencesBaseClass instance whose sub elements will be written out.</param>
		/// <param name="writer">XmlWriter for writing out the Xml of the element in the Xml stream.</param>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion
		#region Moniker mapping
		/// <summary>
		/// Returns fully qualified path for a ModelElement with respect to the root element.
		/// </summary>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">ModelElement whose qualified name is calculated.</param>
		/// <returns>A string specifying the fully qualified path based on path mappings.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			DomainClassReferencesBaseClass instance = element as DomainClassReferencesBaseClass;
			Debug.Assert(instance != null, "Expecting an instance of DomainClassReferencesBaseClass!");
			// Links are identified only by their Guid, so the qualified name carries no path and
			// GetMonikerQualifier returns empty.
			return instance.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		/// <summary>
		/// Returns the fully qualified path of the nearest containing ModelElement for this element with respect to the root element based on path mappings.
		/// </summary>
		/// <param name="directory">Serialization directory</param>
		/// <param name="element">ModelElement for which the fully qualified parent path is calculated.</param>
		/// <returns>A string specifying the fully qualified path to the nearest containing parent, or null if the element does not have a valid 'container' parent element.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			#region Check parameters
			Debug.Assert(directory != null);
			if (directory == null)
			{
				throw new global::System.ArgumentNullException("directory");
			}
			
			Debug.Assert(element != null);
			if (element == null)
			{
				throw new global::System.ArgumentNullException("element");
			}
			#endregion
			return string.Empty;
		}
		/// <summary>
		/// Create a moniker reference and eventually resolve that reference into a model element instance that the moniker reference is pointing to.
		/// </summary>
		/// <param name="serializationContext">Serialization context, which includes serialization and model instance store related information.</param>
		/// <param name="sourceElement">Current model element that contains the references.</param>
		/// <param name="domainClassId">DomainClassId of the target referenced element</param>
		/// <param name="monikerString">Moniker reference string.</param>
		/// <param name="store">Model data store.</param>
		/// <returns>MonikerReference instance to eventually resolve to a model element instance pointed to by the moniker.</returns>
		public override Moniker MonikerizeReference(SerializationContext serializationContext, ModelElement sourceElement, global::System.Guid domainClassId, string monikerString, Store store)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			
			Debug.Assert(sourceElement is DomainClass, "Expecting an instance of DomainClass!");
			Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString))
			{
				throw new global::System.ArgumentNullException("monikerString");
			}
			
			Debug.Assert(store != null);
			if (store == null)
			{
				throw new global::System.ArgumentNullException("store");
			}
			MonikerKey monikerKey = null;
			// Fully qualified monikers are used as they stand; others are prefixed with the source
			// element's qualifier and a slash, for example qualifier "a" and moniker "b" give
			// "a/b".
			if (SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new MonikerKey(monikerString, DomainClassReferencesBaseClass.DomainClassId, domainClassId, store);
			}
			else
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string elementMonikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				monikerKey = new MonikerKey(string.Format(CultureInfo.CurrentCulture, "{0}/{1}", elementMonikerQualifier, monikerString), DomainClassReferencesBaseClass.DomainClassId, domainClassId, store);
			}
			return new Moniker(monikerKey, store);
		}
		/// <summary>
		/// Create and return a serialized reference to the specified target element with respect to specified source element.
		/// </summary>
		/// <param name="serializationContext">Serialization context, which includes serialization and model instance store related information.</param>
		/// <param name="sourceElement">Source element that contains the references.</param>
		/// <param name="targetElement">Target referenced element.</param>
		/// <returns>Serialized reference string for target element with respect to source element.</returns>
		public override string SerializeReference(SerializationContext serializationContext, ModelElement sourceElement, ModelElement targetElement)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null)
			{
				throw new global::System.ArgumentNullException("serializationContext");
			}
			
			Debug.Assert(sourceElement != null);
			if (sourceElement == null)
			{
				throw new global::System.ArgumentNullException("sourceElement");
			}
			
			Debug.Assert(sourceElement is DomainClass, "Expecting an instance of DomainClass!");
			Debug.Assert(targetElement != null);
			if (targetElement == null)
			{
				throw new global::System.ArgumentNullException("targetElement");
			}
			
			Debug.Assert(targetElement is DomainClass, "Expecting an instance of DomainClass!");
			DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			string qualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string targetMonikerQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// An empty target qualifier leaves the full qualified name in place; a relative path
			// is used only when source and target share the same qualifier.
			if (!string.IsNullOrEmpty(targetMonikerQualifier))
			{
				DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceMonikerQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				if (string.Compare(targetMonikerQualifier, sourceMonikerQualifier, StringComparison.CurrentCulture) == 0)
				{
					Debug.Assert(qualifiedName.StartsWith(targetMonikerQualifier + "/", StringComparison.CurrentCulture));
					// Strips the shared qualifier and its slash, for example "a/b" with qualifier
					// "a" becomes "b", and keeps the full name if the remainder still looks fully
					// qualified, so it cannot be misread on load.
					string monikerQualifierRelativePath = qualifiedName.Substring(targetMonikerQualifier.Length + 1);
					if (!SimpleMonikerResolver.IsFullyQualified(monikerQualifierRelativePath)) qualifiedName = monikerQualifierRelativePath;
				}
			}
			return qualifiedName;
		}
		#endregion
		#region Public properties
		/// <summary>
		/// Serializes id
		/// </summary>
		public override bool SerializesId
		{
			get { return true; }
		}
		/// <summary>
		/// Specifies whether this serializer uses fully qualified path for serializing cross reference.
		/// </summary>
		public override bool UsesFullForm
		{
			// Cross references are written in full form, which keeps written monikers independent
			// of where the source element sits in the model.
			get { return true; }
		}
		#endregion
	}
}
