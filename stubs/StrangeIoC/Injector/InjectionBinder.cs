// Replaces StrangeIoC's cross-context injection binder (strange.extensions.injector.impl): one per
// context, looking up its own bindings first and then the store shared by the process.
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;
using strange.framework.impl;

namespace strange.extensions.injector.impl
{
    internal sealed class InjectionBinder : ICrossContextInjectionBinder
    {
        private readonly Dictionary<BindingKey, InjectionBinding> _bindings =
            new Dictionary<BindingKey, InjectionBinding>();

        /// <summary>
        /// Called with every object this binder constructs, before it is injected.
        /// </summary>
        internal Action<object> Created;

        public IInjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public IInjectionBinding Bind(Type key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            var binding = new InjectionBinding(this, key);
            _bindings[binding.Key] = binding;
            return binding;
        }

        public void Unbind<T>()
        {
            Unbind(typeof(T));
        }

        public void Unbind(Type key)
        {
            _bindings.Remove(new BindingKey(key, null));
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T), null);
        }

        public object GetInstance(Type key)
        {
            return GetInstance(key, null);
        }

        public T GetInstance<T>(object name)
        {
            return (T)GetInstance(typeof(T), name);
        }

        public object GetInstance(Type key, object name)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            return Injector.Resolve(this, new BindingKey(key, name));
        }

        /// <summary>
        /// Sets the [Inject] properties of an object made elsewhere (a view) and runs its
        /// [PostConstruct] methods.
        /// </summary>
        internal void InjectInto(object target)
        {
            Injector.Scope(() => Injector.Inject(target, this, null, null));
        }

        internal InjectionBinding Find(BindingKey key)
        {
            InjectionBinding binding;
            return _bindings.TryGetValue(key, out binding) ? binding : CrossContextStore.Find(key);
        }

        internal bool IsBound(Type key)
        {
            return Find(new BindingKey(key, null)) != null;
        }

        internal void Store(InjectionBinding binding)
        {
            _bindings[binding.Key] = binding;
        }

        internal void Remove(InjectionBinding binding, BindingKey key)
        {
            InjectionBinding current;
            if (_bindings.TryGetValue(key, out current) && current == binding)
                _bindings.Remove(key);
        }
    }
}
