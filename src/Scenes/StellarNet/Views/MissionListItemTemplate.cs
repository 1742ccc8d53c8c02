/*
 * Builds the missions panel. DoStart attaches a list view to ListParent and fills it from the
 * mission view model with instances of the mission prefab. It then adds scrolling and shows the
 * mission counts and the missions completion fraction. The list takes vertical-axis input only
 * while the panel is selected.
 */
using System;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Services;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    public class MissionListItemTemplate : StellarNetItem
    {
        public UnityEngine.UI.Text CompletedMissions;
        public UnityEngine.UI.Text UniqueComplete;
        public GameObject ListParent;
        public GameObject ReferenceObj;

        private StellarNetMissionListView _listView;

        [Inject]
        public StellarNetMissionViewModel ViewModel { get; set; }
        [Inject]
        public IInputManager InputManager { get; set; }

        public override void DoStart()
        {
            base.DoStart();
            _listView = ListParent.AddComponent<StellarNetMissionListView>();

            _listView.Items = ViewModel.Missions;
            _listView.Panel = new LockedStackPanel();
            _listView.ItemCreator = _ =>
                Object.Instantiate((GameObject)Resources.Load("Ui/StellarNet/SNMission"));
            ListView.SetReferenceElement(_listView, ReferenceObj);
            ListView.AddScroll<MissionInfo, StellarNetMissionScroll>(_listView);

            _listView.SelectionChanged += (s, a) =>
            {
                // The selection sound plays only while this panel is selected.
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };

            // This shows the same ratio that CalculateMissions returns, so 3/10 here appears as
            // 0.3 in the percentage.
            UniqueComplete.text = $"{ViewModel.CompletedMissions}/{ViewModel.TotalMissions}";
            // TotalCompleteMissions is a separate value from CompletedMissions and is shown on its
            // own, without a total.
            CompletedMissions.text = ViewModel.TotalCompleteMissions.ToString();
            // Missions is set only by CalculateProgress, so that method must run before this
            // DoStart.
            CompletedPercentage.UpdateValue(StellarNetProgressViewModel.Missions);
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
