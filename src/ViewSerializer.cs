using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region ViewSerializer Class

	/// <summary>
	/// Serializer for View.
	/// Enum properties will be read/written using the enum value formatter provided.
	/// DateTimeProperties will be read/written using the DateTime "O" formatter provided.
	/// </summary>
	public  class ViewSerializer : DomainClassXmlSerializer
	{
		#region Reset
		public override void Reset()
		{
			base.Reset();
			
			// Both lookup tables are rebuilt lazily from the directory and domain data passed on
			// the next read. Clearing them here keeps a reset serializer from using tables built
			// for another context.
			derivedClasses = null;
            derivedClassMonikers = null;
		}
		#endregion

		#region Fields
		private Dictionary<string, DomainClassInfo> derivedClasses;
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		#endregion

		#region Constructor
		/// <summary>
		/// ViewSerializer Constructor.
		/// </summary>
		public ViewSerializer()
		{
		}

		#endregion
		#region Properties
		/// <summary>
		/// Returns "view" (XmlTagName) for the domain class handled by this serializer.
		/// </summary>
		public override string XmlTagName { [DebuggerStepThrough] get { return "view"; } }
		
		/// <summary>
		/// Returns "viewMoniker" (MonikerXmlTagName) for the domain class handled by this serializer.
		/// </summary>
		public override string MonikerTagName { [DebuggerStepThrough] get { return "viewMoniker"; } }
		
		/// <summary>
		/// Returns "Id" (MonikerAttributeName) for the domain class handled by this serializer.
		/// </summary>
		public override string MonikerAttributeName { [DebuggerStepThrough] get { return "Id"; } }
		#endregion

		#region Read

		/// <summary>
		/// Reads child elements from a reader. Skips past badly formed XML.
		/// View.
		/// </summary>
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			// read properties from XML attributes
			this.ReadPropertiesFromAttributes(serializationContext, element, reader);
			
            // Child elements are read only when the attributes were read without failure. The
            // final Skip still runs in every case, so the reader always ends up past this element.
            if (!serializationContext.Result.Failed) // Failed to read attributes
			{
				// Process subelements

				// read embedding and reference elements
				if (!reader.IsEmptyElement)
				{
					// SkipToFirstChild moves the reader onto the first child. Extensions must be
					// read from that position before the regular children.
					SerializationUtilities.SkipToFirstChild(reader); // skip the enclosing element
					
					LanguageDSLSerializationHelper.Instance.ReadExtensions(serializationContext, element, reader);

					// Each pass lets the base and child readers consume what they recognize. An
					// element that nobody consumed is reported and skipped, so the loop always
					// makes progress.
					while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
					{
						this.ReadElements(serializationContext, element, reader);

						// Check to see if none of the serializers for the child elements has read past this child element,
						// i.e, we are still at the beginning of the child element that was not processed.
						if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
						{
							// The reader is still positioned on a child that nothing consumed.
							// Without this Skip the loop would spin on the same node forever.
							TestDslDefinitionSerializationBehaviorSerializationMessages.UnexpectedXmlElement(serializationContext, reader);
							SerializationUtilities.Skip(reader);
						}
					}
				}
			}

			// skip last read element (same as .NET Framework's XmlSerializer)
			SerializationUtilities.Skip(reader);
		}

		/// <summary>
		/// Reads the XML attributes that directly map to domain properties from a reader.
		/// </summary>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read properties that are read from XML attributes.
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
		}
		
		/// <summary>
		/// Reads domain relationships from child XML elements from a reader.
		/// </summary>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			// Read Element relationshipss
			base.ReadElements(serializationContext, element, reader);
			
			View theView=element as View;
			Debug.Assert(theView != null, "Expecting an instance of View!");

			// Read child elements
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				ReadChildElements(serializationContext, theView, reader);
		}
		/// <summary>
		/// Helper method to read child elements.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, View element, XmlReader reader)
		{
			// The loop stops at the first element that is neither <viewContexts> nor <modelTree>.
			// That element is left for Read to report as unexpected.
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string localName=reader.LocalName;

				if (localName == "viewContexts")
				{
					// An empty <viewContexts/> has no child to move to, so it is skipped as a
					// whole and the loop continues.
					if (reader.IsEmptyElement) // Read over empty <viewContexts> element
					{
						SerializationUtilities.Skip(reader);
						continue;
					}

					// MOVE PAST ELEMENT
					SerializationUtilities.SkipToFirstChild(reader);

					// Read all instances of ViewHasViewContexts within <viewContexts> element
					ReadViewHasViewContextsInstances(serializationContext, element, reader);

					// Skip the last inner element (and all its children)
					SerializationUtilities.Skip(reader);
				}
				else if (localName == "modelTree")
				{
					if (!reader.IsEmptyElement)
					{
						// MOVE PAST ELEMENT
						SerializationUtilities.SkipToFirstChild(reader);

						// Read all instances of ViewHasModelTree within <modelTree> element
						ReadViewHasModelTreeInstance(serializationContext, element, reader);

						// Skip the last inner element (and all its children)
						SerializationUtilities.Skip(reader);
					}
					else // Read over empty <modelTree> element
					{
						// skip past empty element
						SerializationUtilities.Skip(reader);
					}
				}
				else
				{
					// This is not our element to read!
					break;
				}
			}
		}
		/// <summary>
		/// Helper method to read instances of ViewHasViewContexts starting from a particular child element
		/// </summary>
		private static void ReadViewHasViewContextsInstances(SerializationContext serializationContext, View element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// check to see if it is an instance of ViewHasViewContexts
				DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ViewHasViewContexts.DomainClassId);
				Debug.Assert (relSerializer!=null, "Cannot find serializer for ViewHasViewContexts!");

				// The link form is tried first. Only if it does not match is the bare role-player
				// form tried, so an element matching both is always read as a link.
				ViewHasViewContexts relInst=relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ViewHasViewContexts;

				if (relInst != null)
				{
					// Set role players
					
					// role: View
					DomainRoleInfo.SetRolePlayer(relInst, ViewHasViewContexts.ViewDomainRoleId, element);

					// read embedded and referenced elements
					DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(relInst.GetDomainClass().Id);
					Debug.Assert (serializer!=null, "Cannot find serializer for " + relInst.GetDomainClass().Name + "!");

					serializer.Read(serializationContext, relInst, reader);
				}
				else // check to see if it is an embedding roleold
				{
					// check to see if section 1 of the relationship's directives are valid
					DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(BaseViewContext.DomainClassId);
					Debug.Assert (roleSerializer!=null, "Cannot find serializer for BaseViewContext!");

					BaseViewContext roleInst=roleSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as BaseViewContext;

					if (roleInst != null)
					{
						// only instances of abstract domain classes can be attached via relationship type ViewHasViewContexts
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ViewHasViewContexts));
						
						// Adding to ViewContexts creates the ViewHasViewContexts link. The nested
						// Read below then fills in the new context's own content.
						element.ViewContexts.Add(roleInst);
						
						// read embedded and referenced elements
						DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(roleInst.GetDomainClass().Id);
						Debug.Assert (serializer!=null, "Cannot find serializer for " + roleInst.GetDomainClass().Name + "!");

						serializer.Read(serializationContext, roleInst, reader);
					}
					else
					{
						// Unrecognized elements inside <viewContexts> are skipped one at a time.
						// This way a single unknown child does not abort reading its siblings.
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		/// <summary>
		/// Helper method to read instances of ViewHasModelTree starting from a particular child element
		/// </summary>
		private static void ReadViewHasModelTreeInstance(SerializationContext serializationContext, View element, XmlReader reader)
		{
			// Check for duplicates
			if (DomainRoleInfo.GetElementLinks<ViewHasModelTree>(element, ViewHasModelTree.ViewDomainRoleId).Count > 0)
			{
				// skip past instance
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// check to see if it is an instance of ViewHasModelTree
				DomainClassXmlSerializer relSerializer = serializationContext.Directory.GetSerializer(ViewHasModelTree.DomainClassId);
				Debug.Assert (relSerializer!=null, "Cannot find serializer for ViewHasModelTree!");

				ViewHasModelTree relInst=relSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ViewHasModelTree;

				if (relInst != null)
				{
					// Set role players
					
					// role: View
					DomainRoleInfo.SetRolePlayer(relInst, ViewHasModelTree.ViewDomainRoleId, element);

					// read embedded and referenced elements
					DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(relInst.GetDomainClass().Id);
					Debug.Assert (serializer!=null, "Cannot find serializer for " + relInst.GetDomainClass().Name + "!");

					serializer.Read(serializationContext, relInst, reader);
					
					// Only the first model tree instance is read. Any later sibling elements
					// inside <modelTree> are left unread and are skipped with the enclosing
					// element by the caller.
					break;
				}
				else // check to see if it is an embedding roleold
				{
					// check to see if section 1 of the relationship's directives are valid
					DomainClassXmlSerializer roleSerializer = serializationContext.Directory.GetSerializer(ModelTree.DomainClassId);
					Debug.Assert (roleSerializer!=null, "Cannot find serializer for ModelTree!");

					ModelTree roleInst=roleSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as ModelTree;

					if (roleInst != null)
					{
						// only instances of abstract domain classes can be attached via relationship type ViewHasModelTree
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(ViewHasModelTree));
						// Assigning the property creates the ViewHasModelTree link. This
						// attachment happens after the form error is reported, so reading can
						// still continue when the context has not been marked failed.
						element.ModelTree=roleInst;
						// read embedded and referenced elements
						DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(roleInst.GetDomainClass().Id);
						Debug.Assert (serializer!=null, "Cannot find serializer for " + roleInst.GetDomainClass().Name + "!");

						serializer.Read(serializationContext, roleInst, reader);
						
						// This is the same single-instance rule as the full-form branch, so the
						// short form also stops after one tree.
						break;
					}
					else
					{
						SerializationUtilities.Skip(reader);
					}
				}
			}
		}
		#endregion

		#region TryCreateInstance
		/// <summary>
		/// Creates a new instance of View from the XmlReader if possible.
		/// </summary>
		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement element = null;
			
			// After a failure, or when the reader is not on an element, no instance is created and
			// null is returned.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The current node is in the default namespace for serialization
				// Otherwise, TryCreateInstance(...) would not have been called

				// Section 1: elements here do not accept derived classes.
				// Only instances that exactly match the tag name "view"
				// will be deserialized here

				string currentNodeName = reader.LocalName;
				
				// The comparison is sensitive to case under the current culture. "View"
				// does not match "view" and goes on to the derived-class lookup instead.
				if (string.Compare(currentNodeName, this.XmlTagName, StringComparison.CurrentCulture) == 0) // don't change case
				{
					element = this.CreateInstance(serializationContext, reader, partition);
				}
				else // Section 2: elements here may be derived from the base class
				{
					// construct the DomainClassInfo lookup table for derived classes on demand
					if (derivedClasses == null)
					{
						// The table is built once per serializer, on the first tag that is not
						// this class's own tag, and reused until Reset.
						this.ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Debug.Assert(derivedClasses != null);
					
					DomainClassInfo derivedClassInfo = null; 
					// A missing key and a null entry both leave element null. The caller then
					// treats the node as not belonging to this serializer.
					if (derivedClasses.TryGetValue(currentNodeName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// create an instance of the derived class
						ViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ViewSerializer;
						Debug.Assert (derivedSerializer!=null, "Cannot find serializer for " + derivedClassInfo.Name + "!");

						element = derivedSerializer.CreateInstance(serializationContext, reader, partition);
					}
				}
			}

			return element;
		}
		
		/// <summary>
		/// Creates an instance of this domain class
		/// </summary>
		protected override ModelElement CreateInstance (SerializationContext serializationContext, XmlReader reader, Partition partition)
		{		
			// read Id and create instance
			string idStr = reader.GetAttribute("Id");

			Guid id; 
			try
			{
				// A missing or empty Id does not fail the read. A fresh Guid is generated and
				// reported, so the element still loads with a new identity.
				if (String.IsNullOrEmpty(idStr))
				{
					// error: missing id, generate id instead
					id = Guid.NewGuid();

					// missing guid
					TestDslDefinitionSerializationBehaviorSerializationMessages.MissingId(serializationContext, reader, id);
				}
				else
				{
					// A malformed Guid string throws FormatException or OverflowException, which
					// are caught below. In that case the method returns null and no element is
					// created.
					id = new Guid(idStr);
				}

				return new View(partition,
						new PropertyAssignment(ElementFactory.IdPropertyAssignment, id)
					);
			}
			catch (ArgumentNullException)
			{
				// error: unable to set the property
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (FormatException)
			{
				// error: unable to set the property
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			catch (OverflowException)
			{
				// error: unable to set the property
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, "Id", typeof(Guid), idStr);
			}
			
			// This is reached only after one of the handlers above has reported an invalid Id.
			return null;	
		}
		
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(derivedClasses == null);
			
			// Tag names are keyed with the current culture's case-sensitive comparer. "View" and
			// "view" are therefore different keys, matching the exact-case test against
			// XmlTagName.
			derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(View.DomainClassId);
			Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			
			ReadOnlyCollection<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;

			if (allDerivedClasses != null)
			{
				// For each derived class make sure that we have a unique xml tag name!
				foreach (DomainClassInfo allDerivedClassesInfo in allDerivedClasses)
				{
					// skip abstract classes
					Type derivedClass = allDerivedClassesInfo.ImplementationClass; 
					// Abstract descendants cannot be instantiated, so they get no entry. A tag of
					// an abstract class then falls through, and TryCreateInstance returns null.
					if (derivedClass.IsAbstract)
					{
						continue;
					}


					// lookup the serializer for the derived class
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(allDerivedClassesInfo.Id);					
					if (derivedSerializer != null)
					{
						string derivedClassTag = derivedSerializer.XmlTagName;
						// Descendants whose serializer reports no tag name are left out, so an
						// empty local name can never match an entry.
						if (!String.IsNullOrEmpty(derivedClassTag))
						{
							// Two descendants that share a tag name would make Add throw. The
							// assert reports this earlier in debug builds.
							Debug.Assert(!derivedClasses.ContainsKey(derivedClassTag));
							derivedClasses.Add(derivedClassTag, allDerivedClassesInfo);
						}
					}
				}
			}
		}
		#endregion

		#region Moniker methods
		#region TryCreateMonikerInstance
		/// <summary>
		/// Creates a new instance of a Moniker targeting View if possible.  The
		/// moniker may represent an instance of View or an equivalent domain class.
		/// </summary>
		/// <param name="serializationContext">The context through which serialization is done.</param>
		/// <param name="reader">The reader used to read the serialized data.</param>
		/// <param name="sourceRolePlayer">The source role player for this moniker source.</param>
		/// <param name="relDomainClassId">The source role of the optimized moniker.</param>
		/// <param name="partition">The partition in which to create the moniker.</param>
		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker ret = null;

			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				// The current node is in the default namespace for serialization
				// Otherwise, TryCreateInstance(...) would not have been called

				// Section 1: elements here do not accept derived classes.
				// Only instances that exactly match the tag name "viewMoniker"
				// will be deserialized here

				string currentNodeName = reader.LocalName;
				if (string.Compare(currentNodeName, this.MonikerTagName, StringComparison.CurrentCulture) == 0) // don't change case
				{
					ret = this.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
				else // Section 2: elements here may be derived from the base class
				{
					// construct the DomainClassInfo lookup table for derived classes on demand
					if (derivedClassMonikers == null)
					{
						this.ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
					}

					Debug.Assert(derivedClassMonikers != null);

					DomainClassInfo derivedClassInfo = null;
					if (derivedClassMonikers.TryGetValue(currentNodeName, out derivedClassInfo) && derivedClassInfo != null)
					{
						// create an instance of the derived class
						ViewSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClassInfo.Id) as ViewSerializer;
						Debug.Assert (derivedSerializer!=null, "Cannot find serializer for " + derivedClassInfo.Name + "!");
						ret = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Creates an instance of this class (Moniker)
		/// </summary>
		protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			// read Id and create instance
			string idStr = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// An absent or empty moniker Id is reported and yields no moniker. A missing reference
			// is therefore never resolved to an arbitrary element.
			if (string.IsNullOrEmpty(idStr))
			{
				// error: missing id
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// sanity check: make sure it's a valid guid
				Guid g = new Guid(idStr);

				// coerce to the default format ("d" format is default)
				idStr = g.ToString("D", CultureInfo.CurrentCulture);

				// create moniker instance
				Moniker monikerInst = new Moniker(new MonikerKey(idStr, relDomainClassId, View.DomainClassId, partition.Store), partition.Store);
				
				// store XML document location
				monikerInst.Location = serializationContext.Location;

				// store XML document line/column info
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				// Line and column are recorded only when the reader exposes them. Otherwise they
				// are left at their defaults.
				if (xmlLineInfo != null)
				{
					monikerInst.Line = xmlLineInfo.LineNumber;
					monikerInst.Column = xmlLineInfo.LinePosition;
				}

				return monikerInst;
			}
			catch (FormatException)
			{
				// error: unable to set the property
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
				return null;
			}
			catch (OverflowException)
			{
				// error: unable to set the property
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, MonikerAttributeName, typeof(Guid), idStr);
				return null;
			}
		}
        /// <summary>
        /// Builds the moniker-tag table in the same way as the element table, except that abstract
        /// descendants are kept. A reference may point to a derived element of any kind, and the
        /// moniker only carries its id.
        /// </summary>
        private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
        {
            Debug.Assert(derivedClassMonikers == null);

            derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

            DomainClassInfo classInfo = domainDataDirectory.GetDomainClass(View.DomainClassId);
            Debug.Assert(classInfo != null, "Cannot find DomainClassInfo for ModelRoot!");

            ReadOnlyCollection<DomainClassInfo> allDerivedClasses = classInfo.AllDescendants;

            if (allDerivedClasses != null)
            {
                // For each derived class make sure that we have a unique xml tag name!
                foreach (DomainClassInfo allDerivedClassesInfo in allDerivedClasses)
                {
                    // lookup the serializer for the derived class
                    DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(allDerivedClassesInfo.Id);
                    if (derivedSerializer != null)
                    {
                        string derivedClassMonikerTag = derivedSerializer.MonikerTagName;
                        if (!String.IsNullOrEmpty(derivedClassMonikerTag))
                        {
                            // A moniker tag shared by two descendants would make Add throw. The
                            // assert surfaces this first in debug builds.
                            Debug.Assert(!derivedClassMonikers.ContainsKey(derivedClassMonikerTag));
                            derivedClassMonikers.Add(derivedClassMonikerTag, allDerivedClassesInfo);
                        }
                    }
                }
            }
        }
		

		#endregion TryCreateMonikerInstance

        #region WriteMoniker
        /// <summary>
        /// Writes a moniker referencing the given element.
        /// </summary>
        public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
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

			// The reference is written as the view's Id. Readers resolve it back through
			// CreateMonikerInstance with the same "D" form.
			string qualifiedName = this.CalculateQualifiedName(serializationContext.Directory, element);
			Debug.Assert(!string.IsNullOrEmpty(qualifiedName));

			writer.WriteStartElement(this.MonikerTagName);
			LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, this.MonikerAttributeName, qualifiedName);
			writer.WriteEndElement();
        }
        #endregion WriteMoniker
		#endregion Moniker methods

		#region Write
		/// <summary>
		/// Serializes the element into XML.
		/// </summary>
		/// <param name="serializationContext">The context through which serialization is done.</param>
		/// <param name="element">The element to be serialized.</param>
		/// <param name="writer">The XmlWriter to use for serialization.</param>
		/// <param name="rootElementSettings">The optional settings if this element is a root element</param>
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			Debug.Assert(writer != null);
			if (writer == null) throw new ArgumentNullException("writer");

			// Write element in an XML element
			if (rootElementSettings != null && !String.IsNullOrEmpty(rootElementSettings.SchemaTargetNamespace))
			{
				// Only a root element with a target namespace writes the namespace and the model
				// namespace declarations. Nested views inherit the namespace from the enclosing
				// writer.
				writer.WriteStartElement(this.XmlTagName, rootElementSettings.SchemaTargetNamespace);
				SerializationUtilities.WriteDomainModelNamespaces(serializationContext.Directory, writer, rootElementSettings.SchemaTargetNamespace);
			}
			else
			{
				writer.WriteStartElement(this.XmlTagName);
			}
			
			// Write the version attribute that indicates which version of the DSL created this file
			if (rootElementSettings != null && rootElementSettings.Version != null)
				writer.WriteAttributeString("dslVersion", rootElementSettings.Version.ToString(4));

             // ID attribute needs to be explicitly serialized since serializers may
            // override the default behaviors of serialization
            writer.WriteAttributeString("Id", element.Id.ToString("D", CultureInfo.CurrentCulture));

            this.WritePropertiesAsAttributes(serializationContext, element, writer);

			// Extensions are written only for root elements.
			if (rootElementSettings != null && !serializationContext.Result.Failed)
			{
				LanguageDSLSerializationHelper.Instance.WriteExtensions(serializationContext, element, writer);
			}
			
			if (!serializationContext.Result.Failed)
			{
				// Writes embedded element and references relationships, which are embedded on the 'element'
				this.WriteElements(serializationContext, element, writer);
			}
			
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes the properties of the domain class as attributes on the XML element.
		/// </summary>
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// write properties as attributes
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
		}
		
		/// <summary>
		/// Writes all embedding or reference relationships of the domain class as child XML elements.  
		/// </summary>
		protected override void WriteElements(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
		{
			// Write source elements Embedding and Reference relationships
			base.WriteElements (serializationContext, element, writer);
			
			View theView=element as View;
			Debug.Assert(theView != null, "Expecting an instance of View!");

			// Write child elements
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, theView, writer);
		}
		
		/// <summary>
		/// Helper method to write child elements.
		/// </summary>
		private static void WriteChildElements(SerializationContext serializationContext, View element, XmlWriter writer)
		{
			// ViewHasViewContexts
			ReadOnlyCollection<ViewHasViewContexts> viewContexts = ViewHasViewContexts.GetLinksToViewContexts(element);
			// The <viewContexts> wrapper is written only when links exist, so an empty collection
			// leaves no element in the file.
			if (!serializationContext.Result.Failed && viewContexts.Count > 0)
			{
				writer.WriteStartElement("viewContexts");
				
				foreach (ViewHasViewContexts viewContext in viewContexts)
				{
					// After a failure, the remaining links are not written, but WriteEndElement
					// below still closes the wrapper so the XML stays balanced.
					if (serializationContext.Result.Failed)
					{
						// if a serializer failed, stop writing immediately
						break;
					}
					
					DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(viewContext.GetDomainClass().Id);
					Debug.Assert (serializer!=null, "Cannot find serializer for " + viewContext.GetDomainClass().Name + "!");

					serializer.Write(serializationContext, viewContext, writer);
				}
				
				writer.WriteEndElement();
			}
			
			// ViewHasModelTree
			ViewHasModelTree modelTree = ViewHasModelTree.GetLinkToModelTree(element);
			// A view without a tree link writes no <modelTree> element.
			if (!serializationContext.Result.Failed && modelTree != null)
			{
				writer.WriteStartElement("modelTree");
				
				DomainClassXmlSerializer serializer=serializationContext.Directory.GetSerializer(modelTree.GetDomainClass().Id);
				Debug.Assert (serializer!=null, "Cannot find serializer for " + modelTree.GetDomainClass().Name + "!");

				serializer.Write(serializationContext, modelTree, writer);
				
				writer.WriteEndElement();
			}
		}
		#endregion

		#region Shadow handling code
		/// <summary>
		/// Returns the fully qualified name string calculated from the model element, used for monikers. This does not have to be unique
		/// within the store, only within the monikers referenced from one model fragment.
		/// </summary>
		/// <returns>Fully qualified name of the element. Valid strings include Guid.ToString strings, human-readable strings, or URLs.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			View theView=element as View;
			Debug.Assert(theView != null, "Expecting an instance of View!");
			
			// qualified name: fully resolved path (without external partial path prefix)
			
			return theView.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the qualifier string for names in this element, used for monikers. This prefix will be prepended to any monikers
		/// referencing this element, and extracted from any incoming references.
		/// </summary>
		/// <returns>The qualifier, or string.Empty if there is no prefix needed.</returns>
		/// <remarks>The qualifier applies to anything reachable by traversing embedding relationships/roles downward unless another qualifier is found.</remarks>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// No qualifier is used, so monikers to views and to elements embedded under them carry
			// no prefix.
			return String.Empty;
		}
		#endregion
	}
	#endregion // ViewSerializer Class
}
