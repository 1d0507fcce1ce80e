namespace Synedor.PDE.LanguageDSL
{
	#region MappingRelationshipShapeClassReferencesSourceSerializer class
	/// <summary>
	/// XmlSerializer for MappingRelationshipShapeClassReferencesSource domain relationship.
	/// </summary>
	public class MappingRelationshipShapeClassReferencesSourceSerializer : Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer
	{
		#region Constructor
		/// <summary>
		/// MappingRelationshipShapeClassReferencesSourceSerializer Constructor
		/// </summary>
		public MappingRelationshipShapeClassReferencesSourceSerializer() : base()
		{
		}
		#endregion
		#region Reset
		/// <summary>
		/// Reset()
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Clearing both tables makes the next lookup rebuild them from the directory then in
			// use.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion
		#region XmlTagName property
		/// <summary>
		/// XmlTagName property
		/// </summary>
		public override string XmlTagName
		{
			// This tag is written by Write and matched in InternalTryCreateInstance. Changing it
			// stops saved files from loading as this link.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "mappingRelationshipShapeClassReferencesSource"; }
		}
		#endregion
		#region MonikerTagName property
		/// <summary>
		/// MonikerTagName property
		/// </summary>
		public override string MonikerTagName
		{
			// This tag is written by WriteMoniker and matched in TryCreateMonikerInstance; both
			// must agree for saved references to load.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "mappingRelationshipShapeClassReferencesSourceMoniker"; }
		}
		#endregion
		#region MonikerAttributeName property
		/// <summary>
		/// MonikerAttributeName property
		/// </summary>
		public override string MonikerAttributeName
		{
			// The same attribute name is written by WriteMoniker and read by
			// CreateMonikerInstance.
			[System.Diagnostics.DebuggerStepThrough]
			get { return "Id"; }
		}
		#endregion
		#region Read method
		/// <summary>
		/// This method serializes a relationship from incoming Xml.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship from which to serialize.</param>
		/// <param name="reader">XmlReader for current input stream.</param>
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

			// Attributes are read while the reader is still on the link's start element.
			// SkipToFirstChild moves it off that node, so this call must come first.
			ReadPropertiesFromAttributes(serializationContext, element, reader);

			// Proceed only if no error is encountered.
			if (!serializationContext.Result.Failed)
			{
				// An empty element has no child to name the target, so the link is reported as
				// dangling instead.
				if (!reader.IsEmptyElement)
				{
					// Extensions are given the reader first, then the target moniker, then any
					// remaining children. Changing this order changes which child layout is
					// accepted.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					ReadTargetRolePlayer(serializationContext, element, reader);

					// ReadElements adds nothing beyond the base call, so any element left here is
					// reported and skipped. The loop ends at the parent's end tag, at end of
					// input, or when the context fails.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						ReadElements(serializationContext, element, reader);

						// Report unrecognized Xml element as warning and continue on.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							// Skip is what moves the reader past the unknown element. Without it
							// the loop would see the same node again and never end.
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MappingRelationshipShapeClassReferencesSource");
				}
			}

			// Return control to the common deserializer.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}
		#endregion
		#region ReadTargetRolePlayer method
		/// <summary>
		/// This method serializes the TargetRolePlayer link from incoming Xml.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship from which to serialize.</param>
		/// <param name="reader">XmlReader for current input stream.</param>
		protected virtual void ReadTargetRolePlayer(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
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

			Microsoft.VisualStudio.Modeling.Moniker targetMoniker = null;
			// Monikers are recognised through the ReferenceRelationship serializer because the
			// target role is of that type.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(ReferenceRelationship.DomainClassId);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for ReferenceRelationship!");
			// Each element child is offered as a target moniker in turn. Children that are not
			// recognised before the first match are reported and skipped, so the first moniker
			// found wins.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// The MappingRelationshipShapeClass role must already be set before Read runs.
				// TryCreateMonikerInstance throws ArgumentNullException when the source role
				// player is null.
				targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, ((MappingRelationshipShapeClassReferencesSource)element).MappingRelationshipShapeClass, MappingRelationshipShapeClassReferencesSource.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// The target is attached as a moniker, not as an element, so it can name an
					// element that is resolved later in loading.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayerMoniker(element as Microsoft.VisualStudio.Modeling.ElementLink, MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId, targetMoniker);
					// Return control to the common deserializer.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					// Stopping here leaves any children after the moniker to the loop in Read,
					// which reports them as unexpected.
					break;
				}
				else
				{
					TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				}
			}
			// The relationship is reported as dangling when no child produced a moniker: no
			// element children, every child rejected, or the context already failed. The link then
			// keeps its placeholder target role.
			if (targetMoniker == null)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.DanglingRelationship(serializationContext, reader, "MappingRelationshipShapeClassReferencesSource");
			}
		}
		#endregion
		#region ReadPropertiesFromAttributes method
		/// <summary>
		/// This method reads a relationship's properties from incoming Xml.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship from which to serialize.</param>
		/// <param name="reader">XmlReader for current input stream.</param>
		protected override void ReadPropertiesFromAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// No properties were found on this element.

		}
		#endregion
		#region ReadElements method
		/// <summary>
		/// This method deserializes a relationship from incoming Xml.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship from which to serialize.</param>
		/// <param name="reader">XmlReader for current input stream.</param>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			base.ReadElements(serializationContext, element, reader);

			// No embedded relationships were found on this element.

		}
		#endregion
		#region TryCreateInstance method
		/// <summary>
		/// This method deserializes an Xml element into a MappingRelationshipShapeClassReferencesSource relationship.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An XmlReader containing serialized input stream for the relationship.</param>
		/// <param name="partition">Partition in which the new instance resides.</param>
		/// <returns>Newly created instance of MappingRelationshipShapeClassReferencesSource, null if an error occurred.</returns>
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

			return InternalTryCreateInstance(serializationContext, reader, partition, false);
		}
		#endregion
		#region TryCreateDerivedInstance method
		/// <summary>
		/// This method deserializes an Xml element into one of the derived classes of
		/// MappingRelationshipShapeClassReferencesSource.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An XmlReader containing serialized input stream for the relationship.</param>
		/// <param name="partition">Partition in which the new instance resides.</param>
		/// <returns>
		/// 	<list type="bullet">
		///		<item>
		///		<description>Newly created instance of MappingRelationshipShapeClassReferencesSource, null if no match can be found.</description>
		///	</item>
		///	<item>
		///		<description>null if an error occurred.</description>
		///	</item>
		/// </list>
		/// </returns>
		public override Microsoft.VisualStudio.Modeling.ElementLink TryCreateDerivedInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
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

			// With derivedTypesOnly set, this class's own tag is not matched directly; only the
			// derived-class table is consulted.
			return InternalTryCreateInstance(serializationContext, reader, partition, true) as Microsoft.VisualStudio.Modeling.ElementLink;
		}
		#endregion
		#region InternalTryCreateInstance method
		/// <summary>
		/// This method deserializes an Xml element into a MappingRelationshipShapeClassReferencesSource object or any of its derived classes.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An XmlReader containing serialized input stream for the relationship.</param>
		/// <param name="partition">Partition in which the new instance resides.</param>
		/// <param name="derivedTypesOnly">If true, do not deserialize the raw type.</param>
		/// <returns>Newly created instance or null.</returns>
		private Microsoft.VisualStudio.Modeling.ModelElement InternalTryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition, bool derivedTypesOnly)
		{
			Microsoft.VisualStudio.Modeling.ModelElement retVal = null;
			// A failed context, end of input or a non-element node yields null with nothing
			// reported.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Check to see if this is a MappingRelationshipShapeClassReferencesSource element or one of its derived elements.
				string localName = reader.LocalName;
				// When derivedTypesOnly is false, this class's own tag creates this class; any
				// other tag goes to the derived-class lookup.
				if (!derivedTypesOnly && string.Compare(localName, this.XmlTagName, System.StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once, on the first tag that is not this class's own, and
					// kept until Reset.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClasses != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// An unknown tag leaves the result null without any message; the decision is
					// left to the caller.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// Creation is delegated so that the derived class's own CreateInstance
						// builds the link. The derived serializer is expected to derive from this
						// class.
						MappingRelationshipShapeClassReferencesSourceSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MappingRelationshipShapeClassReferencesSourceSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						retVal = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}
			return retVal;
		}
		#endregion
		#region CreateInstance method
		/// <summary>
		/// Creates an empty shell of a relationship(without any property values).  Place holder
		/// for all assigned role-players will be populated later.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An open XmlReader containing serialized input stream for the relationship.</param>
		/// <param name="partition">Partition in which the new instance resides.</param>
		/// <returns>MappingRelationshipShapeClassReferencesSource object or null, if failed to create one.</returns>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string idAsString = reader.GetAttribute("Id");
			System.Guid id;
			try
			{
				if (string.IsNullOrEmpty(idAsString))
				{
					// A missing Id is replaced by a fresh Guid so the link can still be created,
					// and the substitute value is reported. Nothing in the file can refer to the
					// link by that new value.
					id = System.Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Malformed text makes this throw; the handlers below report it, and the
					// method returns null, so no link is created.
					id = new System.Guid(idAsString);
				}
				
				// Both roles start as placeholders so the link exists before its role players are
				// known. ReadTargetRolePlayer later fills the ReferenceRelationship role from a
				// moniker.
				return new MappingRelationshipShapeClassReferencesSource(partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[] {
					Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId), 
					Microsoft.VisualStudio.Modeling.RoleAssignment.CreatePlaceholderRoleAssignment(MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId)  },
					new Microsoft.VisualStudio.Modeling.PropertyAssignment[] { new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id) }); // Set new Id on the relationship.

			}
			catch (System.ArgumentNullException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(System.Guid), idAsString);
			}
			// This is reached only after an Id error was reported. Null tells the caller no link
			// exists for this element.
			return null;
		}
		#endregion
		#region ConstructDerivedClassesLookupTable method
		/// <summary>
		/// Construct a lookup table for all serializable direct and indirect derived classes of the raw domain class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClasses == null);
			// Keys are XML tag names. Two serializable descendants with the same tag would make
			// Add throw ArgumentException.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			// Retrieve all DomainClass instances derived from MappingRelationshipShapeClassReferencesSource.
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MappingRelationshipShapeClassReferencesSource.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					System.Type classType = derivedClass.ImplementationClass;
					if (!classType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (serializer != null)
						{
							string xmlTagName = serializer.XmlTagName;
							// A serializer with an empty tag name could never match an element, so
							// it is left out of the table.
							if (!string.IsNullOrEmpty(xmlTagName))
							{
								System.Diagnostics.Debug.Assert(!this.derivedClasses.ContainsKey(xmlTagName));
								this.derivedClasses.Add(xmlTagName, derivedClass);
							}
						}
					}
					else
					{
						// Do not check abstract classes because they cannot be instantiated and have no serializer.
					}
				}
			}
		}
		#endregion
		#region TryCreateMonikerInstance method
		/// <summary>
		/// This method deserializes an Xml element into a MappingRelationshipShapeClassReferencesSource moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An XmlReader containing serialized input stream for the moniker.</param>
		/// <param name="sourceRolePlayer">ModelElement for SourceRolePlayer of the relationship.</param>
		/// <param name="relDomainClassId">Guid for containing relationship's DomainClassId.</param>
		/// <param name="partition">Partition in which the new moniker element resides.</param>
		/// <returns>New Moniker, null if an error occurred.</returns>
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

			Microsoft.VisualStudio.Modeling.Moniker retVal = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Check to see if this is a MappingRelationshipShapeClassReferencesSource element or one of its derived elements.
				string localName = reader.LocalName;
				if (string.Compare(localName, this.MonikerTagName, System.StringComparison.CurrentCulture) == 0)
				{
					retVal = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					System.Diagnostics.Debug.Assert(this.derivedClassMonikers != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						MappingRelationshipShapeClassReferencesSourceSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as MappingRelationshipShapeClassReferencesSourceSerializer;
						System.Diagnostics.Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						retVal = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}
			return retVal;
		}
		#endregion
		#region CreateMonikerInstance method
		/// <summary>
		/// Creates an empty shell of a Moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="reader">An open XmlReader containing serialized input stream for the Moniker.</param>
		/// <param name="sourceRolePlayer">ModelElement for SourceRolePlayer of the Moniker.</param>
		/// <param name="relDomainClassId">DomainClassId for the containing relationship.</param>
		/// <param name="partition">Partition in which new shell Moniker instance should reside.</param>
		/// <returns>Moniker object or null, if failed to create one.</returns>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			string value = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty Id yields null after this message. ReadTargetRolePlayer then also
			// reports the same child as an unexpected element and skips it.
			if (string.IsNullOrEmpty(value))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// new Guid throws FormatException or OverflowException for text it cannot parse.
				// Null never reaches it because of the check above.
				System.Guid guid = new System.Guid(value);
				// Normalising to the "D" format makes the key text match what
				// CalculateQualifiedName writes, so an Id written in another accepted Guid form,
				// with braces or in upper case, still resolves to the same link. "D" yields 32
				// lower-case hex digits grouped 8-4-4-4-12 with hyphens.
				value = guid.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
				Microsoft.VisualStudio.Modeling.Moniker newMoniker = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(value, relDomainClassId, MappingRelationshipShapeClassReferencesSource.DomainClassId, partition.Store), partition.Store);
				// The file location and line position are stored on the moniker so later reports
				// about it can point at its place in the input. Readers without line info leave
				// Line and Column unset.
				newMoniker.Location = serializationContext.Location;
				System.Xml.IXmlLineInfo lineInfo = reader as System.Xml.IXmlLineInfo;
				if (lineInfo != null)
				{
					newMoniker.Line = lineInfo.LineNumber;
					newMoniker.Column = lineInfo.LinePosition;
				}
				return newMoniker;
			}
			catch (System.FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), value);
				return null;
			}
			catch (System.OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(System.Guid), value);
				return null;
			}
		}
		#endregion
		#region ConstructDerivedClassMonikersLookupTable method
		/// <summary>
		/// Construct a lookup table for all serializable direct and indirect derived classes of the raw domain class.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="domainDataDirectory">DomainDataDirectory.</param>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			System.Diagnostics.Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(System.StringComparer.CurrentCulture);

			// Retrieve all DomainClass instances derived from MappingRelationshipShapeClassReferencesSource.
			Microsoft.VisualStudio.Modeling.DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(MappingRelationshipShapeClassReferencesSource.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> allDerivedClasses = domainClass.AllDescendants;
			if (allDerivedClasses != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass in allDerivedClasses)
				{
					// Unlike the tag table, abstract descendants are included here whenever a
					// serializer with a moniker tag is registered for them.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (serializer != null)
					{
						string monikerTagName = serializer.MonikerTagName;
						if (!string.IsNullOrEmpty(monikerTagName))
						{
							System.Diagnostics.Debug.Assert(!this.derivedClassMonikers.ContainsKey(monikerTagName));
							this.derivedClassMonikers.Add(monikerTagName, derivedClass);
						}
					}
				}
			}
		}
		#endregion
		#region WriteMoniker method
		/// <summary>
		/// This method serializes a Moniker.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship for which to serialize the moniker.</param>
		/// <param name="writer">XmlWriter for Xml output stream.</param>
		/// <param name="sourceRolePlayer">ModelElement for SourceRolePlayer of the relationship.</param>
		/// <param name="relSerializer">DomainRelationshipXmlSerializer for serializing the containing relationship reference moniker.</param>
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

			// The moniker text is this link's own Id in "D" form, which CreateMonikerInstance
			// parses back into a Guid.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(qualifiedName));
			writer.WriteStartElement(this.MonikerTagName);
			// Only the Id attribute is written, under the same name that CreateMonikerInstance
			// reads.
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, MonikerAttributeName, qualifiedName);
			// DO NOT WRITE PROPERTIES.
			writer.WriteEndElement();
		}
		#endregion
		#region Write method
		/// <summary>
		/// This method serializes a MappingRelationshipShapeClassReferencesSource relationship.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the relationship from which to serialize.</param>
		/// <param name="writer">XmlWriter for Xml output stream.</param>
		/// <param name="rootElementSettings">Settings for root element if this relationship is the root element.</param>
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

			// The namespace and the domain model namespaces are written only when this link is the
			// root element with a target namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				// Write DomainModel Namespaces.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			// The version is written with four parts, for example 1.2.3.4. Version.ToString(4)
			// throws ArgumentException when build or revision is undefined.
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is always written; CreateInstance reads it back from the same "Id" attribute,
			// matching SerializesId.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));

			// Write properties as attributes.
			WritePropertiesAsAttributes(serializationContext, element, writer);

			// Write extension.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				// Extensions are written only for the root element and only while no error has
				// been recorded.
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}

			// Write roles
			MappingRelationshipShapeClassReferencesSource modelElement = element as MappingRelationshipShapeClassReferencesSource;
			System.Diagnostics.Debug.Assert(modelElement != null, "Expecting an instance of MappingRelationshipShapeClassReferencesSource!");
			// Write requires the ReferenceRelationship role to be set; a null role player fails on
			// the GetDomainClass call below.
			Microsoft.VisualStudio.Modeling.ModelElement targetRolePlayer = modelElement.ReferenceRelationship;
			// The serializer is chosen by the role player's actual domain class, so a derived
			// ReferenceRelationship writes its own moniker form.
			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetRolePlayer.GetDomainClass().Id);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetRolePlayer.GetDomainClass().Name + "!");

			// The target moniker is written as the first child, which is where
			// ReadTargetRolePlayer looks for it on load.
			targetSerializer.WriteMoniker(serializationContext, targetRolePlayer, writer, modelElement.MappingRelationshipShapeClass, this);
			
			// Child elements are skipped after a failure, but the end tag below is still written
			// so the output stays well formed.
			if (!serializationContext.Result.Failed)
			{
				// Write elements(including their child properties and elements.
				WriteElements(serializationContext, element, writer);
			}

			// This closes the element opened in either branch above.
			writer.WriteEndElement();
		}
		#endregion
		#region WritePropertiesAsAttributes method
		/// <summary>
		/// This method serializes relationship's properties in as an attributes of the serialized Xml element.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the element from which to serialize.</param>
		/// <param name="writer">XmlWriter for Xml output stream.</param>
		protected override void WritePropertiesAsAttributes(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// No properties were found on this element.

		}
		#endregion
		#region WriteElements method
		/// <summary>
		/// This method serializes properties and embedded elements(Child properties and elements that are not structural).
		/// </summary>
		/// <param name="serializationContext">SerializationContext for this operation.</param>
		/// <param name="element">MappingRelationshipShapeClassReferencesSource the element from which to serialize.</param>
		/// <param name="writer">XmlWriter for Xml output stream.</param>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			base.WriteElements(serializationContext, element, writer);

			// No embedded relationships were found on this element.

		}
		#endregion
		#region CalculateQualifiedName method
		/// <summary>
		/// Calculate qualified name for the element.  For MappingRelationshipShapeClassReferencesSource, the qualified name
		/// is the string representation of Id.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>string representation of Id.</returns>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			MappingRelationshipShapeClassReferencesSource modelElement = element as MappingRelationshipShapeClassReferencesSource;
			System.Diagnostics.Debug.Assert(modelElement != null, "Expecting an instance of MappingRelationshipShapeClassReferencesSource!");
			// The qualified name is only the Id in "D" form, so it does not depend on where the
			// link sits in the model.
			return modelElement.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}
		#endregion
		#region GetMonikerQualifier method
		/// <summary>
		/// This method generates a Moniker qualifier for a given instance of the relationship.  The
		/// moniker qualifier is defined as the id of a given instance of the relationship.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory.</param>
		/// <param name="element">ModelElement.</param>
		/// <returns>Moniker string id for the element.</returns>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			System.Diagnostics.Debug.Assert(directory != null);
			if (directory == null)
				throw new System.ArgumentNullException("directory");

			System.Diagnostics.Debug.Assert(element != null);
			if (element == null)
				throw new System.ArgumentNullException("element");

			// Moniker qualifier is not defined in any way for the MappingRelationshipShapeClassReferencesSource domain relationship.
			return string.Empty;
		}
		#endregion
		#region MonikerizeReference method
		/// <summary>
		/// This method creates a Moniker based on the passed in qualified name and the string representation of the ID.
		/// </summary>
		/// <param name="serializationContext">SerializationContext for **DEFERRED PROCESSING** of elements whose
		/// Monikers cannot be instantiated until the entire Xml document is processed.</param>
		/// <param name="sourceElement">Source element for the relationship.</param>
		/// <param name="domainClassId">Guid for containing relationship's DomainClassId.</param>
		/// <param name="monikerString">string that represents moniker value.</param>
		/// <param name="store">store for the current model instance being created.</param>
		/// <returns>MonikerizedReference for the relationship instance(the MonikerKey and the MappingRelationshipShapeClassReferencesSource id are identical).</returns>
		public override Microsoft.VisualStudio.Modeling.Moniker MonikerizeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, System.Guid domainClassId, string monikerString, Microsoft.VisualStudio.Modeling.Store store)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");
			System.Diagnostics.Debug.Assert(sourceElement is MappingRelationshipShapeClass, "Expecting an instance of MappingRelationshipShapeClass!");

			// An empty string is rejected here the same way as null.
			System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(monikerString));
			if (string.IsNullOrEmpty(monikerString))
				throw new System.ArgumentNullException("monikerString");

			System.Diagnostics.Debug.Assert(store != null);
			if (store == null)
				throw new System.ArgumentNullException("store");

			Microsoft.VisualStudio.Modeling.MonikerKey monikerKey = null;
			// A fully qualified string is used whole; any other string is made relative to the
			// source element's qualifier.
			if (Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(monikerString))
			{
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(monikerString, MappingRelationshipShapeClassReferencesSource.DomainClassId, domainClassId, store);
			}
			else
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(serializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceElementQualifer = serializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);
				// A relative moniker is joined to the source element's qualifier with "/". For
				// example, qualifier "A" and moniker "x" give the key "A/x". With an empty
				// qualifier the key is "/x".
				monikerKey = new Microsoft.VisualStudio.Modeling.MonikerKey(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}/{1}", sourceElementQualifer, monikerString), MappingRelationshipShapeClassReferencesSource.DomainClassId, domainClassId, store);
			}

			return new Microsoft.VisualStudio.Modeling.Moniker(monikerKey, store);
		}
		#endregion
		#region SerializeReference method
		/// <summary>
		/// This method creates a qualified name string for the reference relationship
		/// used by the Target role player of this relationship instance.  The qualified name will
		/// be the prefix of the target element qualifier is empty, the
		/// target element qualifier if the same as the source element qualifier.  Otherwise the
		/// target's qualified name.
		/// </summary>
		/// <param name="serializationContext">SerializationContext to provide all qualifying elements vended by the serializer.</param>
		/// <param name="sourceElement">In memory source element from which this reference is serialized.</param>
		/// <param name="targetElement">Target element within the relationship instance to serialize.</param>
		/// <returns>qualified name string.</returns>
		public override string SerializeReference(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement sourceElement, Microsoft.VisualStudio.Modeling.ModelElement targetElement)
		{
			System.Diagnostics.Debug.Assert(serializationContext != null);
			if (serializationContext == null)
				throw new System.ArgumentNullException("serializationContext");

			System.Diagnostics.Debug.Assert(sourceElement != null);
			if (sourceElement == null)
				throw new System.ArgumentNullException("sourceElement");
			System.Diagnostics.Debug.Assert(sourceElement is MappingRelationshipShapeClass, "Expecting an instance of MappingRelationshipShapeClass!");

			System.Diagnostics.Debug.Assert(targetElement != null);
			if (targetElement == null)
				throw new System.ArgumentNullException("targetElement");
			System.Diagnostics.Debug.Assert(targetElement is ReferenceRelationship, "Expecting an instance of ReferenceRelationship!");

			Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(targetElement.GetDomainClass().Id);
			System.Diagnostics.Debug.Assert(targetSerializer != null, "Cannot find serializer for " + targetElement.GetDomainClass().Name + "!");
			string targetQualifiedName = targetSerializer.CalculateQualifiedName(serializationContext.Directory, targetElement);

			string targetQualifier = targetSerializer.GetMonikerQualifier(serializationContext.Directory, targetElement);
			// When the target has no qualifier, its full qualified name is always written.
			if (!string.IsNullOrEmpty(targetQualifier))
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer sourceSerializer = serializationContext.Directory.GetSerializer(sourceElement.GetDomainClass().Id);
				System.Diagnostics.Debug.Assert(sourceSerializer != null, "Cannot find serializer for " + sourceElement.GetDomainClass().Name + "!");
				string sourceQualifier = sourceSerializer.GetMonikerQualifier(serializationContext.Directory, sourceElement);

				// The shorter relative form is used only when source and target share the same
				// qualifier.
				if (string.Compare(targetQualifier, sourceQualifier, System.StringComparison.CurrentCulture) == 0)
				{
					System.Diagnostics.Debug.Assert(targetQualifiedName.StartsWith(targetQualifier + "/", System.StringComparison.CurrentCulture));
					// This cuts off the shared qualifier and its "/" separator. For example, with
					// qualifier "M" (length 1) and qualified name "M/R", Substring(2) yields "R".
					// The assert above requires the qualified name to start with the qualifier
					// plus "/", otherwise the cut lands in the wrong place.
					string possibleRelativeMoniker = targetQualifiedName.Substring(targetQualifier.Length+1);
					// The relative form is used only if it does not itself look fully qualified,
					// so reading it back through MonikerizeReference prefixes the source qualifier
					// instead of taking it verbatim.
					if (!Microsoft.VisualStudio.Modeling.SimpleMonikerResolver.IsFullyQualified(possibleRelativeMoniker))
						targetQualifiedName = possibleRelativeMoniker;
				}
			}
			return targetQualifiedName;
		}
		#endregion
		#region SerializesId property
		/// <summary>
		/// Property that indicates if this serializer serializes an Id. Ids are read in from Xml files,
		/// then ignored in favor of episent ids.
		/// </summary>
		public override bool SerializesId
		{
			get
			{
				return true;
			}
		}
		#endregion
		#region UsesFullForm property
		/// <summary>
		/// Property that indicates if this serializer uses the full form Moniker to serialize
		/// relationship's reference to it's source and target role players.  For instance,
		/// in a ModelWithBridge relationship model A -> B, if both the source role player A
		/// and the target role player B have the same qualified name Foo, then globally qualify
		/// the diagram reference to A is serialized as oppose to Foo/A.
		/// </summary>
		public override bool UsesFullForm
		{
			get
			{
				return true;
			}
		}
		#endregion
		#region derivedClasses
		/// <summary>
		/// Lookup table between Xml tag name and DomainClassInfo for all serializable descendent classes derived from MappingRelationshipShapeClassReferencesSource.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		#endregion
		#region derivedClassMonikers
		/// <summary>
		/// Lookup table between Moniker Xml tag name and DomainClassInfo for all serializable descendent Monikers for
		/// classes derived from MappingRelationshipShapeClassReferencesSource.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;
		#endregion
	}
	#endregion
}
