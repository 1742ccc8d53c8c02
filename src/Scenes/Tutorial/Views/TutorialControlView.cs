/*
 * Pages through the tutorial with a horizontal list: Intro, then each panel in TutorialPanels,
 * then Confirmation. A counter captured in a closure hands out the pages in that fixed order. Each
 * selection change updates the left and right arrow animators.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Services;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scenes.Tutorial.Views
{
    public class TutorialControlView : ViewBase
    {
        private const string IndicatorEnableName = "IsEnable";
        private const string IndicatorTriggerName = "Clear";

        public GameObject Intro;
        public GameObject[] TutorialPanels;
        public GameObject Confirmation;
        public GameObject LeftArrow;
        public GameObject RightArrow;

        public GameObject GameSetupDataTemplate;

        private MenuListView _listView;

        [Inject] public IInputManager InputManager { get; set; }
        [Inject] public IAudioService AudioService { get; set; }

        protected override void Start()
        {
            base.Start();

            _listView = GameSetupDataTemplate.transform.parent.gameObject.AddComponent<MenuListView>();
            var rectTransform = GameSetupDataTemplate.GetComponent<RectTransform>();
            // Each page is as large as this whole view, and pages start at the template's
            // position.
            _listView.ElementSize = GetComponent<RectTransform>().sizeDelta;
            _listView.FirstElementPosition = rectTransform.position;
            _listView.Panel = new StackPanel { Orientation = ListViewOrientation.Horizontal };
            _listView.ElementRef = GameSetupDataTemplate;
            _listView.SetKeyBindings(InputManager.HorizontalAxis);
            var currentItem = 0;
            // The two fixed entries stand for Intro and Confirmation, and the loop adds one per
            // panel; for example, three panels give five items.
            _listView.Items = new List<bool> { true, true };

            for (var i = 0; i < TutorialPanels.Length; i++)
                _listView.Items.Add(true);

            var panelItems = new List<GameObject>();
            panelItems.Add(Intro);
            panelItems.AddRange(TutorialPanels);
            panelItems.Add(Confirmation);
            // The creator ignores its argument and returns the next page from currentItem. The
            // list view must therefore call it once per item, in order; five items give Intro,
            // three panels, then Confirmation.
            _listView.ItemCreator = (_) => panelItems[currentItem++];
            _listView.SelectionChanged += (s, a) =>
            {
                UpdateArrows();
            };
        }

        /// <summary>
        /// Plays the OK sound, fires the Clear trigger on both arrows, then enables each arrow only
        /// if the list can move in that direction.
        /// </summary>
        private void UpdateArrows()
        {
            AudioService.PlayUiSound(UiSound.Ok);
            var left = LeftArrow.GetComponent<Animator>();
            var right = RightArrow.GetComponent<Animator>();

            left.SetTrigger(IndicatorTriggerName);
            right.SetTrigger(IndicatorTriggerName);

            // "IsEnable" and "Clear" must exist as parameters in the arrow animator controllers.
            left.SetBool(IndicatorEnableName, _listView.CanGoPrevious);
            right.SetBool(IndicatorEnableName, _listView.CanGoNext);
        }
    }
}
