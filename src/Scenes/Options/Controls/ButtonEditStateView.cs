/*
 * Switches the controls page between two modes. In button mode the overlay is shown, focus cycles
 * among the configured buttons and the key list is unbound. In edit mode the overlay is hidden and
 * the key list takes vertical input. Configure must run before either switch, since both read its
 * fields.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class ButtonEditStateView : AutoObjectSelectionViewBase
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        private GameObject[] _buttons;
        private GameObject _overlay;
        private KeysListView _list;

        public void Configure(GameObject overlay, KeysListView list, params GameObject[] buttons)
        {
            _buttons = buttons;
            _overlay = overlay;
            _list = list;
        }

        public void ActivateButtons()
        {
            ConfigureAutoSelectAndFocusChild(_buttons);
            _list.ClearKeyBindings();
            _overlay.SetActive(true);
            // Resets the selection to the first key so the next edit starts at the top; this is
            // skipped while the list has no items.
            if (_list.ItemObjects.Count != 0)
                _list.SetSelectedIndex(0);
        }

        public void ActivateControlEdit()
        {
            _overlay.SetActive(false);
            _list.SetKeyBindings(InputManager.VerticalAxis);
            ClearAutoSelect();
        }
    }
}
