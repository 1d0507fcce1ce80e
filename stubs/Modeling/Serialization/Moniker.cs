// Stand-in for the Visual Studio Modeling SDK (not served by any registry): monikers (references by qualified name read from a file) and their deferred resolution into links.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>What a moniker names: a qualified name within the elements of a domain class (and its subclasses).</summary>
	public partial class MonikerKey
	{
		public MonikerKey(string moniker, Guid relationshipDomainClassId, Guid domainClassId, Store store)
		{
			this.Moniker = moniker;
			this.DomainClassId = domainClassId;
		}

		/// <summary>The qualified name, as the class's serializer calculates it.</summary>
		public string Moniker { get; private set; }
		/// <summary>The class the named element is of, or derives from.</summary>
		public Guid DomainClassId { get; private set; }

		public override string ToString()
		{
			return this.Moniker;
		}
	}

	/// <summary>A reference read from a file, with its place in the file; becomes a role player once the model is read.</summary>
	public partial class Moniker
	{
		public Moniker(MonikerKey monikerKey, Store store)
		{
			this.MonikerKey = monikerKey;
		}

		public MonikerKey MonikerKey { get; private set; }
		/// <summary>File the moniker was read from.</summary>
		public string Location { get; set; }
		public int Line { get; set; }
		public int Column { get; set; }

		/// <summary>The link whose role the moniker fills, and the role (set by DomainRoleInfo.SetRolePlayerMoniker).</summary>
		internal ElementLink Link;
		internal Guid DomainRoleId;
		/// <summary>The element the moniker resolved to.</summary>
		internal ModelElement Element;

		public override string ToString()
		{
			return this.MonikerKey.Moniker;
		}
	}

	/// <summary>Finds the element a moniker names.</summary>
	public partial interface IMonikerResolver
	{
		ModelElement ResolveMoniker(Moniker moniker);
	}

	/// <summary>Two elements have the same qualified name in one class.</summary>
	[Serializable]
	public partial class AmbiguousMonikerException : Exception
	{
		public AmbiguousMonikerException(string moniker, ModelElement element)
			: base(string.Format(CultureInfo.CurrentCulture, "The moniker '{0}' names more than one element.", moniker))
		{
			this.Moniker = moniker;
			this.Element = element;
		}

		/// <summary>The qualified name claimed twice.</summary>
		public string Moniker { get; private set; }
		/// <summary>The element that held the name first.</summary>
		public ModelElement Element { get; private set; }
	}

	/// <summary>
	/// Resolves monikers by the qualified names of the elements it has been given: each element is
	/// registered under its name in its class and in every base class.
	/// </summary>
	public partial class SimpleMonikerResolver : IMonikerResolver, IDisposable
	{
		private readonly Store store;
		private readonly Dictionary<Guid, Dictionary<string, ModelElement>> elementsByClass = new Dictionary<Guid, Dictionary<string, ModelElement>>();

		public SimpleMonikerResolver(Store store)
		{
			this.store = store;
		}

		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			this.IsDisposed = true;
			this.Reset();
		}

		/// <summary>A fully qualified name starts with '/'; any other is relative to a moniker qualifier.</summary>
		public static bool IsFullyQualified(string moniker)
		{
			return !string.IsNullOrEmpty(moniker) && moniker[0] == '/';
		}

		/// <summary>Registers the element under its qualified name; throws AmbiguousMonikerException if another element already has it.</summary>
		public void ProcessAddedElement(ModelElement element)
		{
			DomainClassInfo domainClass = element.GetDomainClass();
			if (!this.CanBeMonikerized(domainClass))
				return;
			string name = this.CalculateQualifiedName(element);
			if (string.IsNullOrEmpty(name))
				return;
			List<Dictionary<string, ModelElement>> tables = new List<Dictionary<string, ModelElement>>();
			for (DomainClassInfo c = domainClass; c != null; c = c.BaseDomainClass)
			{
				Dictionary<string, ModelElement> table;
				if (!this.elementsByClass.TryGetValue(c.Id, out table))
					this.elementsByClass.Add(c.Id, table = new Dictionary<string, ModelElement>(StringComparer.Ordinal));
				ModelElement other;
				if (table.TryGetValue(name, out other) && other != element)
					throw new AmbiguousMonikerException(name, other);
				tables.Add(table);
			}
			foreach (Dictionary<string, ModelElement> table in tables)
				table[name] = element;
		}

		/// <summary>Forgets every element registered.</summary>
		public void Reset()
		{
			this.elementsByClass.Clear();
		}

		/// <summary>The registered element of the moniker's class with the moniker's name, or null.</summary>
		public virtual ModelElement ResolveMoniker(Moniker moniker)
		{
			Dictionary<string, ModelElement> table;
			ModelElement element = null;
			if (this.elementsByClass.TryGetValue(moniker.MonikerKey.DomainClassId, out table))
				table.TryGetValue(moniker.MonikerKey.Moniker, out element);
			return element;
		}

		protected virtual bool CanBeMonikerized(DomainClassInfo domainClassInfo)
		{
			return true;
		}

		protected virtual string CalculateQualifiedName(ModelElement mel)
		{
			return mel.Id.ToString("D", CultureInfo.CurrentCulture);
		}

		/// <summary>Called for a moniker that names no element; its link is deleted afterwards.</summary>
		protected virtual void OnUnresolvedMoniker(SerializationResult serializationResult, Moniker moniker)
		{
		}

		/// <summary>Called when the link of a moniker would join the same two elements as another link of its relationship; resolves it all the same.</summary>
		protected virtual void OnMonikerResolvedToDuplicateLink(SerializationResult serializationResult, Moniker moniker)
		{
			DomainRoleInfo.SetRolePlayer(moniker.Link, moniker.DomainRoleId, moniker.Element);
		}

		/// <summary>Called when two elements claim one qualified name; the first keeps it.</summary>
		protected virtual void OnAmbiguousMoniker(SerializationContext context, string moniker, ModelElement element1, ModelElement element2)
		{
		}

		/// <summary>Text of an exception about a moniker that could not be resolved.</summary>
		protected virtual string UnresolvedMonikerExceptionMessage
		{
			get { return "A moniker could not be resolved."; }
		}

		/// <summary>Registers every element of the store, then makes each moniker's element the player of its role.</summary>
		internal void Resolve(IList<Moniker> monikers, SerializationResult serializationResult)
		{
			this.Reset();
			SerializationContext context = new SerializationContext(null, monikers[0].Location, serializationResult);
			foreach (ModelElement element in this.store.ElementDirectory.AllElements)
			{
				try
				{
					this.ProcessAddedElement(element);
				}
				catch (AmbiguousMonikerException ex)
				{
					this.OnAmbiguousMoniker(context, ex.Moniker, element, ex.Element);
				}
			}
			foreach (Moniker moniker in monikers)
			{
				moniker.Element = this.ResolveMoniker(moniker);
				if (moniker.Element == null)
				{
					this.OnUnresolvedMoniker(serializationResult, moniker);
					moniker.Link.Delete();
				}
				else if (IsDuplicate(moniker))
					this.OnMonikerResolvedToDuplicateLink(serializationResult, moniker);
				else
					DomainRoleInfo.SetRolePlayer(moniker.Link, moniker.DomainRoleId, moniker.Element);
			}
			this.Reset();
		}

		/// <summary>Whether another link of the same relationship already joins the moniker's element to the link's other player.</summary>
		private static bool IsDuplicate(Moniker moniker)
		{
			ElementLink link = moniker.Link;
			Guid oppositeRoleId = link.Store.DomainDataDirectory.GetDomainRole(moniker.DomainRoleId).OppositeDomainRole.Id;
			ModelElement opposite = DomainRoleInfo.GetRolePlayer(link, oppositeRoleId);
			return opposite != null && DomainRoleInfo.GetElementLinks(moniker.Element, moniker.DomainRoleId)
				.Any(other => other != link && other.GetDomainClass() == link.GetDomainClass() && DomainRoleInfo.GetRolePlayer(other, oppositeRoleId) == opposite);
		}
	}

	/// <summary>Store side of moniker resolution: the resolvers by domain model id, and the monikers read but not yet resolved.</summary>
	public partial class Store
	{
		private readonly Dictionary<Guid, IMonikerResolver> monikerResolvers = new Dictionary<Guid, IMonikerResolver>();
		private readonly List<Moniker> queuedMonikers = new List<Moniker>();

		public void AddMonikerResolver(Guid domainModelId, IMonikerResolver resolver)
		{
			this.monikerResolvers[domainModelId] = resolver;
		}

		/// <summary>The resolver of the domain model, or null.</summary>
		public IMonikerResolver FindMonikerResolver(Guid domainModelId)
		{
			IMonikerResolver resolver;
			this.monikerResolvers.TryGetValue(domainModelId, out resolver);
			return resolver;
		}

		internal void QueueMoniker(Moniker moniker)
		{
			this.queuedMonikers.Add(moniker);
		}

		/// <summary>The queued monikers whose link still exists; the queue is emptied.</summary>
		internal List<Moniker> TakeQueuedMonikers()
		{
			List<Moniker> monikers = this.queuedMonikers.Where(m => !m.Link.IsDeleted).ToList();
			this.queuedMonikers.Clear();
			return monikers;
		}
	}

	public partial class DomainRoleInfo
	{
		/// <summary>Leaves the role of the link to be filled by the element the moniker names, once the model is read (SerializationUtilities.ResolveMonikers).</summary>
		public static void SetRolePlayerMoniker(ElementLink link, Guid domainRoleId, Moniker moniker)
		{
			moniker.Link = link;
			moniker.DomainRoleId = domainRoleId;
			link.Store.QueueMoniker(moniker);
		}
	}

	public partial class RoleAssignment
	{
		/// <summary>A role whose player is named by a moniker; the link queues it (DomainRoleInfo.SetRolePlayerMoniker) when created.</summary>
		public RoleAssignment(Guid domainRoleId, Moniker moniker)
			: this(domainRoleId, (ModelElement)null)
		{
			this.RolePlayerMoniker = moniker;
		}

		public Moniker RolePlayerMoniker { get; private set; }
	}
}
