namespace Synedor.PDE.LanguageDSL
{
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute()]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("15b18815-804b-46c8-8e75-82f3507e3bd1")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class DiagramTreeNodeReferencesPresentationElementClass : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// DomainClass DiagramTreeNodeReferencesPresentationElementClass, DomainClass Id 15b18815-804b-46c8-8e75-82f3507e3bd1
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x15b18815, 0x804b, 0x46c8, 0x8e, 0x75, 0x82, 0xf3, 0x50, 0x7e, 0x3b, 0xd1);

		/// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass domain relationship constructor.
		/// </summary>
		public DiagramTreeNodeReferencesPresentationElementClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNode source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
			: base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId, target))
		{
		}

		/// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass domain relationship constructor.
		/// </summary>
		public DiagramTreeNodeReferencesPresentationElementClass(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass domain relationship constructor.
		/// </summary>
		public DiagramTreeNodeReferencesPresentationElementClass(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass domain relationship constructor.
		/// </summary>
		public DiagramTreeNodeReferencesPresentationElementClass(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// DiagramTreeNodeReferencesPresentationElementClass domain relationship constructor.
		/// </summary>
		public DiagramTreeNodeReferencesPresentationElementClass(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region DiagramTreeNodeDomainRole domain role
		
		/// <summary>
		/// DomainRole DiagramTreeNode, DomainRole Id c166be4b-f810-4f28-b86d-d397f9450864
		/// </summary>
		public static readonly global::System.Guid DiagramTreeNodeDomainRoleId = new global::System.Guid(0xc166be4b, 0xf810, 0x4f28, 0xb8, 0x6d, 0xd3, 0x97, 0xf9, 0x45, 0x08, 0x64);

		/// <summary>
		/// Gets the source of the DiagramTreeNodeReferencesPresentationElementClass relationship
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="PresentationElementClass", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/DiagramTreeNode.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/DiagramTreeNode.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("c166be4b-f810-4f28-b86d-d397f9450864")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/DiagramTreeNode.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramTreeNode DiagramTreeNode
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::Synedor.PDE.LanguageDSL.DiagramTreeNode)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId, value);
			}
		}
		#region Helper methods for DomainRole DiagramTreeNode
		
		/// <summary>
		/// Helper method for navigating from PresentationElementClass through the linking element DiagramTreeNodeReferencesPresentationElementClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramTreeNode GetDiagramTreeNode(global::Synedor.PDE.LanguageDSL.PresentationElementClass element)
		{
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramTreeNode;
		}

		/// <summary>
		/// Setter helper method for domain role DiagramTreeNode.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramTreeNode(global::Synedor.PDE.LanguageDSL.PresentationElementClass element, global::Synedor.PDE.LanguageDSL.DiagramTreeNode newDiagramTreeNode)
		{
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId,newDiagramTreeNode);
		}
		#endregion //Helper methods
		#endregion
		#region PresentationElementClassDomainRole domain role
		
		/// <summary>
		/// DomainRole PresentationElementClass, DomainRole Id da37610b-e501-4fee-b47e-e67b7775520d
		/// </summary>
		public static readonly global::System.Guid PresentationElementClassDomainRoleId = new global::System.Guid(0xda37610b, 0xe501, 0x4fee, 0xb4, 0x7e, 0xe6, 0x7b, 0x77, 0x75, 0x52, 0x0d);

		/// <summary>
		/// Gets the target of the DiagramTreeNodeReferencesPresentationElementClass relationship
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("da37610b-e501-4fee-b47e-e67b7775520d")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/PresentationElementClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DiagramTreeNode", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/PresentationElementClass.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne)]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass/PresentationElementClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.PresentationElementClass PresentationElementClass
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::Synedor.PDE.LanguageDSL.PresentationElementClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId, value);
			}
		}
		#region Helper methods for DomainRole PresentationElementClass
		
		/// <summary>
		/// Helper method for navigating from DiagramTreeNode through the linking element DiagramTreeNodeReferencesPresentationElementClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.PresentationElementClass GetPresentationElementClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNode element)
		{
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId) as global::Synedor.PDE.LanguageDSL.PresentationElementClass;
		}

		/// <summary>
		/// Setter helper method for domain role PresentationElementClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetPresentationElementClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNode element, global::Synedor.PDE.LanguageDSL.PresentationElementClass newPresentationElementClass)
		{
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId,newPresentationElementClass);
		}

		/// <summary>
		/// Helper method for navigating from DiagramTreeNode to the relationship
		/// DiagramTreeNodeReferencesPresentationElementClass with multiplicity 0..1.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass GetLinkToPresentationElementClass(global::Synedor.PDE.LanguageDSL.DiagramTreeNode diagramTreeNodeInstance)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass>(diagramTreeNodeInstance, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId);
			#if DEBUG
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramTreeNode not obeyed.");
			#endif
			return links.Count == 0 ? null : links[0];
		}
		
		/// <summary>
		/// Helper method for navigating from PresentationElementClass to the relationship
		/// DiagramTreeNodeReferencesPresentationElementClass with multiplicity 0..1.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass GetLinkToDiagramTreeNode(global::Synedor.PDE.LanguageDSL.PresentationElementClass presentationElementClassInstance)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass>(presentationElementClassInstance, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.PresentationElementClassDomainRoleId);
			#if DEBUG
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of PresentationElementClass not obeyed.");
			#endif
			return links.Count == 0 ? null : links[0];
		}		
		#endregion //Helper methods
		#endregion

		#region Helper methods for the DomainRelationship DiagramTreeNodeReferencesPresentationElementClass

		/// <summary>
		/// Returns a ReadOnlyCollection containing all DiagramTreeNodeReferencesPresentationElementClass links
		/// in which <paramref name="source"/> is the source and
		/// <paramref name="target"/> is the target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> GetLinks(global::Synedor.PDE.LanguageDSL.DiagramTreeNode source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
		{
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> linkList = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass>();
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> candidateLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass>(source, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass link in candidateLinks)
			{
				if (target.Equals(link.PresentationElementClass))
				{
					linkList.Add(link);
				}
			}
			return linkList.AsReadOnly();
		}
		/// <summary>
		/// Returns the single DiagramTreeNodeReferencesPresentationElementClass in which the given <paramref name="source"/>
		/// and <paramref name="target"/> participate.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass GetLink(global::Synedor.PDE.LanguageDSL.DiagramTreeNode source, global::Synedor.PDE.LanguageDSL.PresentationElementClass target)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass> candidateLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass>(source, global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.DiagramTreeNodeDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass link in candidateLinks)
			{
				if (target.Equals(link.PresentationElementClass))
				{
					return link;
				}
			}
			return null;
		}

		#endregion
	}
}
