// Stand-in for the Visual Studio Modeling SDK (not served by any registry): role navigation over the links of the store and LinkedElementCollection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	public partial class DomainRoleInfo
	{
		/// <summary>The player of the role on the link (null for a placeholder).</summary>
		public static ModelElement GetRolePlayer(ElementLink link, Guid domainRoleId)
		{
			return link.players[link.Store.DomainDataDirectory.GetDomainRole(domainRoleId).Index];
		}

		public static ModelElement GetSourceRolePlayer(ElementLink link) { return link.players[0]; }
		public static ModelElement GetTargetRolePlayer(ElementLink link) { return link.players[1]; }

		/// <summary>Makes newRolePlayer the player of the role on the link; a player of a One/ZeroOne role loses its other links in it.</summary>
		public static void SetRolePlayer(ElementLink link, Guid domainRoleId, ModelElement newRolePlayer)
		{
			DomainRoleInfo role = link.Store.DomainDataDirectory.GetDomainRole(domainRoleId);
			ModelElement old = link.players[role.Index];
			if (old == newRolePlayer) return;
			link.Detach(role);
			if (newRolePlayer != null)
			{
				link.Attach(role, newRolePlayer, -1);
				Claim(newRolePlayer, role, link);
			}
			else
			{
				link.Store.Record(() => link.players[role.Index] = old);
				link.players[role.Index] = null;
			}
			link.Store.RaiseRules<RolePlayerChangeRule>(link, r => r.RolePlayerChanged(new RolePlayerChangedEventArgs(link, role, old, newRolePlayer)));
		}

		/// <summary>The element at the other end of the first link element plays sourceRoleId in, or null.</summary>
		public static ModelElement GetLinkedElement(ModelElement element, Guid sourceRoleId)
		{
			ElementLink link = element.LinksOf(sourceRoleId).FirstOrDefault();
			if (link == null) return null;
			return link.players[1 - element.Store.DomainDataDirectory.GetDomainRole(sourceRoleId).Index];
		}

		/// <summary>
		/// Sets the one element linked to element through sourceRoleId: null deletes the link; otherwise an existing link gets
		/// the new opposite player (a role-player change), or a new link is made.
		/// </summary>
		public static void SetLinkedElement(ModelElement element, Guid sourceRoleId, ModelElement newLinkedElement)
		{
			DomainRoleInfo role = element.Store.DomainDataDirectory.GetDomainRole(sourceRoleId);
			List<ElementLink> links = element.LinksOf(sourceRoleId).ToList();
			if (newLinkedElement == null)
			{
				foreach (ElementLink l in links) l.Delete();
				return;
			}
			if (links.Count > 0)
			{
				foreach (ElementLink l in links.Skip(1)) l.DeleteCore(element);
				SetRolePlayer(links[0], role.OppositeDomainRole.Id, newLinkedElement);
				return;
			}
			CreateLink(element, role, newLinkedElement, -1);
		}

		/// <summary>The links element plays the role in, of type T, in order.</summary>
		public static ReadOnlyCollection<T> GetElementLinks<T>(ModelElement element, Guid domainRoleId) where T : ElementLink
		{
			return element.LinksOf(domainRoleId).OfType<T>().ToList().AsReadOnly();
		}

		public static ReadOnlyCollection<ElementLink> GetElementLinks(ModelElement element, Guid domainRoleId)
		{
			return GetElementLinks<ElementLink>(element, domainRoleId);
		}

		/// <summary>Makes a link of the role's relationship with element in role and opposite in the other role.</summary>
		internal static ElementLink CreateLink(ModelElement element, DomainRoleInfo role, ModelElement opposite, int index)
		{
			RoleAssignment[] roles = { new RoleAssignment(role.Id, element), new RoleAssignment(role.OppositeDomainRole.Id, opposite) };
			ElementLink link = element.Partition.ElementFactory.CreateElementLink(role.DomainRelationship, roles);
			if (index >= 0)
			{
				List<ElementLink> list = element.LinksOf(role.Id);
				int at = list.IndexOf(link);
				if (at >= 0 && at != index && index < list.Count)
				{
					list.RemoveAt(at);
					list.Insert(index, link);
					element.Store.Record(() => { list.Remove(link); list.Insert(at, link); });
				}
			}
			Claim(element, role, link);
			Claim(opposite, role.OppositeDomainRole, link);
			return link;
		}

		/// <summary>A player of a role of multiplicity One or ZeroOne keeps only the given link in it; it is not deleted with the others.</summary>
		internal static void Claim(ModelElement player, DomainRoleInfo role, ElementLink keep)
		{
			if (!role.IsOne) return;
			foreach (ElementLink other in player.LinksOf(role.Id).Where(l => l != keep).ToList())
				other.DeleteCore(player);
		}
	}

	/// <summary>The elements linked to an element through one of its roles, read from and written to the real links.</summary>
	public partial class LinkedElementCollection<T> : IList<T>, IList where T : ModelElement
	{
		public LinkedElementCollection(ModelElement sourceElement, Guid sourceDomainRoleId)
		{
			this.SourceElement = sourceElement;
			this.SourceDomainRole = sourceElement.Store.DomainDataDirectory.GetDomainRole(sourceDomainRoleId);
		}

		public ModelElement SourceElement { get; }
		public DomainRoleInfo SourceDomainRole { get; }

		private List<ElementLink> Links { get { return this.SourceElement.LinksOf(this.SourceDomainRole.Id); } }
		private T Opposite(ElementLink link) { return (T)link.players[1 - this.SourceDomainRole.Index]; }
		private List<T> Items { get { return this.Links.Select(this.Opposite).ToList(); } }

		public int Count { get { return this.Links.Count; } }
		public bool IsReadOnly { get { return false; } }

		/// <summary>Setting an item gives its link the new element as opposite player.</summary>
		public T this[int index]
		{
			get { return this.Opposite(this.Links[index]); }
			set { DomainRoleInfo.SetRolePlayer(this.Links[index], this.SourceDomainRole.OppositeDomainRole.Id, value); }
		}

		public void Add(T item) { DomainRoleInfo.CreateLink(this.SourceElement, this.SourceDomainRole, item, -1); }
		public void Insert(int index, T item) { DomainRoleInfo.CreateLink(this.SourceElement, this.SourceDomainRole, item, index); }

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items.ToList()) this.Add(item);
		}

		/// <summary>Deletes the first link to item (an embedded item goes with it).</summary>
		public bool Remove(T item)
		{
			ElementLink link = this.Links.FirstOrDefault(l => this.Opposite(l) == item);
			if (link == null) return false;
			link.Delete();
			return true;
		}

		public void RemoveAt(int index) { this.Links[index].Delete(); }

		public void Clear()
		{
			foreach (ElementLink link in this.Links.ToList()) link.Delete();
		}

		public int IndexOf(T item) { return this.Items.IndexOf(item); }
		public bool Contains(T item) { return this.Items.Contains(item); }
		public void CopyTo(T[] array, int arrayIndex) { this.Items.CopyTo(array, arrayIndex); }
		public IEnumerator<T> GetEnumerator() { return this.Items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

		object IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
		bool IList.IsFixedSize { get { return false; } }
		int IList.Add(object value) { this.Add((T)value); return this.Count - 1; }
		bool IList.Contains(object value) { return this.Contains(value as T); }
		int IList.IndexOf(object value) { return this.IndexOf(value as T); }
		void IList.Insert(int index, object value) { this.Insert(index, (T)value); }
		void IList.Remove(object value) { this.Remove((T)value); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)this.Items).CopyTo(array, index); }
	}
}
