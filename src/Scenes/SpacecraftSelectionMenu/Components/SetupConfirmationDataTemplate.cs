/*
 * Final confirmation entry of the spacecraft setup. It is enabled only while weapons are
 * installed. On each frame it is selected, an Ok press plays the Ok sound, focuses the graph view
 * through the level view model and reports the selection as complete.
 */
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using global::System;
    using global::System.Collections.Generic;

    public class SetupConfirmationDataTemplate : MenuDataTemplate
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject] 
        public SelectionViewModel SelectionViewModel { get; set; }

        [Inject] 
        public LevelManagerViewModel LevelManagerViewModel { get; set; }

        [Inject] 
        public IAudioService AudioService { get; set; }

        protected override void Start()
        {
            base.Start();
            Binder.Bind<SelectionViewModel>(SelectionViewModel, "HasInstalledWeapons", 
                vm => IsEnabled = vm.HasInstalledWeapons);
        }

        private void Update()
        {
            if (!IsSelected)
            {
                return;
            }

            if (InputManager.Ok)
            {
                AudioService.PlayUiSound(UiSound.Ok);
                LevelManagerViewModel.IsGraphViewFocused = true;
                SelectionViewModel.SelectionComplete();
            }
        }
    }
}
