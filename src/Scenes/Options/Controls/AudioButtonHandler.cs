/*
 * Turns an options button into a value slider. Submit toggles edit mode. Entering plays an OK
 * sound, turns off the options list's key bindings and shows the pressed colour as the highlight;
 * leaving restores both. While editing, horizontal input steps the value by 0.05 at most every 0.2
 * seconds; otherwise the bar just mirrors the getter. Nothing runs until SetProp supplies the
 * getter and setter.
 */
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class AudioButtonHandler : UiViewBase
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }
        private OptionsItemView _parent;
        private Button _but;
        private bool _isSelected;
        /// <summary>
        /// Original highlight colour, captured in Start and restored when editing ends.
        /// </summary>
        private Color _highlightColor;

        private Action<float> _setter;
        private PropertyValueBarView _prop;
        private Func<float> _getter;
        private float _lastTime;

        public AudioButtonHandler() : base(true)
        {
        }

        protected override void Start()
        {
            base.Start();
            _but = GetComponent<Button>();
            _parent = GetComponentInParent<OptionsItemView>();
            _highlightColor = _but.colors.highlightedColor;
            _prop = GetComponentInChildren<PropertyValueBarView>();
        }

        public void Deselected()
        {
            if (!_isSelected) return;
            _isSelected = false;
            _parent.OptionsListView.SetKeyBindingActive(true);
            SwapNormalTo(_highlightColor);
        }

        public void Submit()
        {
            if (_isSelected)
            {
                Deselected();
                return;
            }

            AudioService.PlayUiSound(UiSound.Ok);
            _isSelected = true;
            _parent.OptionsListView.SetKeyBindingActive(false);
            SwapNormalTo(_but.colors.pressedColor);
        }

        private void Update()
        {
            // Unscaled time keeps the 0.2 s repeat delay working when the game's time scale is
            // zero.
            var diff = Time.unscaledTime - _lastTime;
            if (_getter == null) return;

            // Moving the selection to another object ends edit mode.
            if (EventSystem.current.currentSelectedGameObject != gameObject)
            {
                Deselected();
            }

            if (!_isSelected || diff < 0.2f)
            {
                // Outside edit mode, or between steps, the bar and the setter are refreshed from
                // the getter.
                UpdateValue(_getter());
                return;
            }

            var v = InputController.GetAxis("Horizontal");
            if (v == 0)
            {
                return;
            }
            _lastTime = Time.unscaledTime;
            var diffValue = 0.05f;
            if (v < 0)
            {
                diffValue = -0.05f;
            }
            var newVal = _getter() + diffValue;
            // Lerp clamps its parameter to 0..1, so this clamps the value. For example, 0.98 +
            // 0.05 gives 1, and at 1 a further step leaves it unchanged, so no sound plays.
            newVal = Mathf.Lerp(0, 1, newVal);
            if (newVal != _getter())
            {
                UpdateValue(newVal);
                AudioService.PlayUiSound(UiSound.Selected);
            }
        }

        private void UpdateValue(float v)
        {
            _prop.UpdateValue(v);
            _setter(v);
        }

        private void SwapNormalTo(Color c)
        {
            var colorBlock = _but.colors;
            colorBlock.highlightedColor = c;
            _but.colors = colorBlock;
        }

        public void VisitForOnBack(BackPressedEventArgs args)
        {
            if (_isSelected)
            {
                Deselected();
                // Marks the back press handled so it is not also acted on elsewhere.
                args.Handled = true;
            }
        }

        public void SetProp(Action<float> setter, Func<float> getter)
        {
            _setter = setter;
            _getter = getter;
        }
    }
}
