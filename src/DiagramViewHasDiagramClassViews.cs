namespace Synedor.PDE.LanguageDSL
{
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding=true)]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("d50bd683-678e-4527-870e-d70c1ca3ec1f")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::System.CLSCompliant(true)]
	public class DiagramViewHasDiagramClassViews : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain class Id
		
		/// <summary>
		/// DomainClass DiagramViewHasDiagramClassViews, DomainClass Id d50bd683-678e-4527-870e-d70c1ca3ec1f
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xd50bd683, 0x678e, 0x4527, 0x87, 0x0e, 0xd7, 0x0c, 0x1c, 0xa3, 0xec, 0x1f);

		/// <summary>
		/// DiagramViewHasDiagramClassViews domain relationship constructor.
		/// </summary>
		public DiagramViewHasDiagramClassViews(global::Synedor.PDE.LanguageDSL.DiagramView source, global::Synedor.PDE.LanguageDSL.DiagramClassView target)
			: base((source != null) ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId, target))
		{
		}

		/// <summary>
		/// DiagramViewHasDiagramClassViews domain relationship constructor.
		/// </summary>
		public DiagramViewHasDiagramClassViews(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DomainClassId) : null, roleAssignments, null)
		{
		}

		/// <summary>
		/// DiagramViewHasDiagramClassViews domain relationship constructor.
		/// </summary>
		public DiagramViewHasDiagramClassViews(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null) ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DomainClassId) : null, roleAssignments, propertyAssignments)
		{
		}

		/// <summary>
		/// DiagramViewHasDiagramClassViews domain relationship constructor.
		/// </summary>
		public DiagramViewHasDiagramClassViews(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}

		/// <summary>
		/// DiagramViewHasDiagramClassViews domain relationship constructor.
		/// </summary>
		public DiagramViewHasDiagramClassViews(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		#endregion
		#region DiagramViewDomainRole domain role
		
		/// <summary>
		/// DomainRole DiagramView, DomainRole Id 4a97e277-eb76-4821-a839-15bc75d6022c
		/// </summary>
		public static readonly global::System.Guid DiagramViewDomainRoleId = new global::System.Guid(0x4a97e277, 0xeb76, 0x4821, 0xa8, 0x39, 0x15, 0xbc, 0x75, 0xd6, 0x02, 0x2c);

		/// <summary>
		/// Gets the source of the DiagramViewHasDiagramClassViews relationship
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="DiagramClassViews", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramView.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("4a97e277-eb76-4821-a839-15bc75d6022c")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramView DiagramView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::Synedor.PDE.LanguageDSL.DiagramView)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId, value);
			}
		}
		#region Helper methods for DomainRole DiagramView
		
		/// <summary>
		/// Helper method for navigating from DiagramClassView through the linking element DiagramViewHasDiagramClassViews.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramView GetDiagramView(global::Synedor.PDE.LanguageDSL.DiagramClassView element)
		{
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.DiagramView;
		}

		/// <summary>
		/// Setter helper method for domain role DiagramView.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetDiagramView(global::Synedor.PDE.LanguageDSL.DiagramClassView element, global::Synedor.PDE.LanguageDSL.DiagramView newDiagramView)
		{
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element,global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId,newDiagramView);
		}

		/// <summary>
		/// Helper method for obtaining a list of DiagramClassView linking to a DiagramView via 
		/// the DiagramViewHasDiagramClassViews relationship.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClassView> GetDiagramClassViews(global::Synedor.PDE.LanguageDSL.DiagramView element)
		{
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.DiagramClassView>, global::Synedor.PDE.LanguageDSL.DiagramClassView>(element, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
		}

		/// <summary>
		/// Helper method for navigating from DiagramView to the relationship
		/// DiagramViewHasDiagramClassViews.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> GetLinksToDiagramClassViews(global::Synedor.PDE.LanguageDSL.DiagramView diagramViewInstance)
		{
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews>(diagramViewInstance, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
		}
		#endregion //Helper methods
		#endregion
		#region DiagramClassViewDomainRole domain role
		
		/// <summary>
		/// DomainRole DiagramClassView, DomainRole Id 69021cd6-23f9-4537-8fcb-30cf591a6611
		/// </summary>
		public static readonly global::System.Guid DiagramClassViewDomainRoleId = new global::System.Guid(0x69021cd6, 0x23f9, 0x4537, 0x8f, 0xcb, 0x30, 0xcf, 0x59, 0x1a, 0x66, 0x11);

		/// <summary>
		/// Gets the target of the DiagramViewHasDiagramClassViews relationship
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramClassView.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("69021cd6-23f9-4537-8fcb-30cf591a6611")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramClassView.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="DiagramView", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews/DiagramClassView.PropertyDisplayName", PropagatesDelete=true, PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		public virtual global::Synedor.PDE.LanguageDSL.DiagramClassView DiagramClassView
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (global::Synedor.PDE.LanguageDSL.DiagramClassView)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId);
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId, value);
			}
		}
		#region Helper methods for DomainRole DiagramClassView
		
		/// <summary>
		/// Helper method for navigating from DiagramClassView to the relationship
		/// DiagramViewHasDiagramClassViews.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews GetLinkToDiagramView(global::Synedor.PDE.LanguageDSL.DiagramClassView diagramClassViewInstance)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews>(diagramClassViewInstance, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramClassViewDomainRoleId);
			#if DEBUG
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of DiagramClassView not obeyed.");
			#endif
			return links.Count == 0 ? null : links[0];
		}		
		#endregion //Helper methods
		#endregion

		#region Helper methods for the DomainRelationship DiagramViewHasDiagramClassViews

		/// <summary>
		/// Returns a ReadOnlyCollection containing all DiagramViewHasDiagramClassViews links
		/// in which <paramref name="source"/> is the source and
		/// <paramref name="target"/> is the target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> GetLinks(global::Synedor.PDE.LanguageDSL.DiagramView source, global::Synedor.PDE.LanguageDSL.DiagramClassView target)
		{
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> linkList = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews>();
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> candidateLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews>(source, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews link in candidateLinks)
			{
				if (target.Equals(link.DiagramClassView))
				{
					linkList.Add(link);
				}
			}
			return linkList.AsReadOnly();
		}
		/// <summary>
		/// Returns the single DiagramViewHasDiagramClassViews in which the given <paramref name="source"/>
		/// and <paramref name="target"/> participate.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews GetLink(global::Synedor.PDE.LanguageDSL.DiagramView source, global::Synedor.PDE.LanguageDSL.DiagramClassView target)
		{
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews> candidateLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews>(source, global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews.DiagramViewDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.DiagramViewHasDiagramClassViews link in candidateLinks)
			{
				if (target.Equals(link.DiagramClassView))
				{
					return link;
				}
			}
			return null;
		}

		#endregion
	}
}
