using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.ComponentModel
{
    /// <summary>
    /// A list that raises PropertyChanged, with an empty name, once for every change; AddRange
    /// raises once for the whole batch.
    /// </summary>
    public class ObservableList<T> : Collection<T>, INotifyPropertyChanged
    {
        public ObservableList()
        {
        }

        public ObservableList(IEnumerable<T> items) : base(new List<T>(items))
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void AddRange(IEnumerable<T> items)
        {
            // Items is the inner list, so the additions below raise nothing one by one.
            foreach (var item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnPropertyChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnPropertyChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnPropertyChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnPropertyChanged();
        }

        private void OnPropertyChanged()
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
