/*
 * Builds the bosses panel. DoStart attaches a list view to ListParent and fills it with the boss
 * view model's BossData as instances of the boss prefab. It then adds scrolling and shows total
 * fights, wins and the bosses completion fraction. The list takes vertical-axis input only between
 * Selected and Deselected.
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
    public class BossListItemTemplate : StellarNetItem
    {
        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public StellarNetBossViewModel StellarNetBossViewModel { get; set; }
        
        private StellarNetBossListView _listView;

        public GameObject ListParent;
        public GameObject ReferenceObj;
        public UnityEngine.UI.Text Fights;
        public UnityEngine.UI.Text Wins;

        public override void DoStart()
        {
            base.DoStart();
            _listView = ListParent.AddComponent<StellarNetBossListView>();

            _listView.Items = StellarNetBossViewModel.BossData;
            _listView.Panel = new LockedStackPanel();
            _listView.ItemCreator = _ =>
                Object.Instantiate((GameObject)Resources.Load("Ui/StellarNet/SNBoss"));
            ListView.SetReferenceElement(_listView, ReferenceObj);
            ListView.AddScroll<BossInfo,StellarNetBossScroll>(_listView);

            _listView.SelectionChanged += (s, a) =>
            {
                // A sound plays only while this panel is the selected one.
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };
            Fights.text = StellarNetBossViewModel.TotalFights.ToString();
            Wins.text = StellarNetBossViewModel.TotalWins.ToString();
            // Bosses is set only by CalculateProgress, so that method must run before this;
            // otherwise the panel shows the default 0.
            CompletedPercentage.UpdateValue(StellarNetProgressViewModel.Bosses);
        }

        protected override void Selected()
        {
            base.Selected();
            // The binding is cleared again in Deselected, so only the focused panel's list reacts
            // to the axis.
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _listView.ClearKeyBindings();
        }
    }
}
