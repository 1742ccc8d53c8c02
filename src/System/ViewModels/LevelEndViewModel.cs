/*
 * Routes the end of a level, run or life to the next additive scene, opening the mission rewards
 * scene first when any mission was completed, and plays the matching sound.
 */
using System;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;

namespace Assets.Scripts.System.ViewModels
{
    public class LevelEndViewModel
    {
        public LevelEndViewModel()
        {
        }

        [Inject]
        public MissionController MissionController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        private GameScenes _nextScene;

        public void RunCompleted()
        {
            ShowMissionCompleteScene(GameScenes.RunCompleted);
            AudioService.PlaySfxWithoutBackgroundMusic(MiscSound.LevelComplete);
        }
        public void LevelEnded()
        {
            UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.LevelEnd);
        }

        public void PlayerDied()
        {
            ShowMissionCompleteScene(GameScenes.GameOver);
            AudioService.PlaySfxWithoutBackgroundMusic(MiscSound.GameOver);
        }

        /// <summary>
        /// Unloads the rewards scene and opens the kept target; if nothing was kept, it goes to the
        /// main menu and then throws.
        /// </summary>
        public void ResumeNextScene()
        {
            if (_nextScene == GameScenes.None)
            {
                UnitySceneNavigationService.NavigateToScene(GameScenes.MainMenu);
                throw new InvalidOperationException("No SCENE AVAILABLE");
            }

            UnitySceneNavigationService.UnloadScene(GameScenes.MissionRewards);
            UnitySceneNavigationService.NavigateToAdditiveScene(_nextScene);
        }

        /// <summary>
        /// With no completed missions the target opens at once and _nextScene stays None; otherwise
        /// the rewards scene opens and the target is kept for ResumeNextScene.
        /// </summary>
        private void ShowMissionCompleteScene(GameScenes nextScene)
        {
            _nextScene = GameScenes.None;
            if (MissionController.GetCompletedMissions().Count() == 0)
            {
                UnitySceneNavigationService.NavigateToAdditiveScene(nextScene);
            }
            else
            {
                UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.MissionRewards);
                _nextScene = nextScene;
            }
        }
    }
}
