namespace Synedor.PDE.LanguageDSL
{
	#region ViewContextReferencesModelContext domain relationship
	/// <summary>
	/// This relationship is a reference and not an embedding: its DomainRelationship attribute does
	/// not set IsEmbedding, and neither role sets PropagatesDelete. Deleting either end therefore
	/// removes only the link, while the element at the other end stays in the model. Both roles are
	/// declared with multiplicity One, which makes the pairing between a view context and a library
	/// model context one-to-one. Through PropagatesCopyToLinkOnly on the ViewContext role, copying
	/// a view context copies the link with it, but not the LibraryModelContext it points to.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("876f2d00-ec5c-4c42-83f0-9e4112f190b2")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationship]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.CLSCompliant(true)]
	public class ViewContextReferencesModelContext : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor
		
		/// <summary>
		/// ViewContextReferencesModelContext relationship's changing constructor
		/// </summary>
		/// <param name="source">Source role player</param>
		/// <param name="target">Target role player</param>
		public ViewContextReferencesModelContext(global::Synedor.PDE.LanguageDSL.ViewContext source, global::Synedor.PDE.LanguageDSL.LibraryModelContext target) : 
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId, target))
		{
		}
		
		/// <summary>
		/// ViewContextReferencesModelContext relationship's constructor
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		public ViewContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.DomainClassId) : null), roleAssignments)
		{
		}
		
		/// <summary>
		/// ViewContextReferencesModelContext relationship's constructor
		/// </summary>
		/// <param name="store">Store where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		/// <param name="propertyAssignments">Property assignments for the new relationship.</param>
		public ViewContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base((store != null ? store.DefaultPartitionForClass(global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// ViewContextReferencesModelContext relationship's partition constructor
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		public ViewContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments) : 
				base(partition, roleAssignments)
		{
		}
		
		/// <summary>
		/// ViewContextReferencesModelContext relationship's partition constructor
		/// </summary>
		/// <param name="partition">Partition where the relationship is to be created.</param>
		/// <param name="roleAssignments">Role assignments for the new relationship.</param>
		/// <param name="propertyAssignments">Property assignments for the new relationship.</param>
		public ViewContextReferencesModelContext(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) : 
				base(partition, roleAssignments, propertyAssignments)
		{
		}
		#endregion
		
		#region Domain Roles
		
		/// <summary>
		/// DomainRole ViewContext, which implements role ModelContext (piece of property defined on ViewContext)
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("8459a243-37ac-45d9-8dc0-78b0821ff0c2")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="ModelContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/ViewContext.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/ViewContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/ViewContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ViewContext ViewContext
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The cast depends on the ViewContext role id being tied to the ViewContext class
				// in the DomainRole attribute above.
				return ((global::Synedor.PDE.LanguageDSL.ViewContext)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Reassigning the source moves the reference to a different view context. Because
				// the roles are one-to-one, the new view context must not already hold a link of
				// its own, or the model ends up with two links from one element.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets ViewContext instance referenced by a particular LibraryModelContext instance.
		/// </summary>
		/// <param name="element">LibraryModelContext instance for which to get ViewContext.</param>
		/// <returns>ViewContext.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.ViewContext GetViewContext(global::Synedor.PDE.LanguageDSL.LibraryModelContext element)
		{
			// The walk starts from the LibraryModelContext end, so the role id passed here is that
			// end's own role. The result is null when no view context refers to the element.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.ViewContext;
		}
		
		/// <summary>
		/// Sets ViewContext instance referenced by a particular LibraryModelContext instance.
		/// </summary>
		/// <param name="element">LibraryModelContext instance for which to set ViewContext.</param>
		/// <param name="newViewContext">ViewContext instance to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetViewContext(global::Synedor.PDE.LanguageDSL.LibraryModelContext element, global::Synedor.PDE.LanguageDSL.ViewContext newViewContext)
		{
			// Setting the view context takes the place of any existing link from this library
			// model context, and passing null removes it. Since the reference is not embedding,
			// the view context that is dropped stays in the model.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId, newViewContext);
		}
		
		/// <summary>
		/// DomainRole LibraryModelContext, which implements role ViewContext (piece of property defined on LibraryModelContext)
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("847f79a8-cd65-44d0-b47a-a9556e397016")]
		[global::Microsoft.VisualStudio.Modeling.DomainRole(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="ViewContext", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/LibraryModelContext.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/LibraryModelContext.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext/LibraryModelContext.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.LibraryModelContext LibraryModelContext
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get
			{
				// The cast depends on the LibraryModelContext role id being tied to the
				// LibraryModelContext class in the DomainRole attribute above.
				return ((global::Synedor.PDE.LanguageDSL.LibraryModelContext)(global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId)));
			}
			[global::System.Diagnostics.DebuggerStepThrough()]
			set
			{
				// Reassigning the target only changes what this view context refers to. The
				// previous library model context and the relationship definitions it embeds are
				// left in place.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Gets LibraryModelContext instance referenced by a particular ViewContext instance.
		/// </summary>
		/// <param name="element">ViewContext instance for which to get LibraryModelContext.</param>
		/// <returns>LibraryModelContext.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.LibraryModelContext GetModelContext(global::Synedor.PDE.LanguageDSL.ViewContext element)
		{
			// The walk starts from the ViewContext end. Null means the view context does not yet
			// refer to any library model context.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId) as global::Synedor.PDE.LanguageDSL.LibraryModelContext;
		}
		
		/// <summary>
		/// Sets LibraryModelContext instance referenced by a particular ViewContext instance.
		/// </summary>
		/// <param name="element">ViewContext instance for which to set LibraryModelContext.</param>
		/// <param name="newLibraryModelContext">LibraryModelContext instance to set.</param>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static void SetModelContext(global::Synedor.PDE.LanguageDSL.ViewContext element, global::Synedor.PDE.LanguageDSL.LibraryModelContext newLibraryModelContext)
		{
			// The role's multiplicity of One means this call takes the place of any existing
			// reference instead of adding a second one.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId, newLibraryModelContext);
		}
		#endregion
		
		#region Helper methods
		
		/// <summary>
		/// Gets ViewContextReferencesModelContext instance referenced by a particular ViewContext instance, if one exists. If more than one exists,
		/// debug builds will emit a warning. Release builds will return and arbitrary instance if more than one exists.
		/// </summary>
		/// <param name="viewContextInstance">ViewContext instance for which to get ViewContextReferencesModelContext.</param>
		/// <returns>ViewContextReferencesModelContext instance referenced by a particular ViewContext instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext GetLinkToModelContext(global::Synedor.PDE.LanguageDSL.ViewContext viewContextInstance)
		{
			// With multiplicity One on this role, a view context is expected to hold at most one
			// such link.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext>(viewContextInstance, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId);
			// This check is compiled only into debug builds. In release builds, the first of
			// several links is returned without any warning.
			global::System.Diagnostics.Debug.Assert(elementLinks.Count <= 1, "Multiplicity of ViewContext not obeyed.");
			// A view context whose link has not been made yet produces null at this point.
			return (elementLinks.Count == 0) ? null : elementLinks[0];
		}
		
		/// <summary>
		/// Gets ViewContextReferencesModelContext instance referenced by a particular LibraryModelContext instance, if one exists. If more than
		/// one exists, debug builds will emit a warning. Release builds will return and arbitrary instance if more than one exists.
		/// </summary>
		/// <param name="libraryModelContextInstance">LibraryModelContext instance for which to get ViewContextReferencesModelContext.</param>
		/// <returns>ViewContextReferencesModelContext instance referenced by a particular LibraryModelContext instance.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext GetLinkToViewContext(global::Synedor.PDE.LanguageDSL.LibraryModelContext libraryModelContextInstance)
		{
			// The target role is also declared One, so this lookup walks from the library model
			// context end and expects zero or one links.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext>(libraryModelContextInstance, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.LibraryModelContextDomainRoleId);
			// The check applies only in debug builds. If more than one view context refers to the
			// same library model context, release builds quietly return the first link found.
			global::System.Diagnostics.Debug.Assert(elementLinks.Count <= 1, "Multiplicity of LibraryModelContext not obeyed.");
			// Null at this point means that no view context refers to this library model context.
			return (elementLinks.Count == 0) ? null : elementLinks[0];
		}
		
		/// <summary>
		/// Gets ReadOnlyCollection&lt;ViewContextReferencesModelContext&gt; instances connecting specific ViewContext and LibraryModelContext
		/// instances.
		/// </summary>
		/// <param name="source">ViewContext instance at one end of ViewContextReferencesModelContext.</param>
		/// <param name="target">LibraryModelContext instance at other end ViewContextReferencesModelContext.</param>
		/// <returns>ReadOnlyCollection&lt;ViewContextReferencesModelContext&gt;.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> GetLinks(global::Synedor.PDE.LanguageDSL.ViewContext source, global::Synedor.PDE.LanguageDSL.LibraryModelContext target)
		{
			// The search scans every link held by the source view context. Under the declared
			// multiplicity that is at most one, so the returned collection normally holds zero or
			// one link.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> elements = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext>();
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext>(source, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext link in elementLinks)
			{
				// A null target throws a NullReferenceException only when the source has a link to
				// compare against. A source with no links skips the loop and returns an empty
				// collection.
				if (target.Equals(link.LibraryModelContext))
				{
					elements.Add(link);
				}
			}
			// The result is a read-only view of a new list. When no link matches, it is empty
			// rather than null.
			return elements.AsReadOnly();
		}
		
		/// <summary>
		/// Gets instance of ViewContextReferencesModelContext relationship linking together specific ViewContext and LibraryModelContext instances.
		/// </summary>
		/// <param name="source">ViewContext instance at one end of ViewContextReferencesModelContext.</param>
		/// <param name="target">LibraryModelContext instance at other end ViewContextReferencesModelContext.</param>
		/// <returns>ViewContextReferencesModelContext instance linking together specific ViewContext and LibraryModelContext instances.</returns>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public static global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext GetLink(global::Synedor.PDE.LanguageDSL.ViewContext source, global::Synedor.PDE.LanguageDSL.LibraryModelContext target)
		{
			// This performs the same scan as GetLinks, but it returns the first matching link
			// rather than all of them.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext> elementLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext>(source, global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext.ViewContextDomainRoleId);
			foreach (global::Synedor.PDE.LanguageDSL.ViewContextReferencesModelContext link in elementLinks)
			{
				// As in GetLinks, a null target throws here only when the source actually holds a
				// link.
				if (target.Equals(link.LibraryModelContext))
				{
					return link;
				}
			}
			// Null means that this view context does not refer to the given library model context.
			return null;
		}
		#endregion
		
		#region Domain Model Ids
		
		/// <summary>
		/// Domain Class Id for ViewContextReferencesModelContext.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x876F2D00, 0xEC5C, 0x4C42, 0x83, 0xF0, 0x9E, 0x41, 0x12, 0xF1, 0x90, 0xB2);
		
		/// <summary>
		/// Domain Role Id for ViewContextReferencesModelContext.ViewContext.
		/// </summary>
		public static readonly global::System.Guid ViewContextDomainRoleId = new global::System.Guid(0x8459A243, 0x37AC, 0x45D9, 0x8D, 0xC0, 0x78, 0xB0, 0x82, 0x1F, 0xF0, 0xC2);
		
		/// <summary>
		/// Domain Role Id for ViewContextReferencesModelContext.LibraryModelContext.
		/// </summary>
		public static readonly global::System.Guid LibraryModelContextDomainRoleId = new global::System.Guid(0x847F79A8, 0xCD65, 0x44D0, 0xB4, 0x7A, 0xA9, 0x55, 0x6E, 0x39, 0x70, 0x16);
		#endregion
	}
	#endregion
}
