using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.IOToolkit.Helpers
{
    public static class DictionaryHelpers
    {
        /// <summary>
        /// A missing key starts at initial; the count is then incremented by one.
        /// </summary>
        public static void AddAndIncrement<TKey>(IDictionary<TKey, int> dictionary, TKey key, int initial)
        {
            int value;
            if (!dictionary.TryGetValue(key, out value))
            {
                value = initial;
            }
            dictionary[key] = value + 1;
        }

        /// <summary>
        /// Counts from 0; the write goes through the indexer, so the dictionary raises
        /// PropertyChanged.
        /// </summary>
        public static void AddAndIncrementObservable<TKey>(this ObservableDictionary<TKey, int> dictionary, TKey key)
        {
            AddAndIncrement(dictionary, key, 0);
        }
    }
}
