/*
 * Generic shorthand that forwards typeof(T) to the Type-taking GetAllSubTypes.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Unity.Helpers
{
    public static partial class ReflectionHelpers
    {
        public static IEnumerable<Type> GetAllSubTypes<T>()
        {
            return GetAllSubTypes(typeof(T));
        }
    }
}
