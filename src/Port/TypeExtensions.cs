/*
 * Extension methods that expose reflection properties of Type, Delegate and MemberInfo as method
 * calls. Each one forwards directly to the matching framework member and adds no logic.
 */
using System;
using System.Reflection;

namespace Assets.Scripts.Port
{
    // Stubs for .NET-4.0 types
    public static class TypeExtensions
    {
        /// <summary>
        /// GetExecutingAssembly reports the assembly holding this method, which is the assembly
        /// containing TypeExtensions, not the caller's assembly.
        /// </summary>
        public static Assembly MyGetExecutingAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        public static Assembly GetAssembly(this Type t)
        {
            return t.Assembly;
        }

        public static bool GetIsPrimitive(this Type t)
        {
            return t.IsPrimitive;
        }

        public static bool GetIsAbstract(this Type t)
        {
            return t.IsAbstract;
        }

        public static bool GetIsInterface(this Type t)
        {
            return t.IsInterface;
        }

        public static bool GetIsGenericType(this Type t)
        {
            return t.IsGenericType;
        }

        public static bool GetIsNestedPrivate(this Type t)
        {
            return t.IsNestedPrivate;
        }

        public static bool GetIsAssignableFrom(this Type t, Type other)
        {
            return t.IsAssignableFrom(other);
        }

        public static bool GetIsInstanceOfType(this Type t, object other)
        {
            return t.IsInstanceOfType(other);
        }

        /// <summary>
        /// Despite the name, this is not a lookup by name: it returns the method the delegate
        /// targets.
        /// </summary>
        public static MethodInfo GetMethod(this Delegate d)
        {
            return d.Method;
        }

        /// <summary>
        /// The bool is the inherit flag: when true, attributes declared on ancestors are searched
        /// as well. The Type argument limits the result to attributes of that type.
        /// </summary>
        public static object[] MyGetCustomAttributes(this MemberInfo m, Type t, bool b)
        {
            return m.GetCustomAttributes(t, b);
        }

        /// <summary>
        /// For Type receivers this overload is chosen over the MemberInfo one because Type is the
        /// more specific match.
        /// </summary>
        public static object[] MyGetCustomAttributes(this Type m, Type t, bool b)
        {
            return m.GetCustomAttributes(t, b);
        }

        public static Type GetBaseType(this Type m)
        {
            return m.BaseType;
        }
    }
}
