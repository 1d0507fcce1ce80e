/*
 * Reads and writes ExternModelContext model elements as XML for the Visual Studio modeling
 * serialization framework. The format is an externModelContext element whose Id attribute holds
 * the element's Guid, followed by the base class's attributes and children and an optional
 * modelContext child that wraps one full-form link to a ModelContext. Reading runs Read →
 * ReadElements → ReadChildElements → ReadExternModelContextReferencesModelContextInstance, and the
 * link's own serializer reads the link; writing mirrors this through Write → WriteElements →
 * WriteChildElements. TryCreateInstance and TryCreateMonikerInstance build an element or a moniker
 * when the current tag names this class or, through lazily built tag tables, one of its
 * descendants. Those two tables are the only state this serializer keeps, and Reset clears them.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;

namespace Synedor.PDE.LanguageDSL {

	#region ExternModelContextSerializer
	/// <summary>
	/// RelXmlSerializer serializes ExternModelContext instances.
	/// </summary>
	public class ExternModelContextSerializer : BaseModelContextSerializer
	{
		#region Fields

		/// <summary>
		/// Maps each non-abstract descendant's XML tag name to its DomainClassInfo so
		/// TryCreateInstance can hand foreign tags to the right serializer; it stays null until the
		/// first unmatched tag is seen, and Reset sets it back to null.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClasses;
		/// <summary>
		/// Same idea as derivedClasses but keyed by moniker tag names, and it includes abstract
		/// descendants too; it is built on first need in TryCreateMonikerInstance.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo> derivedClassMonikers;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ExternModelContextSerializer class.
		/// </summary>
		public ExternModelContextSerializer()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resets (nulls) the state of this ExternModelContextSerializer.
		/// </summary>
		public override void Reset()
		{
			// The base state is cleared first; nulling the two tables afterwards makes the next
			// unmatched tag rebuild them from the then-current directory.
			base.Reset();

			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Gets the Xml tag name for the ExternModelContext element.
		/// </summary>
		public override string XmlTagName
		{
			// Makes the debugger step over this trivial getter instead of into it.
			[DebuggerStepThrough]
			get
			{
				// TryCreateInstance compares this name against the reader's local name, and Write
				// emits it as the element's start tag, so changing it changes both the file format
				// and recognition.
				return "externModelContext";
			}
		}

		/// <summary>
		/// Gets the Xml moniker tag name for the related ExternModelContext element.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get
			{
				// Tag of the short reference form written by WriteMoniker and matched by
				// TryCreateMonikerInstance, e.g. <externModelContextMoniker Id="…"/>.
				return "externModelContextMoniker";
			}
		}

		/// <summary>
		/// Gets the moniker tag attribute name for the ExternModelContext domain class.
		/// </summary>
		public override string MonikerAttributeName
		{
			// The same attribute name that Write uses for the element's own Guid, so a moniker and
			// the element it points to carry the id under one name.
			[DebuggerStepThrough]
			get { return "Id"; }
		}

		#endregion

		#region Reading

		/// <summary>
		/// Reads the properties and child elements of an ExternModelContext instance from Xml.
		/// </summary>
		public override void Read(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Each argument is asserted in debug builds and also checked with a throw, so release
			// builds still reject null arguments.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// Attributes are read before any child, matching Write, which emits Id and the base
			// properties before extensions and child elements.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);

			// If attribute reading recorded an error, children are not read, but the Skip at the
			// end still runs so the reader leaves this element either way.
			if (!serializationContext.Result.Failed)
			{
				// A self-closing <externModelContext …/> has no children; Skip alone then moves
				// past it.
				if (!reader.IsEmptyElement)
				{
					// Moves the reader onto the first child so extensions and known children can
					// be read in document order.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// The loop repeats while the reader still sits on an element, so several known
					// children separated by unknown ones are all picked up.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// Consumes any child it recognises and leaves the reader on the first
						// element it does not recognise.
						this.ReadElements(serializationContext, element, reader);
						// Anything still on the reader here was claimed by no reader; the message
						// is raised and the element skipped so the loop always advances and cannot
						// spin forever on the same node.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// Unknown element, skip it.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// Advance the reader to the next element.
			Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the child elements of an ExternModelContext instance.
		/// </summary>
		protected override void ReadElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlReader reader)
		{
			// Base-class children are read first; the modelContext child is looked for only after
			// the base leaves the reader on an element it did not take.
			base.ReadElements(serializationContext, element, reader);
			ExternModelContext instance = element as ExternModelContext;
			Debug.Assert(instance != null, "Expecting an instance of ExternModelContext!");
			// A failed context, end of input or a non-element node (such as the closing tag)
			// leaves the reader untouched for Read's loop to handle.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
				ReadChildElements(serializationContext, instance, reader);
		}

		#region Read Children
		/// <summary>
		/// Recognises only a modelContext element; any other name leaves the reader where it is,
		/// and Read's loop then reports and skips it.
		/// </summary>
		private static void ReadChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ExternModelContext element, System.Xml.XmlReader reader)
		{
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				// Uses an exact current-culture comparison, so a differently cased tag such as
				// ModelContext is not matched here.
				if (string.Compare(reader.LocalName, "modelContext", StringComparison.CurrentCulture) == 0)
				{
					// An empty <modelContext/> holds no link and is just stepped over, leaving the
					// ExternModelContext with no link.
					if (reader.IsEmptyElement)
					{
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
					else
					{
						// Steps inside the wrapper to the link element, reads it, then Skip moves
						// on past the wrapper.
						Microsoft.VisualStudio.Modeling.SerializationUtilities.SkipToFirstChild(reader);
						ReadExternModelContextReferencesModelContextInstance(serializationContext, element, reader);
						Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					}
				}
			}
		}

		/// <summary>
		/// Creates at most one ExternModelContextReferencesModelContext link for element, accepting
		/// either the full link element or a bare ModelContext moniker.
		/// </summary>
		private static void ReadExternModelContextReferencesModelContextInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ExternModelContext element, System.Xml.XmlReader reader)
		{
			// When element already has such a link, the current child is skipped and no second
			// link is made, keeping at most one link per ExternModelContext.
			if (Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<ExternModelContextReferencesModelContext>(element, ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId).Count > 0)
			{
				// Only one link of this kind is allowed; skip the rest.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
				return;
			}

			// Each pass looks at one sibling: a full-form link, then a short-form moniker,
			// otherwise it skips that sibling and tries the next; the first match ends the method.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer linkSerializer = serializationContext.Directory.GetSerializer(ExternModelContextReferencesModelContext.DomainClassId);
				Debug.Assert(linkSerializer != null, "Cannot find serializer for ExternModelContextReferencesModelContext!");
				// Returns null unless the current tag names the link class or one of its
				// descendants, so a moniker element falls through to the short-form check below.
				ExternModelContextReferencesModelContext newLink = linkSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ExternModelContextReferencesModelContext;
				if (newLink != null)
				{
					// The source end is set to element before the link reads itself, so the link
					// is attached to this ExternModelContext while its target and properties are
					// read.
					Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(newLink, ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, element);
					// The serializer is looked up by the new link's actual class, which may be a
					// descendant of the link class with its own serializer.
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer newLinkSerializer = serializationContext.Directory.GetSerializer(newLink.GetDomainClass().Id);
					Debug.Assert(newLinkSerializer != null, "Cannot find serializer for " + newLink.GetDomainClass().Name + "!");
					// The link serializer consumes the whole link element; returning right after
					// means any further siblings are left for the caller's Skip.
					newLinkSerializer.Read(serializationContext, newLink, reader);
					return;
				}

				// Maybe the relationship is serialized in short-form by mistake.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer targetSerializer = serializationContext.Directory.GetSerializer(ModelContext.DomainClassId);
				Debug.Assert(targetSerializer != null, "Cannot find serializer for ModelContext!");
				// Passing the link class id makes the moniker key describe this relationship, so
				// it can later be bound to the target ModelContext.
				Microsoft.VisualStudio.Modeling.Moniker targetMoniker = targetSerializer.TryCreateMonikerInstance(serializationContext, reader, element, ExternModelContextReferencesModelContext.DomainClassId, element.Partition);
				if (targetMoniker != null)
				{
					// The short form is accepted but reported, since this relationship is expected
					// in full form.
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ExternModelContextReferencesModelContext));
					// The link is created with the target role given as the moniker rather than a
					// loaded element, so the target need not be read yet.
					new ExternModelContextReferencesModelContext(element.Partition, new Microsoft.VisualStudio.Modeling.RoleAssignment[]
					{
						new Microsoft.VisualStudio.Modeling.RoleAssignment(ExternModelContextReferencesModelContext.ExternModelContextDomainRoleId, element),
						new Microsoft.VisualStudio.Modeling.RoleAssignment(ExternModelContextReferencesModelContext.ModelContextDomainRoleId, targetMoniker)
					});
					// The moniker element holds nothing more to read, so the reader is moved past
					// it before returning.
					Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
					return;
				}

				// Unknown element, skip it.
				Microsoft.VisualStudio.Modeling.SerializationUtilities.Skip(reader);
			}
		}
		#endregion

		#endregion

		#region TryCreateInstance

		/// <summary>
		/// Creates an ExternModelContext instance (or an instance of a derived class) if the current Xml element matches.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.ModelElement TryCreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// All three arguments are required; a null one throws even in release builds.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			// Stays null when the context has failed, the reader is not on an element, or the tag
			// matches neither this class nor any registered descendant.
			Microsoft.VisualStudio.Modeling.ModelElement result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Exact match on externModelContext creates an ExternModelContext itself; e.g.
				// <externModelContext Id="…"> goes straight to CreateInstance.
				if (string.Compare(localName, this.XmlTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateInstance(serializationContext, reader, partition);
				}
				else
				{
					// The table is built once per serializer, on the first tag that does not
					// match, and then reused until Reset.
					if (this.derivedClasses == null)
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClasses != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// A tag that maps to a descendant is created by that descendant's serializer,
					// so the element gets its most specific class; unknown tags give null.
					if (this.derivedClasses.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// The cast requires descendant serializers to derive from
						// ExternModelContextSerializer; if one does not, derivedSerializer is null
						// and the call below throws.
						ExternModelContextSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ExternModelContextSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						result = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Creates a new ExternModelContext instance using the Id stored in the Xml element.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.ModelElement CreateInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// GetAttribute returns null when the attribute is absent, which the empty check below
			// treats like an empty value.
			string idStr = reader.GetAttribute("Id");
			try
			{
				Guid id;
				// A missing or empty Id still yields an element: a fresh Guid is generated and
				// MissingId is raised with it, so the file loads but the element gets a new
				// identity.
				if (string.IsNullOrEmpty(idStr))
				{
					id = Guid.NewGuid();
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// Accepts the usual Guid text forms, e.g.
					// "{3f2504e0-4f89-11d3-9a0c-0305e82c3301}" or the same 32 digits without
					// hyphens; other text throws FormatException.
					id = new Guid(idStr);
				}
				// The parsed or generated Guid becomes the element's id through the id property
				// assignment.
				return new ExternModelContext(partition, new Microsoft.VisualStudio.Modeling.PropertyAssignment[] { new Microsoft.VisualStudio.Modeling.PropertyAssignment(Microsoft.VisualStudio.Modeling.ElementFactory.IdPropertyAssignment, id) });
			}
			catch (ArgumentNullException)
			{
				// Each failure path raises InvalidPropertyValue with the raw text and falls
				// through to return null, so a bad Id means no element rather than an exception.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			// Reached only after one of the catches; callers see null as no element created.
			return null;
		}

		/// <summary>
		/// Fills derivedClasses by walking every descendant of ExternModelContext in the domain
		/// data directory.
		/// </summary>
		private void ConstructDerivedClassesLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Current-culture ordinal-insensitive rules are not used; keys compare with
			// current-culture rules, the same as the tag checks elsewhere.
			this.derivedClasses = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(ExternModelContext.DomainClassId);
			Debug.Assert(thisClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendents = thisClass.AllDescendants;
			if (descendents != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendent in descendents)
				{
					Type descendentType = descendent.ImplementationClass;
					// Abstract descendants are left out because TryCreateInstance would have to
					// instantiate them.
					if (!descendentType.IsAbstract)
					{
						Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer descendentSerializer = serializationContext.Directory.GetSerializer(descendent.Id);
						// Descendants without a registered serializer, or with an empty tag name,
						// are simply not reachable by tag.
						if (descendentSerializer != null)
						{
							string descendentXmlTagName = descendentSerializer.XmlTagName;
							if (!string.IsNullOrEmpty(descendentXmlTagName))
							{
								// Two descendants with the same tag trip the assert in debug
								// builds, and Dictionary.Add throws ArgumentException in any
								// build.
								Debug.Assert(!this.derivedClasses.ContainsKey(descendentXmlTagName));
								this.derivedClasses.Add(descendentXmlTagName, descendent);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Reading Moniker

		/// <summary>
		/// Creates a moniker to an ExternModelContext instance (or an instance of a derived class) if the current Xml element matches.
		/// </summary>
		public override Microsoft.VisualStudio.Modeling.Moniker TryCreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// sourceRolePlayer is required as well, since the moniker attribute is read in its
			// context.
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Microsoft.VisualStudio.Modeling.Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				string localName = reader.LocalName;
				// Exact match on externModelContextMoniker builds the moniker here; other tags go
				// through the descendant moniker table.
				if (string.Compare(localName, this.MonikerTagName, StringComparison.CurrentCulture) == 0)
				{
					result = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else
				{
					// Built on the first unmatched moniker tag and then reused until Reset nulls
					// it.
					if (this.derivedClassMonikers == null)
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					Debug.Assert(this.derivedClassMonikers != null);

					Microsoft.VisualStudio.Modeling.DomainClassInfo derivedClass = null;
					// Unknown tags give a null result; the caller then decides whether to skip the
					// element.
					if (this.derivedClassMonikers.TryGetValue(localName, out derivedClass) && derivedClass != null)
					{
						// As in TryCreateInstance, the descendant's serializer must derive from
						// this class for the cast to succeed.
						ExternModelContextSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id) as ExternModelContextSerializer;
						Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + derivedClass.Name + "!");
						result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Read an Xml element representing an ExternModelContext instance into a ExternModelContextMonikerKey.
		/// </summary>
		protected override Microsoft.VisualStudio.Modeling.Moniker CreateMonikerInstance(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, System.Xml.XmlReader reader, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, System.Guid relDomainClassId, Microsoft.VisualStudio.Modeling.Partition partition)
		{
			// Ensure we have a moniker to something.
			string idAttribute = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, MonikerAttributeName);
			// Without an Id there is nothing to resolve, so MissingMoniker is raised and null
			// returned instead of a moniker.
			if (string.IsNullOrEmpty(idAttribute))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, MonikerAttributeName);
				return null;
			}

			try
			{
				// Throws FormatException for text that is not a Guid, handled below.
				Guid id = new Guid(idAttribute);

				// Re-write the moniker to resolve problems resulting from user-edited
				// values of the attribute (such as uppercase Guids)
				idAttribute = id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);

				// The key combines the normalised id, the relationship class id and
				// ExternModelContext's class id, all in this partition's store.
				Microsoft.VisualStudio.Modeling.Moniker monikerInstance = new Microsoft.VisualStudio.Modeling.Moniker(new Microsoft.VisualStudio.Modeling.MonikerKey(idAttribute, relDomainClassId, ExternModelContext.DomainClassId, partition.Store), partition.Store);
				// Recording the source location and, below, the line and column lets a moniker
				// that cannot be resolved later be traced to where it was written.
				monikerInstance.Location = serializationContext.Location;

				// Set line and column to help with finding XML when reporting issues with the moniker instance.
				System.Xml.IXmlLineInfo xmlLineInfo = reader as System.Xml.IXmlLineInfo;
				// Only readers that implement IXmlLineInfo expose positions; otherwise Line and
				// Column keep their defaults.
				if (xmlLineInfo != null)
				{
					monikerInstance.Line = xmlLineInfo.LineNumber;
					monikerInstance.Column = xmlLineInfo.LinePosition;
				}
				return monikerInstance;
			}
			catch (FormatException)
			{
				// Bad Guid text is reported with the original attribute value and yields null
				// rather than an exception.
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idAttribute);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idAttribute);
				return null;
			}
		}

		/// <summary>
		/// Fills derivedClassMonikers from every descendant of ExternModelContext; unlike the
		/// element table, abstract descendants are included.
		/// </summary>
		private void ConstructDerivedClassMonikersLookupTable(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new System.Collections.Generic.Dictionary<string, Microsoft.VisualStudio.Modeling.DomainClassInfo>(StringComparer.CurrentCulture);

			Microsoft.VisualStudio.Modeling.DomainClassInfo thisClass = domainDataDirectory.GetDomainClass(ExternModelContext.DomainClassId);
			Debug.Assert(thisClass != null, "Cannot find DomainClassInfo for ModelRoot!");

			System.Collections.ObjectModel.ReadOnlyCollection<Microsoft.VisualStudio.Modeling.DomainClassInfo> descendents = thisClass.AllDescendants;
			if (descendents != null)
			{
				foreach (Microsoft.VisualStudio.Modeling.DomainClassInfo descendent in descendents)
				{
					Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer descendentSerializer = serializationContext.Directory.GetSerializer(descendent.Id);
					if (descendentSerializer != null)
					{
						string descendentMonikerTagName = descendentSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(descendentMonikerTagName))
						{
							// A duplicate moniker tag trips the assert in debug builds and makes
							// Add throw ArgumentException in any build.
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(descendentMonikerTagName));
							this.derivedClassMonikers.Add(descendentMonikerTagName, descendent);
						}
					}
				}
			}
		}

		#endregion

		#region Writing

		#region Write Monikers

		/// <summary>
		/// Writes an ExternModelContext instance for a moniker link as an Xml element.
		/// </summary>
		public override void WriteMoniker(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.ModelElement sourceRolePlayer, Microsoft.VisualStudio.Modeling.DomainRelationshipXmlSerializer relSerializer)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(relSerializer != null);
			if (relSerializer == null) throw new ArgumentNullException("relSerializer");

			// The attribute value is the element's Guid in "D" form, the same text
			// CreateMonikerInstance produces after normalising.
			string attributeValue = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!String.IsNullOrEmpty(attributeValue));

			// Writes an empty moniker element holding only the Id attribute, e.g.
			// <externModelContextMoniker Id="3f2504e0-…"/>.
			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, attributeValue);
			writer.WriteEndElement();
		}

		#endregion

		#region Write Main Document

		/// <summary>
		/// Writes an ExternModelContext instance as an Xml element.
		/// </summary>
		public override void Write(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer, Microsoft.VisualStudio.Modeling.RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// With a schema target namespace the element is written in that namespace and the
			// domain model namespace declarations are added to it; otherwise it has no namespace.
			if (rootElementSettings != null && !string.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				Microsoft.VisualStudio.Modeling.SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}

			// dslVersion is written only when settings carry a version, always with four
			// components, e.g. 1.0.0.0.
			if(rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

			// The Id is written before the base properties, so it is always the first attribute
			// after any dslVersion and matches the attribute CreateInstance reads.
			writer.WriteAttributeString("Id", element.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture));
			base.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only when root settings are given, while Read always tries to
			// read them from a non-empty element.
			if (rootElementSettings != null)
			{
				if (!serializationContext.Result.Failed)
				{
					LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
				}
			}

			if (!serializationContext.Result.Failed)
			{
				// Child elements are skipped after an error, but the end tag below is always
				// written so the XML stays well formed.
				this.WriteElements(serializationContext, element, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an ExternModelContext instance as an Xml element.
		/// </summary>
		protected override void WriteElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, Microsoft.VisualStudio.Modeling.ModelElement element, System.Xml.XmlWriter writer)
		{
			// Base-class children are written first, in the same order Read expects them.
			base.WriteElements(serializationContext, element, writer);
			ExternModelContext instance = element as ExternModelContext;
			Debug.Assert(instance != null, "Expecting an instance of ExternModelContext!");
			// The modelContext child is written only while the context has no recorded error.
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);
		}

		#region Write Children
		/// <summary>
		/// Writes the single link to a ModelContext, if there is one, in full form inside a
		/// modelContext wrapper, which is the shape ReadChildElements and its helper expect.
		/// </summary>
		private static void WriteChildElements(Microsoft.VisualStudio.Modeling.SerializationContext serializationContext, ExternModelContext element, System.Xml.XmlWriter writer)
		{
			ExternModelContextReferencesModelContext childInstance;

			// There is at most one such link; null means no modelContext element is written at
			// all.
			childInstance = ExternModelContextReferencesModelContext.GetLinkToModelContext(element);
			if (!serializationContext.Result.Failed && childInstance != null)
			{
				writer.WriteStartElement("modelContext");
				// The link is written by the serializer for its own class, so a descendant link
				// type keeps its tag and extra data.
				Microsoft.VisualStudio.Modeling.DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(childInstance.GetDomainClass().Id);
				Debug.Assert(serializer != null, "Cannot find serializer for " + childInstance.GetDomainClass().Name + "!");
				serializer.Write(serializationContext, childInstance, writer);
				writer.WriteEndElement();
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Calculates the key string to look up in the lookup table (XmlIdentifierLookup)
		/// for ExternModelContext specific instances.
		/// </summary>
		public override string CalculateQualifiedName(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Both arguments are required; a null one throws even in release builds.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			ExternModelContext instance = element as ExternModelContext;
			Debug.Assert(instance != null, "Expecting an instance of ExternModelContext!");
			// The qualified name is just the Guid in lowercase hyphenated "D" form, the same text
			// WriteMoniker writes and CreateMonikerInstance rebuilds, so keys written and read
			// compare equal.
			return instance.Id.ToString("D", System.Globalization.CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns an XML attribute to store the moniker key qualifier value for the provided element.
		/// This is called only when the element is serialized out to a moniker tag.
		/// Derived classes should return an XML attribute as a moniker qualifer when necessary.
		/// </summary>
		public override string GetMonikerQualifier(Microsoft.VisualStudio.Modeling.DomainXmlSerializerDirectory directory, Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Arguments are checked the same way as in CalculateQualifiedName even though neither
			// is used for the result.
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// An empty result means moniker tags for this class carry no qualifier attribute
			// beyond Id.
			return string.Empty;
		}

		#endregion
	}

	#endregion // ExternModelContextSerializer
}

#pragma warning restore 1591
