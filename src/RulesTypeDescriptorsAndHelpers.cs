using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Design.Diagram;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Diagrams.GraphObject;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Modeling.Validation;
using System.ComponentModel;
using Synedor.PDE.LanguageDSL;
using Synedor.PDE.LanguageDSL.Design;

namespace Synedor.PDE.LanguageDSL
{
	#region DomainTypePropertyChangeRule
	/// <summary>
	/// RuleOn DomainClasses (can be generated)
	/// FireTime=TimeToFire.TopLevelCommit.
	/// </summary>
	[RuleOn(typeof(DomainType), FireTime=TimeToFire.TopLevelCommit)]
	public class DomainTypePropertyChangeRule : ChangeRule
	{
		/// <summary>
		/// DomainPropertyChanged event handler.
		/// </summary>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// This guard is repeated in every rule here. Rules do nothing while the store is
			// serializing, so loading a file never rewrites names or views that were saved. Locked
			// elements are left untouched.
			ModelElement element = e.ModelElement;
			// Verify the element has not been deleted or is being deleted
			if (element == null || (element.Store.TransactionManager.CurrentTransaction != null && element.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;
			// Verify the element is not read-only
			if (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			// The display-name tracking state machine. True follows Name, False means the user set
			// DisplayName by hand, and IgnoreOnce marks the one DisplayName change this rule makes
			// itself.
			DomainType domainType = e.ModelElement as DomainType;
			if (domainType != null)
			{
				if (e.DomainProperty.Id == DomainTypeBase.NameDomainPropertyId)
				{
					if (domainType.IsDisplayNameTracking == TrackingEnum.True)
					{
						// Nothing is written when the display name already equals the trimmed name
						// or the BreakUpper form of the name. A rename that leaves the display
						// name valid keeps tracking at True.
						if (domainType.Name.Trim() != domainType.DisplayName
							&& domainType.DisplayName != StringHelper.BreakUpper(domainType.Name))
						{
							// Setting DisplayName fires this rule again for the DisplayName
							// property. IgnoreOnce lets that second pass set tracking back to True
							// instead of treating it as a user edit.
							domainType.DisplayName = StringHelper.BreakUpper(domainType.Name);
							domainType.IsDisplayNameTracking = TrackingEnum.IgnoreOnce;
						}
					}
				}
				else if (e.DomainProperty.Id == DomainTypeBase.DisplayNameDomainPropertyId)
				{
					// A DisplayName change seen while tracking is True must come from the user, so
					// tracking stops. A change seen while it is IgnoreOnce is the rule's own
					// write, which restores tracking.
					if (domainType.IsDisplayNameTracking == TrackingEnum.True)
						domainType.IsDisplayNameTracking = TrackingEnum.False;
					else if (domainType.IsDisplayNameTracking == TrackingEnum.IgnoreOnce)
						domainType.IsDisplayNameTracking = TrackingEnum.True;
				}
			}
		}
	}
	#endregion

	#region DiagramClassViewReferencesDiagramClass DeleteRule
	/// <summary>
	/// RuleOn DeletingRule (can be generated)
	/// FireTime=TimeToFire.TopLevelCommit.
	/// </summary>
	[RuleOn(typeof(DiagramClassViewReferencesDiagramClass), FireTime = TimeToFire.TopLevelCommit)]
	public class DiagramClassViewReferencesDCDeleteRule : DeletingRule
	{
		/// <summary>
		/// Called when [deleting relationship].
		/// </summary>
		public override void ElementDeleting(ElementDeletingEventArgs e)
		{
			ModelElement element = e.ModelElement;
			// Verify the element has not been deleted or is being deleted
			if (element == null || (element.Store.TransactionManager.CurrentTransaction != null && element.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;
			// Verify the element is not read-only
			if (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			// When a view loses its link to a diagram class, the view is deleted too, so no
			// diagram view is left pointing at nothing.
			DiagramClassViewReferencesDiagramClass relationship = e.ModelElement as DiagramClassViewReferencesDiagramClass;
			if (relationship != null)
			{
				if (relationship.DiagramClassView != null)
					relationship.DiagramClassView.Delete();
			}
		}
	}
	#endregion
}
namespace Synedor.PDE.LanguageDSL.Design
{
	#region MetaModelLibraryImportEditor
	public class MetaModelLibraryImportEditor : FileNameEditor
	{
		public MetaModelLibraryImportEditor()
		{
		}
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			base.InitializeDialog(openFileDialog);
			// Only library files with the .lngdsl extension are offered.
			openFileDialog.Filter = "Language DSL file|*.lngdsl";
		}
		/// <summary>
		/// The stored value is a relative path. It is made absolute so the dialog opens at the
		/// right file. The chosen file is made relative again before it is returned.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			object result;

			if (value != null)
			{
				if (!string.IsNullOrEmpty(value.ToString().Trim()))
				{
					try
					{
						// If resolution throws, the value passes to the dialog unchanged.
						value = MetaModelLibraryBase.GetAbsoluteFilePathGlobally(value.ToString());
					}
					catch { }
				}
			}

			result = base.EditValue(context, provider, value);

			if (result != null)
			{
				if (!string.IsNullOrEmpty(result.ToString().Trim()))
				{
					try
					{
						// If the relative conversion throws, the absolute path from the dialog is
						// returned as is.
						result = MetaModelLibraryBase.GetRelativeFilePathGlobally(result.ToString());
					}
					catch { }
				}
			}
			return result;
		}
	}
	#endregion
}
namespace Synedor.PDE.LanguageDSL
{
	#region DomainClassTypeDescriptor
	public class DomainClassTypeDescriptor : ElementTypeDescriptor
	{
		private PropertyDescriptorCollection GetCustomProperties(Attribute[] attributes)
		{
			return base.GetProperties(attributes); // default
		}
		protected override RolePlayerPropertyDescriptor CreateRolePlayerPropertyDescriptor(ModelElement sourceRolePlayer, DomainRoleInfo targetRoleInfo, Attribute[] sourceDomainRoleInfoAttributes)
		{
			Type implClass = targetRoleInfo.DomainRelationship.ImplementationClass;
			// Only the base-class role of a DomainClass gets the filtered picker. Every other role
			// uses the default list.
			if (sourceRolePlayer is DomainClass && implClass == typeof(DomainClassReferencesBaseClass))
				return new DomainClassRolePlayerPropertyDescriptor(sourceRolePlayer, targetRoleInfo, sourceDomainRoleInfoAttributes);
			else
				return base.CreateRolePlayerPropertyDescriptor(sourceRolePlayer, targetRoleInfo, sourceDomainRoleInfoAttributes);
		}
		public DomainClassTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent, selectedElement)
		{
		}
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetCustomProperties(attributes);
		}
	}
	public class DomainClassRolePlayerPropertyDescriptor : RolePlayerPropertyDescriptor
	{
		public DomainClassRolePlayerPropertyDescriptor(ModelElement sourcePlayer, DomainRoleInfo domainRole, Attribute[] sourceDomainRoleInfoAttributes)
			: base(sourcePlayer, domainRole, sourceDomainRoleInfoAttributes)
		{
		}
		protected override IList<ModelElement> BuildElementList(object component)
		{
			// The DomainRelationshipInfo defines the allowed candidates for this role.
			DomainClassInfo candidateDomainClassInfo = this.DomainRoleInfo.RolePlayer;
			if (candidateDomainClassInfo == null || component == null)
				return new List<ModelElement>();
			// Get the Store that contains the element.
			Store store = GetStore(component);
			// With exactMatch false, instances of derived domain classes are also found.
			IList<ModelElement> newElements = store.ElementDirectory.FindElements(candidateDomainClassInfo, /*exactMatch*/ false);
			// the list already contains all instances of any type derived from the ICF inbound rolePlayer domainclassinfo.
			// now we need to filter the elements derived from the ICF allowed element domain class infos.
			List<ModelElement> result = new List<ModelElement>();
			DomainClass currentRoleplayer = component as DomainClass;
			foreach (ModelElement eachCandidate in newElements)
			{
				// FindElements(DomainClassInfo candidateDomainClassInfo, bool exactMatch) 
				// should filter out dependency _instances_ that don't match the candidate constraint 
				// type (since we set exactMatch == false, we are allowing subclass instances through). 
				// however, if the current candidate equals the given role player, FindElements 
				// returns that element even if not exactMatch.  thus, to preserve the ability to base 
				// the navigation context on a type with more inbound relationships role(s), we prevent 
				// self-loops here.
				DomainClass candidate = eachCandidate as DomainClass;
				if (candidate != null && ShouldIncludeCandidate(currentRoleplayer, candidate))
					result.Add(eachCandidate);
			}
			return result;
		}
		/// <summary>
		/// The class itself and any class derived from it are excluded as base-class candidates.
		/// This keeps the inheritance graph free of cycles.
		/// </summary>
		internal virtual bool ShouldIncludeCandidate(DomainClass currentRoleplayer, DomainClass eachCandidate)
		{
			return eachCandidate != currentRoleplayer && !eachCandidate.IsDerivedFrom(currentRoleplayer);
		}
	}
	#endregion

	#region ShapeClassReferencesDomainClass AddRule
	/// <summary>
	/// RuleOn AddRule (can be generated)
	/// FireTime=TimeToFire.TopLevelCommit.
	/// </summary>
	[RuleOn(typeof(ShapeClassReferencesDomainClass), FireTime = TimeToFire.TopLevelCommit)]
	public class ShapeClassReferencesDomainClassAddRule : AddRule
	{
		/// <summary>
		/// Called when [added relationship].
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			ModelElement element = e.ModelElement;
			// Verify the element has not been deleted or is being deleted
			if (element == null || (element.Store.TransactionManager.CurrentTransaction != null && element.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;
			// Verify the element is not read-only
			if (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			ShapeClassReferencesDomainClass relationship = e.ModelElement as ShapeClassReferencesDomainClass;
			if (relationship != null)
			{
				DomainClass domainClass = relationship.DomainClass;
				PresentationDomainClassElement shapeClass = relationship.ShapeClass;
				// Only the first tree node that is an element holder gets a shape class node,
				// hence the break. If the class has no such node, nothing is added.
				foreach (TreeNode item in domainClass.DomainModelTreeNodes)
					if (item.IsElementHolder)
					{
						ShapeClassNode node = new ShapeClassNode(relationship.Store);
						node.ShapeClass = shapeClass;
						item.ShapeClassNodes.Add(node);
						// The node is registered both under its tree node and in the model tree
						// view's node list.
						domainClass.ModelContext.ViewContext.DomainModelTreeView.ModelTreeNodes.Add(node);
						break;
					}
			}
		}
	}
	#endregion

	#region ModelContext AddRule
	[RuleOn(typeof(ModelContext), FireTime = TimeToFire.TopLevelCommit)]
	public class ModelContextAddRule : AddRule
	{
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			ModelElement element = e.ModelElement;
			// Verify the element has not been deleted or is being deleted
			if (element == null || (element.Store.TransactionManager.CurrentTransaction != null && element.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;
			// Verify the element is not read-only
			if (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;
			ModelContext modelContext = e.ModelElement as ModelContext;
			if (modelContext != null)
			{
				#region Initialize ViewContext and DiagramClass
				// The view context, with its tree view and diagram view, must exist before
				// anything below adds a diagram class view to it.
				ViewContext viewContext = new ViewContext(modelContext.Store);
				viewContext.DomainModelTreeView = new DomainModelTreeView(modelContext.Store);
				viewContext.DiagramView = new DiagramView(modelContext.Store);

				modelContext.ViewContext = viewContext;
				modelContext.MetaModel.View.ViewContexts.Add(viewContext);

				// Each new model starts with one designer diagram class. Its name is made unique
				// among existing DesignerDiagramClass elements.
				DesignerDiagramClass designerDiagramClass = new DesignerDiagramClass(modelContext.Store);
				designerDiagramClass.Name = NameHelper.GetUniqueName(modelContext.Store, DesignerDiagramClass.DomainClassId);
				designerDiagramClass.Title = "Designer";
				modelContext.DiagramClasses.Add(designerDiagramClass);

				DiagramClassView dcv = new DiagramClassView(modelContext.Store);
				// The initial diagram class view starts expanded.
				dcv.IsExpanded = true;
				dcv.DiagramClass = designerDiagramClass;
				modelContext.ViewContext.DiagramView.DiagramClassViews.Add(dcv);
				#endregion
				#region Create new root DomainClass
				// The root domain class is merged into the model context through an element group
				// marked with it as root. This embeds it in the same way a toolbox drop would.
				DomainClass domainClass = modelContext.Store.ElementFactory.CreateElement(DomainClass.DomainClassId) as DomainClass;
				domainClass.IsDomainModel = true;

				ElementOperations ops = new ElementOperations(modelContext.Store, modelContext.Store.DefaultPartition);
				ElementGroup eg = new ElementGroup(modelContext.Store.DefaultPartition);
				eg.Add(domainClass);
				eg.MarkAsRoot(domainClass);
				ops.MergeElementGroup(modelContext, eg);
				// The name is given after the merge. Name uniqueness is checked against elements
				// already in the store.
				domainClass.Name = NameHelper.GetUniqueName(modelContext.Store, DomainClass.DomainClassId);
				#endregion
				#region Create new SerializedDomainModel
				SerializedDomainModel serializedDomainModel = new SerializedDomainModel(domainClass.Store);
				serializedDomainModel.DomainClass = domainClass;
				// The serialized model copies the serialization name after Name has been set.
				serializedDomainModel.SerializationName = domainClass.SerializationName;
				modelContext.SerializationModel = new SerializationModel(modelContext.Store);
				modelContext.SerializationModel.SerializedDomainModel = serializedDomainModel;
				#endregion
				#region Add Serialization DomainProperties
				// Serialization properties are added last, once the class is named and attached.
				SerializationHelper.AddSerializationDomainProperties(domainClass.Store, domainClass);
				#endregion
			}
		}
	}
#endregion
}
namespace Synedor.PDE.LanguageDSL.Modeling
{
	#region DependencyOriginItem
	/// <summary>
	/// Immutable pairing of a relationship with one of its roles.
	/// </summary>
	public class DependencyOriginItem
	{
		private DomainRelationshipInfo relationshipInfo;
		private DomainRoleInfo roleInfo;

		public DependencyOriginItem(DomainRelationshipInfo relationshipInfo, DomainRoleInfo roleInfo)
		{
			this.relationshipInfo = relationshipInfo;
			this.roleInfo = roleInfo;
		}

		public DomainRelationshipInfo RelationshipInfo
		{
			get
			{
				return relationshipInfo;
			}
		}

		public DomainRoleInfo RoleInfo
		{
			get
			{
				return roleInfo;
			}
		}
	}
	#endregion
}
namespace Synedor.PDE.LanguageDSL
{
	#region NameHelper
	public class NameHelper
	{
		/// <summary>
		/// The returned name is the type name plus the lowest integer suffix, starting at 1, that
		/// no named element of that class already uses. Example: with "X1" and "X3" present, the
		/// result is "X2". With none present, it is "X1". Only elements of this class id or a class
		/// derived from it are compared, and the comparison is case-sensitive.
		/// </summary>
		public static string GetUniqueName(Store store, Guid domainClassId)
		{
			string baseName = LanguageDSLElementTypeProvider.Instance.GetTypeName(domainClassId);
			int i = 1;
			List<string> existingNames = new List<string>();
			ReadOnlyCollection<ModelElement> elements = store.ElementDirectory.FindElements(domainClassId);
			foreach (ModelElement element in elements)
			{
				if (LanguageDSLElementNameProvider.Instance.HasName(element))
				{
					string domainName = LanguageDSLElementNameProvider.Instance.GetName(element);
					existingNames.Add(domainName);
				}
			}

			// The loop always ends, because the list of existing names is finite.
			while (true)
			{
				if (existingNames.Contains(baseName + i.ToString()))
					i++;
				else
					break;
			}
			return baseName + i.ToString();
		}
	}
	#endregion
}
namespace Synedor.PDE.LanguageDSL
{
	#region LanguageDSLToolboxHelperBase
	/// <summary>
	/// LanguageDSL Toolbox Helper Base.
	/// </summary>
	public abstract class LanguageDSLToolboxHelperBase
	{
		/// <summary>
		/// Toolbox filter string value.
		/// </summary>
        public const string ToolboxFilterString = "LanguageDSL.1.0";

		/// <summary>
		/// Service provider
		/// </summary>
		private IServiceProvider sp;

		/// <summary>
		/// Constructor with service provider
		/// </summary>
		protected LanguageDSLToolboxHelperBase(IServiceProvider serviceProvider)
		{
			// A null provider is rejected at construction, so ServiceProvider is never null.
			if (serviceProvider == null)
				throw new ArgumentNullException("serviceProvider");
			sp = serviceProvider;
		}

		/// <summary>
		/// Service provider
		/// </summary>
		protected IServiceProvider ServiceProvider
		{
			get { return sp; }
		}

		/// <summary>
		/// Toolbox tab name.
		/// </summary>
		public static string DefaultToolboxTabName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Toolbox tab toolbox items.
		/// </summary>
		public static int DefaultToolboxTabToolboxItemsCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Create toolbox items.
		/// </summary>
		public virtual IList<ModelingToolboxItem> CreateToolboxItems()
		{
			List<ModelingToolboxItem> toolboxItems = new List<ModelingToolboxItem>();
        
			return toolboxItems;
		}

		/// <summary>
		/// Create element tool prototype for the given DomainClassId of the
		/// element to create.
		/// </summary>
		/// <param name="store">The Store.</param>
		/// <param name="domainClassId">The domainClassId of the element to create.</param>
		/// <returns>ElementGroupPrototype</returns>
		protected virtual ElementGroupPrototype CreateElementToolPrototype(Store store, Guid domainClassId)
		{
			// The new element and its embedded children become one prototype, so a drop recreates
			// the whole graph.
			ModelElement newElement = store.ElementFactory.CreateElement(domainClassId);
			ElementGroup group = new ElementGroup(store.DefaultPartition);
			group.AddGraph(newElement, true);
			return group.CreatePrototype();
		}

		/// <summary>
		/// Gets the toolbox item with the specified id.
		/// </summary>
		/// <param name="itemId">Item Id of the toolbox item to create.</param>
		/// <param name="store">Store.</param>
		/// <returns>ModelToolboxItem.</returns>
		public virtual ModelingToolboxItem GetToolboxItem(string itemId, Store store)
		{
			ModelingToolboxItem toolboxItem = null;
			if (string.IsNullOrEmpty(itemId))
			{
				return null;
			}
			if (store == null)
			{
				return null;
			}

			return toolboxItem;
		}
	}
	#endregion

	#region LanguageDSLToolboxHelper
	/// <summary>
	/// LanguageDSL toolbox helper.
	/// </summary>
	public class LanguageDSLToolboxHelper : LanguageDSLToolboxHelperBase
	{
		/// <summary>
		/// LanguageDSL toolbox helper
		/// </summary>
		public LanguageDSLToolboxHelper(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}
	}
	#endregion
}
namespace Synedor.PDE.LanguageDSL
{
	#region SerializationDomainClassChangedRule
	/// <summary>
	/// This rule fires when the base of a class or relationship is changed to another element.
	/// Priority 1 orders it against other rules on the same links.
	/// </summary>
	[RuleOn(typeof(DomainClassReferencesBaseClass), FireTime = TimeToFire.TopLevelCommit, Priority = 1)]
	[RuleOn(typeof(DomainRelationshipReferencesBaseRelationship), FireTime = TimeToFire.TopLevelCommit, Priority = 1)]
	public class SerializationDomainRelationshipChangedRule : RolePlayerChangeRule
	{
		public override void RolePlayerChanged(RolePlayerChangedEventArgs e)
		{
			if (e.ElementLink != null && e.ElementLink.Store.TransactionManager.CurrentTransaction != null && e.ElementLink.Store.TransactionManager.CurrentTransaction.IsSerializing)
				return;
			if (e.ElementLink == null || e.ElementLink.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None)
				return;

			DomainClassReferencesBaseClass domainClassInheritenceRelationship = e.ElementLink as DomainClassReferencesBaseClass;
			if (domainClassInheritenceRelationship != null)
			{
				// The derived class takes on the serialization properties and domain roles of its
				// new base.
				SerializationHelper.UpdateDerivedElementsSerializationProperties(domainClassInheritenceRelationship.DerivedClass);
				SerializationHelper.UpdateDerivedElementsSerializationDomainRoles(domainClassInheritenceRelationship.DerivedClass);
			}

			DomainRelationshipReferencesBaseRelationship domainRelationshipInheritenceRelationship = e.ElementLink as DomainRelationshipReferencesBaseRelationship;
			if (domainRelationshipInheritenceRelationship != null)
			{
				// For relationships, only the serialization properties are refreshed.
				SerializationHelper.UpdateDerivedElementsSerializationProperties(domainRelationshipInheritenceRelationship.DerivedRelationship);
			}                     
		}
	}
	#endregion

}
namespace Synedor.PDE.LanguageDSL
{
	#region DomainPropertyTypeDescriptor
	public class DomainPropertyTypeDescriptor : ElementTypeDescriptor
	{
		public class DomainTypeRolePlayerPropertyDescriptor : RolePlayerPropertyDescriptor
		{
			public DomainTypeRolePlayerPropertyDescriptor(ModelElement sourcePlayer, DomainRoleInfo domainRole, Attribute[] sourceDomainRoleInfoAttributes)
				: base(sourcePlayer, domainRole, sourceDomainRoleInfoAttributes)
			{
			}
			protected override IList<ModelElement> BuildElementList(object component)
			{
				// The DomainRelationshipInfo defines the allowed candidates for this role.
				DomainClassInfo candidateDomainClassInfo = this.DomainRoleInfo.RolePlayer;
				if (candidateDomainClassInfo == null || component == null)
					return new List<ModelElement>();
				// Get the Store that contains the element.
				Store store = GetStore(component);
				List<ModelElement> result = new List<ModelElement>();
				// When several items are selected, the component arrives as a list. The first item
				// decides the candidates, and an empty list gives no candidates.
				DomainProperty domainProperty = component as DomainProperty;
				if (domainProperty == null)
					if (component is IList)
						if ((component as IList).Count > 0)
							domainProperty = (component as IList)[0] as DomainProperty;
				if (domainProperty != null)
				{
					// The types of the owning metamodel are listed first.
					result.AddRange(domainProperty.Element.ParentModelContext.MetaModel.DomainTypes);
					// With exactMatch false, instances of the (abstract) role player's subclasses are found.
					IList<ModelElement> newElements = store.ElementDirectory.FindElements(candidateDomainClassInfo, /*exactMatch*/ false);
					foreach (ModelElement eachCandidate in newElements)
					{
						DomainType domainType = eachCandidate as DomainType;
						bool alreadyListed = false;
						// A store-wide type is skipped if a type with the same Name and Namespace
						// is already listed. Types from the metamodel therefore take precedence
						// over duplicates found elsewhere in the store.
						foreach (DomainType dt in result)
							if (dt.Name == domainType.Name && dt.Namespace == domainType.Namespace)
							{
								alreadyListed = true;
								break;
							}
						if (!alreadyListed)
							result.Add(domainType);
					}
				}
				return result;
			}
		}
		private PropertyDescriptorCollection GetCustomProperties(Attribute[] attributes)
		{
			return base.GetProperties(attributes); // default
		}
		protected override RolePlayerPropertyDescriptor CreateRolePlayerPropertyDescriptor(ModelElement sourceRolePlayer, DomainRoleInfo targetRoleInfo, Attribute[] sourceDomainRoleInfoAttributes)
		{
			Type implClass = targetRoleInfo.DomainRelationship.ImplementationClass;
			// Only the type role of a DomainProperty gets the custom type picker.
			if (sourceRolePlayer is DomainProperty && implClass == typeof(DomainPropertyReferencesType))
				return new DomainTypeRolePlayerPropertyDescriptor(sourceRolePlayer, targetRoleInfo, sourceDomainRoleInfoAttributes);
			else
				return base.CreateRolePlayerPropertyDescriptor(sourceRolePlayer, targetRoleInfo, sourceDomainRoleInfoAttributes);
		}
		public DomainPropertyTypeDescriptor(ICustomTypeDescriptor parent, ModelElement selectedElement)
			: base(parent, selectedElement)
		{
		}
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetCustomProperties(attributes);
		}
	}
	#endregion
}
