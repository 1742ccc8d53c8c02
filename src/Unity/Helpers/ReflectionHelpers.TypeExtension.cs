using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Port;

namespace Assets.Scripts.Unity.Helpers
{
    public static partial class ReflectionHelpers
    {
        /// <summary>
        /// Every type of the base type's assembly that is assignable to it, the base type included.
        /// </summary>
        public static IEnumerable<Type> GetAllSubTypes(this Type baseType)
        {
            return baseType.GetAssembly()
                .GetTypes()
                .Where(t => baseType.GetIsAssignableFrom(t))
                .ToList();
        }
    }
}
