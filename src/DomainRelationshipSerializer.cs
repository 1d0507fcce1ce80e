using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml;

using Microsoft.VisualStudio.Modeling;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainRelationshipSerializer class

	/// <summary>
	/// Serializer for the DomainRelationship domain class.
	/// </summary>
	public partial class DomainRelationshipSerializer
		: AttributedDomainElementSerializer
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainRelationshipSerializer"/> class.
		/// </summary>
		public DomainRelationshipSerializer()
		{
		}

		#endregion

		#region Base overrides

		/// <summary>
		/// See <see cref="DomainXmlSerializer.Reset"/>
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Drop both lookup tables so they are rebuilt from the directory passed in the next
			// time an instance or moniker is read.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}

		#endregion

		#region Data members

		/// <summary>
		/// Maps XML tag name to the concrete derived class it creates. It is built on first use and
		/// cleared by Reset.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		/// <summary>
		/// Maps moniker tag name to the derived class it refers to. Unlike derivedClasses, abstract
		/// classes are not filtered out here.
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;

		#endregion
	}

	#endregion

	#region DomainRelationshipXML serialization for XmlTag, XmlTag, MonikerAttributeName

	public partial class DomainRelationshipSerializer
	{
		#region Constants

		#region DomainRelationshipHasRoles

		/// <summary>
		/// Tag for construct "DomainRelationshipHasRoles"
		/// </summary>
		public const string RolesTagName = "roles";

		#endregion
		#region DomainRelationshipReferencesSource

		/// <summary>
		/// Tag for construct "Source"
		/// </summary>
		public const string SourceTagName = @"source";

		#endregion
		#region DomainRelationshipReferencesTarget

		/// <summary>
		/// Tag for construct "Target"
		/// </summary>
		public const string TargetTagName = @"target";

		#endregion
		#region DomainRelationshipReferencesBaseRelationship

		/// <summary>
		/// Tag for construct "BaseRelationship"
		/// </summary>
		public const string BaseRelationshipTagName = @"baseRelationship";

		#endregion
		#endregion

		#region Helper Methods

		/// <summary>
		/// Gets the XML tag name for this element
		/// </summary>
		/// <remarks>The return value should not depend on the serializer state.</remarks>
		public override string XmlTagName
		{
			// An empty tag name means this class is never added to either lookup table, so only
			// derived classes can be matched by tag.
			[DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Gets the XML tag name for monikers that reference instances of the domain class served by this serializer.
		/// </summary>
		/// <remarks>The return value should not depend on the serializer state.</remarks>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get { return String.Empty; }
		}

		/// <summary>
		/// Gets the name of the XML attribute on deserialized monikers whose values are the hash identifiers of the deserialized elements that these monikers represent.
		/// </summary>
		/// <remarks>The return value should not depend on the serializer state.</remarks>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get { return String.Empty; }
		}

		#endregion
	}

	#endregion

	#region XML Deserialization

	public partial class DomainRelationshipSerializer
	{
		#region Deserialization helper methods

		/// <summary>
		/// Reads an instance of the domain class handled by this serializer from an XML reader.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="element">Instance of the domain class that the XML data should be read into.</param>
		/// <param name="reader">Reader positioned on the opening tag of an instance of the domain class handled by this serializer.</param>
		/// <exception cref="NotSupportedException">Always thrown; derived serializers read the concrete relationships.</exception>
		public override void Read(
			SerializationContext serializationContext,
			ModelElement element,
			XmlReader reader)
		{
			// Only derived serializers read concrete relationships; reaching this base
			// implementation is unsupported.
			throw new NotSupportedException();
		}

		/// <summary>Reads an element's properties from its serialized form on the attributes of the XML tag.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="element">ModelElement being read.</param>
		/// <param name="reader">Reader positioned on the opening tag of an instance of the domain class handled by this serializer.</param>
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Call base method
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);
			#endregion

			DomainRelationship instance = element as DomainRelationship;
			Debug.Assert(instance != null, "Expecting an instance of DomainRelationship");

			// Each attribute is read only while the result has not failed, so one fatal error
			// stops all later property reads.
			if (!serializationContext.Result.Failed)
			{
				string strIsNameTracking = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "isNameTracking");

				// A missing attribute leaves the property at its current value. The writer depends
				// on this when it omits default values.
				if (strIsNameTracking != null)
				{
					TrackingEnum isNameTracking;
					if (SerializationUtilities.TryGetValue(serializationContext, strIsNameTracking, out isNameTracking))
					{
						instance.IsNameTracking = isNameTracking;
					}
					else
					{
						// An unparsable value is reported and the property is left untouched,
						// rather than failing the whole read.
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "isNameTracking", typeof(TrackingEnum), strIsNameTracking);
					}
				}
			}

			if (!serializationContext.Result.Failed)
			{
				string strAllowsDuplicates = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, element, reader, "allowsDuplicates");

				if (strAllowsDuplicates != null)
				{
					bool allowsDuplicates;
					if (SerializationUtilities.TryGetValue(serializationContext, strAllowsDuplicates, out allowsDuplicates))
					{
						instance.AllowsDuplicates = allowsDuplicates;
					}
					else
					{
						TestDslDefinitionSerializationBehaviorSerializationMessages.IgnoredPropertyValue(serializationContext, reader, "allowsDuplicates", typeof(bool), strAllowsDuplicates);
					}
				}
			}
		}

		/// <summary>Reads an element's properties from its serialized form on the contents of the XML tag.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="element">ModelElement being read.</param>
		/// <param name="reader">Reader positioned on the opening tag of an instance of the domain class handled by this serializer.</param>
		protected override void ReadElements(SerializationContext serializationContext, ModelElement element, XmlReader reader)
		{
			#region Call base method
			base.ReadElements(serializationContext, element, reader);
			#endregion
			#region Check the given instance and ReadIntoInstance Advanced properties from it

			DomainRelationship instance = element as DomainRelationship;
			Debug.Assert(instance != null, "Expecting an instance of DomainRelationship!");

			// Child elements are read only when the reader sits on an element start. End tags,
			// text or EOF leave the reader where it is.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				ReadChildElements(serializationContext, instance, reader);
			}

			#endregion
		}

		/// <summary>
		/// Look for XML child nodes under current node and deserialize them, adding them to the element.
		/// </summary>
		private static void ReadChildElements(SerializationContext serializationContext, DomainRelationship element, XmlReader reader)
		{
			// Reads known wrapper tags in any order and any number of times, until the first tag
			// this class does not know.
			while (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				switch (reader.LocalName)
				{
					case DomainRelationshipSerializer.RolesTagName:
						// An empty wrapper such as <roles/> has no children, so it is skipped
						// without descending into it.
						if (!reader.IsEmptyElement)
						{
							// Read into a first-level child instance
							SerializationUtilities.SkipToFirstChild(reader);

							// Reads the role links; whatever it leaves unread in the wrapper is
							// discarded by the Skip that follows.
							ReadDomainRelationshipHasRolesInstances(serializationContext, element, reader);

							// Skip the remaining contents
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					case DomainRelationshipSerializer.SourceTagName:
						// Read into a first-level child instance
						if (!reader.IsEmptyElement)
						{
							// Moves onto the first child so the helper sees the link element
							// itself, not the wrapper.
							SerializationUtilities.SkipToFirstChild(reader);

							ReadDomainRelationshipReferencesSourceInstance(serializationContext, element, reader);

							// Skip the remaining contents
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					case DomainRelationshipSerializer.TargetTagName:
						// Read into a first-level child instance
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);

							ReadDomainRelationshipReferencesTargetInstance(serializationContext, element, reader);

							// Skip the remaining contents
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					case DomainRelationshipSerializer.BaseRelationshipTagName:
						// Read into a first-level child instance
						if (!reader.IsEmptyElement)
						{
							SerializationUtilities.SkipToFirstChild(reader);

							ReadDomainRelationshipReferencesBaseRelationshipInstance(serializationContext, element, reader);

							// Skip the remaining contents
							SerializationUtilities.Skip(reader);
						}
						else
						{
							SerializationUtilities.Skip(reader);
						}
						break;
					default:
						// Returning here, not skipping, leaves an unknown tag under the reader for
						// the caller or a derived serializer to handle.
						return;
				}
			}
		}

		/// <summary>
		/// Reads every child of the roles wrapper. Each child is a full-form link, a short-form
		/// role, or something else, which is skipped.
		/// </summary>
		private static void ReadDomainRelationshipHasRolesInstances(SerializationContext serializationContext, DomainRelationship element, XmlReader reader)
		{
			while (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// The child element can either be a DomainRelationshipHasRoles or a DomainRole

				// 1) DomainRelationshipHasRoles
				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(DomainRelationshipHasRoles.DomainClassId);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for DomainRelationshipHasRoles!");
				// Returns null when the current tag does not name a concrete link class, so the
				// short form is tried next.
				DomainRelationshipHasRoles relationship = innerSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRelationshipHasRoles;

				if (relationship != null)
				{
					// Hook up the relationship subtype
					DomainRoleInfo.SetRolePlayer(relationship, DomainRelationshipHasRoles.RelationshipDomainRoleId, element);

					// Nested the inner content
					innerSerializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					// Uses the serializer for the link's actual class, which may be more derived
					// than DomainRelationshipHasRoles.
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+relationship.GetDomainClass().Name+"!");
					innerSerializer.Read(serializationContext, relationship, reader);

					// Several roles are allowed, so the loop goes on to the next sibling; source,
					// target and base relationship return after one.
					continue;
				}

				// 2) DomainRole
				DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
				Debug.Assert(domainClassSerializer != null, "Cannot find serializer for DomainRole!");
				DomainRole role = domainClassSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRole;

				if (role != null)
				{
					// Simplified form of the relationship
					TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRelationshipHasRoles));

					// Hook up the simple forms of the relationships
					element.Roles.Add(role);

					// Nested the inner content
					innerSerializer = serializationContext.Directory.GetSerializer(role.GetDomainClass().Id);
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+role.GetDomainClass().Name+"!");
					innerSerializer.Read(serializationContext, role, reader);

					continue;
				}

				// 3) Unexpected content
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads the source reference. At most one link is kept; later ones are skipped.
		/// </summary>
		private static void ReadDomainRelationshipReferencesSourceInstance(SerializationContext serializationContext, DomainRelationship element, XmlReader reader)
		{
			// If a source link already exists, for example from an earlier <source> tag, this
			// tag's whole content is discarded.
			if (DomainRoleInfo.GetElementLinks<DomainRelationshipReferencesSource>(element, DomainRelationshipReferencesSource.RelationshipDomainRoleId).Count > 0)
			{
				// There is already an instance, skip the rest
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// The child element can either be a DomainRelationshipReferencesSource or a DomainRole

				// 1) DomainRelationshipReferencesSource
				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(DomainRelationshipReferencesSource.DomainClassId);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for DomainRelationshipReferencesSource!");
				// A full-form link element gets its link created here and its content read by its
				// own serializer.
				DomainRelationshipReferencesSource relationship = innerSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRelationshipReferencesSource;

				if (relationship != null)
				{
					// Hook up the relationship subtype
					DomainRoleInfo.SetRolePlayer(relationship, DomainRelationshipReferencesSource.RelationshipDomainRoleId, element);

					// Nested the inner content
					innerSerializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+relationship.GetDomainClass().Name+"!");
					innerSerializer.Read(serializationContext, relationship, reader);
					// Only the first recognized child is used; the caller's Skip discards any
					// siblings that follow.
					return;
				}
				else
				{
					// 2) DomainRole
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
					Debug.Assert(domainClassSerializer != null, "Cannot find serializer for DomainRole!");
					// In the short form the child is a moniker to the role, so the role player may
					// not exist yet and is resolved later.
					Moniker sourceRolePlayerMoniker = domainClassSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRelationshipReferencesSource.DomainClassId, element.Partition); // TryReadSourceRolePlayer simplified form
					if (sourceRolePlayerMoniker != null)
					{
						// Simplified form of the relationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRelationshipReferencesSource));

						// The link is created against the moniker; the instance is not kept
						// because the store owns it once constructed.
						new DomainRelationshipReferencesSource(
							element.Partition,
							new RoleAssignment(DomainRelationshipReferencesSource.RelationshipDomainRoleId, element),
							new RoleAssignment(DomainRelationshipReferencesSource.RoleDomainRoleId, sourceRolePlayerMoniker));

						// Skip the remaining contents
						SerializationUtilities.Skip(reader);
						return;
					}
				}

				// Skip the remaining contents
				SerializationUtilities.Skip(reader);
			}
		}

		private static void ReadDomainRelationshipReferencesTargetInstance(SerializationContext serializationContext, DomainRelationship element, XmlReader reader)
		{
			// As for the source, an existing target link means this tag's content is discarded.
			if (DomainRoleInfo.GetElementLinks<DomainRelationshipReferencesTarget>(element, DomainRelationshipReferencesTarget.RelationshipDomainRoleId).Count > 0)
			{
				// There is already an instance, skip the rest
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// The child element can either be a DomainRelationshipReferencesTarget or a DomainRole

				// 1) DomainRelationshipReferencesTarget
				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(DomainRelationshipReferencesTarget.DomainClassId);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for DomainRelationshipReferencesTarget!");
				DomainRelationshipReferencesTarget relationship = innerSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRelationshipReferencesTarget;

				if (relationship != null)
				{
					// Hook up the relationship subtype
					DomainRoleInfo.SetRolePlayer(relationship, DomainRelationshipReferencesTarget.RelationshipDomainRoleId, element);

					// Nested the inner content
					innerSerializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+relationship.GetDomainClass().Name+"!");
					innerSerializer.Read(serializationContext, relationship, reader);
					return;
				}
				else
				{
					// 2) DomainRole
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(DomainRole.DomainClassId);
					Debug.Assert(domainClassSerializer != null, "Cannot find serializer for DomainRole!");
					Moniker targetRolePlayerMoniker = domainClassSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRelationshipReferencesTarget.DomainClassId, element.Partition); // TryReadTargetRolePlayer simplified form
					if (targetRolePlayerMoniker != null)
					{
						// Simplified form of the relationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRelationshipReferencesTarget));

						new DomainRelationshipReferencesTarget(
							element.Partition,
							new RoleAssignment(DomainRelationshipReferencesTarget.RelationshipDomainRoleId, element),
							new RoleAssignment(DomainRelationshipReferencesTarget.RoleDomainRoleId, targetRolePlayerMoniker));

						// Skip the remaining contents
						SerializationUtilities.Skip(reader);
						return;
					}
				}

				// Skip the remaining contents
				SerializationUtilities.Skip(reader);
			}
		}

		/// <summary>
		/// Reads the base-relationship reference. The element plays the derived side, so existing
		/// links are looked up by DerivedRelationshipDomainRoleId.
		/// </summary>
		private static void ReadDomainRelationshipReferencesBaseRelationshipInstance(SerializationContext serializationContext, DomainRelationship element, XmlReader reader)
		{
			// Only one base relationship is kept; a second <baseRelationship> tag is skipped
			// whole.
			if (DomainRoleInfo.GetElementLinks<DomainRelationshipReferencesBaseRelationship>(element, DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId).Count > 0)
			{
				// There is already an instance, skip the rest
				SerializationUtilities.Skip(reader);
				return;
			}

			while (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				// The child element can either be a DomainRelationshipReferencesBaseRelationship or a DomainRelationship

				// 1) DomainRelationshipReferencesBaseRelationship
				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(DomainRelationshipReferencesBaseRelationship.DomainClassId);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for DomainRelationshipReferencesBaseRelationship!");
				DomainRelationshipReferencesBaseRelationship relationship = innerSerializer.TryCreateInstance(serializationContext, reader, element.Partition) as DomainRelationshipReferencesBaseRelationship;

				if (relationship != null)
				{
					// Hook up the relationship subtype
					DomainRoleInfo.SetRolePlayer(relationship, DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, element);

					// Nested the inner content
					innerSerializer = serializationContext.Directory.GetSerializer(relationship.GetDomainClass().Id);
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+relationship.GetDomainClass().Name+"!");
					innerSerializer.Read(serializationContext, relationship, reader);
					return;
				}
				else
				{
					// 2) DomainRelationship
					DomainClassXmlSerializer domainClassSerializer = serializationContext.Directory.GetSerializer(DomainRelationship.DomainClassId);
					Debug.Assert(domainClassSerializer != null, "Cannot find serializer for DomainRelationship!");
					// In the short form the child is a moniker to another DomainRelationship,
					// which is resolved after loading.
					Moniker baseRelationshipMoniker = domainClassSerializer.TryCreateMonikerInstance(serializationContext, reader, element, DomainRelationshipReferencesBaseRelationship.DomainClassId, element.Partition); // TryReadBaseRelationship simplified form
					if (baseRelationshipMoniker != null)
					{
						// Simplified form of the relationship
						TestDslDefinitionSerializationBehaviorSerializationMessages.ExpectingFullFormRelationship(serializationContext, reader, typeof(DomainRelationshipReferencesBaseRelationship));

						// The element fills the derived role and the moniker fills the base role.
						new DomainRelationshipReferencesBaseRelationship(
							element.Partition,
							new RoleAssignment(DomainRelationshipReferencesBaseRelationship.DerivedRelationshipDomainRoleId, element),
							new RoleAssignment(DomainRelationshipReferencesBaseRelationship.BaseRelationshipDomainRoleId, baseRelationshipMoniker));

						// Skip the remaining contents
						SerializationUtilities.Skip(reader);
						return;
					}
				}

				// Skip the remaining contents
				SerializationUtilities.Skip(reader);
			}
		}

		#endregion

		/// <summary>
		/// Attempts to create an instance of a domain class based on the given XmlReader and the local name of the current node in it.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="reader">Reader positioned on the opening tag of an instance of the domain class handled by this serializer that should be created.</param>
		/// <param name="partition">The <see cref="Partition"/> of the element being deserialized.</param>
		/// <exception cref="ArgumentNullException">"serializationContext == null" or "reader == null" or "partition == null".</exception>
		/// <returns>A <see cref="ModelElement"/> instance if one can be created and it belongs to a domain model currently loaded in the "directory" specified. Otherwise, <see langword="null"/> is returned.</returns>
		/// <remarks>"reader" is not advanced beyond the opening tag of the node. Nested constructs are not affected.</remarks>
		public override ModelElement TryCreateInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			ModelElement newElement = null;

			// Returns null, without advancing the reader, if a failure was recorded or the reader
			// is not on an element start.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;

				// The table is built once per serializer and reused until Reset, against whichever
				// directory was used first.
				if (this.derivedClasses == null) ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(derivedClasses != null);

				DomainClassInfo derivedDomainClass = null;
				// An unknown tag yields null so callers can try another interpretation of the same
				// element.
				if (derivedClasses.TryGetValue(elementName, out derivedDomainClass) && derivedDomainClass != null)
				{
					DomainRelationshipSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as DomainRelationshipSerializer;
					Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for "+derivedDomainClass.Name+"!");
					// Creation is delegated to the derived serializer, because this class's own
					// CreateInstance always throws.
					newElement = derivedTypeSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}

			return newElement;
		}

		/// <summary>
		/// Creates an instance of a domain class based on the given XmlReader and the local name of the current node in it.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="reader">Reader positioned on the opening tag of an instance of the domain class handled by this serializer that should be created.</param>
		/// <param name="partition">The <see cref="Partition"/> of the element being deserialized.</param>
		/// <exception cref="NotSupportedException">Always thrown; derived serializers create the concrete relationships.</exception>
		protected override ModelElement CreateInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			Partition partition)
		{
			// Concrete instances are created by the derived serializers that TryCreateInstance
			// dispatches to.
			throw new NotSupportedException();
		}

		/// <summary>Initializes the derived classes lookup table, which is used to instantiate the derived classes based on an element name.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="domainDataDirectory">The <see cref="DomainDataDirectory"/> for the current serialization context.</param>
		/// <remarks>This method uses the directory serializer to find derived classes and map serializers.</remarks>
		private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			// Tag lookups use current-culture string comparison, not ordinal.
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Go over the descendants of this domain class, not including abstract ones
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainRelationship.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			// AllDescendants covers indirect subclasses too, so any level of the hierarchy can be
			// matched by tag.
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					Type implementationClass = derivedDomainClass.ImplementationClass;
					// Abstract classes cannot be instantiated, so they get no entry even if their
					// serializer names a tag.
					if (!implementationClass.IsAbstract)
					{
						// Use the serializer to get the XML tag name
						DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
						if (derivedClassSerializer != null)
						{
							string derivedClassXmlTagName = derivedClassSerializer.XmlTagName;
							// Serializers with no tag name, such as this one, are left out of the
							// table.
							if (!String.IsNullOrEmpty(derivedClassXmlTagName))
							{
								// Dictionary.Add throws on a duplicate key, so two derived classes
								// with the same tag name fail here even without the assert.
								Debug.Assert(!this.derivedClasses.ContainsKey(derivedClassXmlTagName));
								this.derivedClasses.Add(derivedClassXmlTagName, derivedDomainClass);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempts to create a <see cref="Moniker"/> based on the given XmlReader and the local name of the current node in it.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="reader">Reader positioned on the moniker tag.</param>
		/// <param name="sourceRolePlayer">rolePlayer on the other side of the relationship (or null for embedding relationships).</param>
		/// <param name="relDomainClassId">relationship DomainClassId for the moniker being resolved</param>
		/// <param name="partition">The <see cref="Partition"/> of the element being deserialized.</param>
		/// <exception cref="ArgumentNullException">"serializationContext == null" or "reader == null" or "sourceRolePlayer == null" or "partition == null".</exception>
		/// <returns>A <see cref="Moniker"/> to an instance of the domain class handled by this serializer if one can be created. Otherwise, <see langword="null"/> is returned.</returns> 
		public override Moniker TryCreateMonikerInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");

			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");

			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");

			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");

			Moniker newMoniker = null;

			// Same guards as TryCreateInstance: null on failure or when not on an element, and the
			// reader is not moved.
			if (!serializationContext.Result.Failed &&
				!reader.EOF &&
				reader.NodeType == XmlNodeType.Element)
			{
				string elementName = reader.LocalName;

				// Built once and kept until Reset, like derivedClasses.
				if (this.derivedClassMonikers == null) ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);
				Debug.Assert(derivedClassMonikers != null);

				DomainClassInfo derivedDomainClass = null;
				if (derivedClassMonikers.TryGetValue(elementName, out derivedDomainClass) && derivedDomainClass != null)
				{
					DomainRelationshipSerializer derivedTypeSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id) as DomainRelationshipSerializer;
					Debug.Assert(derivedTypeSerializer != null, "Cannot find serializer for "+derivedDomainClass.Name+"!");
					// The relationship id passed in becomes part of the moniker key, so one target
					// id can be resolved differently per relationship.
					newMoniker = derivedTypeSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}

			return newMoniker;
		}

		/// <summary>
		/// Creates a moniker to an instance of the domain class handled by this serializer based on the given XmlReader.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="reader">Reader positioned on the opening tag of the moniker.</param>
		/// <param name="sourceRolePlayer">rolePlayer on the other side of the relationship (or null for embedding relationships).</param>
		/// <param name="relDomainClassId">relationship DomainClassId for the moniker being resolved</param>
		/// <param name="partition">The <see cref="Partition"/> of the element being deserialized.</param>
		/// <returns>A <see cref="Moniker"/> to an instance of the domain class handled by the serializer, or <see langword="null"/> if the moniker key is missing or invalid.</returns> 
		/// <remarks>"reader" is not advanced beyond the opening tag of the node. Nested constructs are not affected.</remarks>
		protected override Moniker CreateMonikerInstance(
			SerializationContext serializationContext,
			XmlReader reader,
			ModelElement sourceRolePlayer,
			Guid relDomainClassId,
			Partition partition)
		{
			// The key is read from the attribute named by MonikerAttributeName, which is virtual,
			// so the derived serializer's name is used.
			string monikerKey = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty key is reported, and null makes the caller skip this child.
			if (String.IsNullOrEmpty(monikerKey))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}
			else
			{
				try
				{
					// Use the canonical form (lower case, with hyphens)
					Guid monikerKeyGuid = new Guid(monikerKey);
					// Normalizes any parsable GUID spelling, for example with braces or without
					// hyphens, to the "D" form of 32 hex digits in groups 8-4-4-4-12. This matches
					// what CalculateQualifiedName writes, so keys compare equal.
					monikerKey = monikerKeyGuid.ToString("D", CultureInfo.CurrentCulture);

					// We have the moniker key, create the moniker and set its properties
					Moniker resultMoniker =
						new Moniker(
							new MonikerKey(monikerKey, relDomainClassId, DomainRelationship.DomainClassId, partition.Store),
							partition.Store);

					// Record the position
					resultMoniker.Location = serializationContext.Location;
					// Line and column are recorded only when the reader supports IXmlLineInfo;
					// otherwise the moniker keeps just the location.
					IXmlLineInfo lineInfo = reader as IXmlLineInfo;
					if (lineInfo != null)
					{
						resultMoniker.Line = lineInfo.LineNumber;
						resultMoniker.Column = lineInfo.LinePosition;
					}

					return resultMoniker;
				}
				catch (FormatException)
				{
					// A key that is not a GUID is reported with its original text, and null is
					// returned instead of throwing.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
					return null;
				}
				catch (OverflowException)
				{
					// Overflow from the Guid constructor is handled the same way as a format
					// error.
					TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerKey);
					return null;
				}
			}
		}

		/// <summary>Initializes the derived classes monikers lookup table, which is used to instantiate the derived classes based on an element name.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the deserialization is taking place.</param>
		/// <param name="domainDataDirectory">The <see cref="DomainDataDirectory"/> for the current serialization context.</param>
		/// <remarks>This method uses the directory serializer to find derived classes and map serializers.</remarks>
		private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			// Same construction as the instance table, except that abstract classes are kept,
			// since a moniker can refer to one.
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);

			// Go over the descendants of this domain class
			DomainClassInfo domainClassInfo = domainDataDirectory.GetDomainClass(DomainRelationship.DomainClassId);
			Debug.Assert(domainClassInfo != null, "Cannot find DomainClassInfo for ModelRoot!");
			ReadOnlyCollection<DomainClassInfo> derivedDomainClasses = domainClassInfo.AllDescendants;
			if (derivedDomainClasses != null)
			{
				foreach (DomainClassInfo derivedDomainClass in derivedDomainClasses)
				{
					// Use the serializer to get the XML tag name
					DomainClassXmlSerializer derivedClassSerializer = serializationContext.Directory.GetSerializer(derivedDomainClass.Id);
					if (derivedClassSerializer != null)
					{
						string derivedMonikerXmlTagName = derivedClassSerializer.MonikerTagName;
						// Only serializers that declare a moniker tag can be matched; empty names
						// are skipped.
						if (!String.IsNullOrEmpty(derivedMonikerXmlTagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(derivedMonikerXmlTagName));
							// A duplicate moniker tag name throws here, as in the instance table.
							this.derivedClassMonikers.Add(derivedMonikerXmlTagName, derivedDomainClass);
						}
					}
				}
			}
		}
	}

	#endregion

	#region XML Serialization

	public partial class DomainRelationshipSerializer
	{
		/// <summary>
		/// Writes a "simplified form" reference to a ModelElement. Relationships cannot be referenced by moniker, so an error is reported.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the serialization is taking place.</param>
		/// <param name="element">ModelElement that is referenced.</param>
		/// <param name="writer">XmlWriter that receives the serialized data.</param>
		/// <param name="sourceRolePlayer">rolePlayer on the other side of the relationship (or null for embedding relationships).</param>
		/// <param name="relSerializer">serializer of the relationship that holds the reference.</param>
		public override void WriteMoniker(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			ModelElement sourceRolePlayer,
			DomainRelationshipXmlSerializer relSerializer)
		{
			// No XML is written; the error goes to the serialization result instead.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DomainRelationship");
		}

		/// <summary>
		/// Serializes an instance of the domain class handled by this serializer to an XML writer.
		/// </summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the serialization is taking place.</param>
		/// <param name="element"><see cref="ModelElement"/> part of <see cref="DomainModel"/> being serialized.</param>
		/// <param name="writer">XmlWriter that receives the serialized data.</param>
		/// <param name="rootElementSettings">The <see cref="RootElementSettings"/> for the current serialization context.</param>
		/// <exception cref="NotSupportedException">Always thrown; derived serializers write the concrete relationships.</exception>
		public override void Write(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer,
			RootElementSettings rootElementSettings)
		{
			// Concrete relationships are written by derived serializers.
			throw new NotSupportedException();
		}

		/// <summary>Writes an element's properties in its serialized form as XML attributes on its parent element's XML output.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the serialization is taking place.</param>
		/// <param name="element"><see cref="ModelElement"/> part of <see cref="DomainModel"/> being serialized.</param>
		/// <param name="writer">XmlWriter that receives the serialized data.</param>
		/// <remarks>Derived classes override this methods to output the properties on the opening tag of the XML element represented by "element."</remarks>
		protected override void WritePropertiesAsAttributes(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer)
		{
			#region Call base method
			base.WritePropertiesAsAttributes(serializationContext, element, writer);
			#endregion

			DomainRelationship relationship = element as DomainRelationship;
			Debug.Assert(relationship != null, "Expecting an instance of DomainRelationship");


			// Each attribute is written only while the result has not failed; GetString can itself
			// record a failure.
			if (!serializationContext.Result.Failed)
			{
				TrackingEnum isNameTrackingVal = relationship.IsNameTracking;
				String isNameTrackingValString = SerializationUtilities.GetString(serializationContext, isNameTrackingVal);
				if (!serializationContext.Result.Failed)
				{
					// Compared ordinally, so only the exact string "True" counts as the default
					// and is omitted. Any other spelling is always written.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(isNameTrackingValString, "True") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "isNameTracking", isNameTrackingValString);
					}
				}
			}


			if (!serializationContext.Result.Failed)
			{
				bool allowsDuplicatesVal = relationship.AllowsDuplicates;
				String allowsDuplicatesValString = SerializationUtilities.GetString(serializationContext, allowsDuplicatesVal);
				if (!serializationContext.Result.Failed)
				{
					// With allowsDuplicates false and WriteOptionalPropertiesWithDefaultValue off,
					// no attribute is written; reading that back leaves the property at its
					// initial value.
					if (serializationContext.WriteOptionalPropertiesWithDefaultValue || String.CompareOrdinal(allowsDuplicatesValString, "false") != 0)
					{
						LanguageDSLSerializationHelper.Instance.WriteAttributeString(serializationContext, element, writer, "allowsDuplicates", allowsDuplicatesValString);
					}
				}
			}
		}

		/// <summary>Writes an element's properties in its serialized form as XML elements on its parent element's XML output.</summary>
		/// <param name="serializationContext"><see cref="SerializationContext"/> in which the serialization is taking place.</param>
		/// <param name="element"><see cref="ModelElement"/> part of <see cref="DomainModel"/> being serialized.</param>
		/// <param name="writer">XmlWriter that receives the serialized data.</param>
		/// <remarks>Derived classes override this methods to output the properties as child XML tags represented by "element."</remarks>
		protected override void WriteElements(
			SerializationContext serializationContext,
			ModelElement element,
			XmlWriter writer)
		{
			#region Call base method
			base.WriteElements(serializationContext, element, writer);
			#endregion
			#region Check the given instance and WriteOutOf Advanced properties from it

			DomainRelationship instance = element as DomainRelationship;
			Debug.Assert(instance != null, "Expecting an instance of DomainRelationship!");

			// If a failure was recorded earlier, no child elements are written.
			if (!serializationContext.Result.Failed)
				WriteChildElements(serializationContext, instance, writer);

			#endregion
		}

		/// <summary>
		/// Writes the roles, source, target and base relationship links of the element to the given XmlWriter
		/// </summary>
		private static void WriteChildElements(
			SerializationContext serializationContext,
			DomainRelationship element,
			XmlWriter writer)
		{
			// links to Roles
			ReadOnlyCollection<DomainRelationshipHasRoles> linksToRoles = DomainRelationshipHasRoles.GetLinksToRoles(element);

			// The <roles> wrapper appears only when there is at least one link, so an empty
			// collection writes nothing at all.
			if (!serializationContext.Result.Failed && linksToRoles.Count > 0)
			{
				writer.WriteStartElement(DomainRelationshipSerializer.RolesTagName);

				foreach (DomainRelationshipHasRoles linkToRole in linksToRoles)
				{
					// Stops writing more links after a failure, but still closes the wrapper so
					// the start and end tags stay balanced.
					if (serializationContext.Result.Failed) break;
					DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(linkToRole.GetDomainClass().Id);
					Debug.Assert(innerSerializer != null, "Cannot find serializer for "+linkToRole.GetDomainClass().Name+"!");
					// Each link is written by the serializer of its own class, which may be more
					// derived than DomainRelationshipHasRoles.
					innerSerializer.Write(serializationContext, linkToRole, writer);
				}

				writer.WriteEndElement();
			}

			// links to Source
			DomainRelationshipReferencesSource linkToSource = DomainRelationshipReferencesSource.GetLinkToSource(element);

			// Source, target and base relationship each hold at most one link; a null link writes
			// no wrapper.
			if (!serializationContext.Result.Failed && linkToSource != null)
			{
				// Each single link goes inside its own wrapper tag, in the same order the reader
				// expects, though the reader also accepts any order.
				writer.WriteStartElement(DomainRelationshipSerializer.SourceTagName);

				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(linkToSource.GetDomainClass().Id);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for "+linkToSource.GetDomainClass().Name+"!");
				innerSerializer.Write(serializationContext, linkToSource, writer);

				writer.WriteEndElement();
			}

			// links to Target
			DomainRelationshipReferencesTarget linkToTarget = DomainRelationshipReferencesTarget.GetLinkToTarget(element);

			if (!serializationContext.Result.Failed && linkToTarget != null)
			{
				writer.WriteStartElement(DomainRelationshipSerializer.TargetTagName);

				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(linkToTarget.GetDomainClass().Id);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for "+linkToTarget.GetDomainClass().Name+"!");
				innerSerializer.Write(serializationContext, linkToTarget, writer);

				writer.WriteEndElement();
			}

			// links to BaseRelationship
			DomainRelationshipReferencesBaseRelationship linkToBaseRelationship = DomainRelationshipReferencesBaseRelationship.GetLinkToBaseRelationship(element);

			if (!serializationContext.Result.Failed && linkToBaseRelationship != null)
			{
				writer.WriteStartElement(DomainRelationshipSerializer.BaseRelationshipTagName);

				DomainClassXmlSerializer innerSerializer = serializationContext.Directory.GetSerializer(linkToBaseRelationship.GetDomainClass().Id);
				Debug.Assert(innerSerializer != null, "Cannot find serializer for "+linkToBaseRelationship.GetDomainClass().Name+"!");
				innerSerializer.Write(serializationContext, linkToBaseRelationship, writer);

				writer.WriteEndElement();
			}
		}

		#region Helpers

		/// <summary>Calculates the qualified name of the element, which is used when resolving monikers back to their references.</summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/> that provides all available serializers.</param>
		/// <param name="element"><see cref="ModelElement"/> part of <see cref="DomainModel"/> being serialized.</param>
		/// <returns>The element's Id in canonical GUID form.</returns>
		/// <exception cref="ArgumentNullException">"directory == null" or "element == null".</exception>
		public override string CalculateQualifiedName(
			DomainXmlSerializerDirectory directory,
			ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			DomainRelationship relationship = element as DomainRelationship;
			Debug.Assert(relationship != null, "Expecting an instance of DomainRelationship!");

			// The element id in "D" form, for example 8-4-4-4-12 lowercase hex digits, is the key
			// that monikers carry.
			return relationship.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Gets the MonikerQualifier for a given DomainClass
		/// </summary>
		/// <param name="directory"><see cref="DomainXmlSerializerDirectory"/> that provides all available serializers.</param>
		/// <param name="element"><see cref="ModelElement"/> part of <see cref="DomainModel"/> being serialized.</param>
		/// <returns>An empty string; no qualifier is used.</returns>
		/// <exception cref="ArgumentNullException">"directory == null" or "element == null".</exception>
		public override string GetMonikerQualifier(
			DomainXmlSerializerDirectory directory,
			ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");

			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");

			// No qualifier is used, so monikers are identified by the GUID key alone.
			return String.Empty;
		}

		#endregion
	}
	#endregion
}
