// Stand-in for the Visual Studio Modeling SDK (not served by any registry): ModelElement, ElementLink and ExtensionElement.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>An element of the store: an id, a domain class, property values and the links it plays roles in.</summary>
	public abstract partial class ModelElement
	{
		/// <summary>Links this element plays a role in, by role id, in order.</summary>
		internal readonly Dictionary<Guid, List<ElementLink>> linksByRole = new Dictionary<Guid, List<ElementLink>>();
		private DomainClassInfo domainClass;
		internal bool initializing;
		internal bool deleting;

		protected ModelElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: this(partition, null, propertyAssignments)
		{
		}

		/// <summary>Applies the assignments (ElementFactory.IdPropertyAssignment gives the Id), puts the element in the store, then reports it added.</summary>
		internal ModelElement(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
		{
			if (partition == null) throw new ArgumentNullException("partition");
			this.Partition = partition;
			this.domainClass = partition.DomainDataDirectory.FindDomainClass(this.GetType());
			if (this.domainClass == null) throw new DomainDataNotFoundException(this.GetType().FullName);
			this.Id = Guid.NewGuid();
			this.initializing = true;
			if (propertyAssignments != null)
			{
				foreach (PropertyAssignment a in propertyAssignments)
				{
					if (a.PropertyId == ElementFactory.IdPropertyAssignment) this.Id = (Guid)a.Value;
					else partition.DomainDataDirectory.GetDomainProperty(a.PropertyId).SetValue(this, a.Value);
				}
			}
			Store store = this.Store;
			store.Record(() => { store.ElementDirectory.Remove(this); this.IsDeleted = true; });
			store.ElementDirectory.Add(this);
			if (roleAssignments != null)
			{
				ElementLink link = (ElementLink)this;
				foreach (RoleAssignment r in roleAssignments)
				{
					// A caller may pass a trailing null assignment after the two role players.
					if (r == null) continue;
					if (r.RolePlayer != null) link.Attach(partition.DomainDataDirectory.GetDomainRole(r.DomainRoleId), r.RolePlayer, -1);
					else if (r.RolePlayerMoniker != null) DomainRoleInfo.SetRolePlayerMoniker(link, r.DomainRoleId, r.RolePlayerMoniker);
				}
			}
			this.initializing = false;
			store.RaiseRules<AddRule>(this, r => r.ElementAdded(new ElementAddedEventArgs(this)));
		}

		public Guid Id { get; private set; }
		public Partition Partition { get; }
		public Store Store { get { return this.Partition.Store; } }
		public bool IsDeleted { get; private set; }
		public bool IsDeleting { get { return this.deleting; } }

		public DomainClassInfo GetDomainClass() { return this.domainClass; }

		internal List<ElementLink> LinksOf(Guid roleId)
		{
			List<ElementLink> list;
			if (!this.linksByRole.TryGetValue(roleId, out list)) this.linksByRole[roleId] = list = new List<ElementLink>();
			return list;
		}

		/// <summary>
		/// Deletes the element: its links go with it, and so do the players of those links' roles that propagate delete
		/// (the embedded children), except along the roles given. The deleting rules of everything that goes fire first,
		/// while the model is still whole; then all of it is removed; then the delete rules fire.
		/// </summary>
		public void Delete(params Guid[] domainRolesToNotPropagate)
		{
			this.DeleteCore(null, domainRolesToNotPropagate);
		}

		/// <summary>Deletes; keep (if any) is a role player that must not be taken along.</summary>
		internal void DeleteCore(ModelElement keep, params Guid[] domainRolesToNotPropagate)
		{
			if (this.IsDeleted || this.deleting) return;
			Store store = this.Store;
			List<ModelElement> doomed = new List<ModelElement>();
			this.Collect(doomed, keep, domainRolesToNotPropagate ?? new Guid[0]);
			try
			{
				foreach (ModelElement e in doomed)
					store.RaiseRules<DeletingRule>(e, r => r.ElementDeleting(new ElementDeletingEventArgs(e)));
				foreach (ModelElement e in doomed)
				{
					// Links a deleting rule made meanwhile go too.
					foreach (ElementLink extra in e.linksByRole.Values.SelectMany(l => l).Where(l => !l.deleting).ToList())
						extra.DeleteCore(null);
					ElementLink link = e as ElementLink;
					if (link != null)
						foreach (DomainRoleInfo role in link.DomainRelationshipInfo.DomainRoles) link.Detach(role);
					store.Record(() => { store.ElementDirectory.Add(e); e.IsDeleted = false; });
					store.ElementDirectory.Remove(e);
					e.IsDeleted = true;
				}
			}
			finally
			{
				foreach (ModelElement e in doomed) e.deleting = false;
			}
			foreach (ModelElement e in doomed)
				store.RaiseRules<DeleteRule>(e, r => r.ElementDeleted(new ElementDeletedEventArgs(e)));
		}

		/// <summary>Gathers this element, its links and what they propagate the delete to.</summary>
		private void Collect(List<ModelElement> doomed, ModelElement keep, Guid[] notPropagated)
		{
			if (this.IsDeleted || this.deleting || this == keep) return;
			this.deleting = true;
			doomed.Add(this);
			foreach (ElementLink link in this.linksByRole.Values.SelectMany(l => l).ToList())
				link.Collect(doomed, keep, notPropagated);
			ElementLink self = this as ElementLink;
			if (self != null)
				foreach (DomainRoleInfo role in self.DomainRelationshipInfo.DomainRoles)
					if (role.PropagatesDelete && self.players[role.Index] != null && !notPropagated.Contains(role.Id))
						self.players[role.Index].Collect(doomed, keep, notPropagated);
		}

		/// <summary>The locks on this element; nothing in this library sets locks, so it is always None.</summary>
		public Immutability.Locks GetLocks() { return Immutability.Locks.None; }

		/// <summary>A live collection of the elements linked to this element through the given role it plays.</summary>
		public TCollection GetRoleCollection<TCollection, TElement>(Guid domainRoleId)
			where TCollection : LinkedElementCollection<TElement>
			where TElement : ModelElement
		{
			return GetRoleCollection<TCollection, TElement>(this, domainRoleId);
		}

		/// <summary>A live collection of the elements linked to element through the given role it plays.</summary>
		public static TCollection GetRoleCollection<TCollection, TElement>(ModelElement element, Guid domainRoleId)
			where TCollection : LinkedElementCollection<TElement>
			where TElement : ModelElement
		{
			return (TCollection)Activator.CreateInstance(typeof(TCollection), element, domainRoleId);
		}

		#region Merge
		/// <summary>Whether the root of a prototype may be merged into this element; by default nothing may.</summary>
		protected internal virtual bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			return false;
		}

		/// <summary>Links a merged element under this one; the domain classes say how.</summary>
		protected internal virtual void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
		}

		/// <summary>Undoes MergeRelate for an element that moves away.</summary>
		protected internal virtual void MergeDisconnect(ModelElement sourceElement)
		{
		}

		/// <summary>The element a prototype dropped on this one is merged into: this one.</summary>
		protected internal virtual ModelElement ChooseMergeTarget(ElementGroupPrototype elementGroupPrototype)
		{
			return this;
		}

		/// <summary>Called on each merged root after it is related.</summary>
		protected internal virtual void MergeConfigure(ElementGroup elementGroup)
		{
		}
		#endregion

		public override string ToString()
		{
			DomainPropertyInfo name = this.domainClass.NameDomainProperty;
			return this.domainClass.Name + (name != null ? " " + name.GetValue(this) : "") + " (" + this.Id + ")";
		}
	}

	/// <summary>A link of a domain relationship between a source and a target role player.</summary>
	public abstract partial class ElementLink : ModelElement
	{
		/// <summary>Source and target role players; kept readable after the link is deleted.</summary>
		internal readonly ModelElement[] players = new ModelElement[2];

		protected ElementLink(Partition partition, params RoleAssignment[] roleAssignments)
			: base(partition, roleAssignments, null)
		{
		}

		protected ElementLink(Partition partition, RoleAssignment[] roleAssignments, PropertyAssignment[] propertyAssignments)
			: base(partition, roleAssignments, propertyAssignments)
		{
		}

		internal DomainRelationshipInfo DomainRelationshipInfo { get { return (DomainRelationshipInfo)this.GetDomainClass(); } }

		/// <summary>The relationship's roles, source first.</summary>
		public IList<DomainRoleInfo> DomainRoles { get { return this.DomainRelationshipInfo.DomainRoles; } }

		/// <summary>Makes player the role player of role (at index in its list of links, -1 = at the end).</summary>
		internal void Attach(DomainRoleInfo role, ModelElement player, int index)
		{
			List<ElementLink> list = player.LinksOf(role.Id);
			if (index < 0 || index > list.Count) index = list.Count;
			ModelElement old = this.players[role.Index];
			this.Store.Record(() => { list.Remove(this); this.players[role.Index] = old; });
			list.Insert(index, this);
			this.players[role.Index] = player;
		}

		/// <summary>Takes the link out of its player's list for role; the player stays readable on the link.</summary>
		internal void Detach(DomainRoleInfo role)
		{
			ModelElement player = this.players[role.Index];
			if (player == null) return;
			List<ElementLink> list = player.LinksOf(role.Id);
			int index = list.IndexOf(this);
			if (index < 0) return;
			this.Store.Record(() => list.Insert(index, this));
			list.RemoveAt(index);
		}
	}

	/// <summary>Base of elements that extend another domain model's elements.</summary>
	public abstract partial class ExtensionElement : ModelElement
	{
		protected ExtensionElement(Partition partition, params PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
}
