using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System;
using Assets.Scripts.System.Helpers;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace Assets.Scripts.IOToolkit.Contexts
{
    /// <summary>
    /// Root of every scene's context. At its first Start it becomes the current context, then runs
    /// MapBindings, registers the views that woke before the mapping, and runs Launch.
    /// </summary>
    public class ContextViewBase : ContextView
    {
        public ContextViewBase()
        {
        }

        public ICrossContextInjectionBinder InjectionBinder
        {
            get { return injectionBinder; }
        }

        public ICommandBinder CommandBinder
        {
            get { return commandBinder; }
        }

        public IMediationBinder MediationBinder
        {
            get { return mediationBinder; }
        }

        public virtual void MapBindings()
        {
        }

        public virtual void Launch()
        {
        }

        protected override void mapBindings()
        {
            MapBindings();
        }

        protected override void launch()
        {
            Launch();
        }

        protected override void Start()
        {
            ContextManager.Instance.Enter(this);
            base.Start();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ContextManager.Instance.Leave(this);
        }

        /// <summary>
        /// Binds for every context of the process: each concrete game type implementing TItem as a singleton
        /// of itself, the resolver parameters under the name, and one TCollection for both TCollection
        /// and List&lt;TItem&gt;; the collection fills itself when first resolved.
        /// </summary>
        protected void InjectCollectionOfType<TItem, TCollection>(string name)
            where TItem : class
            where TCollection : List<TItem>
        {
            BindCollection<TItem, TCollection>(ReflectionHelpers.GetTypesThatImplements<TItem>(), name, true);
        }

        /// <summary>
        /// The same for the given types, bound in this context only.
        /// </summary>
        protected void InjectCollection<TItem, TCollection>(IEnumerable<Type> types, string name)
            where TItem : class
            where TCollection : List<TItem>
        {
            BindCollection<TItem, TCollection>(types, name, false);
        }

        private void BindCollection<TItem, TCollection>(IEnumerable<Type> types, string name, bool crossContext)
            where TItem : class
            where TCollection : List<TItem>
        {
            var typeList = types.ToList();
            foreach (var type in typeList)
                ShareIf(InjectionBinder.Bind(type).ToSingleton(), crossContext);

            ShareIf(InjectionBinder.Bind<InjectionResolverParams>()
                .ToValue(new InjectionResolverParams
                {
                    Injector = InjectionBinder,
                    Types = typeList.Select(t => new KeyValuePair<string, Type>(t.Name, t)).ToList()
                })
                .ToName(name), crossContext);

            // List<TItem> is bound to the TCollection binding, so both resolve to one instance.
            ShareIf(InjectionBinder.Bind<TCollection>().ToSingleton(), crossContext);
            ShareIf(InjectionBinder.Bind<List<TItem>>().To<TCollection>(), crossContext);
        }

        private static void ShareIf(IInjectionBinding binding, bool crossContext)
        {
            if (crossContext)
                binding.CrossContext();
        }
    }
}
