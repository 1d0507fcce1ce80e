/*
 * Defines a Visual Studio Modeling SDK relationship whose links connect a SerializationClass, in
 * the source role Element, to a SerializationAttributeElement, in the target role Child; both ends
 * allow zero or many links. Every constructor ends in the partition-based base constructor; the
 * Store overloads first choose the store's default partition for DomainClassId. The role
 * properties and static accessors all reach the store through DomainRoleInfo or ModelElement,
 * keyed by the two role GUIDs. GetLinks and GetLink read the source's links and then filter them
 * by the Child end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializationClassReferencesAttributes domain relationship

	/// <summary>
	/// DomainRelationship SerializationClassReferencesAttributes.
	/// </summary>
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
	[CLSCompliant(true)]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
	[DomainObjectId("f3850520-b427-4881-96cd-444e826ff2be")]
	[DomainRelationshipAttribute]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public class SerializationClassReferencesAttributes : ElementLink
	{
		#region Constructor, domain class Id

		/// <summary>
		/// SerializationClassReferencesAttributes link constructor.
		/// </summary>
		public SerializationClassReferencesAttributes(SerializationClass source, SerializationAttributeElement target)
			: this((source != null ? source.Partition : null), new RoleAssignment[] { new RoleAssignment(ElementDomainRoleId, source), new RoleAssignment(ChildDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// SerializationClassReferencesAttributes domain class id.
		/// </summary>
		public static readonly new System.Guid DomainClassId = new System.Guid(0xf3850520, 0xb427, 0x4881, 0x96, 0xcd, 0x44, 0x4e, 0x82, 0x6f, 0xf2, 0xbe);

		/// <summary>
		/// SerializationClassReferencesAttributes domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializationClassReferencesAttributes(Store store, params RoleAssignment[] roleAssignments)
			: 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// SerializationClassReferencesAttributes domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializationClassReferencesAttributes(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializationClassReferencesAttributes domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializationClassReferencesAttributes(Partition partition, params RoleAssignment[] roleAssignments)
			: 
				this(partition, roleAssignments, (PropertyAssignment[])null)
		{
		}

		/// <summary>
		/// SerializationClassReferencesAttributes domain relationship constructor.
		/// </summary>
		[DebuggerStepThrough]
		public SerializationClassReferencesAttributes(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
			base (partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion

		#region Element domain role


		/// <summary>
		/// Element domain role (source role player).
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Element.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[DomainRoleAttribute(DomainRoleOrder.Source, PropertyName = "Attributes", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Element.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DomainObjectId("ce1d4039-86e8-43aa-a1fa-42b775aa693f")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Element.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass Element
		{
			// Reads the link's source end by looking up the player of ElementDomainRoleId and
			// casting it to SerializationClass.
			[DebuggerStepThrough]
			get
			{
				// The cast depends on the role being declared for SerializationClass, so the store
				// only holds players of that type here.
				return (SerializationClass)DomainRoleInfo.GetRolePlayer(this, ElementDomainRoleId);
			}
			// Writes the source end of an existing link, which moves the link to another
			// SerializationClass.
			[DebuggerStepThrough]
			set
			{
				// This changes the store, so, like other Modeling SDK store changes, it needs an
				// open transaction.
				DomainRoleInfo.SetRolePlayer(this, ElementDomainRoleId, value);
			}
		}

		/// <summary>
		/// Element domain role Id.
		/// </summary>
		public static readonly System.Guid ElementDomainRoleId = new System.Guid(0xce1d4039, 0x86e8, 0x43aa, 0xa1, 0xfa, 0x42, 0xb7, 0x75, 0xaa, 0x69, 0x3f);

		/// <summary>
		/// Element collection accessor for domain role Child.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> GetParentAttributedElements(SerializationAttributeElement element)
		{
			// Passing ChildDomainRoleId states which role the given element plays. The call then
			// returns the players on the opposite role, the classes that reference this attribute,
			// as a live collection.
			return ModelElement.GetRoleCollection<LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(element, ChildDomainRoleId);
		}
		#endregion

		#region Child domain role

		/// <summary>
		/// Child domain role (target role player).
		/// </summary>
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Child.Description", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		[DomainRoleAttribute(DomainRoleOrder.Target, PropertyName = "ParentAttributedElements", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Child.PropertyDisplayName", PropagatesCopy = global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DomainObjectId("ccdbf11b-c1ba-47dd-a0be-5095bd86f528")]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes/Child.DisplayName", typeof(LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx" )]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationAttributeElement Child
		{
			// Reads the link's target end in the same way as Element, but keyed by
			// ChildDomainRoleId.
			[DebuggerStepThrough]
			get
			{
				// Returns the attribute element this particular link points to. GetLinks and
				// GetLink compare this value.
				return (SerializationAttributeElement)DomainRoleInfo.GetRolePlayer(this, ChildDomainRoleId);
			}
			// Re-targets the link to another attribute element while its source stays the same.
			[DebuggerStepThrough]
			set
			{
				// This is a store change, so it follows the same transaction rule as the Element
				// setter.
				DomainRoleInfo.SetRolePlayer(this, ChildDomainRoleId, value);
			}
		}

		/// <summary>
		/// Child domain role Id.
		/// </summary>
		public static readonly System.Guid ChildDomainRoleId = new System.Guid(0xccdbf11b, 0xc1ba, 0x47dd, 0xa0, 0xbe, 0x50, 0x95, 0xbd, 0x86, 0xf5, 0x28);

		/// <summary>
		/// Attribute collection accessor for domain role Element.
		/// </summary>
		[DebuggerStepThrough]
		public static LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationAttributeElement> GetAttributes(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// Mirrors GetParentAttributedElements. The class plays ElementDomainRoleId, so the
			// collection holds the attribute elements at the Child end of its links.
			return ModelElement.GetRoleCollection<LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationAttributeElement>, global::Synedor.PDE.LanguageDSL.SerializationAttributeElement>(element, ElementDomainRoleId);
		}


		/// <summary>
		/// Links-to-instance accessor for domain role Element. Returns a sequence of SerializationClassReferencesAttributes links to which the instance is related.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializationClassReferencesAttributes> GetLinksToAttributes(SerializationClass elementInstance)
		{
			// Returns the link objects rather than the attributes, which is useful when a caller
			// needs the link itself, for example to delete it or change one of its ends.
			return DomainRoleInfo.GetElementLinks<SerializationClassReferencesAttributes>(elementInstance, ElementDomainRoleId);
		}


		/// <summary>
		/// Links-to-instance accessor for domain role Child. Returns a sequence of SerializationClassReferencesAttributes links to which the instance is related.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializationClassReferencesAttributes> GetLinksToParentAttributedElements(SerializationAttributeElement childInstance)
		{
			// Returns the links that end at this attribute element, each one owned by some
			// SerializationClass.
			return DomainRoleInfo.GetElementLinks<SerializationClassReferencesAttributes>(childInstance, ChildDomainRoleId);
		}
		#endregion

		#region Cross domain model relationship accessors (Links, Link)
		/// <summary>
		/// SerializationClassReferencesAttributes between SerializationClass and SerializationAttributeElement domain classes. Returns links between the specified source and target.
		/// </summary>
		[DebuggerStepThrough]
		public static ReadOnlyCollection<SerializationClassReferencesAttributes> GetLinks(SerializationClass source, SerializationAttributeElement target)
		{
			// Holds the matches so the method can return an empty read-only collection, not null,
			// when nothing matches.
			List<SerializationClassReferencesAttributes> links = new List<SerializationClassReferencesAttributes>();
			// Starts from the source side only, so the cost grows with the number of links the
			// source has, not with the size of the store.
			global::System.Collections.Generic.IList<SerializationClassReferencesAttributes> allLinks = DomainRoleInfo.GetElementLinks<SerializationClassReferencesAttributes>(source, ElementDomainRoleId);
			// Example: the source has links to attributes A, B and C, and target is B. The loop
			// keeps only the link to B and returns a collection of one. If target were D, the
			// result would be empty.
			foreach (SerializationClassReferencesAttributes link in allLinks)
			{
				// Target must not be null, because Equals is called on it. The comparison uses the
				// target's Equals against each link's Child.
				if (target.Equals(link.Child))
				{
					// Every matching link is added, so more than one link for the same pair would
					// appear here.
					links.Add(link);
				}
			}
			// Wraps the list in a read-only view, so callers cannot add or remove entries.
			return links.AsReadOnly();
		}

		/// <summary>
		/// SerializationClassReferencesAttributes between SerializationClass and SerializationAttributeElement domain classes
		/// Returns the link between the specified source and target, null if a link doesn't exist.
		/// </summary>
		[DebuggerStepThrough]
		public static SerializationClassReferencesAttributes GetLink(SerializationClass source, SerializationAttributeElement target)
		{
			// Uses the same source-side lookup as GetLinks, but stops at the first hit.
			global::System.Collections.Generic.IList<SerializationClassReferencesAttributes> allLinks = DomainRoleInfo.GetElementLinks<SerializationClassReferencesAttributes>(source, ElementDomainRoleId);
			// Keeps the order in which GetElementLinks returns the links, so if several links
			// match, the first one in that order wins.
			foreach (SerializationClassReferencesAttributes link in allLinks)
			{
				// As in GetLinks, a null target fails here, because Equals is called on it.
				if (target.Equals(link.Child))
				{
					// Returns at once without looking at the remaining links.
					return link;
				}
			}
			// Reaching this point means no link from source has target as its Child, which
			// includes the case of a source with no links at all.
			return null;
		}
		#endregion
	}
	#endregion




}
