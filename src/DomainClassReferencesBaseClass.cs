namespace Synedor.PDE.LanguageDSL
{
	#region DomainClassReferencesBaseClass domain relationship class

	/// <summary>
	/// DomainRelationship DomainClassReferencesBaseClass.
	/// Relates associations between n x {DomainClass -&gt; DomainClass}.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("047e58ed-a0bb-40fe-96a3-a72a154b4f5e")]
	[Microsoft.VisualStudio.Modeling.DomainRelationship]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public class DomainClassReferencesBaseClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain relationship type descriptor

		/// <summary>
		/// DomainClassReferencesBaseClass domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("047e58ed-a0bb-40fe-96a3-a72a154b4f5e");

		/// <summary>
		/// DerivedClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid DerivedClassDomainRoleId = new global::System.Guid("65f85012-b6ff-4caf-ae79-95b32d07aa97");

		/// <summary>
		/// BaseClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid BaseClassDomainRoleId = new global::System.Guid("2b13c053-6711-441c-8d99-8ed4fed19ed5");

		/// <summary>
		/// DomainRelationship DomainClassReferencesBaseClass relates an arbitrary number of
		/// source elements in domain role DerivedClass to an arbitrary number of
		/// target elements in domain role BaseClass.
		/// DomainRelationship DomainClassReferencesBaseClass.
		/// </summary>
		/// <param name="source">DomainClass that plays the role of the source in the relationship.</param>
		/// <param name="target">DomainClass that plays the role of the target in the relationship.</param>
		public DomainClassReferencesBaseClass(global::Synedor.PDE.LanguageDSL.DomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainClassReferencesBaseClass.DerivedClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DomainClassReferencesBaseClass.BaseClassDomainRoleId, target))
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DomainClassReferencesBaseClass.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="store">Store in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		public DomainClassReferencesBaseClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassReferencesBaseClass.DomainClassId) : null, roleAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DomainClassReferencesBaseClass.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="store">Store in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		/// <param name="propertyAssignments">List of PropertyAssignment structures.</param>
		public DomainClassReferencesBaseClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DomainClassReferencesBaseClass.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DomainClassReferencesBaseClass.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="partition">Partition in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		public DomainClassReferencesBaseClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DomainClassReferencesBaseClass.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="partition">Partition in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		/// <param name="propertyAssignments">List of PropertyAssignment structures.</param>
		public DomainClassReferencesBaseClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain Properties

		/// <summary>
		/// InhNodeId domain property Id.
		/// </summary>
		public static readonly global::System.Guid InhNodeIdDomainPropertyId = new global::System.Guid("38e68277-c397-4e3e-afba-51250075b8f6");

		/// <summary>
		/// Domain property InhNodeId.
		/// </summary>
		/// <value>Guid</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("38e68277-c397-4e3e-afba-51250075b8f6")]
		[global::System.ComponentModel.ReadOnly(true)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/InhNodeId.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/InhNodeId.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Guid InhNodeId
		{
			// Returns the field directly, so reads are never routed through the property handler.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.inhNodeIdPropertyStorage;
			}
			// Writes go through the handler so that the store can track the change for undo and
			// raise change notifications.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning the value the property already holds does nothing, because the handler
				// skips unchanged values.
				InhNodeIdPropertyHandler.Instance.SetValue(this, value);
			}
		}
		/// <summary>
		/// The field starts as Guid.Empty until the property is first assigned.
		/// </summary>
		private global::System.Guid inhNodeIdPropertyStorage;
		#region InhNodeIdPropertyHandler
		/// <summary>
		/// The store uses this handler for all reads and writes of InhNodeId by property Id, as in
		/// serialization and undo.
		/// </summary>
		internal sealed class InhNodeIdPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass, global::System.Guid>
		{
			/// <summary>
			/// The constructor is private, so only the single shared Instance below can exist.
			/// </summary>
			private InhNodeIdPropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Must match InhNodeIdDomainPropertyId and the DomainObjectId on InhNodeId, or the
			/// store cannot pair the handler with the property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId { [global::System.Diagnostics.DebuggerStepThrough] get { return DomainClassReferencesBaseClass.InhNodeIdDomainPropertyId; } }

			public sealed override global::System.Guid GetValue(global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.inhNodeIdPropertyStorage;
			}

			/// <summary>
			/// The order matters: ValueChanging runs before the field is written and ValueChanged
			/// runs after it, so listeners see the old value and then the new one.
			/// </summary>
			public sealed override void SetValue(global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass element, global::System.Guid newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Guid oldValue = this.GetValue(element);
				// Equal Guids raise no events and add no change to the store.
				if (newValue != oldValue)
				{
					this.ValueChanging(element, oldValue, newValue);
					element.inhNodeIdPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// This single instance is shared by every element, so the handler must not keep any
			/// state per element.
			/// </summary>
			public static readonly global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.InhNodeIdPropertyHandler Instance = new global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass.InhNodeIdPropertyHandler();
		}
		#endregion

		#endregion
		#region Domain Role Properties

		/// <summary>
		/// Source domain role 'DerivedClass', Fixup is allowed.
		/// </summary>
		/// <value>DomainClass</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("65f85012-b6ff-4caf-ae79-95b32d07aa97")]
		[global::Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/DerivedClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/DerivedClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/DerivedClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="BaseClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/DerivedClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass DerivedClass
		{
			// Reads the derived class, which is the source role player of this link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// If the subject of this property cannot be read, this method will return 'null'.
				return (global::Synedor.PDE.LanguageDSL.DomainClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainClassReferencesBaseClass.DerivedClassDomainRoleId);
			}
			// Changing the source moves the link, so a different class takes this base class.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The source role has multiplicity One; the store, not this setter, enforces that
				// each class has exactly one base link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainClassReferencesBaseClass.DerivedClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for getting the property 'BaseClass'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <returns>DomainClass</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainClass GetBaseClass(global::Synedor.PDE.LanguageDSL.DomainClass element)
		{
			// Follows the source role of element to its base class, and returns null when element
			// has no base link.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DomainClassReferencesBaseClass.DerivedClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DomainClass;
		}

		/// <summary>
		/// Helper method for setting the property 'BaseClass'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <param name="newBaseClass">New value.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetBaseClass(global::Synedor.PDE.LanguageDSL.DomainClass element, global::Synedor.PDE.LanguageDSL.DomainClass newBaseClass)
		{
			// Passing null clears the base class; any other value replaces the existing base link.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DomainClassReferencesBaseClass.DerivedClassDomainRoleId, newBaseClass);
		}

		/// <summary>
		/// Target domain role 'BaseClass', Fixup is allowed.
		/// </summary>
		/// <value>DomainClass</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("2b13c053-6711-441c-8d99-8ed4fed19ed5")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DerivedClasses", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/BaseClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/BaseClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass/BaseClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DomainClass BaseClass
		{
			// Reads the base class, which is the target role player of this link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// If the subject of this property cannot be read, this method will return 'null'.
				return (global::Synedor.PDE.LanguageDSL.DomainClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DomainClassReferencesBaseClass.BaseClassDomainRoleId);
			}
			// Changing the target changes which class is treated as the base, while keeping this
			// link and its InhNodeId.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// This is a reference relationship, not an embedding, so replacing the base class
				// never deletes the old one.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DomainClassReferencesBaseClass.BaseClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for getting the property 'DerivedClasses'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <returns>LinkedElementCollection&lt;DomainClass&gt;</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainClass> GetDerivedClasses(global::Synedor.PDE.LanguageDSL.DomainClass element)
		{
			// Returns a live collection of every class whose base is element; changes made to it
			// create or delete links.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DomainClass>, global::Synedor.PDE.LanguageDSL.DomainClass>(element, DomainClassReferencesBaseClass.BaseClassDomainRoleId);
		}

		#endregion
		#region Link search methods

		/// <summary>
		/// Gets one instance of the <see cref="DomainClassReferencesBaseClass"/> that refers to a given <see cref="DomainClass"/> instance.
		/// </summary>
		/// <param name="derivedClassInstance">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <returns>A references to <see cref="DomainClassReferencesBaseClass"/> or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass GetLinkToBaseClass(global::Synedor.PDE.LanguageDSL.DomainClass derivedClassInstance)
		{
			// The source role multiplicity is One, so at most one link is expected here.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass>(derivedClassInstance, DomainClassReferencesBaseClass.DerivedClassDomainRoleId);
			// The check runs only in debug builds; in release builds the first link wins.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DerivedClass not obeyed.");
			// A class with no base class yields null.
			if (links.Count == 0)
			{
				return null;
			}

			return links[0];
		}

		/// <summary>
		/// Gets all instances of the <see cref="DomainClassReferencesBaseClass"/> that refer to a given <see cref="DomainClass"/> instance.
		/// </summary>
		/// <param name="baseClassInstance">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <returns>A list of references to <see cref="DomainClassReferencesBaseClass"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> GetLinksToDerivedClasses(global::Synedor.PDE.LanguageDSL.DomainClass baseClassInstance)
		{
			// A base class may have any number of derived classes, so this list may be empty.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass>(baseClassInstance, DomainClassReferencesBaseClass.BaseClassDomainRoleId);
		}

		/// <summary>
		/// Gets a list of all instances of the <see cref="DomainClassReferencesBaseClass"/> that refer to a given source and target.
		/// </summary>
		/// <param name="source">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <param name="target">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <returns>A list of references to <see cref="DomainClassReferencesBaseClass"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> GetLinks(global::Synedor.PDE.LanguageDSL.DomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// The result starts empty and is never null, and all duplicate links between the pair
			// are kept.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> result = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass>();
			// The scan goes from the derived side, which has at most one base link, so it stays
			// short.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass>(source, DomainClassReferencesBaseClass.DerivedClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass link in links)
			{
				// target must not be null, because Equals is called on it.
				if (target.Equals(link.BaseClass))
				{
					result.Add(link);
				}
			}

			// The list is returned read-only, so callers cannot add to the matches.
			return result.AsReadOnly();
		}

		/// <summary>
		/// Gets one instance of the <see cref="DomainClassReferencesBaseClass"/> that refers to a given source and target.
		/// </summary>
		/// <param name="source">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <param name="target">Instance of the <see cref="DomainClass"/> to search.</param>
		/// <returns>An instance of <see cref="DomainClassReferencesBaseClass"/> or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass GetLink(global::Synedor.PDE.LanguageDSL.DomainClass source, global::Synedor.PDE.LanguageDSL.DomainClass target)
		{
			// This is the same derived-side scan as GetLinks, but it stops at the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass>(source, DomainClassReferencesBaseClass.DerivedClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DomainClassReferencesBaseClass link in links)
			{
				// target must not be null, because Equals is called on it.
				if (target.Equals(link.BaseClass))
				{
					return link;
				}
			}

			// Returns null when source has no base link or when its base is not target.
			return null;
		}
		#endregion
		#region Utility methods
		#endregion
		#region Custom code
		#endregion
	} // End of 'DomainClassReferencesBaseClass' domain relationship class
	#endregion
}
