// Stand-in for DevExpress Utils: written on plain WinForms controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>Base of the stand-in's collections: AddRange and a Changed event for the owner.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        protected virtual void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
