// Replaces StrangeIoC's binding key (strange.framework.impl): a bound type plus an optional name.
using System;
using System.Linq;

namespace strange.framework.impl
{
    internal struct BindingKey : IEquatable<BindingKey>
    {
        internal BindingKey(Type type, object name)
        {
            Type = type;
            Name = name;
        }

        internal Type Type { get; }
        internal object Name { get; }

        public bool Equals(BindingKey other)
        {
            return Type == other.Type && Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            return obj is BindingKey other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Type, Name);
        }

        public override string ToString()
        {
            return Name == null ? Describe(Type) : Describe(Type) + " named \"" + Name + "\"";
        }

        /// <summary>
        /// A type's name as C# writes it: List&lt;IPerk&gt; rather than List`1[...].
        /// </summary>
        internal static string Describe(Type type)
        {
            if (type == null)
                return "(none)";
            if (type.IsArray)
                return Describe(type.GetElementType()) + "[]";
            if (!type.IsGenericType)
                return type.FullName ?? type.Name;
            var name = type.GetGenericTypeDefinition().FullName ?? type.Name;
            var tick = name.IndexOf('`');
            if (tick >= 0)
                name = name.Substring(0, tick);
            return name + "<" + string.Join(", ", type.GetGenericArguments().Select(Describe)) + ">";
        }
    }
}
