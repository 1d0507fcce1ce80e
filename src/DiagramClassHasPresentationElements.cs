namespace Synedor.PDE.LanguageDSL
{
	#region DiagramClassHasPresentationElements domain relationship class

	/// <summary>
	/// DomainRelationship DiagramClassHasPresentationElements.
	/// Relates an association {DiagramClass-&gt; PresentationElementClass}.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectId("f69b2f23-dbc5-4924-ae59-c9b2b71f0584")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding = true)]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	public class DiagramClassHasPresentationElements : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain relationship type descriptor

		/// <summary>
		/// DiagramClassHasPresentationElements domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("f69b2f23-dbc5-4924-ae59-c9b2b71f0584");

		/// <summary>
		/// DiagramClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid DiagramClassDomainRoleId = new global::System.Guid("7400568b-9f1d-488e-89c5-577753005633");

		/// <summary>
		/// PresentationElementClass domain role Id.
		/// </summary>
		public static readonly global::System.Guid PresentationElementClassDomainRoleId = new global::System.Guid("4c55de6d-ac35-413f-9024-f1dbf9bf7bd1");

		/// <summary>
		/// DomainRelationship DiagramClassHasPresentationElements relates an arbitrary number of
		/// source elements in domain role DiagramClass to an arbitrary number of
		/// target elements in domain role PresentationElementClass.
		/// DomainRelationship DiagramClassHasPresentationElements.
		/// </summary>
		/// <param name="source">DiagramClass that plays the role of the source in the relationship.</param>
		/// <param name="target">PresentationElementClass that plays the role of the target in the relationship.</param>
		public DiagramClassHasPresentationElements(global::Synedor.PDE.LanguageDSL.DiagramClass source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DiagramClassHasPresentationElements.DiagramClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId, target))
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DiagramClassHasPresentationElements.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="store">Store in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		public DiagramClassHasPresentationElements(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DiagramClassHasPresentationElements.DomainClassId) : null, roleAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DiagramClassHasPresentationElements.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="store">Store in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		/// <param name="propertyAssignments">List of PropertyAssignment structures.</param>
		public DiagramClassHasPresentationElements(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(store != null ? store.DefaultPartitionForClass(DiagramClassHasPresentationElements.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DiagramClassHasPresentationElements.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="partition">Partition in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		public DiagramClassHasPresentationElements(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments)
		{
		}

		/// <summary>
		/// Generalized constructor for initializing a new DiagramClassHasPresentationElements.
		/// Usually, it is more convenient to use the relationship's native constructor.
		/// </summary>
		/// <param name="partition">Partition in which to create the element.</param>
		/// <param name="roleAssignments">List of RoleAssignment structures.</param>
		/// <param name="propertyAssignments">List of PropertyAssignment structures.</param>
		public DiagramClassHasPresentationElements(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region Domain Properties

		#endregion
		#region Domain Role Properties

		/// <summary>
		/// Source domain role 'DiagramClass', Fixup is allowed.
		/// </summary>
		/// <value>DiagramClass</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("7400568b-9f1d-488e-89c5-577753005633")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="PresentationElements", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/DiagramClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/DiagramClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/DiagramClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClass DiagramClass
		{
			// Reads the link's own source role player by role Id; the cast fails only if a player
			// of another type was assigned through the generalized constructors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// If the subject of this property cannot be read, this method will return 'null'.
				return (global::Synedor.PDE.LanguageDSL.DiagramClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
			}
			// Changing the source role player moves this existing link to another diagram class
			// rather than creating a new link.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The role multiplicity rules are applied by the modeling store, not here, so this
				// setter does no checking of its own.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DiagramClassHasPresentationElements.DiagramClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for getting the property 'DiagramClass'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <returns>DiagramClass</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClass GetDiagramClass(global::Synedor.PDE.LanguageDSL.PresentationElementClass element)
		{
			// Starts from the presentation element and follows its target role to the one diagram
			// class that owns it, or returns null when it has no owner.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramClass;
		}

		/// <summary>
		/// Helper method for setting the property 'DiagramClass'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <param name="newDiagramClass">New value.</param>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramClass(global::Synedor.PDE.LanguageDSL.PresentationElementClass element, global::Synedor.PDE.LanguageDSL.DiagramClass newDiagramClass)
		{
			// Passing null removes the owning link, and any other value replaces it, since the
			// target role allows at most one owner.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId, newDiagramClass);
		}

		/// <summary>
		/// Target domain role 'PresentationElementClass', Fixup is allowed.
		/// </summary>
		/// <value>PresentationElementClass</value>
		[Microsoft.VisualStudio.Modeling.DomainObjectId("4c55de6d-ac35-413f-9024-f1dbf9bf7bd1")]
		[Microsoft.VisualStudio.Modeling.DomainRole(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DiagramClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/PresentationElementClass.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/PresentationElementClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements/PresentationElementClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.PresentationElementClass PresentationElementClass
		{
			// Reads the link's target role player; because the relationship is embedding, this is
			// the element owned by the diagram class.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// If the subject of this property cannot be read, this method will return 'null'.
				return (global::Synedor.PDE.LanguageDSL.PresentationElementClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId);
			}
			// Changing the target moves ownership of this link to a different presentation
			// element.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// The target role propagates delete, so the owned element is deleted together with
				// its embedding link.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Helper method for getting the property 'PresentationElements'.
		/// </summary>
		/// <param name="element">Element instance.</param>
		/// <returns>LinkedElementCollection&lt;PresentationElementClass&gt;</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationElementClass> GetPresentationElements(global::Synedor.PDE.LanguageDSL.DiagramClass element)
		{
			// Returns a live collection keyed on the source role, so adding to it or removing from
			// it creates or deletes embedding links.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.PresentationElementClass>, global::Synedor.PDE.LanguageDSL.PresentationElementClass>(element, DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
		}

		#endregion
		#region Link search methods

		/// <summary>
		/// Gets all instances of the <see cref="DiagramClassHasPresentationElements"/> that refer to a given <see cref="DiagramClass"/> instance.
		/// </summary>
		/// <param name="diagramClassInstance">Instance of the <see cref="DiagramClass"/> to search.</param>
		/// <returns>A list of references to <see cref="DiagramClassHasPresentationElements"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> GetLinksToPresentationElements(global::Synedor.PDE.LanguageDSL.DiagramClass diagramClassInstance)
		{
			// The source role is zero-to-many, so the result may be empty but is never limited to
			// one link.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements>(diagramClassInstance, DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
		}

		/// <summary>
		/// Gets a <see cref="DiagramClassHasPresentationElements"/> that refer to a given <see cref="PresentationElementClass"/> instance.
		/// </summary>
		/// <param name="presentationElementClassInstance">Instance of the <see cref="PresentationElementClass"/> to search.</param>
		/// <returns>A reference to <see cref="DiagramClassHasPresentationElements"/> or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements GetLinkToDiagramClass(global::Synedor.PDE.LanguageDSL.PresentationElementClass presentationElementClassInstance)
		{
			// Each presentation element can have at most one owner, so this list is expected to
			// hold zero or one link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements>(presentationElementClassInstance, DiagramClassHasPresentationElements.PresentationElementClassDomainRoleId);
			// This check runs only in debug builds; in release builds a broken model silently
			// returns the first link.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of PresentationElementClass not obeyed.");
			// An element with no owner yields null rather than an empty list.
			if (links.Count == 0)
			{
				return null;
			}

			return links[0];
		}

		/// <summary>
		/// Gets a list of all instances of the <see cref="DiagramClassHasPresentationElements"/> that refer to a given source and target.
		/// </summary>
		/// <param name="source">Instance of the <see cref="DiagramClass"/> to search.</param>
		/// <param name="target">Instance of the <see cref="PresentationElementClass"/> to search.</param>
		/// <returns>A list of references to <see cref="DiagramClassHasPresentationElements"/>.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> GetLinks(global::Synedor.PDE.LanguageDSL.DiagramClass source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
		{
			// The result is filled by scanning, so it is empty when no link matches, and it is
			// never null.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> result = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements>();
			// The search starts from the source side and then filters on the target, so its cost
			// grows with the number of elements the diagram class owns.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements>(source, DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
			// Duplicate links between the same pair are all kept, in the order the store returns
			// them.
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements link in links)
			{
				// target must not be null, because Equals is called on it and a null target
				// throws.
				if (target.Equals(link.PresentationElementClass))
				{
					result.Add(link);
				}
			}

			// The result is wrapped as read-only so callers cannot change the list that was found.
			return result.AsReadOnly();
		}

		/// <summary>
		/// Gets one instance of the <see cref="DiagramClassHasPresentationElements"/> that refers to a given source and target.
		/// </summary>
		/// <param name="source">Instance of the <see cref="DiagramClass"/> to search.</param>
		/// <param name="target">Instance of the <see cref="PresentationElementClass"/> to search.</param>
		/// <returns>An instance of <see cref="DiagramClassHasPresentationElements"/> or null.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements GetLink(global::Synedor.PDE.LanguageDSL.DiagramClass source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
		{
			// This uses the same source-side scan as GetLinks but stops at the first match.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements>(source, DiagramClassHasPresentationElements.DiagramClassDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramClassHasPresentationElements link in links)
			{
				// target must not be null here either, because Equals is called on it.
				if (target.Equals(link.PresentationElementClass))
				{
					// When duplicates exist, only the first link in store order is returned.
					return link;
				}
			}

			// Returns null both when source owns nothing and when none of its links point to
			// target.
			return null;
		}
		#endregion
		#region Utility methods
		#endregion
		#region Custom code
		#endregion
	} // End of 'DiagramClassHasPresentationElements' domain relationship class
	#endregion
}
