/*
 * Handles the main menu's actions. Starting a game or the tutorial replaces the current scene,
 * credits, StellarNet and options open through the additive navigation call, and Quit closes the
 * application.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.System.ViewModels
{
    public class MainMenuViewModel : ObservableObject
    {

        public MainMenuViewModel()
        {
        }

        [Inject]
        public IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Nothing in this class reads or sets this flag, so its value comes from outside.
        /// </summary>
        public bool HasContinue { get; set; }

        public void ContinueGame()
        {
        }

        public void StartGame()
        {
            UnitySceneNavigationService.NavigateToScene(GameScenes.Nightmare);
        }

        public void StartTutorial()
        {
            UnitySceneNavigationService.NavigateToScene(GameScenes.Tutorial);
        }

        public void OpenCredits()
        {
            UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.About);
        }

        public void OpenStellarNet()
        {
            UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.StellarNet);
        }

        public void OpenOptions()
        {
            UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.Options);
        }

        public void Quit()
        {
            Application.Quit();
        }
    }
}
