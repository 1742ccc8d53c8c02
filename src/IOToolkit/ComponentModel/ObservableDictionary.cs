/*
 * Wraps a Dictionary and raises PropertyChanged with an empty name after each mutation that
 * succeeds, so bindings for any property name react to it. Reads, lookups and enumeration pass
 * straight through and raise nothing, and a Remove that finds nothing raises nothing either.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.ComponentModel
{
    /// <summary>
    /// A dictionary that raises PropertyChanged, with an empty name, on every add, set, remove and
    /// clear.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, INotifyPropertyChanged
    {
        private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

        public ObservableDictionary()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TValue this[TKey key]
        {
            get { return _dictionary[key]; }
            set
            {
                // Raises even when the key already held an equal value.
                _dictionary[key] = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Live views of the inner dictionary; they are read-only collections, so no unnoticed
        /// change can go through them.
        /// </summary>
        public ICollection<TKey> Keys
        {
            get { return _dictionary.Keys; }
        }

        public ICollection<TValue> Values
        {
            get { return _dictionary.Values; }
        }

        public int Count
        {
            get { return _dictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            // Add throws on a duplicate key before notifying, so a failed add raises nothing.
            _dictionary.Add(key, value);
            OnPropertyChanged();
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool Remove(TKey key)
        {
            // Notifies only when a key was actually removed.
            if (!_dictionary.Remove(key)) return false;
            OnPropertyChanged();
            return true;
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            // Through ICollection, removal also needs the value to match under the default
            // equality comparer.
            if (!((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).Remove(item)) return false;
            OnPropertyChanged();
            return true;
        }

        public void Clear()
        {
            _dictionary.Clear();
            // Raises even when the dictionary was already empty.
            OnPropertyChanged();
        }

        public bool ContainsKey(TKey key)
        {
            return _dictionary.ContainsKey(key);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return ((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).Contains(item);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Changing the dictionary while enumerating throws, as it does for the inner dictionary.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnPropertyChanged()
        {
            // Copied to a local so that a handler removed on another thread between the check and
            // the call cannot leave a null.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
    }
}
