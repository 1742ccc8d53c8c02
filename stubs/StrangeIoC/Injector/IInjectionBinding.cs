// Replaces StrangeIoC's fluent injection binding (strange.extensions.injector.api.IInjectionBinding).
namespace strange.extensions.injector.api
{
    /// <summary>
    /// Every method returns the binding itself, so the calls chain in any order. A binding with none of
    /// them resolves to a new instance of its key type at every request.
    /// </summary>
    public interface IInjectionBinding
    {
        /// <summary>
        /// Resolve to T instead of the key type. When T is itself bound, its binding answers, so two
        /// keys bound to the same singleton share one instance.
        /// </summary>
        IInjectionBinding To<T>();

        /// <summary>
        /// Resolve to this very instance, returned as is (null included) and never injected.
        /// </summary>
        IInjectionBinding To(object o);

        /// <summary>
        /// Same as To(object).
        /// </summary>
        IInjectionBinding ToValue(object o);

        /// <summary>
        /// One instance, created at the first request and stored before it is injected. No effect on a
        /// binding to an instance.
        /// </summary>
        IInjectionBinding ToSingleton();

        /// <summary>
        /// The binding answers requests for (key, name) only.
        /// </summary>
        IInjectionBinding ToName(object name);

        /// <summary>
        /// Moves the binding into the store shared by every context of the process, replacing what was
        /// bound there under the same key. What it creates is built by the binder that registered it.
        /// </summary>
        IInjectionBinding CrossContext();
    }
}
