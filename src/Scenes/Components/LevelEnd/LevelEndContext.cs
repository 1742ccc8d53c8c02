/*
 * Declares the dependency-binding context for the level-end screen; MapBindings applies the base
 * bindings first, then the class, singleton-signal, command and mediator groups in that order.
 */
namespace Assets.Scripts.Scenes.Components.LevelEnd
{
    public class LevelEndContext : UiContextBase
    {
        public LevelEndContext() : base(false)
        {
        }

        public override void MapBindings()
        {
            base.MapBindings();

            Classes();
            SingletonSignals();
            Commands();
            Mediators();
        }

        private void Classes()
        {

        }

        private void SingletonSignals()
        {

        }

        private void Commands()
        {

        }
        private void Mediators()
        {

        }
    }
}
