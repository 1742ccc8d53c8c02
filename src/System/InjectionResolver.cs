/*
 * A list that fills itself by asking a strange injection binder for an instance of each listed
 * type. Types passed to Ignore are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.injector.api;

namespace Assets.Scripts.System
{
    public class InjectionResolverParams
    {
        public ICrossContextInjectionBinder Injector { get; set; }
        public IEnumerable<KeyValuePair<string, Type>> Types { get; set; }
    }

    public class InjectionResolverCollection<T> : List<T> where T : class
    {
        private List<Type> _toIgnore = new List<Type>();

        public InjectionResolverCollection()
        {
        }

        /// <summary>
        /// Only the Value of each pair is used. Ignore must be called before this method for its
        /// exclusions to take effect. A failed lookup or cast is rethrown with the type's name
        /// prepended to the message, and the original is kept as the inner exception.
        /// </summary>
        protected void FillList(InjectionResolverParams param)
        {
            foreach (var t in param.Types.Where(t => !_toIgnore.Contains(t.Value)))
            {
                try
                {
                    Add((T)param.Injector.GetInstance(t.Value));
                }
                catch (Exception e)
                {
                    throw new Exception(t.Value.Name + "\n" + e.Message, e);
                }

            }
        }

        protected void Ignore(params Type[] p)
        {
            _toIgnore.AddRange(p);
        }
    }
}
