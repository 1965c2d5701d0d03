using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GarroRio.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An observable collection that also reports a change inside any of its items through
    /// ItemPropertyChanged; the sender is the item. Items are hooked when they come in and
    /// unhooked when they leave.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Hook(item);
        }

        protected override void SetItem(int index, T item)
        {
            Unhook(this[index]);
            base.SetItem(index, item);
            Hook(item);
        }

        protected override void RemoveItem(int index)
        {
            Unhook(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Unhook(item);
            }

            base.ClearItems();
        }

        private void Hook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void Unhook(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
