/*
 * Defines the embedding relationship that joins one View (source role) to one ModelTree (target
 * role) in the modeling store, with multiplicity One on both roles. Each link's View and ModelTree
 * properties read and replace its two ends through DomainRoleInfo, keyed by the two role Guids.
 * The static helpers start from a role player instead: they return the element at the opposite
 * end, the single link itself, or the links to a given target. Copy propagation is set on the View
 * role, and delete propagation on the ModelTree role.
 */
namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;

	/// <summary>
	/// The Guid string in DomainObjectIdAttribute and the DomainClassId field hold the same value
	/// and are meant to stay equal. DomainClassId is also what the Store-based constructors use to
	/// pick the default partition for a new link.
	/// </summary>
	[global::System.CLSCompliant(true)]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwnerAttribute(typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel))]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("7dd20091-a9d4-4224-a113-006f8fe92f54")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainRelationshipAttribute(IsEmbedding=true)]
	public class ViewHasModelTree : global::Microsoft.VisualStudio.Modeling.ElementLink
	{
		
		/// <summary>
		/// Constructor taking source and target role players
		/// This relationship class must be initialized using the same transaction used to create the elements playing each of the roles.
		/// </summary>
		public ViewHasModelTree(global::Synedor.PDE.LanguageDSL.View source, global::Synedor.PDE.LanguageDSL.ModelTree target)
			: 
				base((source != null ? source.Partition : null), new global::Microsoft.VisualStudio.Modeling.RoleAssignment[] {
									new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId, source),
									new global::Microsoft.VisualStudio.Modeling.RoleAssignment(global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId, target)}, null)
		{
		}
		/// <summary>
		/// Constructor taking a Store and RoleAssignments
		/// </summary>
		public ViewHasModelTree(global::Microsoft.VisualStudio.Modeling.Store store, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor taking a Store, RoleAssignments and PropertyAssignments
		/// </summary>
		public ViewHasModelTree(global::Microsoft.VisualStudio.Modeling.Store store, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base((store != null ? store.DefaultPartitionForClass(DomainClassId) : null), roleAssignments, propertyAssignments)
		{
		}
		/// <summary>
		/// Constructor taking a Partition and RoleAssignments
		/// </summary>
		public ViewHasModelTree(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments)
			: 
				base(partition, roleAssignments, null)
		{
		}
		/// <summary>
		/// Constructor taking a Partition, RoleAssignments and PropertyAssignments
		/// </summary>
		public ViewHasModelTree(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.RoleAssignment[] roleAssignments, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: 
				base(partition, roleAssignments, propertyAssignments)
		{
		}


		/// <summary>
		/// DomainClass Id for ViewHasModelTree.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x7dd20091, 0xa9d4, 0x4224, 0xa1, 0x13, 0x00, 0x6f, 0x8f, 0xe9, 0x2f, 0x54);

		#region DomainRole Ids and type-safe wrappers for the ViewHasModelTree association.

		/// <summary>
		/// DomainRole1 Id for ViewHasModelTree.
		/// </summary>
		public static readonly global::System.Guid ViewDomainRoleId = new global::System.Guid(0x6ec00ac0, 0x50d5, 0x4ddc, 0xb5, 0xf4, 0x0e, 0xeb, 0x3c, 0xdf, 0x37, 0x0a);

		/// <summary>
		/// The pseudo property on ViewHasModelTree for role View that implicitly casts and delegates to Role.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Source, PropertyName="ModelTree", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewHasModelTree/View.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("6ec00ac0-50d5-4ddc-b5f4-0eeb3cdf370a")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree/View.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree/View.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.View View
		{
			// DebuggerStepThrough makes the debugger step over this one-line accessor instead of
			// stopping inside it.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// GetRolePlayer returns a plain ModelElement, so it is cast to View here. A direct
				// cast throws on a wrong type, unlike the `as` casts in the static getters.
				return (global::Synedor.PDE.LanguageDSL.View)((global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId)));
			}
			// This setter is also marked to be stepped over by the debugger.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Changes the View end of this existing link in place, keeping the link and its
				// ModelTree end as they are.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets View instances that are linked to the element via instances of the ViewHasModelTree association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.View GetView(global::Synedor.PDE.LanguageDSL.ModelTree element)
		{
			// Starts at the ModelTree role and returns the element at the opposite, View end. The
			// `as` cast turns a null or non-View result into null rather than throwing, so a
			// ModelTree with no link yields null.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId) as global::Synedor.PDE.LanguageDSL.View;
		}
		/// <summary>
		/// Sets the View that is linked to the element via instances of the ViewHasModelTree association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetView(global::Synedor.PDE.LanguageDSL.ModelTree element, global::Synedor.PDE.LanguageDSL.View newView)
		{
			// Works from the ModelTree side with the ModelTree role id, whereas the View property
			// setter works on one existing link object.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId, newView);
		}
		/// <summary>
		/// DomainRole2 Id for ViewHasModelTree.
		/// </summary>
		public static readonly global::System.Guid ModelTreeDomainRoleId = new global::System.Guid(0x74075136, 0x1ed2, 0x4e0a, 0xb6, 0xbe, 0xba, 0x49, 0xa7, 0x79, 0x96, 0x78);

		/// <summary>
		/// The pseudo property on ViewHasModelTree for role ModelTree that implicitly casts and delegates to Role.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainRoleAttribute(global::Microsoft.VisualStudio.Modeling.DomainRoleOrder.Target, PropertyName="View", PropertyDisplayNameKey="Synedor.PDE.LanguageDSL.ViewHasModelTree/ModelTree.PropertyDisplayName", PropagatesCopy=global::Microsoft.VisualStudio.Modeling.PropagatesCopyOption.DoNotPropagateCopy, PropagatesDelete=true, Multiplicity=global::Microsoft.VisualStudio.Modeling.Multiplicity.One)]
		[global::Microsoft.VisualStudio.Modeling.DomainObjectIdAttribute("74075136-1ed2-4e0a-b6be-ba49a7799678")]
		[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree/ModelTree.Description", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResourceAttribute("Synedor.PDE.LanguageDSL.ViewHasModelTree/ModelTree.DisplayName", typeof(global::Synedor.PDE.LanguageDSL.LanguageDSLDomainModel), "Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx")]
		public virtual global::Synedor.PDE.LanguageDSL.ModelTree ModelTree
		{
			// The debugger steps over this getter, as it does for the View accessors.
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The same direct cast as the View getter, here to ModelTree for the target role.
				return (global::Synedor.PDE.LanguageDSL.ModelTree)((global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId)));
			}
			// The debugger also steps over this setter.
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Replaces only the ModelTree end of this link; the View end is untouched.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetRolePlayer(this, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId, value);
			}
		}

		/// <summary>
		/// Gets ModelTree instances that are linked to the element via instances of the ViewHasModelTree association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ModelTree GetModelTree(global::Synedor.PDE.LanguageDSL.View element)
		{
			// The mirror of GetView: it starts at the View role and returns the linked ModelTree,
			// or null when the View has none.
			return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId) as global::Synedor.PDE.LanguageDSL.ModelTree;
		}
		/// <summary>
		/// Sets the ModelTree that is linked to the element via instances of the ViewHasModelTree association.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static void SetModelTree(global::Synedor.PDE.LanguageDSL.View element, global::Synedor.PDE.LanguageDSL.ModelTree newModelTree)
		{
			// Sets the ModelTree for a View by going through the View role, the counterpart of
			// SetView.
			global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(element, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId, newModelTree);
		}

		/// <summary>
		/// Returns a ViewHasModelTree instance for the specified view instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ViewHasModelTree GetLinkToModelTree(global::Synedor.PDE.LanguageDSL.View viewInstance)
		{
			// Collects every ViewHasModelTree link in which viewInstance plays the View role.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasModelTree>(viewInstance, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ViewDomainRoleId);
			// Both roles have multiplicity One, so more than one link means the store holds a
			// broken model. The check runs only in debug builds; a release build goes on and
			// returns the first link.
			Debug.Assert(links.Count <= 1, "Multiplicity of View not obeyed.");
			// A View that has no ModelTree yet gives an empty list.
			if (links.Count == 0)
			{
				// Returns null for the empty case, so callers must test the result before using
				// it.
				return null;
			}
			// Normally the only link; with duplicates in a release build, it is whichever link the
			// store lists first.
			return links[0];
		}
		/// <summary>
		/// Returns a ViewHasModelTree instance for the specified modelTree instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ViewHasModelTree GetLinkToView(global::Synedor.PDE.LanguageDSL.ModelTree modelTreeInstance)
		{
			// The same lookup as GetLinkToModelTree, but it starts from the ModelTree end, using
			// the ModelTree role id.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasModelTree>(modelTreeInstance, global::Synedor.PDE.LanguageDSL.ViewHasModelTree.ModelTreeDomainRoleId);
			// Guards the One multiplicity of the ModelTree role, again only in debug builds.
			Debug.Assert(links.Count <= 1, "Multiplicity of ModelTree not obeyed.");
			// A ModelTree that is not yet embedded in any View gives an empty list.
			if (links.Count == 0)
			{
				// Returns null when the ModelTree has no owning link.
				return null;
			}
			// Returns the single link, or the first one listed if the multiplicity rule was
			// broken.
			return links[0];
		}
		/// <summary>
		/// Returns the existing ViewHasModelTree links connecting the source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::System.Collections.ObjectModel.ReadOnlyCollection<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> GetLinks(global::Synedor.PDE.LanguageDSL.View source, global::Synedor.PDE.LanguageDSL.ModelTree target)
		{
			// A new list is built on each call, so the returned collection does not change as
			// links are later added or removed.
			global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> results = new global::System.Collections.Generic.List<global::Synedor.PDE.LanguageDSL.ViewHasModelTree>();

			// Only the source's links are fetched; the target is then matched against each of
			// them.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasModelTree>(source, ViewDomainRoleId);
			// The loop visits each link in which source plays the View role.
			foreach (global::Synedor.PDE.LanguageDSL.ViewHasModelTree link in links)
			{
				// target must not be null, because Equals is called on it. For example, for a View
				// linked to tree A, target A matches once and any other tree matches none.
				if (target.Equals(link.ModelTree))
				{
					// Matching links are kept in the order the store lists them.
					results.Add(link);
				}
			}
			// Returns an empty read-only collection when nothing matches, never null.
			return results.AsReadOnly();
		}
		/// <summary>
		/// Returns an existing ViewHasModelTree connecting the source and target.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		public static global::Synedor.PDE.LanguageDSL.ViewHasModelTree GetLink(global::Synedor.PDE.LanguageDSL.View source, global::Synedor.PDE.LanguageDSL.ModelTree target)
		{
			// Fetches the same set of links as GetLinks, but stops at the first match instead of
			// collecting them all.
			global::System.Collections.Generic.IList<global::Synedor.PDE.LanguageDSL.ViewHasModelTree> links = global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetElementLinks<global::Synedor.PDE.LanguageDSL.ViewHasModelTree>(source, ViewDomainRoleId);
			// Because of the One multiplicity, this loop sees at most one link in a consistent
			// model.
			foreach (global::Synedor.PDE.LanguageDSL.ViewHasModelTree link in links)
			{
				// Compares the target with each link's ModelTree end; as in GetLinks, target must
				// not be null.
				if (target.Equals(link.ModelTree))
				{
					// Returns at once, so any later duplicate links are never examined.
					return link;
				}
			}
			// Null means the source is not linked to this target, including when it is linked to a
			// different ModelTree.
			return null;
		}
		#endregion
	}
}
