/*
 * Lets the player rebind the actions of the active input device from the options menu. DoStart
 * builds a key list from the active descriptor and hands the overlay, the list and two buttons to
 * a ButtonEditStateView, which toggles between button mode and edit mode. Each frame, Update
 * rebuilds the list if the active device changed. While the overlay is hidden it steps through a
 * small state machine: wait until all keys are released, open the popup on Ok, wait again, then
 * bind the first valid key pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.Options.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class InputRemapperView : OptionsItemView
    {
        [Inject]
        public InputRemapController InputRemapController { get; set; }
        public InputInterfaceDescriptor CurrentDescriptorInfo { get; set; }
        public GameObject ListParent;
        public GameObject ReferenceObj;
        private KeysListView _listView;
        public GameObject SetDefaultButton;
        public GameObject EditControlsButton;
        public GameObject ControlsOverlay;
        public GameObject PopUp;
        private ButtonEditStateView _stateController;
        /// <summary>
        /// True once a frame with no key held has been seen. It gates both opening the popup and
        /// accepting a key, so the press that caused one step is not reused for the next.
        /// </summary>
        private bool _noKey = false;
        /// <summary>
        /// The key just bound; while it is set, input stays disabled and Update does nothing else
        /// until that key is released.
        /// </summary>
        private KeyCode? _key = null;

        /// <summary>
        /// The overlay covers the list in button mode, so a hidden overlay means the list is in
        /// edit mode.
        /// </summary>
        private bool IsBindingKeys => !ControlsOverlay.activeSelf;
        private bool IsPickingAKey => PopUp.activeSelf && _noKey;

        public override void DoStart()
        {
            _listView = ListParent.AddComponent<KeysListView>();
            // Items must exist before UpdateInputDescriptor, which clears and refills them.
            _listView.Items = new ObservableList<KeyMapper>();
            UpdateInputDescriptor();
            _listView.Panel = new LockedStackPanel();
            ListView.ReferenceElementAsFactory(_listView, ReferenceObj);
            ListView.SetReferenceElement(_listView, ReferenceObj);

            _listView.SetActive(false);

            _listView.SelectionChanged += (s, a) =>
            {
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };
            ListView.AddScroll<KeyMapper, KeysListViewScroll>(_listView);
            _stateController = gameObject.AddComponent<ButtonEditStateView>();
            UiExtensions.AddListenerWithSound(EditControlsButton.GetComponent<Button>().onClick, AudioService, UiSound.Ok, () =>
            {
                // With no device interface to remap, the click is ignored.
                if (InputController.ActiveInterfaceDescriptor.Interface is EmptyControllerInterface)
                    return;
                _stateController.ActivateControlEdit();
            });
            UiExtensions.AddListenerWithSound(SetDefaultButton.GetComponent<Button>().onClick, AudioService, UiSound.Ok, () =>
            {
                if (InputController.ActiveInterfaceDescriptor.Interface is EmptyControllerInterface)
                    return;
                CurrentDescriptorInfo.SetDefault();
                // Nulling forces UpdateInputDescriptor to see a change and rebuild the rows from
                // the now-default mappings before the controller is told to reset.
                CurrentDescriptorInfo = null;
                UpdateInputDescriptor();
                InputRemapController.ResetToDefault(CurrentDescriptorInfo);
            });
            _stateController.Configure(ControlsOverlay, _listView, EditControlsButton, SetDefaultButton);
        }

        private ObservableList<KeyMapper> GetControls()
        {
            // Axis actions are always left out; for game controllers the four direction actions
            // are left out too, so they never appear as rows.
            var excludeList = new List<string> { "Horizontal", "Vertical" };
            if (CurrentDescriptorInfo.IsGameController)
                excludeList.AddRange(new[] { "Up", "Down", "Left", "Right" });
            if(CurrentDescriptorInfo.Interface is EmptyControllerInterface)
                return new ObservableList<KeyMapper>();
            // Each remaining action shows only its first mapped key, and rows are ordered by their
            // action group.
            return Keybindings.Controls
                .Except(excludeList)
                .Select(action => new KeyMapper
                {
                    Action = action,
                    Key = CurrentDescriptorInfo.Interface.GetMapping(action).First()
                }).OrderBy(km => InputController.GetActionGroup(km.Action))
                .ToObservableList();
        }

        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            // Back is consumed while a just-bound key is still held. In edit mode with no popup
            // open, Back returns to button mode instead of leaving the page.
            args.Handled = _key.HasValue;
            if (!ControlsOverlay.activeSelf && !IsPickingAKey)
            {
                args.Handled = true;
                _stateController.ActivateButtons();
            }

            base.OnBackPressedAndSelected(args);
        }

        protected override void Selected()
        {
            base.Selected();
            // Selecting the page always starts it in button mode.
            _stateController.ActivateButtons();
        }

        protected override void Deselected()
        {
            base.Deselected();
            _stateController.ClearAutoSelect();
        }

        private void Update()
        {
            // Waits out the key that was just bound, keeping input disabled until it is released;
            // then input is re-enabled and this frame carries on.
            if (_key.HasValue)
            {
                if (Input.GetKey(_key.Value)) return;
                InputController.Enable();
                _key = null;
            }

            // Nothing below runs before DoStart has created the list.
            if (!IsStarted) return;
            UpdateInputDescriptor();
            // Leaving edit mode closes the popup and resets the release wait.
            if (!IsBindingKeys)
            {
                PopUp.SetActive(false);
                _noKey = false;
                return;
            }

            if (!_noKey)
            {
                // Nothing happens until a frame with no key held, so the Ok that entered edit mode
                // cannot also open the popup.
                _noKey = !Input.anyKey;
            }
            else
            {
                if (IsPickingAKey)
                {
                    // Game input is turned off while scanning so the key being pressed is not also
                    // acted on as a command.
                    InputController.Disable();
                    // Scans every KeyCode. The first one pressed this frame that the descriptor
                    // accepts is bound to the selected action, the rows are refreshed and the key
                    // is kept for the release wait.
                    foreach (KeyCode keyCode in Enum.GetValues(typeof(KeyCode)))
                    {
                        if (Input.GetKeyDown(keyCode) && CurrentDescriptorInfo.IsValidKey(keyCode.ToString()))
                        {
                            InputRemapController.Bind(_listView.SelectedItem.Action, keyCode, CurrentDescriptorInfo);
                            UpdateControls(_listView.Items, CurrentDescriptorInfo);
                            PopUp.SetActive(false);
                            _noKey = false;
                            _key = keyCode;
                            break;
                        }
                    }
                }
                else if (InputManager.Ok)
                {
                    // Ok on a selected row opens the popup; clearing _noKey makes the Ok press be
                    // released before any key is accepted.
                    PopUp.SetActive(true);
                    _noKey = false;
                    AudioService.PlayUiSound(UiSound.Ok);
                }
                else if (!Input.anyKeyDown && !Input.anyKey)
                {
                    _noKey = true;
                }
            }
        }

        private void UpdateControls(ICollection<KeyMapper> items, InputInterfaceDescriptor currentDescriptorInfo)
        {
            // Only Key changes on the existing rows; KeyMapper raises a change notification, so
            // the row displays update without rebuilding the list.
            foreach (var item in items)
                item.Key = currentDescriptorInfo.Interface.GetMapping(item.Action).First();
        }

        private void UpdateInputDescriptor()
        {
            // The list is rebuilt only when the active descriptor reference differs from the
            // stored one.
            if (InputController.ActiveInterfaceDescriptor != CurrentDescriptorInfo)
            {
                CurrentDescriptorInfo = InputController.ActiveInterfaceDescriptor;
                _listView.Items.Clear();
                _listView.Items.AddRange(GetControls());

            }
        }
    }
}
