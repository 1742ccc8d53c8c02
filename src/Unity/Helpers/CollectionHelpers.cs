/*
 * Extensions for random and cyclic enumeration built on UnityEngine.Random. The iterators copy
 * their source to a list first, so later changes to the source do not reach an enumeration already
 * running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
	public static class CollectionHelpers
	{
		public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> collection)
		{
			var elems = collection.ToList();

			int count = elems.Count();
			var countInit = count * 2;

			while (count > 0)
			{
				// Picks with replacement: a random value in 0..2n-1 is taken modulo the shrinking
				// count, so n items come out but some may repeat. The last pick is always index 0.
				var idx = UnityEngine.Random.Range(0, countInit) % count;
				yield return elems.ElementAt(idx);
				count--;
			}
		}

    public static IEnumerable<T> UniqueShuffle<T>(this IEnumerable<T> collection)
    {
        var elems = collection.ToList();

        int count = elems.Count;
        while (count > 0)
        {
            // Removing each pick makes this a draw without replacement, so every element appears
            // exactly once.
            var idx = UnityEngine.Random.Range(0, elems.Count);
            yield return elems.ElementAt(idx);
            elems.RemoveAt(idx);
            count--;
        }
    }


		public static IEnumerable<T> Infinite<T>(this IEnumerable<T> elems) {
			var list = elems.ToList();

			if(list.Count == 0) {
				// Empty input ends at once; otherwise the loop never ends, so callers must bound
				// it.
				yield break;
			}

			while(true) {
				foreach(var x in list) {
					yield return x;
				}
			}
		}

		public static IEnumerable<T> InfiniteShuffle<T>(this IEnumerable<T> elems) {
			var list = elems.ToList();

			if(list.Count == 0) {
				yield break;
			}

			while(true) {
				yield return list.Shuffle().First();
			}
		}

		public static T DequeueEnqueue<T>(this Queue<T> queue) {
			var dq = queue.Dequeue();
			queue.Enqueue(dq);
			return dq;
		}
	}
}
