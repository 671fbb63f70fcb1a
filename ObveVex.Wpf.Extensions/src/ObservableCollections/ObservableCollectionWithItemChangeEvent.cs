using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObveVex.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Observable collection that also reports property changes of the items it holds.
    /// </summary>
    public class ObservableCollectionWithItemChangeEvent<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        /// <summary>Creates the collection with the items, listening to each.</summary>
        public ObservableCollectionWithItemChangeEvent(IEnumerable<T> items) : base(items)
        {
            foreach (var item in this)
            {
                Listen(item);
            }
        }

        /// <summary>Raised with the item as sender when a property of an item changes.</summary>
        public event PropertyChangedEventHandler ItemPropertyChanged;

        /// <inheritdoc />
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Listen(item);
        }

        /// <inheritdoc />
        protected override void SetItem(int index, T item)
        {
            Forget(this[index]);
            base.SetItem(index, item);
            Listen(item);
        }

        /// <inheritdoc />
        protected override void RemoveItem(int index)
        {
            Forget(this[index]);
            base.RemoveItem(index);
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                Forget(item);
            }

            base.ClearItems();
        }

        private void Listen(T item)
        {
            if (item != null)
            {
                item.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void Forget(T item)
        {
            if (item != null)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }
}
