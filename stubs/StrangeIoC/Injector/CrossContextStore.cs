// Replaces StrangeIoC's cross-context injection store (strange.extensions.injector.impl): the bindings
// shared by every context, kept for the whole process, since the context that made them may be gone.
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.framework.impl;

namespace strange.extensions.injector.impl
{
    public static class CrossContextStore
    {
        private static readonly Dictionary<BindingKey, InjectionBinding> Bindings =
            new Dictionary<BindingKey, InjectionBinding>();

        /// <summary>
        /// For tests: forgets the shared bindings, the live contexts and the views waiting for one, and
        /// drops pending [PostConstruct] calls.
        /// </summary>
        public static void Reset()
        {
            Bindings.Clear();
            Injector.Reset();
            ContextView.ResetAll();
        }

        internal static InjectionBinding Find(BindingKey key)
        {
            InjectionBinding binding;
            return Bindings.TryGetValue(key, out binding) ? binding : null;
        }

        internal static void Store(InjectionBinding binding)
        {
            Bindings[binding.Key] = binding;
        }

        internal static void Remove(InjectionBinding binding, BindingKey key)
        {
            InjectionBinding current;
            if (Bindings.TryGetValue(key, out current) && current == binding)
                Bindings.Remove(key);
        }
    }
}
