/*
 * Side panel on the weapon page that shows the chosen spacecraft, its name and a RAM bar. It
 * follows four SelectionViewModel properties. A new spacecraft resets the preview and sets the bar
 * maximum to the ship's RAM. Available RAM sets the bar value. The selected weapon and its source
 * decide whether a RAM preview is shown or cleared. Both preview paths end in SetSlotsAndRam,
 * which passes the RAM figure to the bar's preview.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.ViewModels;
using UnityEngine;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views
{
    internal class WeaponSpacecraftDetailsView : ViewBase
    {
        public GameObject RamProperty;

        public GameObject SpacecraftName;
        
        public GameObject SpacecrafContainer;

        private PropertyValueBarView _ramProperty;

        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        protected override void Start()
        {
            base.Start();
            
            _ramProperty = RamProperty.GetComponent<PropertyValueBarView>();
            // Min is fixed at 0. Max is filled in from each spacecraft's Ram when one arrives.
            _ramProperty.PropertyData = new PropertyMetadataValue{Name = "Ram", Min = 0};
            
            Binder.Bind(SelectionViewModel, "Spacecraft", OnSelectionViewModelOnSpacecraftChanged, init:false);
            Binder.Bind(SelectionViewModel, "AvailableRam", OnSelectionViewModelOnRamChanged, init:false);
            Binder.Bind(SelectionViewModel, "SelectedWeapon", OnSelectionViewModelOnWeaponChanged, init:false);
            Binder.Bind(SelectionViewModel, "IsSelectedWeaponFromSlot", OnSelectionViewModelOnWeaponSourceChanged, init:false);
        }

        private void OnSelectionViewModelOnSpacecraftChanged(SelectionViewModel selectionViewModel)
        {
            // A null spacecraft leaves the panel as it was.
            if (selectionViewModel.Spacecraft == null) return;

            var spacecraftView = SpacecrafContainer.GetComponent<SpacecraftSelectionDataTemplate>();

            // The container's spacecraft template is marked selected and restarted with the new
            // ship.
            spacecraftView.IsSelected = true;
            spacecraftView.Item = selectionViewModel.Spacecraft;
            spacecraftView.DoStart();

            SpacecraftName.GetComponent<TextAnimator>().Text = selectionViewModel.Spacecraft.Name;

            _ramProperty.PropertyData.Max = selectionViewModel.Spacecraft.Ram;

            // Changing ship drops any preview left from the previous one.
            ClearPreviewData();
        }

        private void OnSelectionViewModelOnRamChanged(SelectionViewModel selectionViewModel)
        {
            _ramProperty.UpdateValue(selectionViewModel.AvailableRam);
        }

        private void OnSelectionViewModelOnWeaponChanged(SelectionViewModel selectionViewModel)
        {
            // Comparing by reference to the shared EmptySlot means picking the empty slot clears
            // the preview.
            if (selectionViewModel.SelectedWeapon == SelectionViewModel.EmptySlot)
            {
                ClearPreviewData();
                return;
            }

            // A weapon taken from a slot, or no weapon, leaves the preview as it is. Only a weapon
            // chosen from the list sets a preview.
            if (selectionViewModel.IsSelectedWeaponFromSlot ||
                selectionViewModel.SelectedWeapon == null) return;
            
            SetPreviewData();
        }

        private void OnSelectionViewModelOnWeaponSourceChanged(SelectionViewModel selectionViewModel)
        {
            // Covers the same cases as the weapon handler. Here, though, a slot source, null or
            // the empty slot all clear the preview, because the source flag changed.
            if (selectionViewModel.IsSelectedWeaponFromSlot ||
                selectionViewModel.SelectedWeapon == null ||
                selectionViewModel.SelectedWeapon == SelectionViewModel.EmptySlot)
            {
                ClearPreviewData();
                return;
            }

            SetPreviewData();
        }

        private void ClearPreviewData()
        {
            // Zero RAM and zero slots reset the preview.
            SetSlotsAndRam(0, 0);
        }

        private void SetPreviewData()
        {
            // A null SelectedSlot counts as holding no weapon, so slotsNeeded is 1 only when the
            // slot has a weapon installed.
            var weapon = SelectionViewModel.SelectedSlot != null ? SelectionViewModel.SelectedSlot.Weapon : null;

            int slotsNeeded = (weapon != null ? 1 : 0);

            // The previewed RAM comes from SelectionViewModel.GetCurrentRam.
            SetSlotsAndRam(SelectionViewModel.GetCurrentRam(), slotsNeeded);
        }

        public void SetSlotsAndRam(float ram, float slots)
        {
            _ramProperty.UpdatePreview(ram);
        }
    }
}
