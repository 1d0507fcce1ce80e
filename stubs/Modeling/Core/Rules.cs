// Stand-in for the Visual Studio Modeling SDK (not served by any registry): rules, their event arguments and their firing at the time each RuleOn names.
using System;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Base of all rules; the domain model lists them and [RuleOn] says on what and when they fire.</summary>
	public abstract partial class Rule
	{
	}

	public abstract partial class AddRule : Rule
	{
		public virtual void ElementAdded(ElementAddedEventArgs e) { }
	}

	/// <summary>Fires before the element is removed, while its links can still be read (always at the event).</summary>
	public abstract partial class DeletingRule : Rule
	{
		public virtual void ElementDeleting(ElementDeletingEventArgs e) { }
	}

	public abstract partial class DeleteRule : Rule
	{
		public virtual void ElementDeleted(ElementDeletedEventArgs e) { }
	}

	public abstract partial class ChangeRule : Rule
	{
		public virtual void ElementPropertyChanged(ElementPropertyChangedEventArgs e) { }
	}

	public abstract partial class RolePlayerChangeRule : Rule
	{
		public virtual void RolePlayerChanged(RolePlayerChangedEventArgs e) { }
	}

	public partial class ElementEventArgs : EventArgs
	{
		public ElementEventArgs(ModelElement element) { this.ModelElement = element; }
		public ModelElement ModelElement { get; }
	}

	public partial class ElementAddedEventArgs : ElementEventArgs
	{
		public ElementAddedEventArgs(ModelElement element) : base(element) { }
	}

	public partial class ElementDeletingEventArgs : ElementEventArgs
	{
		public ElementDeletingEventArgs(ModelElement element) : base(element) { }
	}

	public partial class ElementDeletedEventArgs : ElementEventArgs
	{
		public ElementDeletedEventArgs(ModelElement element) : base(element) { }
	}

	public partial class ElementPropertyChangedEventArgs : ElementEventArgs
	{
		public ElementPropertyChangedEventArgs(ModelElement element, DomainPropertyInfo domainProperty, object oldValue, object newValue)
			: base(element)
		{
			this.DomainProperty = domainProperty;
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		public DomainPropertyInfo DomainProperty { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}

	public partial class RolePlayerChangedEventArgs : EventArgs
	{
		public RolePlayerChangedEventArgs(ElementLink link, DomainRoleInfo domainRole, ModelElement oldRolePlayer, ModelElement newRolePlayer)
		{
			this.ElementLink = link;
			this.DomainRole = domainRole;
			this.OldRolePlayer = oldRolePlayer;
			this.NewRolePlayer = newRolePlayer;
		}

		public ElementLink ElementLink { get; }
		public DomainRoleInfo DomainRole { get; }
		public ModelElement OldRolePlayer { get; }
		public ModelElement NewRolePlayer { get; }
	}

	/// <summary>One [RuleOn] of a registered rule.</summary>
	internal sealed class RuleEntry
	{
		public Rule Rule;
		public Type On;
		public TimeToFire FireTime;
		public int Priority;
	}

	public partial class Store
	{
		/// <summary>
		/// Hands an event to the rules of its kind that are on the element's class or a base class of it:
		/// Inline ones (and deleting rules) at once, LocalCommit ones when the current transaction commits,
		/// TopLevelCommit ones when the outermost transaction commits.
		/// </summary>
		internal void RaiseRules<TRule>(ModelElement element, Action<TRule> fire) where TRule : Rule
		{
			if (this.Undoing) return;
			foreach (RuleEntry entry in this.DomainDataDirectory.rules)
			{
				TRule rule = entry.Rule as TRule;
				if (rule == null || !entry.On.IsInstanceOfType(element)) continue;
				Transaction current = this.TransactionManager.CurrentTransaction;
				if (entry.FireTime == TimeToFire.Inline || rule is DeletingRule || current == null)
				{
					fire(rule);
					continue;
				}
				// A queued rule on an element deleted meanwhile is dropped (a delete rule still fires).
				Action queued = () => { if (!element.IsDeleted || rule is DeleteRule) fire(rule); };
				if (entry.FireTime == TimeToFire.LocalCommit) current.localRules.Add(queued);
				else current.TopLevelTransaction.topLevelRules.Add(queued);
			}
		}
	}
}
