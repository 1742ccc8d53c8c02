/*
 * Builds either the perks panel or the consumables panel, chosen by ShowConsumables. DoStart shows
 * the seen and used counts and the matching progress fraction, then attaches a list view and a
 * scroll component to ListContainer. The list takes its element size from SelectedElementReference
 * and responds to vertical-axis input only while the panel is selected.
 */
using System;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.StellarNet.Controls;
using Assets.Scripts.Scenes.StellarNet.Models;
using Assets.Scripts.Scenes.StellarNet.ViewModels;
using Assets.Scripts.System.Services;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Scenes.StellarNet.Views
{
    public class FeatureListItemTemplate : StellarNetItem
    {
        public bool ShowConsumables;

        private StellarNetFeatureListView _listView;

        public GameObject SelectedElementReference;
        public GameObject ListContainer;

        public Text SeenText;
        public Text UsedText;


        [Inject]
        public StellarNetFeatureViewModel StellarNetFeatureViewModel { get; set; }
        [Inject]
        public StellarNetProgressViewModel StellarNetProgressViewModel { get; set; }

        [Inject]
        public IInputManager InputManager { get; set; }

        public override void DoStart()
        {
            // Both choices use the same flag, so the counts and the percentage always describe the
            // same list.
            var features = !ShowConsumables ? StellarNetFeatureViewModel.Perks : StellarNetFeatureViewModel.Consumables;
            var featureProgress = !ShowConsumables
                ? StellarNetProgressViewModel.Perks
                : StellarNetProgressViewModel.Consumables;
            // These two counts are the two halves of CalculateFeatureProgress: 3/4 seen and 1/4
            // used show up there as 0.5.
            SeenText.text = $"{features.Where(f => f.Seen).Count()}/{features.Count}";
            UsedText.text = $"{features.Where(f => f.Usages > 0).Count()}/{features.Count}";

            CompletedPercentage.UpdateValue(featureProgress);
            _listView = ListContainer.AddComponent<StellarNetFeatureListView>();

            _listView.Items = features;
            _listView.Panel = new LockedStackPanel();
            _listView.ItemCreator = _ => Object.Instantiate((GameObject)Resources.Load("Ui/StellarNet/SNFeature"));
            _listView.ElementRef = SelectedElementReference;
            // The element size is read from the reference's RectTransform before the reference
            // object is hidden.
            _listView.ElementSize = SelectedElementReference.GetComponent<RectTransform>().sizeDelta;
            SelectedElementReference.SetActive(false);
            _listView.SelectionChanged += (s, a) =>
            {
                if (IsSelected)
                    AudioService.PlayUiSound(UiSound.Selected);
            };
            // The scroll component is added and wired by hand here, not through ListView.AddScroll
            // as in the other panels.
            var scror = ListContainer.AddComponent<StellarNetFeatureScroll>();
            scror.enabled = true;
            scror.ListView = _listView;
            // The viewport height is the container's sizeDelta.y, which equals its height only
            // when its vertical anchors coincide. The width is left at 0.
            scror.ViewPort = new Vector2(0, ListContainer.GetComponent<RectTransform>().sizeDelta.y);
        }

        protected override void Selected()
        {
            base.Selected();
            // The binding is cleared in Deselected, so the list responds to the axis only while
            // this panel is selected.
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _listView.ClearKeyBindings();
        }
    }
}
