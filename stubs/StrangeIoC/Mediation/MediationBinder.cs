// Replaces StrangeIoC's mediation binder (strange.extensions.mediation.impl): creates the mediators of a
// registering view.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;

namespace strange.extensions.mediation.impl
{
    internal sealed class MediationBinder : IMediationBinder
    {
        private readonly InjectionBinder _injectionBinder;
        private readonly Dictionary<Type, List<Type>> _mediators = new Dictionary<Type, List<Type>>();

        internal MediationBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        public IMediationBinding Bind<TView>()
        {
            List<Type> list;
            if (!_mediators.TryGetValue(typeof(TView), out list))
                _mediators[typeof(TView)] = list = new List<Type>();
            return new MediationBinding(list);
        }

        /// <summary>
        /// Creates, injects and registers the mediators bound to the view's runtime type, in binding
        /// order, and returns them.
        /// </summary>
        internal List<Mediator> Mediate(View view)
        {
            var result = new List<Mediator>();
            List<Type> list;
            if (!_mediators.TryGetValue(view.GetType(), out list))
                return result;

            foreach (var mediatorType in list.ToArray())
            {
                // Each mediator is built here as a plain object through the injector. StrangeIoC
                // instead adds it to the view's GameObject as a component with AddComponent.
                var mediator = (Mediator)Injector.Scope(() =>
                    Injector.Create(mediatorType, _injectionBinder, null, view.GetType(), view));
                result.Add(mediator);
                mediator.OnRegister();
            }
            return result;
        }

        private sealed class MediationBinding : IMediationBinding
        {
            private readonly List<Type> _list;

            internal MediationBinding(List<Type> list)
            {
                _list = list;
            }

            public IMediationBinding To<TMediator>()
            {
                if (!_list.Contains(typeof(TMediator)))
                    _list.Add(typeof(TMediator));
                return this;
            }
        }
    }
}
