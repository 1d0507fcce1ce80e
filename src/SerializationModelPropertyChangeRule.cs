using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// PropertyChangeRules that update the model after the user has made a change.
	/// These rules are fired inside the same transaction as the user's change.
	/// </summary>
	/// <remarks>
	/// Rules are methods with the [RuleOn] attribute that are executed when a
	/// domain event, such as ElementAdded, occurs.
	/// There are three categories of rules: ChangeRule, AddRule and DeleteRule.
	/// See http://msdn.microsoft.com/en-us/library/cc303069.aspx
	/// </remarks>
	[RuleOn(typeof(global::Synedor.PDE.LanguageDSL.SerializationModel), FireTime = TimeToFire.LocalCommit)]
	public class SerializationModelPropertyChangeRule : ChangeRule
	{
		/// <summary>
		/// Called when a DomainProperty changes value
		/// </summary>
		/// <param name="e">Element event args.</param>
		public override void ElementPropertyChanged(ElementPropertyChangedEventArgs e)
		{
			// Nothing is changed while a file is loading or saving, so values read from the file
			// are not rewritten.
			if ((null != e.ModelElement) && (null != e.ModelElement.Store.TransactionManager.CurrentTransaction) && (e.ModelElement.Store.TransactionManager.CurrentTransaction.IsSerializing))
				return;

			// Locked elements are left unchanged, so the rule never tries to edit a read-only
			// model.
			if ((e.ModelElement == null) || (e.ModelElement.GetLocks() != Microsoft.VisualStudio.Modeling.Immutability.Locks.None))
				return;

            global::Synedor.PDE.LanguageDSL.SerializationModel serializationModel = e.ModelElement as global::Synedor.PDE.LanguageDSL.SerializationModel;
            if (serializationModel != null)
            {
                // Adapt the serialized objects of all serialization element to the serialized ID attribute
                // setting of the serialization model
                var newId = serializationModel.SerializedIdAttributeName;

                // Domain model domain object
                if (serializationModel.SerializedDomainModel != null)
                    serializationModel.SerializedDomainModel.SerializedIdAttributeName = newId;

                // Serialization classes
                foreach (var childItem in serializationModel.Children)
                {
                    // Each step is null-checked, so a partly built model does not throw inside the
                    // commit.
                    if (childItem.IdProperty != null)
                        childItem.IdProperty.SerializationName = newId;
                }

                // Id property of the domain model
                if (serializationModel.SerializedDomainModel != null)
                    if (serializationModel.SerializedDomainModel.IdProperty != null)
                        serializationModel.SerializedDomainModel.IdProperty.SerializationName = newId;
            }
		}
    }
}
