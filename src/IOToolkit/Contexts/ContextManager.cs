using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views.Services;

namespace Assets.Scripts.IOToolkit.Contexts
{
    /// <summary>
    /// Tracks the booted contexts: the current one is the most recent still alive. Each change of the
    /// current context is handed to the UI view manager as the new foreground.
    /// </summary>
    public class ContextManager
    {
        private static ContextManager _instance;
        private readonly List<ContextViewBase> _contexts = new List<ContextViewBase>();

        public static ContextManager Instance
        {
            get { return _instance ?? (_instance = new ContextManager()); }
        }

        public ContextViewBase CurrentContext { get; private set; }

        internal void Enter(ContextViewBase context)
        {
            _contexts.Remove(context);
            _contexts.Add(context);
            UpdateCurrent();
        }

        internal void Leave(ContextViewBase context)
        {
            _contexts.Remove(context);
            UpdateCurrent();
        }

        private void UpdateCurrent()
        {
            // Contexts destroyed without leaving (a cleared scene) are dropped as well.
            _contexts.RemoveAll(c => c == null);
            var current = _contexts.LastOrDefault();
            if (ReferenceEquals(current, CurrentContext))
                return;

            CurrentContext = current;
            if (UiViewManager.ViewManager != null)
                UiViewManager.ViewManager.SetForeground(current);
        }
    }
}
