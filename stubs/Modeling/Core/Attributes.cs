// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the meta-model attributes and enums the domain classes carry.
using System;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Id of a domain class, relationship, property or role.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public partial class DomainObjectIdAttribute : Attribute
	{
		public DomainObjectIdAttribute(string id) { this.Id = new Guid(id); }
		public Guid Id { get; }
	}

	/// <summary>The domain model a class belongs to.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public partial class DomainModelOwnerAttribute : Attribute
	{
		public DomainModelOwnerAttribute(Type type) { this.Type = type; }
		public Type Type { get; }
	}

	/// <summary>Marks an ElementLink class as a domain relationship.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public partial class DomainRelationshipAttribute : Attribute
	{
		public bool IsEmbedding { get; set; }
	}

	/// <summary>Marks a role property of a relationship.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public partial class DomainRoleAttribute : Attribute
	{
		public DomainRoleAttribute(DomainRoleOrder order) { this.Order = order; }
		public DomainRoleOrder Order { get; }
		public string PropertyName { get; set; }
		public string PropertyDisplayNameKey { get; set; }
		public Multiplicity Multiplicity { get; set; } = Multiplicity.ZeroMany;
		public bool PropagatesDelete { get; set; }
		public PropagatesCopyOption PropagatesCopy { get; set; }
	}

	/// <summary>Marks the name property of a domain class.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public partial class ElementNameAttribute : Attribute
	{
	}

	/// <summary>Registers a rule for a domain class (and its subclasses).</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public partial class RuleOnAttribute : Attribute
	{
		public RuleOnAttribute(Type typeRuleIsDefinedOn) { this.TypeRuleIsDefinedOn = typeRuleIsDefinedOn; }
		public Type TypeRuleIsDefinedOn { get; }
		public TimeToFire FireTime { get; set; } = TimeToFire.TopLevelCommit;
		public int Priority { get; set; }
	}

	public enum DomainRoleOrder { Source, Target }

	public enum Multiplicity { ZeroMany, ZeroOne, One, OneMany }

	public enum PropagatesCopyOption { DoNotPropagateCopy, PropagatesCopyToLinkOnly, PropagatesCopyToLinkAndOppositeRolePlayer }

	public enum TimeToFire { Inline, LocalCommit, TopLevelCommit }
}

namespace Microsoft.VisualStudio.Modeling.Immutability
{
	[Flags]
	public enum Locks { None = 0, Add = 1, Delete = 2, Properties = 4, RolePlayer = 8, Move = 16, All = 0xFFFF }

	/// <summary>Locks of an element. Nothing in this library sets locks, so every element reports None.</summary>
	public static partial class ImmutabilityExtensionMethods
	{
		public static Locks GetLocks(this ModelElement element) { return Locks.None; }
	}
}
