// Replaces StrangeIoC's injection binder interfaces (strange.extensions.injector.api).
using System;
using strange.framework.api;

namespace strange.extensions.injector.api
{
    /// <summary>
    /// Binds keys (types, optionally named) to what resolves them, and resolves them.
    /// </summary>
    public interface IInjectionBinder : IInstanceProvider
    {
        /// <summary>
        /// The binding is live as soon as this returns; binding a key that is already bound here
        /// replaces the old binding.
        /// </summary>
        IInjectionBinding Bind<T>();
        IInjectionBinding Bind(Type key);

        /// <summary>
        /// Removes this binder's own unnamed binding of the key, together with its singleton.
        /// </summary>
        void Unbind<T>();
        void Unbind(Type key);

        T GetInstance<T>(object name);
        object GetInstance(Type key, object name);
    }

    /// <summary>
    /// A binder whose lookups fall back on the bindings shared by every context of the process.
    /// </summary>
    public interface ICrossContextInjectionBinder : IInjectionBinder
    {
    }
}
