/*
 * Picks uniformly random values of an enum type through UnityEngine.Random, and parses an enum
 * value by name.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public static class EnumHelpers
    {
        /// <summary>
        /// The sequence never ends, so callers must bound it, for example with Take; the integer
        /// Random.Range excludes its upper bound, so every index is valid.
        /// </summary>
        public static IEnumerable<T> GetRandomEnumValues<T>()
        {
            var valueArray = Enum.GetValues(typeof(T));
            while (true)
            {
                var random = UnityEngine.Random.Range(0, valueArray.Length);
                yield return (T)valueArray.GetValue(random);
            }
        }

        public static T GetRandomEnumValue<T>()
        {
            Array valueArray = Enum.GetValues(typeof(T));
            return (T)valueArray.GetValue(UnityEngine.Random.Range(0, valueArray.Length));
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws for a name that is not defined.
        /// </summary>
        public static T Get<T>(string action)
        {
            return (T)Enum.Parse(typeof(T), action);
        }
    }
}
