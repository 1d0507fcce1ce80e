// Stand-in for the Visual Studio Modeling SDK (not served by any registry): Store, Partition, ElementDirectory, ElementFactory and the assignments given to constructors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>An in-memory store of elements and links, with the meta model of its domain models.</summary>
	public partial class Store : IServiceProvider, IDisposable
	{
		private readonly List<DomainModel> domainModels = new List<DomainModel>();
		private ElementOperations elementOperations;

		/// <summary>Creates each domain model through its (Store) constructor and reads their meta model.</summary>
		public Store(params Type[] domainModelTypes)
		{
			this.DomainDataDirectory = new DomainDataDirectory();
			this.ElementDirectory = new ElementDirectory(this);
			this.TransactionManager = new TransactionManager(this);
			this.DefaultPartition = new Partition(this);
			foreach (Type t in domainModelTypes)
				this.domainModels.Add((DomainModel)Activator.CreateInstance(t, this));
			this.DomainDataDirectory.Load(this.domainModels);
		}

		public DomainDataDirectory DomainDataDirectory { get; }
		public ElementDirectory ElementDirectory { get; }
		public TransactionManager TransactionManager { get; }
		public Partition DefaultPartition { get; }
		public ElementFactory ElementFactory { get { return this.DefaultPartition.ElementFactory; } }
		public ReadOnlyCollection<DomainModel> DomainModels { get { return this.domainModels.AsReadOnly(); } }
		public bool Disposed { get; private set; }

		/// <summary>True while the current transaction is a serializing one.</summary>
		public bool InSerializationTransaction
		{
			get { return this.TransactionManager.CurrentTransaction != null && this.TransactionManager.CurrentTransaction.IsSerializing; }
		}

		/// <summary>The first domain model's element operations (the project's CustomElementOperations).</summary>
		public ElementOperations ElementOperations
		{
			get
			{
				if (this.elementOperations == null && this.domainModels.Count > 0)
					this.elementOperations = this.domainModels[0].CreateElementOperations(this, this.DefaultPartition);
				return this.elementOperations;
			}
		}

		public TDomainModel GetDomainModel<TDomainModel>() where TDomainModel : DomainModel
		{
			return this.domainModels.OfType<TDomainModel>().FirstOrDefault();
		}

		/// <summary>The stand-in has one partition, so every class lives in the default one.</summary>
		public Partition DefaultPartitionForClass(Guid domainClassId) { return this.DefaultPartition; }

		public virtual object GetService(Type serviceType)
		{
			if (serviceType.IsInstanceOfType(this)) return this;
			if (serviceType == typeof(ElementOperations)) return this.ElementOperations;
			return null;
		}

		public void Dispose() { this.Disposed = true; }

		/// <summary>True while a rollback replays the undo log: nothing is recorded and no rule fires.</summary>
		internal bool Undoing;

		/// <summary>Records how to undo a change in the current transaction; a change outside any transaction is refused.</summary>
		internal void Record(Action undo)
		{
			if (this.Undoing) return;
			Transaction t = this.TransactionManager.CurrentTransaction;
			if (t == null) throw new InvalidOperationException("The store can only be changed inside a transaction.");
			t.undo.Add(undo);
		}
	}

	/// <summary>A partition of the store; the stand-in has just the default one.</summary>
	public partial class Partition
	{
		internal Partition(Store store)
		{
			this.Store = store;
			this.ElementFactory = new ElementFactory(this);
		}

		public Store Store { get; }
		public DomainDataDirectory DomainDataDirectory { get { return this.Store.DomainDataDirectory; } }
		public ElementDirectory ElementDirectory { get { return this.Store.ElementDirectory; } }
		public ElementFactory ElementFactory { get; }

		public ModelElement CreateElement(Guid domainClassId, params PropertyAssignment[] propertyAssignments)
		{
			return this.ElementFactory.CreateElement(domainClassId, propertyAssignments);
		}
	}

	/// <summary>The elements and links alive in the store, by id and in creation order.</summary>
	public partial class ElementDirectory
	{
		private readonly Store store;
		private readonly Dictionary<Guid, ModelElement> elements = new Dictionary<Guid, ModelElement>();
		private readonly List<ModelElement> order = new List<ModelElement>();

		internal ElementDirectory(Store store) { this.store = store; }

		public ReadOnlyCollection<ModelElement> AllElements { get { return this.order.ToList().AsReadOnly(); } }

		public ModelElement FindElement(Guid id) { ModelElement e; this.elements.TryGetValue(id, out e); return e; }

		public ModelElement GetElement(Guid id)
		{
			ModelElement e = this.FindElement(id);
			if (e == null) throw new ArgumentException("No element with id " + id + " is in the store.", "id");
			return e;
		}

		public ReadOnlyCollection<ModelElement> FindElements(Guid domainClassId) { return this.FindElements(this.store.DomainDataDirectory.GetDomainClass(domainClassId), false); }
		public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass) { return this.FindElements(domainClass, false); }

		/// <summary>Elements of the class (and of its subclasses unless exactMatch).</summary>
		public ReadOnlyCollection<ModelElement> FindElements(DomainClassInfo domainClass, bool exactMatch)
		{
			return this.order.Where(e => exactMatch ? e.GetDomainClass() == domainClass : e.GetDomainClass().IsDerivedFrom(domainClass)).ToList().AsReadOnly();
		}

		public ReadOnlyCollection<T> FindElements<T>() where T : ModelElement { return this.order.OfType<T>().ToList().AsReadOnly(); }

		internal void Add(ModelElement element)
		{
			if (this.elements.ContainsKey(element.Id)) throw new InvalidOperationException("An element with id " + element.Id + " is already in the store.");
			this.elements.Add(element.Id, element);
			this.order.Add(element);
		}

		internal void Remove(ModelElement element)
		{
			this.elements.Remove(element.Id);
			this.order.Remove(element);
		}
	}

	/// <summary>Creates elements and links of a class known by id, through the class's (Partition, ...) constructor.</summary>
	public partial class ElementFactory
	{
		/// <summary>The property id under which a PropertyAssignment gives a new element its Id.</summary>
		public static readonly Guid IdPropertyAssignment = new Guid("7e1b7a14-3f0c-4b5f-9c1e-6a2d4b1c9e01");

		internal ElementFactory(Partition partition) { this.Partition = partition; }

		public Partition Partition { get; }

		public ModelElement CreateElement(Guid domainClassId, params PropertyAssignment[] propertyAssignments)
		{
			return this.CreateElement(this.Partition.DomainDataDirectory.GetDomainClass(domainClassId), propertyAssignments);
		}

		public ModelElement CreateElement(DomainClassInfo domainClass, params PropertyAssignment[] propertyAssignments)
		{
			return (ModelElement)Construct(domainClass.ImplementationClass, this.Partition, propertyAssignments ?? new PropertyAssignment[0]);
		}

		public ElementLink CreateElementLink(DomainRelationshipInfo domainRelationship, params RoleAssignment[] roleAssignments)
		{
			return this.CreateElementLink(domainRelationship, new PropertyAssignment[0], roleAssignments);
		}

		public ElementLink CreateElementLink(DomainRelationshipInfo domainRelationship, PropertyAssignment[] propertyAssignments, params RoleAssignment[] roleAssignments)
		{
			return (ElementLink)Construct(domainRelationship.ImplementationClass, this.Partition, roleAssignments, propertyAssignments ?? new PropertyAssignment[0]);
		}

		/// <summary>Calls the class's constructor; an exception it throws comes out as itself.</summary>
		private static object Construct(Type type, params object[] args)
		{
			try
			{
				return Activator.CreateInstance(type, args);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}

	/// <summary>A property value given to a constructor.</summary>
	public partial class PropertyAssignment
	{
		public PropertyAssignment(Guid propertyId, object value)
		{
			this.PropertyId = propertyId;
			this.Value = value;
		}

		public Guid PropertyId { get; }
		public object Value { get; }
	}

	/// <summary>A role player given to a link constructor; a placeholder has no player yet.</summary>
	public partial class RoleAssignment
	{
		public RoleAssignment(Guid domainRoleId, ModelElement rolePlayer)
		{
			this.DomainRoleId = domainRoleId;
			this.RolePlayer = rolePlayer;
		}

		public Guid DomainRoleId { get; }
		public ModelElement RolePlayer { get; }

		/// <summary>A role left empty, for a player that is set later (as by a moniker once resolved).</summary>
		public static RoleAssignment CreatePlaceholderRoleAssignment(Guid domainRoleId) { return new RoleAssignment(domainRoleId, (ModelElement)null); }
	}
}
