/*
 * Run-end panel that shows an ending picture chosen by the player's spacecraft. Once the main-menu
 * button sets its flag, Update calls GoToMainMenuFromRunEnd.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Components.GameOver.Views
{
    public class RunEndedPanelView : AutoObjectSelectionViewBase
    {        
        [Inject]
        public LevelManagerViewModel LevelManagerViewModel { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public Image Picture;

        private bool _mainMenu;
        private bool _retry;

        protected override void Start()
        {
            base.Start();

            ConfigureChildComponents<Button>();

            var spacecraftName = LevelManagerViewModel.PlayerController.Spacecraft.Name;
            // The sprite name is the spacecraft name in lower case, so Viper becomes viper under
            // Sprites/UI/Ending/.
            Picture.LoadSprite("Sprites/UI/Ending/", spacecraftName.ToLower());
            // Resizes the image to the pixel dimensions of the loaded sprite.
            Picture.SetNativeSize();
        }        

        public void OnMainMenu()
        {
            _mainMenu = true;
        }

        private void Update()
        {
            base.Update();

            if (_mainMenu)
            {
                LevelManagerViewModel.GoToMainMenuFromRunEnd();
            }
        }
    }
}
