/*
 * A list of parameterless factory delegates that produce T; each constructor forwards unchanged to
 * the matching List constructor.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Common
{
    public class FactoryCollection<T> : List<Func<T>>
    {
        public FactoryCollection()
        { }

        public FactoryCollection([NotNull] IEnumerable<Func<T>> collection) : base(collection)
        { }

        public FactoryCollection(int capacity) : base(capacity)
        { }
    }
}
