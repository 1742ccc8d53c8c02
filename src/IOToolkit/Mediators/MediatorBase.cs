using strange.extensions.mediation.impl;

namespace Assets.Scripts.IOToolkit.Mediators
{
    /// <summary>
    /// Mediator whose signal handlers, paired through SignalController, are all removed with it.
    /// </summary>
    public abstract class MediatorBase : Mediator
    {
        protected MediatorBase()
        {
            SignalController = new SignalController();
        }

        protected SignalController SignalController { get; private set; }

        public override void OnRemove()
        {
            SignalController.RemoveAll();
        }
    }
}
