/*
 * A dictionary that maps each key to a list of values, with helpers that create the list on first
 * add and that take or inspect entries.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Common
{
    public class ListDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value)
        {
            if (!ContainsKey(key))
            {
                base.Add(key, new List<TValue>());
            }

            this[key].Add(value);
        }

        public void Add(TKey key, params TValue[] value)
        {
            // AsEnumerable makes the call bind to the IEnumerable overload. Passing the array
            // directly would pick this params overload again and recurse.
            Add(key, value.AsEnumerable());
        }

        public void Add(TKey key, IEnumerable<TValue> value)
        {
            if (!ContainsKey(key))
            {
                base.Add(key, new List<TValue>());
            }

            this[key].AddRange(value);
        }

        public TValue GetRandom(TKey key)
        {
            // Returns the first element of what CollectionHelpers.Shuffle gives for the key's
            // list. An absent key throws from the indexer, and an empty list throws from First.
            return CollectionHelpers.Shuffle(this[key]).First();
        }

        /// <summary>
        /// Check this before GetRandom or Dequeue, which throw on an absent key or an empty list.
        /// </summary>
        public bool HasValue(TKey key)
        {
            return ContainsKey(key) && this[key].Count != 0;
        }

        /// <summary>
        /// Removes and returns the first stored value; with values [a, b] it returns a and leaves
        /// [b].
        /// </summary>
        public TValue Dequeue(TKey key)
        {
            var result = this[key].First();
            this[key].Remove(result);

            return result;
        }

        /// <summary>
        /// Hides the base Remove, which returns a bool; an absent key is ignored.
        /// </summary>
        public new void Remove(TKey key)
        {
            if (ContainsKey(key))
                base.Remove(key);
        }
    }
}
