/*
 * Acts as the tutorial's final confirmation page. It polls input every frame, and when Ok or
 * escape is pressed it plays the OK sound and navigates to the main menu.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using Assets.Scripts.System;
using UnityEngine;

namespace Assets.Scripts.Scenes.Tutorial.Views
{
    public class ConfirmationDataTemplate : MenuDataTemplate
    {
        [Inject] public IInputManager InputManager { get; set; }
        [Inject] public IAudioService AudioService { get; set; }

        void Update()
        {
            if (InputManager.Ok || InputManager.EscapePressed)
            {
                AudioService.PlayUiSound(UiSound.Ok);
                UnitySceneNavigationService.NavigateToScene(GameScenes.MainMenu);
            }
        }
    }
}
