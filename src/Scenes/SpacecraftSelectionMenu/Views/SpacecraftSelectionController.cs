/*
 * Menu page for choosing a spacecraft. DoStart builds a vertical SpacecraftListView of the
 * available ships and one property bar per metadata property. When the highlighted ship changes,
 * its name and bars update, and while this page is selected the view model's current ship,
 * consumable and description follow too, with a sound. Pressing Ok while selected commits the ship
 * and advances the parent menu. Leaving the page also commits it. Either way the vertical key
 * bindings are released until the page is selected again.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views
{
    public class SpacecraftSelectionController : MenuDataTemplate
    {
        /// <summary>
        /// Layout reference for list entries. Its size and position seed the list, and then it is
        /// hidden.
        /// </summary>
        public GameObject CurrentSelectedObjectReference;

        public GameObject PropertiesPanel;
        
        public GameObject SpacecraftName;

        public PlayerConsumableView ConsumableView;

        public TextAnimator Description;

        private const float HoldTimeStep = 0.3f;

        private Text _spacecraftText;

        private SpacecraftListView _listView;

        /// <summary>
        /// Holds one bar per metadata property, in creation order. Each bar keeps its own extractor
        /// for reading its value from a ship.
        /// </summary>
        private List<PropertyValueBarView> _propertyValueBarViews = new List<PropertyValueBarView>();

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        [Inject]
        public MetadataController MetadataController { get; set; }

        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        public override void DoStart()
        {
            CurrentSelectedObjectReference.SetActive(false);

            var transform = CurrentSelectedObjectReference.GetComponent<RectTransform>();
            _listView = CurrentSelectedObjectReference.transform.parent.gameObject.AddComponent<SpacecraftListView>();
            _listView.Items = SelectionViewModel.AvailableSpacecrafts;
            _listView.ElementSize = transform.sizeDelta;
            _listView.FirstElementPosition = transform.position;
            _listView.ItemCreator = _ => Instantiate(Resources.Load("Ui/Components/SpacecraftSelectionComponent") as GameObject);
            _listView.Panel = new StackPanel {Orientation = ListViewOrientation.Vertical};
            _listView.ElementRef = CurrentSelectedObjectReference;

            // Metadata covers the whole available set, so the bars are built once here and
            // afterwards only their values change.
            var metadata = MetadataController.CalculateSpacecrafts(SelectionViewModel.AvailableSpacecrafts);
            _spacecraftText = SpacecraftName.GetComponent<Text>();
            
            // Each property gets a prefab instance parented under PropertiesPanel.
            foreach (var value in metadata.Properties)
            {
                var raw = Resources.Load("Ui/Components/PropertyValueDisplay");
                var obj = (GameObject)Instantiate(raw);
                obj.AddParent(PropertiesPanel);

                var valueBar = obj.GetComponent<PropertyValueBarView>();
                _propertyValueBarViews.Add(valueBar);
                valueBar.PropertyData = value;
            }

            _listView.SelectionChanged += (s, a) =>
            {
                // When this page is not selected, a highlight change updates only the name and the
                // bars.
                if (IsSelected)
                {
                    AudioService.PlayUiSound(UiSound.Selected);
                    SelectionViewModel.CurrentSelectedSpacecraft = a.SelectedItem;
                    ConsumableView.SetConsumable(SelectionViewModel.GetConsumableForCurrentSpacecraft());
                    Description.Text = ResourceHelper.GetDescription(a.SelectedItem.Name);
                }
                SpacecraftName.GetComponent<TextAnimator>().Text = a.SelectedItem.Name;
                foreach (var property in _propertyValueBarViews)
                {
                    // Each bar reads its value from the newly highlighted ship through its own
                    // extractor.
                    property.UpdateValue(property.PropertyData.Extractor(a.SelectedItem));
                }
                
            };
            // Bindings are added here and again in Selected. SetSpacecrftAndCleanUp clears them
            // when the ship is committed.
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        private void Update()
        {
            if (!IsSelected) return;

            // The ship is committed and its bindings cleared before Parent.GoToNext switches
            // pages.
            if (InputManager.Ok)
            {
                SetSpacecrftAndCleanUp();
                Parent.GoToNext();
            }
        }

        private void SetSpacecrftAndCleanUp()
        {
            _listView.ClearKeyBindings();
            SetSpacecraft();
        }

        private void SetSpacecraft()
        {
            // Falls back to the first available ship when nothing is highlighted. With no ships,
            // null is passed on.
            SelectionViewModel.SpacecraftSelected(_listView.SelectedItem ?? SelectionViewModel.AvailableSpacecrafts.FirstOrDefault());
        }

        protected override void Selected()
        {
            base.Selected();
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            // Deselecting commits too, so leaving the page by any route stores the highlighted
            // ship.
            SetSpacecrftAndCleanUp();
        }
    }
}
