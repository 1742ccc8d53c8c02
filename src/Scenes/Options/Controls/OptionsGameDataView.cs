/*
 * Options page offering partial and full resets of saved data behind a confirmation popup. Two
 * ButtonStateManager instances split focus between the page buttons and the popup's Ok and Cancel.
 * Opening the popup hands focus to the popup buttons; closing it hands focus back and clears the
 * pending choice. The two flags record which reset was asked for until Ok or Cancel resolves it.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class OptionsGameDataView : OptionsItemView
    {
        [Inject]
        public OptionsController OptionsController { get; set; }
        public Button PartialReset;
        public Button FullReset;
        public Button Ok;
        public Button Cancel;

        public GameObject Popup;
        private ButtonStateManager _buttonStateMan;
        private ButtonStateManager _popupButtonsMan;
        private bool _isPartialClicked;
        private bool _isFullClicked;

        public override void DoStart()
        {
            _buttonStateMan = gameObject.AddComponent<ButtonStateManager>();
            _popupButtonsMan = Popup.AddComponent<ButtonStateManager>();
            // Both managers are added at runtime and given this view's audio service directly.
            _popupButtonsMan.AudioService = _buttonStateMan.AudioService = AudioService;
            _buttonStateMan.Configure(PartialReset.gameObject,FullReset.gameObject);
            _popupButtonsMan.Configure(Ok.gameObject, Cancel.gameObject);
            UiExtensions.AddListenerWithSound(PartialReset.onClick, AudioService, UiSound.Ok, PartilResetClicked);
            UiExtensions.AddListenerWithSound(FullReset.onClick, AudioService, UiSound.Ok, FullResetClicked);
            // Ok and Cancel get plain listeners: the Ok sound is played in ResetData instead, and
            // Cancel plays none.
            Ok.onClick.AddListener(OkClicked);
            Cancel.onClick.AddListener(CancelClicked);
        }

        private void CancelClicked()
        {
           ClosePopup();
        }

        private void OkClicked()
        {
            ResetData();
            ClosePopup();
        }

        private void ResetData()
        {
            AudioService.PlayUiSound(UiSound.Ok);

            // Partial wins if both flags are set, though ClosePopup clears both after each popup.
            if (_isPartialClicked)
            {
                OptionsController.PartialReset();
            }
            else if (_isFullClicked)
            {
                OptionsController.FullReset();
            }
        }

        private void FullResetClicked()
        {
            _isFullClicked = true;
            OpenPopup();
        }

        private void PartilResetClicked()
        {
            _isPartialClicked = true;
            OpenPopup();
        }

        protected override void Selected()
        {
            base.Selected();
            _buttonStateMan.ActivateButtons();
        }

        protected override void Deselected()
        {
            base.Deselected();
            // ClosePopup re-activates the page buttons, so ClearAutoSelect must follow it to leave
            // nothing focused.
            ClosePopup();
            _buttonStateMan.ClearAutoSelect();
        }

        private void OpenPopup()
        {
            Popup.SetActive(true);
            _buttonStateMan.ClearAutoSelect();
            _popupButtonsMan.ActivateButtons();

        }

        private void ClosePopup()
        {
            // Clearing both flags means a later Ok with no fresh choice runs no reset.
            _isFullClicked = _isPartialClicked = false;
            Popup.SetActive(false);
            _buttonStateMan.ActivateButtons();
        }
        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            if (Popup.activeSelf)
            {
                // Back while the popup is open acts as Cancel and is consumed, so it does not also
                // leave the page.
                args.Handled = true;
                ClosePopup();
            }

            base.OnBackPressedAndSelected(args);
        }
    }
}
