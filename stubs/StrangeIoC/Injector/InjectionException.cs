// Replaces StrangeIoC's injection exception (strange.extensions.injector): raised for unbound keys and
// types the injector cannot build.
using System;

namespace strange.extensions.injector
{
    internal sealed class InjectionException : Exception
    {
        internal InjectionException(string message)
            : base(message)
        {
        }

        internal InjectionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
