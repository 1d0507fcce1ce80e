/*
 * When a link between a relationship shape class and a reference relationship is added, this rule
 * runs at top-level commit and creates a ShapeRelationshipNode for that shape class. It hangs the
 * node under the relationship's ReferenceRSNode and also adds it to the model tree view of the
 * relationship's model context.
 */
using MsgResources = Synedor.PDE.LanguageDSL.GeneratedCode.DomainModelResx;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Immutability;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.Modeling.Diagrams;using Microsoft.VisualStudio.TextTemplating;
using System.CodeDom.Compiler;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Add rule
	/// </summary>
	[RuleOn(typeof(RelationshipShapeClassReferencesReferenceRelationship), FireTime = TimeToFire.TopLevelCommit)] // RelationshipShapeClassReferencesRRAddRule
	public class RelationshipShapeClassReferencesRRAddRule : AddRule
	{
		/// <summary>
		/// Occurs after an element has been added.
		/// </summary>
		public override void ElementAdded(ElementAddedEventArgs e)
		{
			// While the current transaction is serializing, for example while a model loads, no
			// node is created.
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction!= null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing) return;
			if (e.ModelElement == null) return;
			// Any lock on the added link stops the rule, not only a particular kind of lock.
			if (e.ModelElement.GetLocks() != Locks.None) return;
			RelationshipShapeClassReferencesReferenceRelationship element = e.ModelElement as RelationshipShapeClassReferencesReferenceRelationship;
			if (element != null)
			{
				// The reference relationship must have a ReferenceRSNode and a model context with
				// a view context and tree view, or the lines below throw.
				ReferenceRelationship rel = element.ReferenceRelationship;
				ReferenceRSNode refRSNode = rel.ReferenceRSNode;
				ShapeRelationshipNode srN = new ShapeRelationshipNode(element.Store);
				srN.RelationshipShapeClass = element.RelationshipShapeClass;
				refRSNode.ShapeRelationshipNodes.Add(srN);
				// The same node goes into two collections: the RS node's ShapeRelationshipNodes
				// and the tree view's ModelTreeNodes.
				rel.ModelContext.ViewContext.DomainModelTreeView.ModelTreeNodes.Add(srN);

			}
		}
	}
}
