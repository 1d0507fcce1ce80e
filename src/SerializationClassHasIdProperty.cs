/*
 * Defines the embedding link in the DSL Tools modeling store that joins a SerializationClass (the
 * source role) to a SerializedIdProperty (the target role), together with static helpers that read
 * or replace either end and find the link itself. Every lookup goes through DomainRoleInfo and is
 * keyed by one of the two role Guids declared below. Those Guids equal the DomainObjectId values
 * on the matching role properties. Instance properties read or re-point one end of a given link
 * object. The static Get/Set pairs start from a model element and cross the relationship to the
 * element on the other side. The link-finding helpers expect each element to sit in at most one
 * such link, and they check this only with a debug assertion.
 */
#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region SerializationClassHasIdProperty domain class

	/// <summary>
	/// The 'SerializationClassHasIdProperty' domain relationship.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("9d6b1eb9-c9fd-400e-814f-7b404a8cd684")]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.DomainRelationship(IsEmbedding = true)]
	public partial class SerializationClassHasIdProperty : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
				
		/// <summary>
		/// SerializationClassHasIdProperty domain relationship constructor.
		/// </summary>
		public SerializationClassHasIdProperty(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedIdProperty target)
			: base((source != null) ? ((global::Microsoft.VisualStudio.Modeling.ModelElement)source).Partition :  null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId, (global::Microsoft.VisualStudio.Modeling.ModelElement)source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId, (global::Microsoft.VisualStudio.Modeling.ModelElement)target) }, null)
		{
		}
				
		/// <summary>
		/// SerializationClassHasIdProperty domain relationship constructor.
		/// </summary>
		public SerializationClassHasIdProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.DomainClassId) :  null, roleAssignments, null)
		{		}

		/// <summary>
		/// SerializationClassHasIdProperty domain relationship constructor.
		/// </summary>
		public SerializationClassHasIdProperty(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.DomainClassId) :  null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// SerializationClassHasIdProperty domain relationship constructor.
		/// </summary>
		public SerializationClassHasIdProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{		}

		/// <summary>
		/// SerializationClassHasIdProperty domain relationship constructor.
		/// </summary>
		public SerializationClassHasIdProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion


		#region Domain Properties

		#region SerializationClassDomainRoleId Domain Role
		/// <summary>
		/// SerializationClassDomainRole DomainRoleId.
		/// </summary>
		public static readonly global::System.Guid SerializationClassDomainRoleId = new global::System.Guid(0xed4d4b8fU, 0xad48, 0x4664, 0xa5, 0x19, 0x86, 0xa7, 0x10, 0x4e, 0xce, 0xc6);
		#endregion
		#region SerializedIdPropertyDomainRoleId Domain Role
		/// <summary>
		/// SerializedIdPropertyDomainRole DomainRoleId.
		/// </summary>
		public static readonly global::System.Guid SerializedIdPropertyDomainRoleId = new global::System.Guid(0xe071cbb3U, 0x4070, 0x4901, 0x80, 0x38, 0x29, 0x93, 0x71, 0xf0, 0x10, 0xd4);
		#endregion
		
		#region SerializationClass
		/// <summary>
		/// Domain Role 'SerializationClass'.
		/// </summary>
		/// <value>This domain role has to be implemented by the SerializationClassHasIdProperty relationship's source domain element.</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializationClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializationClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "IdProperty", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializationClass.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("ed4d4b8f-ad48-4664-a519-86a7104ecec6")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			// DebuggerStepThrough makes the debugger step over this accessor rather than into it.
			// The same attribute marks every accessor and static helper in this class, so
			// breakpoints must be placed inside DomainRoleInfo calls or in callers.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns the element that plays the source role of this particular
				// link, typed as ModelElement. The direct cast throws InvalidCastException if that
				// element is not a SerializationClass, whereas the static GetSerializationClass
				// below uses as and yields null instead.
				return (global::Synedor.PDE.LanguageDSL.SerializationClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// SetRolePlayer moves the source end of this existing link object to value. The
				// link itself stays, and only the SerializationClass it hangs from changes. This
				// differs from SetSerializationClass, which starts from the id-property element
				// and not from a link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the 'SerializationClass' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClass GetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element)
		{
			// Navigates from the target side. It asks DomainRoleInfo for the element linked to
			// element through the SerializedIdProperty role id, which is the SerializationClass at
			// the other end. The as cast turns a result of any other type into null rather than
			// throwing.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
		}
		
		/// <summary>
		/// Sets the 'SerializationClass' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedIdProperty element, global::Synedor.PDE.LanguageDSL.SerializationClass newSerializationClass)
		{
			// Works from the SerializedIdProperty element and not from a link object. The role id
			// passed here is the element's own (target) role, so newSerializationClass becomes the
			// element at the opposite, source end.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId, newSerializationClass);
		}
		
		#endregion
		
		#region SerializedIdProperty
		/// <summary>
		/// Domain Role 'SerializedIdProperty'.
		/// </summary>
		/// <value>This domain role has to be implemented by the SerializationClassHasIdProperty relationship's target domain element.</value>
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializedIdProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializedIdProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "SerializationClass", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty/SerializedIdProperty.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.DomainObjectId("e071cbb3-4070-4901-8038-299371f010d4")]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedIdProperty SerializedIdProperty
		{
			// Same debugger behaviour as the source-role accessor: the getter and setter of the
			// target role are stepped over.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Reads the target end of this link. The direct cast throws if the role player is
				// not a SerializedIdProperty, so callers that may hold links of a derived or
				// unexpected shape should prefer GetIdProperty.
				return (global::Synedor.PDE.LanguageDSL.SerializedIdProperty)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Re-points the target end of this link at value. Because the target role carries
				// PropagatesDelete and the relationship is embedding, which element sits here
				// decides what is removed along with the link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the 'SerializedIdProperty' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializedIdProperty GetIdProperty(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// Starts from a SerializationClass and follows its source role id to the embedded
			// SerializedIdProperty. The result is null when the as cast fails, so a class without
			// an id property is seen as null by callers.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedIdProperty;
		}
		
		/// <summary>
		/// Sets the 'SerializedIdProperty' domain role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetIdProperty(global::Synedor.PDE.LanguageDSL.SerializationClass element, global::Synedor.PDE.LanguageDSL.SerializedIdProperty newSerializedIdProperty)
		{
			// Keyed by the SerializationClass role id, so newSerializedIdProperty is placed at the
			// target end of the link that starts at element.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId, newSerializedIdProperty);
		}
		
		#endregion
		#endregion
		
		#region Domain model reflection
		
		#region DomainClassId
		/// <summary>
		/// SerializationClassHasIdProperty domain class id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x9d6b1eb9U, 0xc9fd, 0x400e, 0x81, 0x4f, 0x7b, 0x40, 0x4a, 0x8c, 0xd6, 0x84);
		#endregion
		
		#region SerializationClassDomainRole
		#region Domain Property Accessor Helpers
		/// <summary>
		/// Gets the SerializationClassHasIdProperty link from the specified SerializationClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty GetLinkToIdProperty(global::Synedor.PDE.LanguageDSL.SerializationClass serializationClassInstance)
		{
			// GetElementLinks collects the SerializationClassHasIdProperty links in which
			// serializationClassInstance plays the source role. The list therefore holds link
			// objects, not id-property elements.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty>(serializationClassInstance, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId);
			// Debug.Assert is compiled only into builds that define DEBUG. In other builds a list
			// holding two or more links goes unreported, and the first one is returned below.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializationClass not obeyed.");
			// An empty list means no id property is attached to this class, and callers receive
			// null rather than an exception.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// For example, a class that embeds exactly one id property P gets a one-item list,
				// and the link to P is returned. The cast repeats the list's element type.
				return (global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty)links[0];
			}
		}
		#endregion
		#endregion
		
		
		#region SerializedIdPropertyDomainRole
		#region Domain Property Accessor Helpers
		/// <summary>
		/// Gets the SerializationClassHasIdProperty link to the specified SerializedIdProperty.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty GetLinkToSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedIdProperty serializedIdPropertyInstance)
		{
			// Mirrors GetLinkToIdProperty from the other end. It collects the links in which
			// serializedIdPropertyInstance plays the target role, which is the link to its owning
			// SerializationClass.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty>(serializedIdPropertyInstance, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializedIdPropertyDomainRoleId);
			// As above, this check exists only in DEBUG builds. An id property attached to more
			// than one class would otherwise silently yield its first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedIdProperty not obeyed.");
			// No link means the id property is not embedded in any SerializationClass.
			if (links.Count == 0)
			{
				return null;
			}
			else
			{
				// The single link found, whose SerializationClass property gives the owner.
				return (global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty)links[0];
			}
		}
		#endregion
		#endregion
		
		#region Find Links
		/// <summary>
		/// Gets the SerializationClassHasIdProperty links between the specified source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> GetLinks(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedIdProperty target)
		{
			// localLinks gathers every matching link, so GetLinks reports all links between the
			// pair and not only the first, as GetLink does.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> localLinks = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty>();
			// Only links that start at source are fetched. The target is then matched one link at
			// a time in the loop, so the cost grows with the number of links source has.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> filteredLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty>(source, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty link in filteredLinks)
			{
				// Equals is called on the target argument. A null target therefore throws
				// NullReferenceException as soon as source has at least one link, while with no
				// links the loop never runs and an empty result comes back.
				if (target.Equals(link.SerializedIdProperty))
				{
					// Each link whose target end equals target is kept, in the order
					// GetElementLinks returned them.
					localLinks.Add(link);
				}
			}
			// Returns a read-only wrapper over the list. For example, a source linked to id
			// property P gives one item for GetLinks(source, P) and zero items for any other
			// target.
			return localLinks.AsReadOnly();
		}
		
		/// <summary>
		/// Gets the SerializationClassHasIdProperty link between the specified source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty GetLink(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedIdProperty target)
		{
			// Fetches the same source-side links as GetLinks, but the loop below stops at the
			// first match instead of collecting them all.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty> filteredLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty>(source, global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty.SerializationClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.SerializationClassHasIdProperty link in filteredLinks)
			{
				// Same equality test as in GetLinks, with the same requirement that target be
				// non-null whenever source has links.
				if (target.Equals(link.SerializedIdProperty))
				{
					// The first match ends the search, so any further links to the same target are
					// ignored.
					return link;
				}
			}
			// Reached when no link from source ends at target, including when source has no links
			// at all.
			return null;
		}
		#endregion
		
		#endregion
	}
	
	#endregion
}
#pragma warning restore 1591
