/*
 * Game-over panel whose buttons set retry or main-menu flags. Update then asks the level manager
 * view model to restart or to return to the menu, and destroying the panel resumes the background
 * music.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.GameOver.Views
{
    public class MainPanelView : AutoObjectSelectionViewBase
    {
        [Inject]
        public LevelManagerViewModel LevelManagerViewModel { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        private bool _mainMenu;
        private bool _retry;

        protected override void Start()
        {
            base.Start();

            ConfigureChildComponents<Button>();
        }

        public void OnRetry()
        {
            _retry = true;
        }

        public void OnMainMenu()
        {
            _mainMenu = true;
        }

        private void Update()
        {
            base.Update();

            // Retry takes precedence when both flags are set; neither flag is cleared here.
            if (_retry)
            {
                LevelManagerViewModel.PlayerDied();
            }
            else if (_mainMenu)
            {
                LevelManagerViewModel.GoToMainMenuAfterGameOver();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AudioService.ResumeBackgroundMusic();
        }
    }
}
