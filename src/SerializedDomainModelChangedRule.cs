/*
 * This change rule runs at top-level commit after any property of a SerializedDomainModel changes.
 * It copies the serialized model's SerializedIdAttributeName onto its linked Model, so both hold
 * the same value. It does nothing during serialization or when the element is locked.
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
	/// Change rule for SerializedDomainModel elements.
	/// </summary>
	[RuleOn(typeof(SerializedDomainModel), FireTime = TimeToFire.TopLevelCommit)] // SerializedDomainModelChangedRule 
	public class SerializedDomainModelChangedRule : ChangeRule
	{
		/// <summary>
		/// Called whenever a SerializedDomainModel element changes
		/// </summary>
		/// <param name="e">Event arguments.</param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			if (e.ModelElement != null && e.ModelElement.Store.TransactionManager.CurrentTransaction!= null && e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing) return;
			if (e.ModelElement == null) return;
			if (e.ModelElement.GetLocks() != Locks.None) return;
			SerializedDomainModel element = e.ModelElement as SerializedDomainModel;
			// A serialized model with no linked Model gets no copy.
			if (element != null && element.Model != null)
			{
				// The copy runs for every property change, not only a change to
				// SerializedIdAttributeName, so the Model's value is rewritten each time.
				element.Model.SerializedIdAttributeName = element.SerializedIdAttributeName;
			}
		}
	}
}
