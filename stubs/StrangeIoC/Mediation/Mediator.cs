// Replaces StrangeIoC's mediator base (strange.extensions.mediation.impl.Mediator), here a plain class.
namespace strange.extensions.mediation.impl
{
    public class Mediator
    {
        public Mediator()
        {
        }

        /// <summary>
        /// Called once the mediator is injected, right after its view registered.
        /// </summary>
        public virtual void OnRegister()
        {
        }

        /// <summary>
        /// Called when its view is destroyed.
        /// </summary>
        public virtual void OnRemove()
        {
        }
    }
}
