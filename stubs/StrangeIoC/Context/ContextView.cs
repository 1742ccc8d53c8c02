// Replaces StrangeIoC's context view (strange.extensions.context.impl.ContextView) and the MVCS context it
// holds: the three binders, the boot sequence (map the bindings, register the views that woke early,
// launch), the views waiting for a context and the list of live contexts.
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
    public class ContextView : MonoBehaviour
    {
        /// <summary>
        /// Booted contexts still alive, the most recent last; the last one is the current context.
        /// </summary>
        private static readonly List<ContextView> Live = new List<ContextView>();

        /// <summary>
        /// Views that woke while no context existed; the next context to boot takes them.
        /// </summary>
        private static readonly List<View> Waiting = new List<View>();

        private readonly InjectionBinder _injectionBinder;
        private readonly CommandBinder _commandBinder;
        private readonly MediationBinder _mediationBinder;
        private readonly List<View> _queue = new List<View>();
        private bool _booted;
        private bool _mapped;

        protected ContextView()
        {
            _injectionBinder = new InjectionBinder();
            _commandBinder = new CommandBinder(_injectionBinder);
            _mediationBinder = new MediationBinder(_injectionBinder);
            _injectionBinder.Created = _commandBinder.Hook;
        }

        protected ICrossContextInjectionBinder injectionBinder
        {
            get { return _injectionBinder; }
        }

        protected ICommandBinder commandBinder
        {
            get { return _commandBinder; }
        }

        protected IMediationBinder mediationBinder
        {
            get { return _mediationBinder; }
        }

        /// <summary>
        /// Called once at boot, before the waiting views register.
        /// </summary>
        protected virtual void mapBindings()
        {
        }

        /// <summary>
        /// Called once at boot, after the waiting views registered.
        /// </summary>
        protected virtual void launch()
        {
        }

        /// <summary>
        /// The context boots at its first Start, not in Awake, so fields set after AddComponent are
        /// seen by the mapping.
        /// </summary>
        protected virtual void Start()
        {
            if (_booted)
                return;
            _booted = true;

            Live.Remove(this);
            Live.Add(this);
            foreach (var view in Waiting)
            {
                view.WaitingForContext = false;
                if (view == null)
                    continue;
                view.RegisteredContext = this;
                _queue.Add(view);
            }
            Waiting.Clear();

            mapBindings();
            _mapped = true;

            while (_queue.Count > 0)
            {
                var view = _queue[0];
                _queue.RemoveAt(0);
                if (view != null)
                    Register(view);
            }

            launch();
        }

        protected virtual void OnDestroy()
        {
            Live.Remove(this);
            foreach (var view in _queue)
                view.RegisteredContext = null;
            _queue.Clear();
        }

        internal static void ResetAll()
        {
            Live.Clear();
            Waiting.Clear();
        }

        internal static void ViewAwoke(View view)
        {
            if (view.Registered || (object)view.RegisteredContext != null || view.WaitingForContext)
                return;

            var context = FindContext(view);
            if (context == null)
            {
                view.WaitingForContext = true;
                Waiting.Add(view);
                return;
            }
            context.Accept(view);
        }

        internal static void ViewStarted(View view)
        {
            if (view.Registered || (object)view.RegisteredContext != null)
                return;

            var context = FindContext(view);
            if (context == null)
                return;
            Waiting.Remove(view);
            view.WaitingForContext = false;
            context.Accept(view);
        }

        internal static void ViewDestroyed(View view)
        {
            if (view.WaitingForContext)
            {
                Waiting.Remove(view);
                view.WaitingForContext = false;
            }
            if ((object)view.RegisteredContext != null)
                view.RegisteredContext._queue.Remove(view);
            view.RegisteredContext = null;

            var mediators = view.Mediators;
            view.Mediators = null;
            if (mediators == null)
                return;
            foreach (var mediator in mediators)
                mediator.OnRemove();
        }

        /// <summary>
        /// The nearest context up the view's parents, itself included, else the current context.
        /// </summary>
        private static ContextView FindContext(View view)
        {
            for (var t = view.transform; t != null; t = t.parent)
            {
                var context = t.GetComponent<ContextView>();
                if (context != null)
                    return context;
            }

            Live.RemoveAll(c => c == null);
            return Live.Count > 0 ? Live[Live.Count - 1] : null;
        }

        private void Accept(View view)
        {
            if (_mapped)
            {
                Register(view);
                return;
            }
            view.RegisteredContext = this;
            _queue.Add(view);
        }

        private void Register(View view)
        {
            view.RegisteredContext = this;
            view.Registered = true;
            _injectionBinder.InjectInto(view);
            view.Mediators = _mediationBinder.Mediate(view);
        }
    }
}
