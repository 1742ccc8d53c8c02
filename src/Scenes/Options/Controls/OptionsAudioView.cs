/*
 * Options page for four volume levels and a reset to defaults. DoStart wires each bar to a getter
 * and a setter on AudioController through the AudioButtonHandler found above it. It keeps those
 * handlers so that Back can be offered to each one. A nested ButtonManager focuses the page's
 * child buttons while the page is selected and releases them when it is deselected.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.Scripts.Scenes.Options.Controls
{
    public class OptionsAudioView : OptionsItemView
    {
        /// <summary>
        /// Auto-selects all child Button components under this view.
        /// </summary>
        public class ButtonManager : AutoObjectSelectionViewBase
        {
            public void EnableButtons()
            {
                ConfigureChildComponents<Button>();
            }
        }

        [Inject]
        public AudioController AudioController { get; set; }
        private ButtonManager _butManager;
        public PropertyValueBarView Background;
        public PropertyValueBarView Sfx;
        public PropertyValueBarView Laser;
        public PropertyValueBarView ExpNMisc;
        public Button SetDefaultButton;
        private readonly List<AudioButtonHandler> _butHandlers = new List<AudioButtonHandler>();

        public override void DoStart()
        {
            _butManager = gameObject.AddComponent<ButtonManager>();
            var butComp = SetDefaultButton.GetComponent<Button>();
            UiExtensions.AddListenerWithSound(butComp.onClick, AudioService, UiSound.Ok, () => AudioController.SetDefault());
            InitProperty(Background, () => AudioController.Background, (float v) => AudioController.Background = v);
            InitProperty(Sfx, () => AudioController.Sfx, (float v) => AudioController.Sfx = v);
            InitProperty(Laser, () => AudioController.Lasers, (float v) => AudioController.Lasers = v);
            InitProperty(ExpNMisc, () => AudioController.ExplosionsAndMisc,
                (float v) => AudioController.ExplosionsAndMisc = v);
        }

        private void InitProperty(PropertyValueBarView prop, Func<float> func, Action<float> setter)
        {
            // Every bar uses a 0 to 1 range with no label and is seeded with the current level.
            prop.PropertyData = new PropertyMetadataValue
            {
                Max = 1,
                Min = 0,
                Name = ""
            };

            prop.UpdateValue(func());
            // The handler must be found on the bar or one of its parents; it receives both the
            // setter and the getter.
            var de = prop.GetComponentInParent<AudioButtonHandler>();
            _butHandlers.Add(de);
            de.SetProp(setter, func);
        }

        protected override void Selected()
        {
            base.Selected();
            _butManager.EnableButtons();
        }

        protected override void Deselected()
        {
            base.Deselected();
            _butManager.ClearAutoSelect();
        }

        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            // Every handler sees the Back event before the base class does, so any of them can
            // mark it handled.
            foreach (var but in _butHandlers)
                but.VisitForOnBack(args);
            base.OnBackPressedAndSelected(args);
        }
    }
}
