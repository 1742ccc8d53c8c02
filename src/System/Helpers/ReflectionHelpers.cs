/*
 * Finds concrete types in the assembly that declares T which implement T and have exactly one
 * public constructor. T must be an interface, because only GetInterfaces is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Port;

namespace Assets.Scripts.System.Helpers
{
    public static class ReflectionHelpers
    {
        public static IEnumerable<Type> GetTypesThatImplements<T>()
        {
            // Nested types are dropped by the DeclaringType test, and abstract and generic types
            // are excluded as well.
            return typeof(T).GetAssembly().GetTypes()
                    .Where(t => !t.GetIsAbstract() && !t.GetIsGenericType() && !t.GetIsNestedPrivate() && t.DeclaringType == null)
                    .Where(t => t.GetInterfaces().Contains(typeof(T))).WithOnePublicCtor();
        }

        /// <summary>
        /// Keeps only types that have a public parameterless constructor.
        /// </summary>
        public static IEnumerable<Type> WithParamelessConstructor(this IEnumerable<Type> types)
        {
            return types.Where(t => t.GetConstructor(Type.EmptyTypes) != null);
        }

        public static IEnumerable<Type> WithOnePublicCtor(this IEnumerable<Type> types)
        {
            return types.Where(t => t.GetConstructors().Where(c => c.IsPublic).Count() == 1);
        }
    }
}
