/*
 * Gives deferred access to a T, resolved from a globally set injection binder each time Proxy is
 * read rather than at injection time.
 */
using strange.extensions.injector.api;
using strange.framework.api;

namespace Assets.Scripts.System.Common
{
    public class InjectionProxyContainer
    {
        public static IInjectionBinder CurrentContainer { get; set; }
    }

    public class InjectionProxy<T>
    {
        public T Proxy
        {
            get
            {
                // CurrentContainer must be assigned before the first read.
                return InjectionProxyContainer.CurrentContainer.GetInstance<T>();
            }
        }
    }
}
