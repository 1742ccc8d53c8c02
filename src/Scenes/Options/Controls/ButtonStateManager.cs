/*
 * Keeps a set of buttons under keyboard auto-selection. Configure stores them and ActivateButtons
 * hands them to the base class. Each selection plays a Selected sound once AudioService has been
 * assigned; that property is not marked for injection.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class ButtonStateManager : AutoObjectSelectionViewBase
    {
        private GameObject[] _buttons;

        public IAudioService AudioService { get; set; }
        public void Configure(params GameObject[] buttons)
        {
            _buttons = buttons;
        }

        public void ActivateButtons()
        {
            ConfigureAutoSelectAndFocusChild(_buttons);
        }

        protected override void OnGameObjectSelected(GameObject o)
        {
            base.OnGameObjectSelected(o);
            if (AudioService != null)
            {
                AudioService.PlayUiSound(UiSound.Selected);
            }
        }
    }
}
