// Stand-in for the Visual Studio Modeling SDK (not served by any registry): DomainModel and the meta-model infos read by reflection of the attributes the domain classes carry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>A domain model: lists its classes, relationships and rules; the store reads the meta model from them.</summary>
	public abstract partial class DomainModel
	{
		protected DomainModel(Store store, Guid id)
		{
			this.Store = store;
			this.Id = id;
		}

		public Store Store { get; }
		public Guid Id { get; }

		/// <summary>All domain classes and relationships of the model.</summary>
		protected internal virtual Type[] GetGeneratedDomainModelTypes() { return Type.EmptyTypes; }

		/// <summary>The rule classes of the model.</summary>
		protected internal virtual Type[] GetCustomDomainModelTypes() { return Type.EmptyTypes; }

		/// <summary>Resolves the resource keys named by the meta-model attributes.</summary>
		public virtual ResourceManager ResourceManager { get { return null; } }

		public virtual ElementOperations CreateElementOperations(IServiceProvider serviceProvider, Partition partition)
		{
			return new ElementOperations(serviceProvider, partition);
		}
	}

	/// <summary>Common part of the meta-model infos.</summary>
	public abstract partial class DomainObjectInfo
	{
		public Guid Id { get; internal set; }
		public string Name { get; internal set; }
		public DomainModel DomainModel { get; internal set; }
	}

	/// <summary>A domain class.</summary>
	public partial class DomainClassInfo : DomainObjectInfo
	{
		internal readonly List<DomainClassInfo> localDescendants = new List<DomainClassInfo>();
		internal readonly List<DomainPropertyInfo> localProperties = new List<DomainPropertyInfo>();
		internal readonly List<DomainRoleInfo> localRolesPlayed = new List<DomainRoleInfo>();

		public Type ImplementationClass { get; internal set; }
		public DomainClassInfo BaseDomainClass { get; internal set; }

		public bool IsDerivedFrom(Guid domainClassId)
		{
			for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass)
				if (c.Id == domainClassId) return true;
			return false;
		}

		public bool IsDerivedFrom(DomainClassInfo domainClass) { return domainClass != null && this.IsDerivedFrom(domainClass.Id); }

		public ReadOnlyCollection<DomainClassInfo> LocalDescendants { get { return this.localDescendants.AsReadOnly(); } }

		/// <summary>Every class deriving from this one, directly or not.</summary>
		public ReadOnlyCollection<DomainClassInfo> AllDescendants
		{
			get
			{
				List<DomainClassInfo> all = new List<DomainClassInfo>();
				foreach (DomainClassInfo d in this.localDescendants) { all.Add(d); all.AddRange(d.AllDescendants); }
				return all.AsReadOnly();
			}
		}

		public ReadOnlyCollection<DomainPropertyInfo> LocalDomainProperties { get { return this.localProperties.AsReadOnly(); } }

		public ReadOnlyCollection<DomainPropertyInfo> AllDomainProperties
		{
			get
			{
				List<DomainPropertyInfo> all = new List<DomainPropertyInfo>();
				for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) all.AddRange(c.localProperties);
				return all.AsReadOnly();
			}
		}

		public ReadOnlyCollection<DomainRoleInfo> AllDomainRolesPlayed
		{
			get
			{
				List<DomainRoleInfo> all = new List<DomainRoleInfo>();
				for (DomainClassInfo c = this; c != null; c = c.BaseDomainClass) all.AddRange(c.localRolesPlayed);
				return all.AsReadOnly();
			}
		}

		/// <summary>The property marked [ElementName], here or in a base class; null if none.</summary>
		public DomainPropertyInfo NameDomainProperty
		{
			get { return this.AllDomainProperties.FirstOrDefault(p => p.IsElementName); }
		}

		public static bool HasNameProperty(ModelElement element)
		{
			return element.GetDomainClass().NameDomainProperty != null;
		}

		/// <summary>Gives the element a name made of its class name and the first number no element of the class uses yet.</summary>
		public static void SetUniqueName(ModelElement element)
		{
			DomainClassInfo info = element.GetDomainClass();
			DomainPropertyInfo nameProperty = info.NameDomainProperty;
			HashSet<string> used = new HashSet<string>();
			foreach (ModelElement other in element.Store.ElementDirectory.FindElements(nameProperty.DomainClass))
				if (other != element) used.Add(nameProperty.GetValue(other) as string ?? "");
			int i = 1;
			while (used.Contains(info.Name + i)) i++;
			nameProperty.SetValue(element, info.Name + i);
		}

		public override string ToString() { return this.Name; }
	}

	/// <summary>A domain relationship.</summary>
	public partial class DomainRelationshipInfo : DomainClassInfo
	{
		internal readonly List<DomainRoleInfo> roles = new List<DomainRoleInfo>();

		public bool IsEmbedding { get; internal set; }

		/// <summary>Source role first, then target role.</summary>
		public ReadOnlyCollection<DomainRoleInfo> DomainRoles { get { return this.roles.AsReadOnly(); } }
	}

	/// <summary>A domain property of a class.</summary>
	public partial class DomainPropertyInfo : DomainObjectInfo
	{
		public DomainClassInfo DomainClass { get; internal set; }
		public PropertyInfo PropertyInfo { get; internal set; }
		public Type PropertyType { get { return this.PropertyInfo.PropertyType; } }
		public DomainPropertyValueHandler PropertyValueHandler { get; internal set; }
		public bool IsElementName { get; internal set; }

		public object GetValue(ModelElement element) { return this.PropertyValueHandler.GetValueAsObject(element); }

		/// <summary>Sets the value through the property's handler, so the change is recorded and reaches the rules.</summary>
		public void SetValue(ModelElement element, object value) { this.PropertyValueHandler.SetValueAsObject(element, value); }

		public override string ToString() { return this.Name; }
	}

	/// <summary>One of the two roles of a domain relationship.</summary>
	public partial class DomainRoleInfo : DomainObjectInfo
	{
		public DomainRelationshipInfo DomainRelationship { get; internal set; }
		public DomainClassInfo RolePlayer { get; internal set; }
		public bool IsSource { get; internal set; }
		public string PropertyName { get; internal set; }
		public string PropertyDisplayNameKey { get; internal set; }
		public Multiplicity Multiplicity { get; internal set; }
		public bool PropagatesDelete { get; internal set; }
		public PropagatesCopyOption PropagatesCopy { get; internal set; }
		public PropertyInfo PropertyInfo { get; internal set; }

		public DomainRoleInfo OppositeDomainRole { get { return this.DomainRelationship.roles[this.IsSource ? 1 : 0]; } }

		/// <summary>True when a player of this role has at most one link in it.</summary>
		public bool IsOne { get { return this.Multiplicity == Multiplicity.One || this.Multiplicity == Multiplicity.ZeroOne; } }

		/// <summary>True for the target role of an embedding relationship: its player is embedded.</summary>
		public bool IsEmbedded { get { return this.DomainRelationship.IsEmbedding && !this.IsSource; } }

		/// <summary>True for the source role of an embedding relationship: its player embeds.</summary>
		public bool IsEmbedding { get { return this.DomainRelationship.IsEmbedding && this.IsSource; } }

		/// <summary>The display name of the role's property, read through the domain model's resources.</summary>
		public string PropertyDisplayName
		{
			get
			{
				ResourceManager resources = this.DomainModel != null ? this.DomainModel.ResourceManager : null;
				string text = resources != null && this.PropertyDisplayNameKey != null ? resources.GetString(this.PropertyDisplayNameKey) : null;
				return text ?? this.PropertyName;
			}
		}

		internal int Index { get { return this.IsSource ? 0 : 1; } }

		public override string ToString() { return this.Name; }
	}

	/// <summary>The meta model of a store: every domain class, relationship, property and role by id.</summary>
	public partial class DomainDataDirectory
	{
		private readonly Dictionary<Guid, DomainObjectInfo> byId = new Dictionary<Guid, DomainObjectInfo>();
		private readonly Dictionary<Type, DomainClassInfo> byType = new Dictionary<Type, DomainClassInfo>();
		internal readonly List<RuleEntry> rules = new List<RuleEntry>();

		internal DomainDataDirectory() { }

		public ReadOnlyCollection<DomainClassInfo> DomainClasses { get { return this.byId.Values.OfType<DomainClassInfo>().ToList().AsReadOnly(); } }

		public DomainClassInfo GetDomainClass(Guid domainClassId) { return this.Get<DomainClassInfo>(domainClassId); }

		public DomainClassInfo GetDomainClass(Type implementationClass)
		{
			DomainClassInfo info = this.FindDomainClass(implementationClass);
			if (info == null) throw new DomainDataNotFoundException(implementationClass.FullName);
			return info;
		}

		public DomainClassInfo FindDomainClass(Guid domainClassId) { DomainObjectInfo o; this.byId.TryGetValue(domainClassId, out o); return o as DomainClassInfo; }

		/// <summary>The domain class of a type, or of its nearest base type that is one.</summary>
		public DomainClassInfo FindDomainClass(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				DomainClassInfo info;
				if (this.byType.TryGetValue(t, out info)) return info;
			}
			return null;
		}

		public DomainRelationshipInfo GetDomainRelationship(Guid domainRelationshipId) { return this.Get<DomainRelationshipInfo>(domainRelationshipId); }
		public DomainRoleInfo GetDomainRole(Guid domainRoleId) { return this.Get<DomainRoleInfo>(domainRoleId); }
		public DomainPropertyInfo GetDomainProperty(Guid domainPropertyId) { return this.Get<DomainPropertyInfo>(domainPropertyId); }
		public DomainRoleInfo FindDomainRole(Guid domainRoleId) { DomainObjectInfo o; this.byId.TryGetValue(domainRoleId, out o); return o as DomainRoleInfo; }

		private T Get<T>(Guid id) where T : DomainObjectInfo
		{
			DomainObjectInfo o;
			if (this.byId.TryGetValue(id, out o) && o is T) return (T)o;
			throw new DomainDataNotFoundException(id.ToString());
		}

		private static Guid? OwnId(MemberInfo member)
		{
			DomainObjectIdAttribute a = (DomainObjectIdAttribute)Attribute.GetCustomAttribute(member, typeof(DomainObjectIdAttribute), false);
			return a != null ? a.Id : (Guid?)null;
		}

		/// <summary>The class id of a type: its own [DomainObjectId], else the nearest base type's.</summary>
		private static Guid? ClassId(Type type)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				Guid? id = OwnId(t);
				if (id.HasValue) return id;
			}
			return null;
		}

		/// <summary>Reads the meta model from the types the domain models list.</summary>
		internal void Load(IList<DomainModel> models)
		{
			Dictionary<Type, DomainModel> listed = new Dictionary<Type, DomainModel>();
			foreach (DomainModel model in models)
				foreach (Type t in model.GetGeneratedDomainModelTypes()) listed[t] = model;

			// Classes and relationships.
			foreach (KeyValuePair<Type, DomainModel> pair in listed)
			{
				Type type = pair.Key;
				Guid? id = ClassId(type);
				if (!id.HasValue) continue;
				DomainClassInfo info;
				if (typeof(ElementLink).IsAssignableFrom(type))
				{
					DomainRelationshipAttribute rel = null;
					for (Type t = type; t != null && rel == null; t = t.BaseType)
						rel = (DomainRelationshipAttribute)Attribute.GetCustomAttribute(t, typeof(DomainRelationshipAttribute), false);
					info = new DomainRelationshipInfo { IsEmbedding = rel != null && rel.IsEmbedding };
				}
				else info = new DomainClassInfo();
				info.Id = id.Value;
				info.Name = type.Name;
				info.ImplementationClass = type;
				info.DomainModel = pair.Value;
				this.byType[type] = info;
				this.byId[info.Id] = info;
			}

			// Base classes: the nearest listed base type with another id.
			foreach (DomainClassInfo info in this.byType.Values)
			{
				for (Type t = info.ImplementationClass.BaseType; t != null; t = t.BaseType)
				{
					DomainClassInfo b;
					if (this.byType.TryGetValue(t, out b) && b.Id != info.Id)
					{
						info.BaseDomainClass = b;
						b.localDescendants.Add(info);
						break;
					}
				}
			}

			// Properties and roles: declared on the type and its unlisted base types.
			foreach (DomainClassInfo info in this.byType.Values.ToList())
			{
				for (Type t = info.ImplementationClass; t != null && t != typeof(ModelElement) && t != typeof(ElementLink); t = t.BaseType)
				{
					if (t != info.ImplementationClass && this.byType.ContainsKey(t)) break;
					foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						Guid? pid = OwnId(p);
						if (!pid.HasValue) continue;
						DomainRoleAttribute role = (DomainRoleAttribute)Attribute.GetCustomAttribute(p, typeof(DomainRoleAttribute), false);
						if (role != null) this.AddRole((DomainRelationshipInfo)info, p, pid.Value, role);
						else this.AddProperty(info, t, p, pid.Value);
					}
				}
			}
			foreach (DomainRelationshipInfo rel in this.byType.Values.OfType<DomainRelationshipInfo>())
			{
				if (rel.roles.Count == 0 && rel.BaseDomainClass is DomainRelationshipInfo) rel.roles.AddRange(((DomainRelationshipInfo)rel.BaseDomainClass).roles);
				rel.roles.Sort((a, b) => a.Index.CompareTo(b.Index));
			}

			// Rules.
			foreach (DomainModel model in models)
				foreach (Type t in model.GetCustomDomainModelTypes())
				{
					if (!typeof(Rule).IsAssignableFrom(t) || t.IsAbstract) continue;
					Rule rule = (Rule)Activator.CreateInstance(t, true);
					foreach (RuleOnAttribute on in t.GetCustomAttributes(typeof(RuleOnAttribute), false))
						this.rules.Add(new RuleEntry { Rule = rule, On = on.TypeRuleIsDefinedOn, FireTime = on.FireTime, Priority = on.Priority });
				}
			this.rules.Sort((a, b) => a.Priority.CompareTo(b.Priority));
		}

		private void AddProperty(DomainClassInfo info, Type declaringType, PropertyInfo p, Guid id)
		{
			if (this.byId.ContainsKey(id)) return;
			Type handlerType = declaringType.GetNestedType(p.Name + "PropertyHandler", BindingFlags.Public | BindingFlags.NonPublic);
			FieldInfo instance = handlerType != null ? handlerType.GetField("Instance", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static) : null;
			if (instance == null) return;
			DomainPropertyInfo prop = new DomainPropertyInfo
			{
				Id = id, Name = p.Name, DomainClass = info, PropertyInfo = p, DomainModel = info.DomainModel,
				PropertyValueHandler = (DomainPropertyValueHandler)instance.GetValue(null),
				IsElementName = Attribute.IsDefined(p, typeof(ElementNameAttribute), false),
			};
			info.localProperties.Add(prop);
			this.byId[id] = prop;
		}

		private void AddRole(DomainRelationshipInfo rel, PropertyInfo p, Guid id, DomainRoleAttribute a)
		{
			DomainClassInfo player = this.FindDomainClass(p.PropertyType);
			if (player == null || player.ImplementationClass != p.PropertyType)
			{
				// The property names an unlisted XBase type: take the listed class with its id.
				Guid? pid = ClassId(p.PropertyType);
				if (pid.HasValue && this.FindDomainClass(pid.Value) != null) player = this.FindDomainClass(pid.Value);
			}
			DomainRoleInfo role = new DomainRoleInfo
			{
				Id = id, Name = p.Name, DomainRelationship = rel, RolePlayer = player, DomainModel = rel.DomainModel,
				IsSource = a.Order == DomainRoleOrder.Source, PropertyName = a.PropertyName, PropertyDisplayNameKey = a.PropertyDisplayNameKey,
				Multiplicity = a.Multiplicity, PropagatesDelete = a.PropagatesDelete, PropagatesCopy = a.PropagatesCopy, PropertyInfo = p,
			};
			rel.roles.Add(role);
			if (player != null) player.localRolesPlayed.Add(role);
			this.byId[id] = role;
		}
	}

	/// <summary>Thrown when the meta model has no object with the asked id or type.</summary>
	public partial class DomainDataNotFoundException : Exception
	{
		public DomainDataNotFoundException(string what) : base("The domain data directory has no entry for " + what + ".") { }
	}
}
