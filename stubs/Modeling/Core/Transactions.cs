// Stand-in for the Visual Studio Modeling SDK (not served by any registry): transactions with an undo log and commit-time rule firing.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Starts transactions and knows the one in progress.</summary>
	public partial class TransactionManager
	{
		internal TransactionManager(Store store) { this.Store = store; }

		public Store Store { get; }

		/// <summary>The innermost transaction in progress, or null.</summary>
		public Transaction CurrentTransaction { get; internal set; }

		public bool InTransaction { get { return this.CurrentTransaction != null; } }

		public Transaction BeginTransaction() { return this.BeginTransaction("", false); }
		public Transaction BeginTransaction(string transactionName) { return this.BeginTransaction(transactionName, false); }

		public Transaction BeginTransaction(string transactionName, bool isSerializing)
		{
			Transaction t = new Transaction(this, this.CurrentTransaction, transactionName, isSerializing);
			this.CurrentTransaction = t;
			return t;
		}
	}

	/// <summary>Context data of a transaction.</summary>
	public partial class TransactionContext
	{
		public Dictionary<object, object> ContextInfo { get; } = new Dictionary<object, object>();
	}

	/// <summary>
	/// A unit of change. Commit fires the rules waiting for it (LocalCommit; on the outermost one also TopLevelCommit)
	/// until no more are queued; Rollback, or Dispose without Commit, undoes everything done in it.
	/// </summary>
	public partial class Transaction : IDisposable
	{
		private readonly TransactionManager manager;
		private readonly bool isSerializing;
		internal readonly List<Action> undo = new List<Action>();
		internal readonly List<Action> localRules = new List<Action>();
		internal readonly List<Action> topLevelRules = new List<Action>();
		private readonly int topLevelRulesAtStart;
		private bool done;

		internal Transaction(TransactionManager manager, Transaction parent, string name, bool isSerializing)
		{
			this.manager = manager;
			this.Parent = parent;
			this.Name = name;
			this.isSerializing = isSerializing;
			this.Context = parent != null ? parent.TopLevelTransaction.Context : new TransactionContext();
			if (parent != null) this.topLevelRulesAtStart = this.TopLevelTransaction.topLevelRules.Count;
		}

		public string Name { get; }
		public Transaction Parent { get; }
		public Store Store { get { return this.manager.Store; } }
		public TransactionContext Context { get; }
		public bool IsActive { get { return !this.done; } }
		public bool IsNested { get { return this.Parent != null; } }
		public bool HasPendingChanges { get { return this.undo.Count > 0; } }

		/// <summary>A transaction started inside a serializing one serializes too.</summary>
		public bool IsSerializing { get { return this.isSerializing || (this.Parent != null && this.Parent.IsSerializing); } }

		public Transaction TopLevelTransaction
		{
			get
			{
				Transaction t = this;
				while (t.Parent != null) t = t.Parent;
				return t;
			}
		}

		public void Commit()
		{
			if (this.done) throw new InvalidOperationException("The transaction has already ended.");
			if (this.manager.CurrentTransaction != this) throw new InvalidOperationException("Only the innermost transaction can be committed.");
			while (true)
			{
				List<Action> queue = this.localRules.Count > 0 ? this.localRules : this.Parent == null && this.topLevelRules.Count > 0 ? this.topLevelRules : null;
				if (queue == null) break;
				Action fire = queue[0];
				queue.RemoveAt(0);
				fire();
			}
			this.done = true;
			this.manager.CurrentTransaction = this.Parent;
			if (this.Parent != null) this.Parent.undo.AddRange(this.undo);
		}

		public void Rollback()
		{
			if (this.done) return;
			// Inner transactions still open are rolled back first.
			while (this.manager.CurrentTransaction != null && this.manager.CurrentTransaction != this)
				this.manager.CurrentTransaction.Rollback();
			Store store = this.Store;
			store.Undoing = true;
			try
			{
				for (int i = this.undo.Count - 1; i >= 0; i--) this.undo[i]();
			}
			finally
			{
				store.Undoing = false;
			}
			this.undo.Clear();
			this.localRules.Clear();
			if (this.Parent != null)
			{
				List<Action> top = this.TopLevelTransaction.topLevelRules;
				if (top.Count > this.topLevelRulesAtStart) top.RemoveRange(this.topLevelRulesAtStart, top.Count - this.topLevelRulesAtStart);
			}
			this.done = true;
			this.manager.CurrentTransaction = this.Parent;
		}

		/// <summary>Ending a transaction that was not committed rolls it back.</summary>
		public void Dispose()
		{
			if (!this.done) this.Rollback();
		}
	}
}
