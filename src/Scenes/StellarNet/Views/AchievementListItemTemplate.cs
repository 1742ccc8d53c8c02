/*
 * Builds the achievements panel. DoStart attaches a list view to ListParent and feeds it the view
 * model's achievements, one prefab instance per item. It then adds scrolling and writes the total,
 * completed and unlocked counts. The list is bound to the vertical axis when the panel is selected
 * and released when it is deselected.
 */
using System;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.System.Services;
using Newtonsoft.Json;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    class AchievementListItemTemplate : StellarNetItem
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public StellarNetAchievementViewModel ViewModel { get; set; }

        private StellarNetAchievementListView _listView;

        public GameObject ListParent;
        public GameObject ReferenceObj;
        public UnityEngine.UI.Text TotalAchievements;
        public UnityEngine.UI.Text CompletedAchievements;
        public UnityEngine.UI.Text UnlockedAchievements;

        public override void DoStart()
        {
            base.DoStart();
            // AddComponent adds a new list view on every call, so running DoStart a second time
            // would leave two list views on ListParent.
            _listView = ListParent.AddComponent<StellarNetAchievementListView>();

            _listView.Items = ViewModel.Achievements;
            _listView.Panel = new LockedStackPanel();
            // The creator ignores its argument and loads the prefab from Resources for each item
            // it builds.
            _listView.ItemCreator = _ =>
                Object.Instantiate((GameObject)Resources.Load("Ui/StellarNet/SNAchievement"));
            ListView.SetReferenceElement(_listView, ReferenceObj);
            ListView.AddScroll<AchievementInfo, StellarNetAchievementScroll>(_listView);
            _listView.SelectionChanged += (s, a) =>
            {
                // Selection changes make a sound only while this panel itself is selected.
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };
            TotalAchievements.text = ViewModel.TotalAchievements.ToString();
            CompletedAchievements.text = ViewModel.CompletedAchievements.ToString();
            UnlockedAchievements.text = ViewModel.UnlockedAchievements.ToString();
        }

        protected override void Selected()
        {
            base.Selected();
            // Binding here and clearing in Deselected means the list responds to the vertical axis
            // only while this panel has focus.
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _listView.ClearKeyBindings();
        }
    }
}
