/*
 * Builds the spacecraft panel. DoStart attaches a list view to ListParent and fills it with the
 * Spacecrafts list as instances of the spacecraft prefab. It then adds scrolling and shows the
 * spacecraft unlock fraction. The list takes vertical-axis input only while the panel is selected.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Services;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    public class SpacecraftListItemTemplate : StellarNetItem
    {
        public GameObject ListParent;
        public GameObject ReferenceObj;

        private StellarNetSpacecraftListView _listView;

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public StellarNetSpacecraftsViewModel StellarNetSpacecraftsViewModel { get; set; }

        public override void DoStart()
        {
            base.DoStart();
            _listView = ListParent.AddComponent<StellarNetSpacecraftListView>();

            // This stores the list reference itself. Spacecrafts is null until
            // InitializeSpacecraftsInfo has run, and a later call replaces the list without
            // updating this view.
            _listView.Items = StellarNetSpacecraftsViewModel.Spacecrafts;
            _listView.Panel = new LockedStackPanel();
            _listView.ItemCreator = _ =>
                Object.Instantiate((GameObject)Resources.Load("Ui/StellarNet/SNSpacecraft"));
            ListView.SetReferenceElement(_listView, ReferenceObj);
            ListView.AddScroll<SpacecraftInfo, StellarNetSpacecraftScroll>(_listView);

            _listView.SelectionChanged += (s, a) =>
            {
                // The selection sound plays only while this panel is selected.
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };
            // This is the share of entries with IsUnlocked, set by CalculateProgress; for example,
            // 3 of 4 unlocked shows 0.75.
            CompletedPercentage.UpdateValue(StellarNetProgressViewModel.Spacecrafts);
        }

        protected override void Selected()
        {
            base.Selected();
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _listView.ClearKeyBindings();
        }
    }
}
