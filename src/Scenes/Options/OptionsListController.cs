/*
 * Builds the options scene's horizontal page list from this object's children, each of which
 * carries an OptionsItemView. Left and right input moves between pages, and each change plays a
 * sound and updates the optional arrow indicators. A Back that no page handled unloads the options
 * scene.
 */
using System.Linq;
using Assets.Scripts.IOToolkit;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.Options.Controls;
using Assets.Scripts.System;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Unity.Services;
using Assets.Scripts.Scenes.Options.ViewModels;
using UnityEngine;

namespace Assets.Scripts.Scenes.Options
{
    public class OptionsListController : UiViewBase
    {
        [Inject]
        public IInputManager InputManager { get; set; }
        [Inject]
        public IAudioService AudioService { get; set; }
        [Inject]
        public OptionsViewModel OptionsViewModel { get; set; }
        public OptionsListController() : base(true)
        {
            BackPriority = -1;
        }

        private OptionsListView _listView;
        public GameObject ReferenceObj;
        public GameObject RightArrow;
        public GameObject LeftArrow;

        protected override void Start()
        {
            base.Start();
            var mainObs = gameObject.GetChildren();
            _listView = gameObject.AddComponent<OptionsListView>();
            _listView.Panel = new StackPanel()
            {
                Orientation = ListViewOrientation.Horizontal
            };
            ListView.SetReferenceElement(_listView, ReferenceObj);

            // Each child's page is linked to the list, and the game data page is dropped when
            // HideDataOption is set. Every child needs an OptionsItemView, since the result is
            // used without a null check.
            ListView.SetInstancesAsItemsAndFactory(_listView,
                mainObs.Select(c =>
                    {
                        var v = c.GetComponent<OptionsItemView>();
                        v.OptionsListView = _listView;
                        return v;
                    }).Where(c => !OptionsViewModel.HideDataOption || !(c is Controls.OptionsGameDataView))
                    .Cast<ListViewItem<object>>().ToList());

            _listView.SelectionChanged += (s, a) =>
            {
                AudioService.PlayUiSound(UiSound.Selected);
                // Arrows are optional, but only RightArrow is checked, so both must be assigned
                // together.
                if (RightArrow == null) return;
                RightArrow.SetActive(_listView.CanGoNext);
                LeftArrow.SetActive(_listView.CanGoPrevious);
            };
            _listView.SetKeyBindings(InputManager.HorizontalAxis);
            if (RightArrow != null)
            {
                // Unscaled time keeps the arrow animations running when the time scale is zero.
                RightArrow.GetComponent<Animator>().updateMode = AnimatorUpdateMode.UnscaledTime;
                LeftArrow.GetComponent<Animator>().updateMode = AnimatorUpdateMode.UnscaledTime;
            }

            // The flag is reset after use, so it hides the data page for one opening of the scene
            // only.
            OptionsViewModel.HideDataOption = false;
        }

        protected override void OnBackPressed(BackPressedEventArgs args)
        {
            if (!args.Handled)
            {
                args.Handled = true;
                UnitySceneNavigationService.UnloadScene(GameScenes.Options);
            }
            base.OnBackPressed(args);
        }
    }
}
