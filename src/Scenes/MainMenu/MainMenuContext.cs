/*
 * Binding context for the main menu. MapBindings runs the base bindings and then the grouped steps
 * in order; only the mediator step binds anything, pairing MainMenuView with MainMenuMediator.
 */
using Assets.Scripts.Scenes.MainMenu.Mediators;
using Assets.Scripts.Scenes.MainMenu.Views;

namespace Assets.Scripts.Scenes.MainMenu
{
    public class MainMenuContext : UiContextBase
    {
        public MainMenuContext() : base(false)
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
            MediationBinder.Bind<MainMenuView>().To<MainMenuMediator>();
        }
    }
}
