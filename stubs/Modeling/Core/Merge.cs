// Stand-in for the Visual Studio Modeling SDK (not served by any registry): element groups, their prototypes and ElementOperations (merge).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>A set of elements and links of the store, some marked as roots, that can be merged or turned into a prototype.</summary>
	public partial class ElementGroup
	{
		private readonly List<ModelElement> elements = new List<ModelElement>();
		private readonly List<ModelElement> roots = new List<ModelElement>();

		public ElementGroup(Partition partition) { this.Partition = partition; }

		public Partition Partition { get; }
		public ReadOnlyCollection<ModelElement> Elements { get { return this.elements.AsReadOnly(); } }
		public ReadOnlyCollection<ModelElement> RootElements { get { return this.roots.AsReadOnly(); } }

		public void Add(ModelElement element)
		{
			if (!this.elements.Contains(element)) this.elements.Add(element);
		}

		public void MarkAsRoot(ModelElement element)
		{
			this.Add(element);
			if (!this.roots.Contains(element)) this.roots.Add(element);
		}

		/// <summary>
		/// Adds element and what copying it takes along: along each role it plays that propagates copy, the link
		/// (PropagatesCopyToLinkOnly) or the link and the opposite player with its own graph (…AndOppositeRolePlayer).
		/// </summary>
		public void AddGraph(ModelElement element, bool isRoot)
		{
			if (isRoot) this.MarkAsRoot(element);
			if (this.elements.Contains(element) && !isRoot) return;
			this.Add(element);
			foreach (DomainRoleInfo role in element.GetDomainClass().AllDomainRolesPlayed)
			{
				if (role.PropagatesCopy == PropagatesCopyOption.DoNotPropagateCopy) continue;
				foreach (ElementLink link in element.LinksOf(role.Id).ToList())
				{
					this.Add(link);
					ModelElement opposite = link.players[1 - role.Index];
					if (role.PropagatesCopy == PropagatesCopyOption.PropagatesCopyToLinkAndOppositeRolePlayer && opposite != null && !this.elements.Contains(opposite))
						this.AddGraph(opposite, false);
				}
			}
		}

		/// <summary>Records the group's elements (class ids, property values) and links (role players by element id).</summary>
		public ElementGroupPrototype CreatePrototype()
		{
			return new ElementGroupPrototype(this);
		}
	}

	/// <summary>A detached copy of an element group, from which new elements are made when it is merged.</summary>
	public partial class ElementGroupPrototype
	{
		private readonly List<ProtoElement> protoElements = new List<ProtoElement>();
		private readonly List<ProtoElement> rootProtoElements = new List<ProtoElement>();
		internal readonly List<ProtoLink> protoLinks = new List<ProtoLink>();

		internal ElementGroupPrototype(ElementGroup group)
		{
			foreach (ModelElement element in group.Elements)
			{
				ElementLink link = element as ElementLink;
				if (link != null) this.protoLinks.Add(new ProtoLink(link));
				else
				{
					ProtoElement proto = new ProtoElement(element);
					this.protoElements.Add(proto);
					if (group.RootElements.Contains(element)) this.rootProtoElements.Add(proto);
				}
			}
		}

		public ReadOnlyCollection<ProtoElement> ProtoElements { get { return this.protoElements.AsReadOnly(); } }
		public ReadOnlyCollection<ProtoElement> RootProtoElements { get { return this.rootProtoElements.AsReadOnly(); } }
	}

	/// <summary>An element of a prototype: its class, its old id and its property values.</summary>
	public abstract partial class ProtoElementBase
	{
		internal readonly List<PropertyAssignment> values = new List<PropertyAssignment>();

		internal ProtoElementBase(ModelElement element)
		{
			this.DomainClassId = element.GetDomainClass().Id;
			this.ElementId = element.Id;
			foreach (DomainPropertyInfo p in element.GetDomainClass().AllDomainProperties)
				this.values.Add(new PropertyAssignment(p.Id, p.GetValue(element)));
		}

		public Guid DomainClassId { get; }
		public Guid ElementId { get; }
	}

	public partial class ProtoElement : ProtoElementBase
	{
		internal ProtoElement(ModelElement element) : base(element) { }
	}

	/// <summary>A link of a prototype: its relationship, properties and the old ids of its role players.</summary>
	internal sealed class ProtoLink : ProtoElementBase
	{
		internal readonly Guid[] roleIds = new Guid[2];
		internal readonly Guid?[] playerIds = new Guid?[2];

		internal ProtoLink(ElementLink link) : base(link)
		{
			foreach (DomainRoleInfo role in link.DomainRoles)
			{
				this.roleIds[role.Index] = role.Id;
				ModelElement player = link.players[role.Index];
				this.playerIds[role.Index] = player != null ? player.Id : (Guid?)null;
			}
		}
	}

	/// <summary>Merges element groups and prototypes into a target element through the target's CanMerge and MergeRelate.</summary>
	public partial class ElementOperations
	{
		public ElementOperations(IServiceProvider serviceProvider, Partition partition)
		{
			this.ServiceProvider = serviceProvider;
			this.Partition = partition;
		}

		public IServiceProvider ServiceProvider { get; }
		public Partition Partition { get; }

		/// <summary>Whether the target (as ChooseMergeTarget picks it) accepts every root of the prototype.</summary>
		public virtual bool CanMerge(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype)
		{
			ModelElement target = targetElement.ChooseMergeTarget(elementGroupPrototype);
			return target != null && elementGroupPrototype.RootProtoElements.Count > 0
				&& elementGroupPrototype.RootProtoElements.All(root => target.CanMerge(root, elementGroupPrototype));
		}

		/// <summary>Makes new elements and links from the prototype and relates its roots under the target.</summary>
		public virtual ElementGroup Merge(ModelElement targetElement, ElementGroupPrototype elementGroupPrototype)
		{
			if (!this.CanMerge(targetElement, elementGroupPrototype)) throw new InvalidOperationException("The target element cannot merge this prototype.");
			ModelElement target = targetElement.ChooseMergeTarget(elementGroupPrototype);
			ElementGroup group = new ElementGroup(this.Partition);
			Dictionary<Guid, ModelElement> made = new Dictionary<Guid, ModelElement>();
			foreach (ProtoElement proto in elementGroupPrototype.ProtoElements)
			{
				ModelElement element = this.Partition.ElementFactory.CreateElement(proto.DomainClassId, proto.values.ToArray());
				made[proto.ElementId] = element;
				if (elementGroupPrototype.RootProtoElements.Contains(proto)) group.MarkAsRoot(element);
				else group.Add(element);
			}
			foreach (ProtoLink proto in elementGroupPrototype.protoLinks)
			{
				// A player outside the prototype is the element of that id still in the store, if any.
				RoleAssignment[] roles = new RoleAssignment[2];
				for (int i = 0; i < 2; i++)
				{
					ModelElement player = null;
					if (proto.playerIds[i].HasValue && !made.TryGetValue(proto.playerIds[i].Value, out player))
						player = this.Partition.ElementDirectory.FindElement(proto.playerIds[i].Value);
					roles[i] = new RoleAssignment(proto.roleIds[i], player);
				}
				if (roles.Any(r => r.RolePlayer == null)) continue;
				DomainRelationshipInfo rel = this.Partition.DomainDataDirectory.GetDomainRelationship(proto.DomainClassId);
				group.Add(this.Partition.ElementFactory.CreateElementLink(rel, proto.values.ToArray(), roles));
			}
			this.Relate(target, group);
			return group;
		}

		/// <summary>Relates the roots of a group of elements already in the store under the target.</summary>
		public virtual void MergeElementGroup(ModelElement targetElement, ElementGroup elementGroup)
		{
			ElementGroupPrototype prototype = elementGroup.CreatePrototype();
			ModelElement target = targetElement.ChooseMergeTarget(prototype);
			foreach (ProtoElement root in prototype.RootProtoElements)
				if (!target.CanMerge(root, prototype)) throw new InvalidOperationException("The target element cannot merge this element group.");
			this.Relate(target, elementGroup);
		}

		private void Relate(ModelElement target, ElementGroup group)
		{
			foreach (ModelElement root in group.RootElements) target.MergeRelate(root, group);
			foreach (ModelElement root in group.RootElements) root.MergeConfigure(group);
		}
	}
}
