// Replaces StrangeIoC's view base (strange.extensions.mediation.impl.View): a MonoBehaviour that, on
// Awake, registers with the nearest context up its parents (or the current one), which injects it and
// gives it its mediators.
using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    public class View : MonoBehaviour
    {
        /// <summary>
        /// The context the view registered with, or is queued on until that context has mapped.
        /// </summary>
        internal ContextView RegisteredContext;
        internal bool Registered;
        internal bool WaitingForContext;
        internal List<Mediator> Mediators;

        public View()
        {
        }

        protected virtual void Awake()
        {
            ContextView.ViewAwoke(this);
        }

        /// <summary>
        /// Registers a view that woke with no context around, if there is one now.
        /// </summary>
        protected virtual void Start()
        {
            ContextView.ViewStarted(this);
        }

        protected virtual void OnDestroy()
        {
            ContextView.ViewDestroyed(this);
        }
    }
}
