/*
 * This inline deleting rule runs as a DomainClass begins to be deleted and deletes the linked
 * SerializedDomainClass along with it. It does nothing while the transaction is serializing, or
 * when the class has any lock.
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
	/// Deleting rule for DomainClass elements.
	/// </summary>
	[RuleOn(typeof(DomainClass), FireTime = TimeToFire.Inline)] 
	public class SerializationDomainClassDeleteRule : DeletingRule
	{
		/// <summary>
		/// Called whenever a DomainClass is deleting
		/// </summary>
		/// <param name="e">Event arguments.</param>
		public override void ElementDeleting(ElementDeletingEventArgs e)
		{
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction!= null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing) return;
			if (e.ModelElement == null) return;
			if (e.ModelElement.GetLocks() != Locks.None) return;
			DomainClass element = e.ModelElement as DomainClass;
			if (element != null)
			{
				// The rule fires inline, before the class is gone, so its SerializedDomainClass
				// link can still be read here; a class with no serialized counterpart is left
				// alone.
				if (element.SerializedDomainClass != null) element.SerializedDomainClass.Delete();
			}
		}
	}
}
