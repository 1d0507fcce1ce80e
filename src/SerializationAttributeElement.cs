/*
 * Defines an abstract domain class in the Visual Studio modeling store that adds no properties of
 * its own. Its one added member lists the SerializationClass elements linked to it through
 * SerializationClassReferencesAttributes links, with this element at the child end of each link.
 * Its constructor only forwards the partition and property assignments to SerializationElement.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region Serialization relationship and element hierarchy classes

	/// <summary>
	/// DomainClass SerializationAttributeElement.
	/// Serialization Hierarchy Attribute class.
	/// </summary>
	[DisplayNameResource("Synedor.PDE.LanguageDSL.SerializationAttributeElement.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DescriptionResource("Synedor.PDE.LanguageDSL.SerializationAttributeElement.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[DomainObjectId("78c96b19-33b3-4c04-ae9f-fe024805251b")]
	[CLSCompliant(true)]
	[DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	public abstract partial class SerializationAttributeElement : SerializationElement
	{
		#region Static domain class id and parent roles accessors
		/// <summary>
		/// SerializationAttributeElement domain class id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x78c96b19, 0x33b3, 0x4c04, 0xae, 0x9f, 0xfe, 0x02, 0x48, 0x05, 0x25, 0x1b);
		#endregion
		#region Constructors
		/// <summary>
		/// Constructor.
		/// Used for deserialization and DeepCopy/Rehydrate.
		/// Do not add your own code here.
		/// </summary>
		protected SerializationAttributeElement(Partition partition, PropertyAssignment[] propertyAssignments) : 
				base(partition, propertyAssignments)
		{
			// The body is empty, so the base constructor alone places the element in the partition
			// and applies the property assignments.
			return;
		}
		#endregion

		#region Roles
		/// <summary>
		/// Returns collection wrapper for roles.
		/// </summary>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass> ParentAttributedElements
		{
			// The debugger steps over this getter.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The role id passed is the child role, so the collection holds the
				// SerializationClass elements found at the other end of each link.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.SerializationClass>, global::Synedor.PDE.LanguageDSL.SerializationClass>(global::Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.ChildDomainRoleId);
			}
		}
		#endregion
	}
	#endregion
}
