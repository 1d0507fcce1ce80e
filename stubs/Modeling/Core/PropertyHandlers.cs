// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the domain property value handlers through which property values change.
using System;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Reads and writes one domain property by its id.</summary>
	public abstract partial class DomainPropertyValueHandler
	{
		public abstract Guid DomainPropertyId { get; }
		internal abstract object GetValueAsObject(ModelElement element);
		internal abstract void SetValueAsObject(ModelElement element, object value);
	}

	/// <summary>
	/// The typed handler the generated PropertyHandler classes derive from. Their SetValue calls ValueChanging before
	/// and ValueChanged after writing the field; ValueChanged records the old value for undo and reports the change
	/// to the change rules.
	/// </summary>
	public abstract partial class DomainPropertyValueHandler<TElement, TValue> : DomainPropertyValueHandler
		where TElement : ModelElement
	{
		protected DomainPropertyValueHandler() { }

		public abstract TValue GetValue(TElement element);
		public abstract void SetValue(TElement element, TValue newValue);

		internal sealed override object GetValueAsObject(ModelElement element) { return this.GetValue((TElement)element); }
		internal sealed override void SetValueAsObject(ModelElement element, object value) { this.SetValue((TElement)element, (TValue)value); }

		/// <summary>Called before the value is written; a change outside a transaction is refused here.</summary>
		protected virtual void ValueChanging(TElement element, TValue oldValue, TValue newValue)
		{
			if (element.initializing || element.Store.Undoing) return;
			if (element.Store.TransactionManager.CurrentTransaction == null) throw new InvalidOperationException("The store can only be changed inside a transaction.");
		}

		/// <summary>Called after the value is written: records the undo and raises the change for the ChangeRules.</summary>
		protected virtual void ValueChanged(TElement element, TValue oldValue, TValue newValue)
		{
			Store store = element.Store;
			if (element.initializing || store.Undoing) return;
			store.Record(() => this.SetValue(element, oldValue));
			DomainPropertyInfo property = store.DomainDataDirectory.GetDomainProperty(this.DomainPropertyId);
			store.RaiseRules<ChangeRule>(element, r => r.ElementPropertyChanged(new ElementPropertyChangedEventArgs(element, property, oldValue, newValue)));
		}
	}
}
