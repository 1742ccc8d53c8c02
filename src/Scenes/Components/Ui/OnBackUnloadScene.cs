/*
 * Unloads the chosen scene when a back action reaches this view. It marks the event handled before
 * passing it to the base handler.
 */
namespace Assets.Scripts.Scenes.Components.Ui
{
    using Assets.Scripts.IOToolkit.Views;
    using Assets.Scripts.System;
    using Assets.Scripts.Unity.Services;

    internal class OnBackUnloadScene : UiViewBase
    {
        public GameScenes Scene;

        public OnBackUnloadScene()
            : base(true)
        {
        }

        protected override void OnBackPressed(BackPressedEventArgs args)
        {
            UnitySceneNavigationService.UnloadScene(this.Scene);
            args.Handled = true;
            base.OnBackPressed(args);
        }
    }
}
