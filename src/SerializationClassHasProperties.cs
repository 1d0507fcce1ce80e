using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region SerializationClassHasProperties domain relationship

	/// <summary>
	/// The SerializationClassHasProperties domain relationship.
	/// </summary>
	[DomainObjectId("418f5cc0-56be-4c93-8270-0725ef7d0558")]
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	[DomainRelationship(IsEmbedding = true)]
	public class SerializationClassHasProperties : ElementLink
	{
		#region Constructor
		/// <summary>
		/// ElementLink factory constructor, for creating new ElementLink instances.
		/// </summary>
		/// <param name="source">Source domain element.</param>
		/// <param name="target">Target domain element.</param>
		public SerializationClassHasProperties(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty target)
			:
				base(source == null ? null : source.Partition, new RoleAssignment[] { new RoleAssignment(SerializationClassDomainRoleId, source), new RoleAssignment(SerializedDomainPropertyDomainRoleId, target) }, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with standard initial properties.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		public SerializationClassHasProperties(Store store, params RoleAssignment[] roleAssignments)
			: 
				base(store == null ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with custom properties.
		/// This constructor also allows setting properties at creation time.
		/// </summary>
		/// <param name="store">Store where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		/// <param name="propertyAssignments">Property values to be set.</param>
		public SerializationClassHasProperties(Store store, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: 
				base(store == null ? null : store.DefaultPartitionForClass(DomainClassId), roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with standard initial properties.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		public SerializationClassHasProperties(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// ElementLink constructor, for creating new ElementLink instances with custom properties.
		/// This constructor also allows setting properties at creation time.
		/// </summary>
		/// <param name="partition">Partition where the instance is to be created.</param>
		/// <param name="roleAssignments">Instances and their roles to be used.</param>
		/// <param name="propertyAssignments">Property values to be set.</param>
		public SerializationClassHasProperties(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion

		#region Properties

		#region SerializationClass

		/// <summary>
        /// DomainRole SerializationClass.
        /// </summary>
		[DomainObjectId("f0dd50f3-281f-45a2-bedb-5e855a477318")]
		[DomainRole(DomainRoleOrder.Source, PropertyName = "Properties", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializationClass.PropertyDisplayName", PropagatesCopy = PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializationClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializationClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual Synedor.PDE.LanguageDSL.SerializationClass SerializationClass
		{
			// DebuggerStepThrough keeps the debugger from stepping into this role accessor.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a direct cast, so a role player of another type throws
				// InvalidCastException. GetSerializationClass below uses "as" and yields null in
				// that case instead.
				return (Synedor.PDE.LanguageDSL.SerializationClass)DomainRoleInfo.GetRolePlayer(this, SerializationClassDomainRoleId);
			}
			// The setter is attributed separately from the getter because the attribute applies to
			// each accessor on its own.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Reassigning the source moves this property under another SerializationClass. The
				// target keeps its single-parent multiplicity.
				DomainRoleInfo.SetRolePlayer(this, SerializationClassDomainRoleId, value);
			}
		}

		/// <summary>
        /// Gets the linked element(s) acting in the SerializationClass role, given a linked element acting in the SerializedDomainProperty role.
        /// </summary>
		/// <param name="element">Linked element acting in the SerializedDomainProperty role.</param>
		/// <returns>Linked element acting in the SerializationClass role.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClass GetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element)
		{
			// This navigates from the child side. Without a parent, or when the parent is of an
			// unexpected type, it yields null through "as".
			return DomainRoleInfo.GetLinkedElement(element, SerializedDomainPropertyDomainRoleId) as global::Synedor.PDE.LanguageDSL.SerializationClass;
		}

		/// <summary>
		/// Sets a new linked element(s) acting in the SerializationClass role.
		/// </summary>
		/// <param name="element">Linked element acting in the SerializedDomainProperty role.</param>
		/// <param name="newSerializationClass">new linked element(s) acting in the SerializationClass role to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty element, global::Synedor.PDE.LanguageDSL.SerializationClass newSerializationClass)
		{
			// The parent is set from the child side through the child role id. Because the child
			// role is single-valued, this replaces any existing parent link rather than adding a
			// second one.
			DomainRoleInfo.SetLinkedElement(element, SerializedDomainPropertyDomainRoleId, newSerializationClass);		}

		#endregion

		#region SerializedDomainProperty

		/// <summary>
        /// DomainRole SerializedDomainProperty.
        /// </summary>
		[DomainObjectId("30dd8c4a-b599-4268-b140-41da77d59082")]
		[DomainRole(DomainRoleOrder.Target, PropertyName = "SerializationClass", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializedDomainProperty.PropertyDisplayName", PropagatesDelete = true, PropagatesCopy = PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializedDomainProperty.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationClassHasProperties/SerializedDomainProperty.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual Synedor.PDE.LanguageDSL.SerializedDomainProperty SerializedDomainProperty
		{
			// This accessor is skipped when stepping in the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This is a direct cast. The target role propagates delete, so this element is
				// deleted along with the link. Deleting the owning class therefore removes its
				// properties as well.
				return (Synedor.PDE.LanguageDSL.SerializedDomainProperty)DomainRoleInfo.GetRolePlayer(this, SerializedDomainPropertyDomainRoleId);
			}
			// The setter is skipped when stepping, like the getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Swapping the target rebinds this link to another property. A property already
				// held by another link would break the multiplicity One rule.
				DomainRoleInfo.SetRolePlayer(this, SerializedDomainPropertyDomainRoleId, value);
			}
		}

		/// <summary>
        /// Gets the linked element(s) acting in the SerializedDomainProperty role, given a linked element acting in the SerializationClass role.
        /// </summary>
		/// <param name="element">Linked element acting in the SerializationClass role.</param>
		/// <returns>Linked element acting in the SerializedDomainProperty role.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializedDomainProperty> GetProperties(global::Synedor.PDE.LanguageDSL.SerializationClass element)
		{
			// The returned collection is live and tied to the element. Adding to it or removing
			// from it creates or deletes SerializationClassHasProperties links in the store.
			return ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<SerializedDomainProperty>, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty>(element, SerializationClassDomainRoleId);
		}

		#endregion

		#endregion

		#region Collection getters

		/// <summary>
		/// Gets the collection of SerializationClassHasProperties instances where SerializationClassHasProperties.SerializationClass refers to the given Synedor.PDE.LanguageDSL.SerializationClass instance.
		/// </summary>
		/// <param name="serializationClassInstance">The SerializationClass instance.</param>
		/// <returns>The list of links where SerializationClass refers to the given instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties> GetLinksToProperties(global::Synedor.PDE.LanguageDSL.SerializationClass serializationClassInstance)
		{
			// This lists the links, not the properties, from the owning class side. Use it when
			// link-level data or deletion of a link is needed.
			return DomainRoleInfo.GetElementLinks<SerializationClassHasProperties>(serializationClassInstance, SerializationClassDomainRoleId);
		}

		/// <summary>
		/// Gets the instance of SerializationClassHasProperties where SerializationClassHasProperties.SerializedDomainProperty refers to the given Synedor.PDE.LanguageDSL.SerializedDomainProperty instance.
		/// </summary>
		/// <param name="serializedDomainPropertyInstance">The SerializedDomainProperty instance.</param>
		/// <returns>The link where SerializedDomainProperty refers to the given instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties GetLinkToSerializationClass(global::Synedor.PDE.LanguageDSL.SerializedDomainProperty serializedDomainPropertyInstance)
		{
			// The lookup goes through the target role id, so it finds the links in which this
			// property is the child.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties> linksToSerializationClass = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties>(serializedDomainPropertyInstance, SerializedDomainPropertyDomainRoleId);
			// Debug.Assert runs only in debug builds. In a release build, if a second link
			// existed, the first one would be returned without warning.
			global::System.Diagnostics.Debug.Assert(linksToSerializationClass.Count <= 1, "Multiplicity of SerializedDomainProperty not obeyed.");
			// The SerializedDomainProperty role has multiplicity One, so a property sits in at
			// most one link. An empty list is still possible, for example before the link is
			// created or after it is deleted, so callers must handle null here.
			if (linksToSerializationClass.Count == 0)
			{
				// A property that is not owned by any class has no link to return.
				return null;
			}
			// Only one link can exist, so index 0 is the parent link.
			return linksToSerializationClass[0];
		}

		/// <summary>
		/// Gets the collection of SerializationClassHasProperties instances that for the given SerializationClass and SerializedDomainProperty instances that are related through SerializationClassHasProperties.
		/// </summary>
		/// <param name="source">SerializationClass instance.</param>
		/// <param name="target">SerializedDomainProperty instance.</param>
		/// <returns>The list of links that match the given instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties> GetLinks(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty target)
		{
			// A fresh list is built on every call. The result is never null: it is empty when the
			// pair is unrelated, and it holds at most one link because the target multiplicity is
			// One.
			global::System.Collections.Generic.List<SerializationClassHasProperties> linksList = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties>();
			// Only the source's own links are scanned, so the cost grows with the number of
			// properties on that class.
			global::System.Collections.Generic.IList<SerializationClassHasProperties> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties>(source, SerializationClassDomainRoleId);
			// The loop walks the source's links, keeping those that point at the given target.
			foreach (SerializationClassHasProperties link in links)
			{
				// The comparison calls target.Equals, so a null target throws
				// NullReferenceException once the source has any link. A null source is passed
				// to GetElementLinks unchecked.
				if (target.Equals(link.SerializedDomainProperty))
				{
					// Every link whose target equals the given property is collected.
					linksList.Add(link);
				}
			}
			// AsReadOnly wraps linksList, and linksList is not kept. Callers get a fixed result
			// that later model changes do not update.
			return linksList.AsReadOnly();
		}

		/// <summary>
		/// Gets the instance of SerializationClassHasProperties for the given SerializationClass and SerializedDomainProperty instances that are related through SerializationClassHasProperties.
		/// </summary>
		/// <param name="source">SerializationClass instance.</param>
		/// <param name="target">SerializedDomainProperty instance.</param>
		/// <returns>The link that matches the given instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties GetLink(global::Synedor.PDE.LanguageDSL.SerializationClass source, global::Synedor.PDE.LanguageDSL.SerializedDomainProperty target)
		{
			// This scans the source's links in store order.
			global::System.Collections.Generic.IList<SerializationClassHasProperties> links = DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.SerializationClassHasProperties>(source, SerializationClassDomainRoleId);
			// The loop walks the source's links until one points at the given target.
			foreach (SerializationClassHasProperties link in links)
			{
				// The scan stops at the first match. A null target throws here before any match is
				// found.
				if (target.Equals(link.SerializedDomainProperty))
				{
					// The first matching link is returned, and the scan stops here.
					return link;
				}
			}
			// Null means the two elements are not linked through this relationship.
			return null;
		}

		#endregion

		#region Role Id Helper Methods

		/// <summary>
        /// DomainRole SerializationClass.
        /// </summary>
		public static readonly global::System.Guid SerializationClassDomainRoleId = new System.Guid(0xf0dd50f3, 0x281f, 0x45a2, 0xbe, 0xdb, 0x5e, 0x85, 0x5a, 0x47, 0x73, 0x18);

		/// <summary>
        /// DomainRole SerializedDomainProperty.
        /// </summary>
		public static readonly global::System.Guid SerializedDomainPropertyDomainRoleId = new System.Guid(0x30dd8c4a, 0xb599, 0x4268, 0xb1, 0x40, 0x41, 0xda, 0x77, 0xd5, 0x90, 0x82);

		#endregion

		#region DomainRelationship Id
		/// <summary>
		/// Domain Relationship SerializationClassHasProperties. 
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new System.Guid(0x418f5cc0, 0x56be, 0x4c93, 0x82, 0x70, 0x07, 0x25, 0xef, 0x7d, 0x05, 0x58);
		#endregion
	}

	#endregion

}