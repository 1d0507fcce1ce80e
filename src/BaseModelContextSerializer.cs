namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Xml;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	using Microsoft.VisualStudio.Modeling.Immutability;
	using Microsoft.VisualStudio.Modeling.Validation;
	#region Base SerializationBehavior class
	/// <summary>
	/// This class implements the custom serialization behavior for the abstract base class BaseModelContext.
	/// Each DomainClass serializer pair will provide its own subclasses of BaseModelContextSerializer and
	/// LanguageDSLSerializationBehavior that are available for global behaviors.
	/// </summary>
	public class BaseModelContextSerializer : global::Synedor.PDE.LanguageDSL.NamedDomainElementSerializer
	{
		#region Constructors
		/// <summary>
		/// BaseModelContextSerializer Constructor
		/// Added for convenience. DomainClassXmlSerializer has only a protected
		/// constructor, which limits instantiation of this serializer outside of this
		/// assembly. As a result, we provide this public constructor to allow users to
		/// manually instantiate this serializer based on some custom logic. For example,
		/// if the user wishes to dynamically swap behaviors instead of using the 
		/// LanguageDSLSerializationBehavior.TryCreateSerializer method.
		/// </summary>
		public BaseModelContextSerializer()
		{
		}
		#endregion // Constructors

		#region Derived Elements Lookup Table
		/// <summary>
		/// Tag-to-class table for element creation. It is built lazily on first use and cached on
		/// this serializer instance until Reset clears it.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses = null;
		/// <summary>
		/// Tag-to-class table for moniker resolution. It is kept apart from derivedClasses because
		/// it is keyed by MonikerTagName rather than XmlTagName, and it is also built lazily.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers = null;
		#endregion

		/// <summary>
		/// Purge state associated with this serializer prior to serializer reuse.
		/// </summary>
		public override void Reset()
		{
			// Let the base serializer clear its own state before the cached tables are dropped.
			base.Reset();
			
			// Both tables must be cleared so a reused serializer rebuilds them from the next
			// partition's DomainDataDirectory instead of keeping stale class mappings.
			derivedClasses = null;
			derivedClassMonikers = null;
		}

		#region Public Properties
		/// <summary>
		/// XML tag name of BaseModelContext. This class is abstract, so no tag is used.
		/// </summary>
		public override string XmlTagName
		{
			// An empty tag means this abstract class never matches an element by itself. Lookups
			// go through the descendant tables instead.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Moniker tag name of BaseModelContext. This class is abstract, so no tag is used.
		/// </summary>
		public override string MonikerTagName
		{
			// Empty because monikers are resolved through the moniker tag of each derived
			// serializer.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}

		/// <summary>
		/// Moniker attribute name of BaseModelContext. This class is abstract, so no attribute is used.
		/// </summary>
		public override string MonikerAttributeName
		{
			// Empty on this class. CreateMonikerInstance reads this.MonikerAttributeName
			// virtually, so the value a derived serializer overrides is the one that is used.
			[DebuggerStepThrough]
			get { return string.Empty; }
		}
		#endregion // Public Properties

		#region Reading
		#region Simple Behaviors
		/// <summary>
		/// Read method for BaseModelContext. 
		/// This method is not supported for this element because BaseModelContext is an 
		/// abstract DomainClass.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="element">BaseModelContext instance to fill in based on data in Xml</param>
		/// <param name="reader">Initialized XmlReader positioned at an element node.</param>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// No element of the abstract class can be read directly. Reading goes through
			// TryCreateInstance and a concrete derived serializer.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Read implementation helper for BaseModelContext. Override this overload to access the current
		/// XmlReader if desired. The base implementation reads values from attributes and
		/// element nodes, so these may be read manually be checking the current node in
		/// the reader. The reader should finish at the element node that was originally
		/// in position. Override this method if you want to customize how attributes are processed.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="element">BaseModelContext instance to fill in based on data in Xml</param>
		/// <param name="reader">Initialized XmlReader positioned at an element node.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Base attributes are read first, so the inherited properties are filled before
			// isDefault.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
			global::Synedor.PDE.LanguageDSL.BaseModelContext instanceOfBaseModelContext = element as global::Synedor.PDE.LanguageDSL.BaseModelContext;
			// Callers must pass a BaseModelContext. In release builds a wrong type is not caught
			// here and fails when the property is set.
			Debug.Assert(instanceOfBaseModelContext != null, @"Expecting an instance of BaseModelContext");
			// If there has already been an error, then it is not worth retrieving or
			// interpreting the attributes.
			if (!serializationContext.Result.Failed)
			{
				// Read the 'isDefault' attribute
				{
					// A null result means the attribute is absent. The property then keeps
					// whatever value the new element already has; nothing is reset.
					string attributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, @"isDefault");
					if (attributeValue != null)
					{
						bool valueOfIsDefaultProperty;
						// Unparsable text such as "yes" is reported as an ignored value rather
						// than failing the load, and the property is left unchanged.
						if (SerializationUtilities.TryGetValue<bool>(serializationContext, attributeValue, out valueOfIsDefaultProperty))
						{
							instanceOfBaseModelContext.IsDefault = valueOfIsDefaultProperty;
						}
						else
						{
							// The property value attribute cannot be interpreted and was ignored
							TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, @"isDefault", typeof(bool), attributeValue);
						}
					}
				}
			}
		}

		#region Element creation
		/// <summary>
		/// Attempt to create an element appropriate for this serializer. This should
		/// not set any properties from loaded data, this is handled in the base
		/// implementation. The created element will not be added to a partition.
		/// This method may return null if the serializer does not apply to the current
		/// element. This will occur, for example, if an explicit list of elements/root
		/// elements is specified. The default behavior of a null return is to advance
		/// the reader until a suitable element can be found, or to return null at the
		/// first non-matching peer element.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="reader">The XmlReader instance positioned at to the opening element node.</param>
		/// <param name="partition">The partition to use for saving. The value will be null when serializing metamodels.</param>
		/// <returns>The created element or null</returns>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// All three arguments are required. The Debug.Assert catches a null early in debug
			// builds, and the throw still guards release builds.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement result = null;
			// Only an element node is considered. On a prior failure, end of file, or any other
			// node type the result is null, so the caller can skip or stop.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The table is built once per serializer lifetime. It needs the partition's
				// DomainDataDirectory, which is why it cannot be built in the constructor.
				if (derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(!(derivedClasses == null));
				DomainClassInfo derivedDomainClassInfo = null;
				// The lookup is exact and case-sensitive under the current-culture comparer. An
				// unknown tag yields null, not an error.
				if (derivedClasses.TryGetValue(elementName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
				{
					// Each concrete descendant's serializer must derive from
					// BaseModelContextSerializer, because the protected CreateInstance is reached
					// through that type.
					BaseModelContextSerializer derivedXmlSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as BaseModelContextSerializer;
					Debug.Assert(derivedXmlSerializer != null, "Cannot find serializer for " + derivedDomainClassInfo.Name + "!");
					// Only the concrete class's own CreateInstance can build the element. The
					// abstract CreateInstance below always throws.
					result = derivedXmlSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}
			return result;
		}

		/// <summary>
		///  Create an instance of BaseModelContext.
		///  This method is not supported for this element because BaseModelContext is an 
		///  abstract DomainClass.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="reader">Initialized XmlReader positioned at an element node.</param>
		/// <param name="partition">The partition to use for saving. The value will be null when serializing metamodels.</param>
		/// <returns>A new instance of BaseModelContext</returns>
		protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			// Reaching this means a concrete class was dispatched to the base serializer.
			// TryCreateInstance avoids that by delegating to the derived serializer.
			throw new System.NotSupportedException();
		}
		#endregion // Element creation

		#region Query Methods
		/// <summary>
		/// Construct lookup table of name-DCI mappings.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="domainDataDirectory">DataDirectory that holds a directory of domain class information</param>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Built at most once between Resets. A second call would discard the cached mapping.
			Debug.Assert(derivedClasses == null);
			// Create dictionary
			StringComparer stringComparer = StringComparer.CurrentCulture;
			derivedClasses = new Dictionary<string, DomainClassInfo>(stringComparer);

			// Every descendant of BaseModelContext is enumerated from the class registered in the
			// store's domain data, not from reflection.
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(BaseModelContext.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				foreach (DomainClassInfo dci in allDescendants)
				{
					System.Type t = dci.ImplementationClass;
					// Abstract descendants cannot be instantiated, so they get no entry in the
					// creation table.
					if (!t.IsAbstract)
					{
						// Find the serializer for this DC so we can retrieve the name
						DomainClassXmlSerializer instance = serializationContext.Directory.GetSerializer(dci.Id);
						if (instance != null)
						{
							string tag = instance.XmlTagName;
							// Custom serializers may provide an empty tag; such classes
							// cannot be recovered from xml and are skipped.
							if (!string.IsNullOrEmpty(tag))
							{
								// Tags must be unique among descendants. Dictionary.Add throws
								// ArgumentException on a duplicate even in release builds, where
								// the assert is absent.
								Debug.Assert(!derivedClasses.ContainsKey(tag));
								// Add DCI to lookup table
								derivedClasses.Add(tag, dci);
							}
						}
					}
				}
			}
		}

		#endregion // Query Methods
		#endregion // Simple Behaviors
		#endregion // Reading

		#region Writing
		#region Advanced Behaviors
		/// <summary>
		/// Write the ModelElement as a less qualified reference within the same header.
		/// If a serializer easily supports references, then overriding this method and
		/// GetMonikerQualifier (for uniquely identifying the moniker) is typically all
		/// that is required. XML validity has the potential to suffer when monikers are used.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="element">The ModelElement to serialize.</param>
		/// <param name="writer">The XmlWriter that will receive the output XML</param>
		/// <param name="sourceRolePlayer">Source DomainRole as seen by the sourceRelSerializer.</param>
		/// <param name="relSerializer">Serializer class to be used as qualifier for moniker used by targetRelSerializer.</param>
		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// BaseModelContext is abstract
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, @"BaseModelContext");
		}
		#endregion // Advanced Behaviors

		#region Simple Behaviors
		/// <summary>
		/// Write method for BaseModelContext.
		/// This method is not supported for this element because BaseModelContext is an 
		/// abstract DomainClass.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="element">The ModelElement to serialize.</param>
		/// <param name="writer">The XmlWriter that will receive the output XML</param>
		/// <param name="rootElementSettings">The RootElementSettings used for this serialization request.</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Write implementation helper for BaseModelContext. Override this overload to access the current
		/// XmlWriter if desired. The base implementation writes stored values as
		/// attributes and element nodes, so these may be written manually using the
		/// XmlWriter class. Override this method if you want to customize how attributes are processed.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="element">The ModelElement to serialize.</param>
		/// <param name="writer">The XmlWriter that will receive the output XML</param>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Base attributes are written first, so the attribute order in the file is the
			// inherited ones, then isDefault.
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			
			global::Synedor.PDE.LanguageDSL.BaseModelContext instanceOfBaseModelContext = element as global::Synedor.PDE.LanguageDSL.BaseModelContext;
			Debug.Assert(instanceOfBaseModelContext != null, @"Expecting an instance of BaseModelContext");
			
			// After a logged error nothing more is written for this element.
			if (!serializationContext.Result.Failed)
			{
				// Write the 'isDefault' attribute
				{
					// GetString may log a failure rather than throw, which is why Result.Failed is
					// checked again before writing.
					bool valueOfIsDefaultProperty = instanceOfBaseModelContext.IsDefault;
					string attributeValue = SerializationUtilities.GetString<bool>(serializationContext, valueOfIsDefaultProperty);
					// Check that serializing the property did not log an error.
					if (!serializationContext.Result.Failed)
					{
						// If it's not the default value or we're writing all values, then write out the value.
						if (serializationContext.WriteOptionalPropertiesWithDefaultValue || string.CompareOrdinal(attributeValue, @"false") != 0)
						{
							LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, @"isDefault", attributeValue);
						}
					}
				}
			}
		}

		#region Qualified Names

		/// <summary>
		/// Calculate a qualifier for element names. The qualifier may use ids in
		/// the domain directory or ModelElements, which can be used to look up
		/// custom element names.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory associated with the current serialization context state.</param>
		/// <param name="element">ModelElement that will be written out as a node</param>
		/// <returns>Element name qualifier string that will be appended to the element name immediately after the domain class metadata name.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Both arguments are required. The throws guard release builds, where Debug.Assert is
			// compiled out.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			// Calculates the qualifier for element names. The qualifier should be
			// appended after the name of the element to identify the element name
			// instead of metadata. If you do not override this method or override and
			// return an empty string, the element name written for a BaseModelContext
			// will be based on the metadata name for the element, which is the
			// metaclass name for the DomainClass (by default).
			
			global::Synedor.PDE.LanguageDSL.BaseModelContext instanceOfBaseModelContext = element as global::Synedor.PDE.LanguageDSL.BaseModelContext;
			Debug.Assert(instanceOfBaseModelContext != null, @"Expecting an instance of BaseModelContext!");
			
			// The element Id in "D" form is used as the qualifier, for example
			// "0f8fad5b-d9cb-469f-a165-70867728950e", so each element gets a name distinct from
			// its siblings.
			return instanceOfBaseModelContext.Id.ToString(@"D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The method is called when the serializer must provide a qualifier for
		/// the mondiker key instances that are not used to identify the absolute
		/// parent document in the serialized xml. The returned value is combined
		/// with the string from <see cref="DomainXmlSerializer.MonikerTagName"/> 
		/// to produce an XmlTag (e.g. "TargetRef") that is written after the 
		/// domain class or property metadata name e.g. "ChildNode TargetRef".
		/// The base implementation returns <see cref="DomainXmlSerializer.XmlTagName"/>.
		/// Override to return a different value.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory associated with the current serialization context state.</param>
		/// <param name="element">The ModelElement being referenced as a moniker.</param>
		/// <returns>The qualifier for the metadata name.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			// Both arguments are required, as in CalculateQualifiedName.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			// Calculates the qualifier for moniker element names. The qualifier should be
			// appended after the name of the element moniker to identify the element move
			// instead of using metadata. If you do not override this method or override and
			// return an empty string, the moniker written for a BaseModelContext
			// will be based on the metadata name for the target element, which is the
			// metaclass name for the target DomainClass (by default).
			
			return string.Empty;
		}
		#endregion // Qualified Names
		#endregion // Simple Behaviors
		#endregion // Writing

		#region Moniker Resolution
		#region Reading
		#region Advanced Behaviors

		/// <summary>
		/// Resolve a moniker that may have a custom serializer. This method
		/// is called first to find the specific serializer for the current
		/// element in the input stream. It should return null if the current
		/// serializer does not apply in the current xml context. Note the
		/// serialization result expectations. Return null or throw an exception if the
		/// serializer is applicable. Logging an error to the SerializationResult will
		/// stop processing for the current session.
		/// The default behavior in the base implementation is to determine the serializer from 
		/// the root elements of the current serializer or the current serializer if the map has no roots.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="reader">The XmlReader instance positioned at to the opening element node.</param>
		/// <param name="sourceRolePlayer">The parent in the relationship for this child element.</param>
		/// <param name="relDomainClassId">The id for the serialized relationship instance.</param>
		/// <param name="partition">The partition to use for saving. The value will be null when serializing metamodels.</param>
		/// <returns>A Moniker object resolved from the XmlReader.</returns>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// All four arguments are required. The sourceRolePlayer is needed later to read the
			// moniker attribute.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker result = null;
			// As in TryCreateInstance, anything other than an element node after a clean read
			// yields null.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;
				// The moniker table is separate from the creation table and is also built lazily
				// from the partition's domain data.
				if (derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(!(derivedClassMonikers == null));
				DomainClassInfo derivedDomainClassInfo = null;
				// An unknown moniker tag returns null, so this serializer does not apply and no
				// error is logged here.
				if (derivedClassMonikers.TryGetValue(elementName, out derivedDomainClassInfo) && derivedDomainClassInfo != null)
				{
					BaseModelContextSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedDomainClassInfo.Id) as BaseModelContextSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedDomainClassInfo.Name + "!");
					// Delegating lets the concrete serializer supply its own MonikerAttributeName
					// to the shared CreateMonikerInstance.
					result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return result;
		}

		/// <summary>
		/// Read a Moniker for the current element, which cannot be resolved as an element.
		/// The implementation should return null on failure and log an appropriate serialization
		/// error. It is expected that the reader will advance past the end of the element
		/// for cases that return a valid moniker.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="reader">The XmlReader instance positioned at to the opening element node.</param>
		/// <param name="sourceRolePlayer">The parent in the relationship for this child element.</param>
		/// <param name="relDomainClassId">The id for the serialized relationship instance.</param>
		/// <param name="partition">The partition to use for saving. The value will be null when serializing metamodels.</param>
		/// <returns>A Moniker object resolved from the XmlReader.</returns>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// Read the attribute that is the moniker
			string monikerAttributeValue = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// Both a missing attribute (null) and an empty value are reported as a missing
			// moniker, and null is returned.
			if (string.IsNullOrEmpty(monikerAttributeValue))
			{
				// Record an error. The moniker cannot be found because its attribute has no value.
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}
			else
			{
				// Return the moniker
				try
				{
					// new Guid accepts several textual forms. Anything it rejects lands in the
					// catch blocks below.
					Guid monikerAttributeGuidValue = new Guid(monikerAttributeValue);
					// The text is normalized to "D" form so it matches the key written by
					// CalculateQualifiedName. For example "{0F8FAD5B-D9CB-469F-A165-70867728950E}"
					// becomes "0f8fad5b-d9cb-469f-a165-70867728950e".
					monikerAttributeValue = monikerAttributeGuidValue.ToString("D", CultureInfo.CurrentCulture);
					// The key carries the relationship id and the BaseModelContext class id, so a
					// lookup can resolve to any descendant with that Id.
					Moniker moniker = new Moniker(new MonikerKey(monikerAttributeValue, relDomainClassId, global::Synedor.PDE.LanguageDSL.BaseModelContext.DomainClassId, partition.Store), partition.Store);
					// Location, line and column let a later unresolved-moniker error point at the
					// referencing spot in the file.
					moniker.Location = serializationContext.Location;
					// Line data exists only when the reader implements IXmlLineInfo. Otherwise
					// Line and Column keep their defaults.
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
					// Record an error. The moniker cannot be found because its attribute has the wrong format.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttributeValue);
					// A badly formed Guid logs an invalid-value error and returns null, as the
					// contract for this method requires.
					return null;
				}
				catch (OverflowException)
				{
					// Record an error. The moniker cannot be found because its attribute has the wrong format.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), monikerAttributeValue);
					// An overflowing value is handled the same way as a badly formed one.
					return null;
				}
			}
		}
		#endregion // Advanced Behaviors
		#region Query Methods
		/// <summary>
		/// Construct lookup table of moniker lookup tag - DCI mappings.
		/// </summary>
		/// <param name="serializationContext">The SerializationContext associated with this serialization session.</param>
		/// <param name="domainDataDirectory">DataDirectory that holds a directory of domain class information</param>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Built at most once between Resets.
			Debug.Assert(derivedClassMonikers == null);
			// Create lookup table dictionary
			StringComparer stringComparer = StringComparer.CurrentCulture;
			derivedClassMonikers = new Dictionary<string, DomainClassInfo>(stringComparer);

			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(global::Synedor.PDE.LanguageDSL.BaseModelContext.DomainClassId);
			System.Diagnostics.Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> allDescendants = domainClassInfo.AllDescendants;
			if (allDescendants != null)
			{
				// Unlike the creation table there is no IsAbstract filter here, so any descendant
				// whose serializer has a moniker tag is included.
				foreach (DomainClassInfo dci in allDescendants)
				{
					DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(dci.Id);
					if (serializer != null)
					{
						string tag = serializer.MonikerTagName;
						// Custom serializers may provide an empty tag; such classes
						// cannot be recovered from xml and are skipped.
						if (!string.IsNullOrEmpty(tag))
						{
							// Moniker tags must be unique. Add throws on a duplicate even in
							// release builds.
							Debug.Assert(!derivedClassMonikers.ContainsKey(tag));
							// Add DCI to lookup table
							derivedClassMonikers.Add(tag, dci);
						}
					}
				}
			}
		}
		#endregion // Query Methods
		#endregion // Reading
		#endregion // Moniker Resolution
	}
	#endregion // Base SerializationBehavior class
}
