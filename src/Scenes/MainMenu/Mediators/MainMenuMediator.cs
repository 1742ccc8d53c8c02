/*
 * Connects the main menu view to scene changes. On registration it maps the view's start signal to
 * loading the "Levels" scene and its exit signal to quitting the application, then calls the
 * view's Init so its pointer is ready.
 */
using Assets.Scripts.Scenes.MainMenu.Views;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.IOToolkit.Mediators;
using Assets.Scripts.IOToolkit.Views;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Scenes.MainMenu.Mediators
{
    public class MainMenuMediator : MediatorBase
    {
        public MainMenuMediator() : base()
        {
        }

        [Inject]
        public MainMenuView View { get; set; }

        public override void OnRegister()
        {
            SignalController
                .WithSignal(View.StartGameSignal, StartGame)
                .WithSignal(View.ExitGameSignal, ExitGame);
            View.Init();
        }
        private void StartGame()
        {
            SceneManager.LoadScene("Levels");
        }

        private void ExitGame()
        {
            UnityEngine.Application.Quit();
        }
    }
}
