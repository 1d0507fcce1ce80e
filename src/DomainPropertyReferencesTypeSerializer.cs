#pragma warning disable 1591

// If you are explicitly invoking members in this file, please adhere to the
// regeneration guidelines provided via the following link.
// http://go.microsoft.com/fwlink/?LinkId=138577

namespace Synedor.PDE.LanguageDSL
{
	#region DomainPropertyReferencesType serializer
	/// <summary>
	/// Serializer for DomainPropertyReferencesType.
	/// </summary>
	public class DomainPropertyReferencesTypeSerializer : global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Fields
		/// <summary>
		/// Maps an XML tag name to a concrete derived class. It is null until first needed.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps a moniker tag name to a derived class. It is null until first needed.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
		#region Constructor, Reset
		/// <summary>
		/// DomainPropertyReferencesType serialization maps and factory methods
		/// </summary>
		public DomainPropertyReferencesTypeSerializer()
		{
		}

		/// <summary>
		/// Reset all instance variables to their default values, and recursively call Reset on any contained serializers.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing the tables forces them to be rebuilt from the current directory on next
			// use, so a reused serializer never keeps stale lookups.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region XmlTagName, MonikerTagName, MonikerAttributeName properties
		/// <summary>
		/// Tag name in the serialized data for an instance of this class.
		/// </summary>
		public override string XmlTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return "domainPropertyReferencesType";
			}
		}

		/// <summary>
		/// Tag name in the serialized data for the link part of a moniker for this class.
		/// </summary>
		public override string MonikerTagName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An empty moniker tag means this link has no element form as a reference.
				return string.Empty;
			}
		}

		/// <summary>
		/// Attribute name of the reference attribute that an element of this type can be serialized into,
		/// or <see langword="null"/>/<see cref="global::System.String.Empty">String.Empty</see> if the element
		/// cannot be serialized into a reference attribute.
		/// </summary>
		public override string MonikerAttributeName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An empty attribute name means this link is never written into a reference
				// attribute.
				return string.Empty;
			}
		}
		#endregion
		#region Public Read methods
		/// <summary>
		/// Deserialization entry point, if an element or Relationship is being deserialized from a root element.
		/// Reads the serialized data for a given element from the XmlReader.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="element">ModelElement instance to be deserialized.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		public override void Read(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			#endregion
			
			// Attributes must be read while the reader is still on the start tag, before it moves
			// into the children.
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Once the context is marked as failed, no content is read, but the closing skip below
			// still runs so the reader ends past this element.
			if (!serializationContext.Result.Failed)
			{
				// An empty element cannot hold the type end, so the link is reported as dangling.
				if ( !reader.IsEmptyElement )
				{
					// The order matters: extensions come first, then the type end, then any other
					// nested elements. The reader moves forward only, so an element that appears
					// out of this order is reported as unexpected.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					
					global::Synedor.PDE.LanguageDSL.LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);
					
					this.ReadTargetRolePlayer(serializationContext, element, reader);

					// This loop ends on failure, at the end of the stream, or at the first node
					// that is not an element, which is normally the closing tag.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);
						if (!serializationContext.Result.Failed && !reader.EOF && (reader.NodeType == global::System.Xml.XmlNodeType.Element))
						{
							// We didn't recognize this element, so throw it away.
							global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skipping the element is needed so the loop moves on; without it the
							// same element would be offered again forever.
							global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	// Skip the unknown element; try the next node
						}
					}
				}
				else
				{
					global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainPropertyReferencesType");
				}
			}

			// This runs on every path, including the failed and empty-element ones, so the caller
			// always finds the reader past this link's element.
			global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);	// skip the closing element
		}
		#endregion
		#region ReadXXX methods for Read half
		/// <summary>
		/// Deserializes the target-end role of this relationship from a nested-link element.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="element">Element that this reader is populating.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		protected virtual void ReadTargetRolePlayer(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			#endregion
			
			global::Microsoft.VisualStudio.Modeling.Moniker targetMoniker = null;
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer;
			
			serializer = serializationContext.Directory.GetSerializer(global::Synedor.PDE.LanguageDSL.DomainTypeBase.DomainClassId);
			global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for DomainType!");
			
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				// The property end is already known from the link itself, so only the type end is
				// looked for here. Each child element is offered to the DomainType serializer,
				// which returns null when it does not recognise the tag.
				targetMoniker = serializer.TryCreateMonikerInstance(serializationContext, reader,
					((global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType)element).DomainProperty,
					global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainClassId,
					element.Partition);
				
				if (targetMoniker != null)
				{
					// Only the moniker is recorded here. The role player is resolved later from
					// the moniker, so a reference to a type further on in the file still works.
					global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(((element) as global::Microsoft.VisualStudio.Modeling.ElementLink), global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId, targetMoniker);
					// The matched element is consumed here, and the loop stops at the first match.
					// Any later elements are left for the ReadElements loop in Read, which reports
					// them as unexpected.
					global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					break;  // Once we've found the role player, we don't care about any further matches so move on.
				}
				
				// We didn't recognize this element, so throw it away.
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
				global::Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);    // skip this element and move to the next node in the stream
			}
			// If no child matched, or the stream ended or failed first, the link has no type end
			// and is reported as dangling rather than thrown as an error.
			if (targetMoniker == null)
			{
				global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "DomainPropertyReferencesType");
			}
		}

		/// <summary>
		/// Populate custom attributes for this element.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">Reader positioned correctly to read custom attributes for this Element.</param>
		protected override void ReadPropertiesFromAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Deserializes the nested elements of this link from the <see cref="global::System.Xml.XmlReader"/>.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="element">Element being deserialized.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		protected override void ReadElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);
		}
		#endregion
		#region CreateInstance methods for Read half

		/// <summary>
		/// Deserialization entry point, if an element or Relationship is being deserialized from a root element,
		/// during the creation phase of the deserialization.  The returned ElementSerializer will be used to call
		/// ReadCreateElements and ReadMerge during the subsequent method.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <returns>Deserialized instance of this class, or <see langword="null"/> if the reader is not positioned at an instance of this class.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
			#endregion
			
			// false means an exact match on this class's own tag is accepted.
			return this.InternalTryCreateInstance(
				serializationContext,
				reader,
				partition,
				false); // not derivedTypesOnly
		}

		/// <summary>
		/// Deserialization entry point, if an element or Relationship is being deserialized from a root element,
		/// during the creation phase of the deserialization.  The returned ElementSerializer will be used to call
		/// ReadCreateElements and ReadMerge during the subsequent method.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <returns>Deserialized instance of this class, or <see langword="null"/> if the reader is not positioned at an instance of this class.</returns>
		public override global::Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
			#endregion
			
			// Any result that is not an ElementLink becomes null through the as cast.
			return this.InternalTryCreateInstance(
				serializationContext,
				reader,
				partition,
				true) as global::Microsoft.VisualStudio.Modeling.ElementLink;
		}

		/// <summary>
		/// Deserialization entry point, if an element or Relationship is being deserialized from a root element,
		/// during the creation phase of the deserialization.  The returned ElementSerializer will be used to call
		/// ReadCreateElements and ReadMerge during the subsequent method.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <param name="derivedTypesOnly"><see langword="true"/> if this method is being called to attempt to instantiate only the derived types of this class.</param>
		/// <returns>Deserialized instance of this class, or <see langword="null"/> if the reader is not positioned at an instance of this class.</returns>
		private global::Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			global::Microsoft.VisualStudio.Modeling.ModelElement instance = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// With derivedTypesOnly set, an exact tag match is ignored so that only subclasses
				// are created. The tag comparison uses the current culture.
				if (!derivedTypesOnly && string.Compare(tagName, this.XmlTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					instance = this.CreateInstance(
						serializationContext,
						reader,
						partition);
				}
				else
				{
					// The lookup table is built on first use and cached until Reset. The first
					// call needs a partition to reach the domain data directory.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					
					global::System.Diagnostics.Debug.Assert(this.derivedClasses != null);
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					// An unknown tag yields null rather than an error, so the caller can try other
					// serializers.
					if (this.derivedClasses.TryGetValue(tagName, out domainClass) && domainClass != null)
					{
						// The derived class's serializer is expected to derive from this one.
						// Otherwise the cast gives null, and the call below fails once the assert
						// is compiled out.
						global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesTypeSerializer serializer =
							serializationContext.Directory.GetSerializer(domainClass.Id) as global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesTypeSerializer;
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						
						instance = serializer.CreateInstance(
							serializationContext,
							reader,
							partition);
					}
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// Creates an instance of the class corresponding to this serializer, based on the current tag name in the
		/// XmlReader, to be deserialized from the XmlReader.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="reader">The <see cref="global::System.Xml.XmlReader"/> instance to read from.</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <returns>ModelElement instance of the class that this serializer corresponds to.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Both ends start as placeholders. The type end is filled later from the moniker set
			// in ReadTargetRolePlayer.
			return new global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType(partition, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
				global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainPropertyDomainRoleId),
				global::Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainTypeDomainRoleId),
				});
		}

		/// <summary>
		/// Build a Dictionary containing information about all DomainClasses that derive from the DomainClass that corresponds to this serializer.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			// The relationship's own class is the root of the descendant walk.
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClasses)
				{
					global::System.Type classType = derivedClass.ImplementationClass;
					// Abstract classes are left out because they can never be created from a tag.
					if (!classType.IsAbstract)
					{
						global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string tagName = serializer.XmlTagName;
							// Serializers with no tag name are left out. Two derived classes
							// sharing a tag trip the assert, and in release builds Add throws
							// ArgumentException.
							if (!string.IsNullOrEmpty(tagName))
							{
								global::System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
			}
		}
		#endregion
		#region ReadMoniker methods (part of Read half)
		/// <summary>
		/// Returns a new <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/> object corresponding to the reference
		/// value, depending on the serialization settings.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="reader">The serialized data to deserialize, as an <see cref="global::System.Xml.XmlReader"/>.</param>
		/// <param name="sourceRolePlayer">ModelElement that is the non-embedding end of the relationship.</param>
		/// <param name="relDomainClassId">DomainRelationship ID for relationship for which the specified sourceRolePlayer element is the non-embedding end.
		/// (This parameter is required for BackReference-type relationships, which identify their embedding relationship class via the ExtendsAttribute.)</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <returns><see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/> object, depending on the model's serialization settings, or null if the reader is not positioned at
		/// the location where this serializer would handle a reference value from the XmlReader.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(reader != null);
			if (reader == null)
				throw new global::System.ArgumentNullException("reader");
			global::System.Diagnostics.Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null)
				throw new global::System.ArgumentNullException("sourceRolePlayer");
			global::System.Diagnostics.Debug.Assert(partition != null);
			if (partition == null)
				throw new global::System.ArgumentNullException("partition");
			#endregion
			
			global::Microsoft.VisualStudio.Modeling.Moniker moniker = null;
			
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == global::System.Xml.XmlNodeType.Element)
			{
				string tagName = reader.LocalName;
				// The moniker tag here is the empty string, so this branch matches only an element
				// whose local name equals it. Otherwise the derived-class table is consulted.
				if (string.Compare(tagName, this.MonikerTagName, global::System.StringComparison.CurrentCulture) == 0)
				{
					moniker = this.CreateMonikerInstance(
						serializationContext,
						reader,
						sourceRolePlayer,
						relDomainClassId,
						partition);
				}
				else
				{
					// This table is also built lazily and cleared by Reset. It is keyed by each
					// derived serializer's moniker tag name.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					
					global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);
					global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = null;
					if (this.derivedClassMonikers.TryGetValue(tagName, out domainClass) && domainClass != null)
					{
						global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesTypeSerializer serializer =
							serializationContext.Directory.GetSerializer(domainClass.Id) as global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesTypeSerializer;
						global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + domainClass.Name + "!");
						
						moniker = serializer.CreateMonikerInstance(
							serializationContext,
							reader,
							sourceRolePlayer,
							relDomainClassId,
							partition);
					}
				}
			}
			
			return moniker;
		}
		
		/// <summary>
		/// Returns a new <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/> object corresponding to the serialized
		/// data in the attribute or element under the given reader.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="reader">The serialized data to deserialize, as an <see cref="global::System.Xml.XmlReader"/>.</param>
		/// <param name="sourceRolePlayer">ModelElement that is the non-embedding end of the relationship.</param>
		/// <param name="relDomainClassId">DomainRelationship ID for relationship for which the specified sourceRolePlayer element is the non-embedding end.
		/// (This parameter is required for BackReference-type relationships, which identify their embedding relationship class via the ExtendsAttribute.)</param>
		/// <param name="partition">Partition that this element should be created in.</param>
		/// <returns>New <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/> object corresponding to the serialized data,
		/// or <see langword="null"/> if the format of the data does not match what this serializer expects.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::System.Xml.XmlReader reader, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::System.Guid relDomainClassId, global::Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// This link cannot be read from a reference, so any attempt to create its moniker
			// throws.
			throw new global::System.NotSupportedException();
		}

		/// <summary>
		/// Build a Dictionary containing information about all DomainClasses that derive from the DomainClass that corresponds to this serializer.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			global::System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.VisualStudio.Modeling.DomainClassInfo>(global::System.StringComparer.CurrentCulture);
			
			global::Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainClassId);
			global::System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses = domainClass.AllDescendants;
			if (derivedClasses != null)
			{
				foreach (global::Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in derivedClasses)
				{
					global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string tagName = serializer.MonikerTagName;
						// Derived classes with an empty moniker tag cannot be referenced by tag
						// and are left out. Abstract classes are not filtered out here, unlike in
						// the instance table.
						if (!string.IsNullOrEmpty(tagName))
						{
							global::System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion
		#region WriteMoniker methods
		/// <summary>
		/// Writes a Moniker that refers to the given element, whose sourceRolePlayer is the non-embedding end of the relationship.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="element">ModelElement to produce a moniker to.</param>
		/// <param name="writer">The <see cref="global::System.Xml.XmlWriter"/> to write the serialized data to.</param>
		/// <param name="sourceRolePlayer">ModelElement that is the non-embedding end of the relationship.</param>
		/// <param name="relSerializer">Serializer for the relationship between this element and the specified sourceRolePlayer.
		/// (This parameter is required for EmbeddingRelationship-type relationships, which identify their relationship class with a Type attribute.)</param>
		public override void WriteMoniker(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, global::Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			// This link cannot be written as a reference. A message is logged in the context
			// instead of throwing, so the rest of the write can go on.
			global::Synedor.PDE.LanguageDSL.TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DomainPropertyReferencesType");
		}
		#endregion
		#region Write half (everything but moniker-related methods)
		/// <summary>
		/// Writing this relationship as a root element is not supported.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">The <see cref="global::System.Xml.XmlWriter"/> to write the serialized data to.</param>
		/// <param name="rootElementSettings">The root element setting to use.</param>
		public override void Write(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer, global::Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			// This link is never written as a root element. Calling Write always throws.
			throw new global::System.NotSupportedException();
		}
		#endregion
		#region WritePropertiesAsAttributes, WriteElements methods (part of Write half)
		/// <summary>
		/// Writes the contents of this element to the <paramref name="writer">XmlWriter</paramref>.  Should include any custom attributes.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="element">Element to serialize.</param>
		/// <param name="writer">The <see cref="global::System.Xml.XmlWriter"/> to write the serialized data to.</param>
		protected override void WritePropertiesAsAttributes(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes any child elements of the element's partition (where the element represents a root element).
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="writer">The <see cref="global::System.Xml.XmlWriter"/> to write the serialized data to.</param>
		protected override void WriteElements(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement element, global::System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);
		}
		#endregion
		#region Write CalculateQualifiedName, GetMonikerQualifier, MonikerizeReference, SerializeReference methods
		/// <summary>
		/// Produces a string representation of the given element - an string that could be used to create a
		/// <see cref="global::Microsoft.VisualStudio.Modeling.MonikerKey"/> that would resolve to the given element.
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/> for producing the moniker</param>
		/// <param name="element">Element to be written with a moniker.</param>
		/// <returns>Moniker string suitable for serialization.</returns>
		public override string CalculateQualifiedName(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			#endregion
			
			global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType relInstance = element as global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType;
			global::System.Diagnostics.Debug.Assert(relInstance != null, "Expecting an instance of DomainPropertyReferencesType!");
			// The moniker of this link is taken entirely from its property end. When that end is
			// unset, an empty string is returned.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingParent = relInstance.DomainProperty;
			if (embeddingParent != null)
				
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingParent.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + embeddingParent.GetDomainClass().Name + "!");
				
				return serializer.CalculateQualifiedName(directory, embeddingParent);
			}
			else
			{
				return string.Empty;
				
			}
		}

		/// <summary>
		/// Produces a string representation of the <see cref="global::Microsoft.VisualStudio.Modeling.MonikerAttributeOrder.MonikerDefinedByElement">parent portion</see> of the given
		/// element - a string that could be used to create a <see cref="global::Microsoft.VisualStudio.Modeling.MonikerKey"/> that would resolve to the specified element's parent.
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/> for producing the moniker</param>
		/// <param name="element">Element to be written with a moniker.</param>
		/// <returns>Moniker string suitable for serialization.</returns>
		public override string GetMonikerQualifier(global::Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new global::System.ArgumentNullException("directory");
			global::System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new global::System.ArgumentNullException("element");
			#endregion
			
			global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType relInstance = element as global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType;
			global::System.Diagnostics.Debug.Assert(relInstance != null, "Expecting an instance of DomainPropertyReferencesType!");
			// The qualifier comes from the property end in the same way as the qualified name
			// above, so the two stay consistent.
			global::Microsoft.VisualStudio.Modeling.ModelElement embeddingParent = relInstance.DomainProperty;
			if (embeddingParent != null)
				
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = directory.GetSerializer(embeddingParent.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + embeddingParent.GetDomainClass().Name + "!");
				
				return serializer.GetMonikerQualifier(directory, embeddingParent);
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns a <see cref="global::Microsoft.VisualStudio.Modeling.Moniker"/> object corresponding to the reference value.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for reading the file.</param>
		/// <param name="sourceElement">ModelElement that is the non-embedding end of this relationship.</param>
		/// <param name="domainClassId">DomainRelationship ID for relationship for which the specified sourceRolePlayer is the non-embedding end.</param>
		/// <param name="monikerString">string form of the moniker to resolve.</param>
		/// <param name="store">Store for this element's partition.</param>
		/// <returns>Moniker object containing the representation of a reference to the specified element.</returns>
		public override global::Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::System.Guid domainClassId, string monikerString, global::Microsoft.VisualStudio.Modeling.Store store)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			global::System.Diagnostics.Debug.Assert(sourceElement is global::Synedor.PDE.LanguageDSL.DomainProperty, "Expecting an instance of DomainProperty!");
			global::System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerString));
			// An empty moniker string is rejected with ArgumentNullException, the same as a null
			// one.
			if (string.IsNullOrEmpty(monikerString))
				throw new global::System.ArgumentNullException("monikerString");
			global::System.Diagnostics.Debug.Assert(store != null);
			if (store == null)
				throw new global::System.ArgumentNullException("store");
			#endregion
			
			global::Microsoft.VisualStudio.Modeling.MonikerKey key = null;
			
			// A fully qualified string is used as it stands. Only a relative one needs the source
			// element's context added.
			if (global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				key = new global::Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainClassId, domainClassId, store);
			}
			else
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				
				string sourceMkr = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A relative moniker is turned back into a full one by prefixing the source
				// element's qualifier and a slash. For example, a qualifier "A" and the string "B"
				// give the key "A/B". This mirrors the stripping done in SerializeReference.
				key = new global::Microsoft.VisualStudio.Modeling.MonikerKey(
					string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", sourceMkr, monikerString),
					global::Synedor.PDE.LanguageDSL.DomainPropertyReferencesType.DomainClassId,
					domainClassId,
					store);
			}
			
			return new global::Microsoft.VisualStudio.Modeling.Moniker(key, store);
		}

		/// <summary>
		/// Produces a string representation of the given <paramref name="targetElement">targetElement</paramref>
		/// that is appropriate to be serialized as a reference to the element.
		/// </summary>
		/// <param name="serializationContext"><see cref="global::Microsoft.VisualStudio.Modeling.SerializationContext"/> for writing the file.</param>
		/// <param name="sourceElement">ModelElement that is the non-embedding end of the relationship.</param>
		/// <param name="targetElement">ModelElement that is being referenced.</param>
		/// <returns>String that is suitable for serialization as a reference to the given element.</returns>
		public override string SerializeReference(global::Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, global::Microsoft.VisualStudio.Modeling.ModelElement sourceElement, global::Microsoft.VisualStudio.Modeling.ModelElement targetElement)
		{
			#region Argument checks
			global::System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new global::System.ArgumentNullException("serializationContext");
			global::System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new global::System.ArgumentNullException("sourceElement");
			global::System.Diagnostics.Debug.Assert(sourceElement is global::Synedor.PDE.LanguageDSL.DomainProperty, "Expecting an instance of DomainProperty!");
			global::System.Diagnostics.Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new global::System.ArgumentNullException("targetElement");
			global::System.Diagnostics.Debug.Assert(targetElement is global::Synedor.PDE.LanguageDSL.DomainType, "Expecting an instance of DomainType!");
			#endregion
			
			global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			global::System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			
			string fullyQualifiedMoniker = serializer.CalculateQualifiedName(serializationContext.Directory, targetElement);
			string monikerQualifier = serializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			
			// qualifier for the target element could be <empty-string> (if this reference is to an absolute or top-level element);
			// or non-empty, if this reference is on a surrogate in another partition.
			if (!string.IsNullOrEmpty(monikerQualifier))
			{
				global::Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceElementSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				global::System.Diagnostics.Debug.Assert(sourceElementSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				
				string sourceMonikerQualifier = sourceElementSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// if qualifier for the target element matches the moniker qualifier of the serialized instance,
				// we strip out the qualifier, since it's implied context.
				if (string.Compare(monikerQualifier, sourceMonikerQualifier, global::System.StringComparison.CurrentCulture) == 0)
				{
					// This relies on the full moniker being the qualifier followed by "/"; if that
					// ever fails, the Substring below cuts at the wrong place.
					global::System.Diagnostics.Debug.Assert(fullyQualifiedMoniker.StartsWith(monikerQualifier + "/", global::System.StringComparison.CurrentCulture));
					// Worked example: with a qualifier of "A" and a full moniker of "A/B/C", the
					// qualifier plus its slash is 2 characters, so the part kept is "B/C". The
					// shorter form is used only when the resolver would not itself read it as
					// fully qualified; otherwise the full moniker is kept so it cannot be misread.
					string nonQualifiedMoniker = fullyQualifiedMoniker.Substring(monikerQualifier.Length + 1);
					
					if (!global::Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(nonQualifiedMoniker))
						fullyQualifiedMoniker = nonQualifiedMoniker;
				}
			}
			
			return fullyQualifiedMoniker;
		}
		#endregion
		#region Serializer description
		/// <summary>
		/// Whether this serializer serializes embedded elements as part of their surrounding tag or as a separate element.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
 				// No Id is written or read for this link.
 				return false;
			}
		}
		
		/// <summary>
		/// Whether this serializer serializes elements using their full names (default) or using short names (i.e. leaving out their prefixes).
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
 				// Short names are used, leaving out prefixes.
 				return false;
			}
		}
		#endregion

	}
	#endregion
}
#pragma warning restore 1591
