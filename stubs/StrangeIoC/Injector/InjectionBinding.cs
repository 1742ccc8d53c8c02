// Replaces StrangeIoC's injection binding (strange.extensions.injector.impl): what one key resolves to.
using System;
using strange.extensions.injector.api;
using strange.framework.impl;

namespace strange.extensions.injector.impl
{
    internal sealed class InjectionBinding : IInjectionBinding
    {
        /// <summary>
        /// The binder that registered the binding; it builds and injects what a local binding creates.
        /// A cross-context binding is built by the binder that asks, so its object gets that context's
        /// bindings.
        /// </summary>
        private readonly InjectionBinder _owner;
        private Type _to;
        private bool _hasValue;
        private object _value;
        private bool _singleton;
        private bool _created;
        private object _instance;
        private bool _crossContext;

        internal InjectionBinding(InjectionBinder owner, Type key)
        {
            _owner = owner;
            Key = new BindingKey(key, null);
        }

        internal BindingKey Key { get; private set; }

        public IInjectionBinding To<T>()
        {
            _to = typeof(T);
            return this;
        }

        public IInjectionBinding To(object o)
        {
            _hasValue = true;
            _value = o;
            return this;
        }

        public IInjectionBinding ToValue(object o)
        {
            return To(o);
        }

        public IInjectionBinding ToSingleton()
        {
            _singleton = true;
            return this;
        }

        public IInjectionBinding ToName(object name)
        {
            var old = Key;
            Key = new BindingKey(old.Type, name);
            if (_crossContext)
            {
                CrossContextStore.Remove(this, old);
                CrossContextStore.Store(this);
            }
            else
            {
                _owner.Remove(this, old);
                _owner.Store(this);
            }
            return this;
        }

        public IInjectionBinding CrossContext()
        {
            if (_crossContext)
                return this;
            _crossContext = true;
            _owner.Remove(this, Key);
            CrossContextStore.Store(this);
            return this;
        }

        /// <summary>
        /// Runs inside an injection scope (Injector.Resolve).
        /// </summary>
        internal object Resolve(InjectionBinder requester)
        {
            if (_hasValue)
                return _value;

            var binder = _crossContext ? requester : _owner;
            var type = _to ?? Key.Type;
            if (type != Key.Type && binder.IsBound(type))
                return binder.GetInstance(type);

            if (!_singleton)
                return Injector.Create(type, binder, null, null, null);
            if (_created)
                return _instance;

            try
            {
                // Stored before injection, so singletons that inject each other find this one.
                return Injector.Create(type, binder, o =>
                {
                    _instance = o;
                    _created = true;
                }, null, null);
            }
            catch
            {
                _instance = null;
                _created = false;
                throw;
            }
        }
    }
}
