/*
 * Models a link in the Visual Studio modeling store that ties one SerializedDomainProperty, the
 * source role, to one DomainProperty, the target role, with multiplicity One declared on both
 * ends. The constructors build the link either from its two role players, placing it in the
 * source's partition, or from raw role and property assignments in a given partition or in the
 * store's default partition for this class. The three static GUIDs identify the relationship and
 * its two roles, and every accessor hands one of them to DomainRoleInfo, which does the actual
 * lookup or update in the store. Instance properties read or replace the players of one existing
 * link, while the static helpers start from an element and reach its opposite player or the link
 * itself. The source role's attribute propagates copies to the link and its opposite player, so
 * copying a SerializedDomainProperty carries its DomainProperty along; the target role propagates
 * nothing.
 */
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializedDomainPropertyReferencesDomainProperty domain relationship

	/// <summary>
	/// The SerializedDomainPropertyReferencesDomainProperty domain relationship.
	/// </summary>
	[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("f4fdb6df-79a9-477f-97b3-9ed81c060246")]
	[DslModeling::DomainRelationship()]
	[DslModeling::DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class SerializedDomainPropertyReferencesDomainProperty : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		
		/// <summary>
		/// SerializedDomainPropertyReferencesDomainProperty domain relationship constructor.
		/// </summary>
		public SerializedDomainPropertyReferencesDomainProperty(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty source, global::Synedor.PDE.LanguageDSL.DomainProperty target) : 
				base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] { new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId, target) }, null)
		{
		}
		
		/// <summary>
		/// SerializedDomainPropertyReferencesDomainProperty domain relationship constructor.
		/// </summary>
		public SerializedDomainPropertyReferencesDomainProperty(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainClassId) : null, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// SerializedDomainPropertyReferencesDomainProperty domain relationship constructor.
		/// </summary>
		public SerializedDomainPropertyReferencesDomainProperty(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// SerializedDomainPropertyReferencesDomainProperty domain relationship constructor.
		/// </summary>
		public SerializedDomainPropertyReferencesDomainProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// SerializedDomainPropertyReferencesDomainProperty domain relationship constructor.
		/// </summary>
		public SerializedDomainPropertyReferencesDomainProperty(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// DomainRelationship domain class id.
		/// </summary>
		public static readonly System.Guid DomainClassId = new System.Guid(0xf4fdb6df, 0x79a9, 0x477f, 0x97, 0xb3, 0x9e, 0xd8, 0x1c, 0x06, 0x02, 0x46);
		
		/// <summary>
		/// DomainRole 1 (SerializedDomainProperty) id.
		/// </summary>
		public static readonly System.Guid SerializedDomainPropertyDomainRoleId = new System.Guid(0x7ee09536, 0x675c, 0x40d2, 0xb3, 0x08, 0x5f, 0x82, 0x74, 0xa0, 0x76, 0xf1);
		
		/// <summary>
		/// DomainRole 2 (DomainProperty) id.
		/// </summary>
		public static readonly System.Guid DomainPropertyDomainRoleId = new System.Guid(0x80d922ee, 0xcd4a, 0x4217, 0x9d, 0xc6, 0xd3, 0xad, 0x62, 0x4c, 0x4e, 0x11);
		
		/// <summary>
		/// Gets instances of SerializedDomainProperty which will play the SerializedDomainProperty role.
		/// </summary>
		[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/SerializedDomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/SerializedDomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("7ee09536-675c-40d2-b308-5f8274a076f1")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Source, PropertyName="DomainProperty", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/SerializedDomainProperty.PropertyDisplayName", PropagatesCopy=DslModeling::PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=DslModeling::Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.SerializedDomainProperty SerializedDomainProperty
		{
			// DebuggerStepThrough makes the debugger step over these one-line accessors, so
			// stepping into a caller lands on the caller's next statement instead.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Looks up the player of the source role on this link by role id and uses a direct
				// cast, so a player of another class throws InvalidCastException here, while the
				// static getters use as and yield null.
				return ((global::Synedor.PDE.LanguageDSL.SerializedDomainProperty)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Rebinds the source end of this same link object; the link keeps its Id and its
				// DomainProperty end, only the SerializedDomainProperty it starts from changes.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the instance of SerializedDomainProperty which plays the SerializedDomainProperty role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainProperty GetSerializedDomainProperty(global::Synedor.PDE.LanguageDSL.DomainProperty element)
		{
			// The role id passed is the one the argument itself plays, DomainProperty, and
			// GetLinkedElement returns the element at the opposite end; the as cast turns a player
			// of another class into null.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializedDomainProperty);
		}
		
		/// <summary>
		/// Sets the element which plays the SerializedDomainProperty role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetSerializedDomainProperty(global::Synedor.PDE.LanguageDSL.DomainProperty element, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty newSerializedDomainProperty)
		{
			// As in the getter above, the id names the role of the argument, so this changes which
			// SerializedDomainProperty the given DomainProperty is linked to, not the
			// DomainProperty end.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId, newSerializedDomainProperty);
		}
		
		/// <summary>
		/// Gets instances of DomainProperty which will play the DomainProperty role.
		/// </summary>
		[DslDesign::DisplayNameResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/DomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/DomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("80d922ee-cd4a-4217-9dc6-d3ad624c4e11")]
		[DslModeling::DomainRole(DslModeling::DomainRoleOrder.Target, PropertyName="SerializedDomainProperty", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty/DomainProperty.PropertyDisplayName", PropagatesCopy=DslModeling::PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=DslModeling::Multiplicity.One)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual global::Synedor.PDE.LanguageDSL.DomainProperty DomainProperty
		{
			// Same stepping behaviour as the source-role accessors; the two properties differ only
			// in the role id they pass.
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// Reads the target-role player of this link; a player that is not a DomainProperty
				// makes the direct cast throw.
				return ((global::Synedor.PDE.LanguageDSL.DomainProperty)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Rebinds only the target end, leaving the SerializedDomainProperty end and the
				// link's Id untouched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets the instance of DomainProperty which plays the DomainProperty role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.DomainProperty GetDomainProperty(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
		{
			// Passes the SerializedDomainProperty role id because that is the role the argument
			// plays; the result is the DomainProperty at the other end, or null through the as
			// cast.
			return (global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainProperty);
		}
		
		/// <summary>
		/// Sets the element which plays the DomainProperty role.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetDomainProperty(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, global::Synedor.PDE.LanguageDSL.DomainProperty newDomainProperty)
		{
			// Changes which DomainProperty the given SerializedDomainProperty points at, by way of
			// its own role id.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId, newDomainProperty);
		}
		
		/// <summary>
		/// Gets the DomainRelationship instance of type SerializedDomainPropertyReferencesDomainProperty, playing the role SerializedDomainPropertyReferencesDomainProperty, which is linked to the specified instance 'serializedDomainPropertyInstance'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty GetLinkToDomainProperty(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty serializedDomainPropertyInstance)
		{
			// Collects every link of this relationship type in which the instance plays the source
			// role, rather than only the first, so the count can be checked against the declared
			// multiplicity.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty>(serializedDomainPropertyInstance, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId);
			// Debug.Assert runs only in debug builds; in a release build a second link passes this
			// line and the first one in the list is returned.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of SerializedDomainProperty not obeyed.");
			// No link at all is a normal case, for example a SerializedDomainProperty not yet
			// bound to a DomainProperty, and it yields null instead of throwing.
			if ((links.Count == 0))
			{
				return null;
			}
			else
			{
				// With multiplicity One the list holds at most one link, so index zero is the link
				// itself.
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets the DomainRelationship instance of type SerializedDomainPropertyReferencesDomainProperty, playing the role DomainPropertyReferencesSerializedDomainProperty, which is linked to the specified instance 'domainPropertyInstance'.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty GetLinkToSerializedDomainProperty(global::Synedor.PDE.LanguageDSL.DomainProperty domainPropertyInstance)
		{
			// Mirror of GetLinkToDomainProperty from the target side: the lookup is by the
			// DomainProperty role id, so it finds links where the argument is the target.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty>(domainPropertyInstance, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.DomainPropertyDomainRoleId);
			// Checked only in debug builds, like the source-side assert; a release build returns
			// the first of several links without complaint.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DomainProperty not obeyed.");
			// An unlinked DomainProperty gives an empty list and therefore null.
			if ((links.Count == 0))
			{
				return null;
			}
			else
			{
				// At most one entry is expected, so the first is returned.
				return links[0];
			}
		}
		
		/// <summary>
		/// Gets a read-only collection of SerializedDomainPropertyReferencesDomainProperty links.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> GetLinks(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty source, global::Synedor.PDE.LanguageDSL.DomainProperty target)
		{
			// A fresh list is built on each call and only a read-only wrapper leaves the method,
			// so callers cannot add or remove entries in it.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> returnCollection = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty>();
			// Only the links starting at source are scanned; the target's own links are never
			// queried, so the cost grows with the number of links on the source side.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> linksToSiblings = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty>(source, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId);
			// Multiplicity One is not assumed here: every matching link is kept, so duplicates
			// between the same pair would all appear in the result.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty link in linksToSiblings)
			{
				// target must not be null, since Equals is called on it. Example: if source links
				// to property A only, GetLinks(source, A) returns that one link and
				// GetLinks(source, B) returns an empty collection.
				if (target.Equals(link.DomainProperty))
				{
					// Links whose DomainProperty end is some other element are skipped.
					returnCollection.Add(link);
				}
			}
			// Returns an empty read-only collection, never null, when no link joins the pair.
			return returnCollection.AsReadOnly();
		}
		
		/// <summary>
		/// Gets a specific link from a read-only collection of SerializedDomainPropertyReferencesDomainProperty links.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty GetLink(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty source, global::Synedor.PDE.LanguageDSL.DomainProperty target)
		{
			// Same scan as GetLinks, over the source's links only, but it returns a single link
			// rather than a collection.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty> linksToSiblings = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty>(source, global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty.SerializedDomainPropertyDomainRoleId);
			// Order follows the list from DomainRoleInfo, so with several links to the same target
			// the earliest one in that list wins.
			foreach (global::Synedor.PDE.LanguageDSL.SerializedDomainPropertyReferencesDomainProperty link in linksToSiblings)
			{
				// As in GetLinks, a null target throws here instead of matching nothing.
				if (target.Equals(link.DomainProperty))
				{
					// Returns at the first match without looking at the remaining links.
					return link;
				}
			}
			// Null signals that source has no link to this target, including when source has no
			// links at all.
			return null;
		}
	}
	#endregion
}
