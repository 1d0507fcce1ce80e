#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	#region MappingRelationshipShapeClassReferencesSource

	/// <summary>
	/// This class represents the link between the source <see cref="MappingRelationshipShapeClass"/> and the target <see cref="ReferenceRelationship"/> in the <see cref="LanguageDSLDomainModel"/> domain model.
	/// </summary>
	[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("db980dac-886b-4d2f-a3c1-3f2cd68217bb")]
	[Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute]
	[Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
	[global::System.CLSCompliant(true)]
	public class MappingRelationshipShapeClassReferencesSource : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		#region Constructor, domain properties

		/// <summary>
		/// MappingRelationshipShapeClassReferencesSource domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xdb980dac, 0x886b, 0x4d2f, 0xa3, 0xc1, 0x3f, 0x2c, 0xd6, 0x82, 0x17, 0xbb);
		/// <summary>
		/// MappingRelationshipShapeClassReferencesSource domain role MappingRelationshipShapeClass Id.
		/// </summary>
		public static readonly global::System.Guid MappingRelationshipShapeClassDomainRoleId = new global::System.Guid(0x74fb747f, 0x364a, 0x44b0, 0xac, 0xf4, 0x92, 0xe7, 0x08, 0xe9, 0x55, 0x18);
		/// <summary>
		/// MappingRelationshipShapeClassReferencesSource domain role ReferenceRelationship Id.
		/// </summary>
		public static readonly global::System.Guid ReferenceRelationshipDomainRoleId = new global::System.Guid(0xcb161474, 0xe33a, 0x4ac5, 0x93, 0xbd, 0x80, 0x60, 0x53, 0x90, 0x4e, 0x36);

		/// <summary>
		/// Initializes a new instance of <see cref="MappingRelationshipShapeClassReferencesSource"/> without any <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> or <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/>.
		/// </summary>
		public MappingRelationshipShapeClassReferencesSource(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
			: base(source != null ? source.Partition : null, new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId, source), new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId, target), null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="MappingRelationshipShapeClassReferencesSource"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> but without <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> elements.
		/// </summary>
		/// <param name="store"><see cref="Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MappingRelationshipShapeClassReferencesSource(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="MappingRelationshipShapeClassReferencesSource"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="store"><see cref="Microsoft.VisualStudio.Modeling.Store"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments for the new link.</param>
		public MappingRelationshipShapeClassReferencesSource(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: this((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="MappingRelationshipShapeClassReferencesSource"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		public MappingRelationshipShapeClassReferencesSource(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: this(partition, roleAssignments, null)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="MappingRelationshipShapeClassReferencesSource"/> with the specified <see cref="Microsoft.VisualStudio.Modeling.PropertyAssignment"/> and <see cref="Microsoft.VisualStudio.Modeling.RoleAssignment"/> properties.
		/// </summary>
		/// <param name="partition"><see cref="Microsoft.VisualStudio.Modeling.Partition"/> where the new element is to be created.</param>
		/// <param name="roleAssignments">List of relationship role assignments for the new link.</param>
		/// <param name="propertyAssignments">List of domain property assignments for the new link.</param>
		public MappingRelationshipShapeClassReferencesSource(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}	
		#endregion
		#region Role Instance APIs

		#region MappingRelationshipShapeClass

		/// <summary>
		/// Getter for role MappingRelationshipShapeClass.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/MappingRelationshipShapeClass.Category", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName = "Source", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/MappingRelationshipShapeClass.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkOnly, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroOne), Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("74fb747f-364a-44b0-acf4-92e708e95518")]
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/MappingRelationshipShapeClass.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/MappingRelationshipShapeClass.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass MappingRelationshipShapeClass
		{
			// The getter below returns the shape mapping that owns this reference, read from the
			// link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The link is not embedding. Deleting it does not delete either role player,
				// because neither role propagates delete.
				return (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId);
			}
			// Reassigning this role moves the link to another shape mapping. That mapping must not
			// already have a source link, given the ZeroOne multiplicity.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Copying a shape mapping copies this link only, not the referenced relationship,
				// because the source role propagates copy to the link only. The copy then points
				// at the same relationship.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId, value);
			}
		}

		/// <summary>
		/// Static getter for opposite member Source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ReferenceRelationship GetSource(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass element)
		{
			// The element passed here plays the MappingRelationshipShapeClass role, and the call
			// returns the ReferenceRelationship at the other end. The source role allows zero or
			// one, so a single element or null comes back.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId) as global::Synedor.PDE.LanguageDSL.ReferenceRelationship;
		}

		/// <summary>
		/// Static setter for opposite member Source.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetSource(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass element, global::Synedor.PDE.LanguageDSL.ReferenceRelationship newReferenceRelationship)
		{
			// The source role allows at most one link. Setting a new reference relationship
			// replaces the existing link, and passing null removes it.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId, newReferenceRelationship);
		}

		#endregion

		#region ReferenceRelationship

		/// <summary>
		/// Getter for role ReferenceRelationship.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.DomainRoleAttribute(Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName = "MappingRelationshipShapeClasses", PropertyDisplayNameKey = "Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/ReferenceRelationship.PropertyDisplayName", PropagatesCopy = Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, Multiplicity = Microsoft.VisualStudio.Modeling.Multiplicity.ZeroMany), Microsoft.VisualStudio.Modeling.Design.DescriptionResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/ReferenceRelationship.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("cb161474-e33a-4ac5-93bd-806053904e36")]
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource/ReferenceRelationship.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ReferenceRelationship ReferenceRelationship
		{
			// The getter below returns the referenced relationship, read from the link.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the target role being restricted to ReferenceRelationship.
				return (global::Synedor.PDE.LanguageDSL.ReferenceRelationship)global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId);
			}
			// Setting this role inside a store transaction keeps undo and redo consistent with the
			// model.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Several links may target the same relationship. Changing this one does not
				// affect the others.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId, value);
			}
		}
		
		/// <summary>
		/// Static getter for opposite member MappingRelationshipShapeClasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
		public static global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass> GetMappingRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship element)
		{
			// Many shape mappings may reference the same relationship, since the target role is
			// ZeroMany. The collection lists all of them, and editing it adds or removes links.
			return global::Microsoft.VisualStudio.Modeling.ModelElement.GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass>, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass>(element, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId);
		}
		#endregion
		
		#endregion

		#region LinkedElements accessor methods

		#region MappingRelationshipShapeClassReferencesSourceInstances
		/// <summary>
		/// Gets the linked <see cref="MappingRelationshipShapeClassReferencesSource"/> element for the specified <see cref="MappingRelationshipShapeClass"/> source instance. Returns null if no element is linked.
		/// </summary>
		/// <param name="mappingRelationshipShapeClassInstance">Source <see cref="MappingRelationshipShapeClass"/> instance for which to retrieve the linked <see cref="MappingRelationshipShapeClassReferencesSource"/> element.</param>
		/// <returns><see cref="MappingRelationshipShapeClassReferencesSource"/> element linked to the specified <see cref="MappingRelationshipShapeClass"/> element if a link exists, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource GetLinkToSource(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass mappingRelationshipShapeClassInstance)
		{
			// Queried from the shape mapping's side, so only its own outgoing source link is
			// found.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource>(mappingRelationshipShapeClassInstance, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId);
			// The MappingRelationshipShapeClass role is ZeroOne, so at most one link is expected.
			// The check only runs in debug builds.
			global::System.Diagnostics.Debug.Assert(links.Count <= 1, "Multiplicity of MappingRelationshipShapeClass not obeyed.");
			// Null means the shape mapping has no source relationship set yet.
			return links.Count == 0 ? null : links[0];
		}
	#endregion
	#region MappingRelationshipShapeClassReferencesSourceInstances
		/// <summary>
		/// Gets the list of <see cref="MappingRelationshipShapeClassReferencesSource"/> links for the specified <see cref="ReferenceRelationship"/> target instance.
		/// </summary>
		/// <param name="referenceRelationshipInstance">Target <see cref="ReferenceRelationship"/> instance for which to retrieve the linked <see cref="MappingRelationshipShapeClassReferencesSource"/> elements.</param>
		/// <returns>A list of <see cref="MappingRelationshipShapeClassReferencesSource"/> elements. The returned list is read-only.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> GetLinksToMappingRelationshipShapeClasses(global::Synedor.PDE.LanguageDSL.ReferenceRelationship referenceRelationshipInstance)
		{
			// These are the links from every shape mapping that uses this relationship as its
			// source. The list is read-only and is a snapshot taken at call time.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource>(referenceRelationshipInstance, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.ReferenceRelationshipDomainRoleId);
		}
		#endregion
		#endregion

		#region MappingRelationshipShapeClassReferencesSource links "manager" methods

	#region GetLinks static method
		/// <summary>
		/// Gets the list of <see cref="MappingRelationshipShapeClassReferencesSource"/> links that exist between the specified <see cref="MappingRelationshipShapeClass"/> source instance and <see cref="ReferenceRelationship"/> target instance.
		/// </summary>
		/// <param name="source">Source role <see cref="MappingRelationshipShapeClass"/> instance.</param>
		/// <param name="target">Target role <see cref="ReferenceRelationship"/> instance.</param>
		/// <returns>A list of <see cref="MappingRelationshipShapeClassReferencesSource"/> elements. The returned list is read-only.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> GetLinks(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Starts with a fresh list, so the returned result is independent of later store
			// changes.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> links = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource>();
			// Because the source side allows at most one link, this loop inspects no more than one
			// item when the model is consistent.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource>(source, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId);
			// The loop runs over zero or one links when multiplicity holds.
			foreach (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource link in allLinks)
			{
				// target is dereferenced, so it must be non-null whenever source has a link.
				if (target.Equals(link.ReferenceRelationship))
				{
					// Collected in store order.
					links.Add(link);
				}
			}
			// The result holds zero or one link under the declared multiplicity. A list is
			// returned to keep the same shape as the other GetLinks methods.
			return links.AsReadOnly();
		}

		/// <summary>
		/// Gets the <see cref="MappingRelationshipShapeClassReferencesSource"/> link that exists between the specified <see cref="MappingRelationshipShapeClass"/> source instance and <see cref="ReferenceRelationship"/> target instance.
		/// </summary>
		/// <param name="source">Source role <see cref="MappingRelationshipShapeClass"/> instance.</param>
		/// <param name="target">Target role <see cref="ReferenceRelationship"/> instance.</param>
		/// <returns><see cref="MappingRelationshipShapeClassReferencesSource"/> element if a link found, null otherwise.</returns>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource GetLink(global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClass source, global::Synedor.PDE.LanguageDSL.ReferenceRelationship target)
		{
			// Scans the source's links, which number zero or one, and returns the first whose
			// target matches.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource> allLinks = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource>(source, global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource.MappingRelationshipShapeClassDomainRoleId);
			// The loop runs over zero or one links when multiplicity holds.
			foreach (global::Synedor.PDE.LanguageDSL.MappingRelationshipShapeClassReferencesSource link in allLinks)
			{
				// target must be non-null once source has a link, because Equals is called on it.
				if (target.Equals(link.ReferenceRelationship))
				{
					// Returns the matching link itself, not the relationship.
					return link;
				}
			}
			// Returned when source has no link, or its link points at a different relationship.
			return null;
		}
		#endregion
		
		#endregion
	}
		#endregion // MappingRelationshipShapeClassReferencesSource
	}
#pragma warning restore 1591
