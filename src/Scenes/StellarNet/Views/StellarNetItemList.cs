/*
 * Builds the StellarNet screen as a horizontal list of pages, each page paired with a header.
 * Awake first asks every injected StellarNet view model to load its data. Start then pairs the
 * children of Headers and Lists by index and builds the list view. Each selection change activates
 * the header paired with the selected page and plays a UI sound. Pressing back unloads the
 * StellarNet scene.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Unity.Services;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.System;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    using strange.extensions.injector.api;

    public class StellarNetItemList : UiViewBase
    {
        public GameObject Headers;
        public GameObject Lists;
        public GameObject RefGo;

        /// <summary>
        /// Maps each page GameObject under Lists to its header under Headers, so the selected page
        /// can find its header.
        /// </summary>
        private readonly Dictionary<GameObject, GameObject> _headerLists = new Dictionary<GameObject, GameObject>();
        private StellarNetItemListView _listView;
        private HeaderController _headerController;

        public StellarNetItemList() : base(true)
        {
        }

        [Inject] public IInputManager InputManager { get; set; }

        [Inject] public IAudioService AudioService { get; set; }

        [Inject] public StellarNetFeatureViewModel StellarNetFeatureViewModel { get; set; }

        [Inject] public StellarNetProgressViewModel StellarNetProgressViewModel { get; set; }

        [Inject] public StellarNetBossViewModel StellarNetBossViewModel { get; set; }

        [Inject] public StellarNetSpacecraftsViewModel StellarNetSpacecraftsViewModel { get; set; }

        [Inject] public StellarNetOverviewViewModel StellarNetOverviewViewModel { get; set; }

        [Inject] public StellarNetAchievementViewModel StellarNetAchievementViewModel { get; set; }

        [Inject] public StellarNetMissionViewModel StellarNetMissionViewModel { get; set; }

        /// <summary>
        /// Unity calls Awake before Start, so every view model is loaded before the list is built.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            StellarNetOverviewViewModel.InitializeOverview();
            StellarNetFeatureViewModel.RefreshFeatures();
            StellarNetBossViewModel.InitializeBossData();
            StellarNetSpacecraftsViewModel.InitializeSpacecraftsInfo();
            StellarNetAchievementViewModel.InitializeAchievements();
            StellarNetMissionViewModel.InitializeMissions();
            // Progress is calculated last, after all the other view models have loaded.
            StellarNetProgressViewModel.CalculateProgress();
        }

        protected override void Start()
        {
            base.Start();
            // This must run before Items is set, because the item count comes from the number of
            // pairs in _headerLists.
            SetupHeaders();

            _listView = gameObject.AddComponent<StellarNetItemListView>();
            // Each item is a placeholder with one true per header/page pair; for example, three
            // pairs give [true, true, true].
            _listView.Items = _headerLists.Keys.Select(_ => true).ToList();

            _listView.Panel = new StackPanel { Orientation = ListViewOrientation.Horizontal };
            _listView.ItemCreator = ListView.CreateFromExisting<bool>(GameObjectHelpers.GetChildren(Lists));
            _listView.ElementRef = RefGo;
            // RefGo's size is read first and only then hidden, so every element gets its size.
            _listView.ElementSize = RefGo.GetComponent<RectTransform>().sizeDelta;
            RefGo.SetActive(false);
            _listView.SelectionChanged += (s, a) =>
            {
                // a.Object is the selected page GameObject, and it must be a key of _headerLists
                // or the lookup throws KeyNotFoundException.
                _headerController.SetHeaderActive(_headerLists[a.Object]);
                AudioService.PlayUiSound(UiSound.Selected);
            };
            _listView.SetKeyBindings(InputManager.HorizontalAxis);
        }

        private void SetupHeaders()
        {
            var headers = GameObjectHelpers.GetChildren(Headers);
            var lists = GameObjectHelpers.GetChildren(Lists);

            // Pairs by position: header i goes with list child i. Lists needs at least as many
            // children as Headers or ElementAt throws, and any extra list children stay unpaired.
            for (var i = 0; i < headers.Count; i++)
            {
                var header = headers.ElementAt(i);
                var list = lists.ElementAt(i);

                _headerLists.Add(list, header);
            }

            _headerController = Headers.GetComponent<HeaderController>();
        }
        protected override void OnBackPressed(BackPressedEventArgs args)
        {
            base.OnBackPressed(args);
            // The back press is marked handled only after the scene unload has been requested.
            UnitySceneNavigationService.UnloadScene(GameScenes.StellarNet);
            args.Handled = true;
        }
    }
}
