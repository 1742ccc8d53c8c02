/*
 * Menu entry for picking cartridges. DoStart builds a vertical cartridge list from the selection
 * view model and enables the entry only while weapons are installed. Moving through the list shows
 * the highlighted cartridge's description, name, rarity and type, and plays a sound. While the
 * entry is selected, Ok asks the view model to unlock the highlighted cartridge and Back takes one
 * active count off it. The vertical axis is bound to the list only during selection.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views;
using Assets.Scripts.System.ViewModels;
using System.Collections.Generic;
using UnityEngine.UI;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components
{
    using UnityEngine;
 

    public class CartdridgeSelectionControllerListViewItem : MenuDataTemplate
    {
        public GameObject Template;
        private CartdridgeList _availableCartdridges;
        private bool _isShowingUnlocked;

        public TextAnimator Description, Name, Rarity, Type;

        [Inject]
        public IAudioService AudioService { get; set; }

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject] 
        public SelectionViewModel SelectionViewModel { get; set; }

        public override void DoStart()
        {
            base.DoStart();
            Binder.Bind<SelectionViewModel>(SelectionViewModel, "HasInstalledWeapons", 
                vm => IsEnabled = vm.HasInstalledWeapons);
            _availableCartdridges = CreateList(SelectionViewModel.AvailableCartridges, Template);            
        }

        private CartdridgeList CreateList(ICollection<CartdridgeInfo> items, GameObject template)
        {
            // The list lives on the template's parent. The hidden template only supplies the
            // element size and first position for layout, and it also serves as ElementRef.
            var list = (template.transform.parent).gameObject.AddComponent<CartdridgeList>();
            template.SetActive(false);
            RectTransform firstElementRect = template.GetComponent<RectTransform>();
            list.Items = items;
            list.ElementSize = firstElementRect.sizeDelta;
            list.FirstElementPosition = firstElementRect.position;
            // Every item gets a fresh instance of the Ui/Cartdridge resource prefab; the creator's
            // argument is ignored.
            list.ItemCreator = _ => UnityEngine.Object.Instantiate(Resources.Load("Ui/Cartdridge")) as GameObject;
            list.Panel = new StackPanel() { Orientation = ListViewOrientation.Vertical };
            list.ElementRef = template;
            list.SelectionChanged += (s, a) =>
            {
                // A null selection leaves the detail texts as they were and plays no sound.
                if (a.SelectedItem == null)
                {
                    return;
                }
                SetData(a.SelectedItem.Cartdridge);     
                AudioService.PlayUiSound(UiSound.Selected);
            };
            return list;
        }

        public void Update()
        {
            if (!IsStarted || !IsSelected)
            {
                return;
            }

            if (InputManager.Ok && _availableCartdridges.SelectedItem != null)
            {
                var cart = _availableCartdridges.SelectedItem;
                SelectionViewModel.UnlockCartdridge(cart);
                // ActiveCount after the unlock call picks the sound: zero plays Error and any
                // other value plays Selected.
                if (cart.ActiveCount != 0)
                {
                    AudioService.PlayUiSound(UiSound.Selected);
                }
                else
                {
                    AudioService.PlayUiSound(UiSound.Error);
                }
            }
        }

        protected override void Selected()
        {
            base.Selected();
            _availableCartdridges.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _availableCartdridges.ClearKeyBindings();
        }

        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            // Back first removes one active count from the highlighted cartridge and marks the
            // event handled. Only when nothing is selected, or the count is zero or less, does the
            // event reach the base without being marked here. For example, a cartridge with
            // ActiveCount 2 needs two Back presses to reach 0.
            if (_availableCartdridges.SelectedItem != null && _availableCartdridges.SelectedItem.ActiveCount > 0)
            {
                AudioService.PlayUiSound(UiSound.Error);
                args.Handled = true;
                _availableCartdridges.SelectedItem.ActiveCount -= 1;
            }
            base.OnBackPressedAndSelected(args);
        }

        private void SetData(Cartdridge f)
        {
            Description.Text = f.RewardType.GetDescription();
            Name.Text = f.RewardType.GetName();
            Rarity.Text = f.Rarity.GetName();
            // Every type other than Perk is shown with the Consumable label.
            Type.Text = f.Type != CartridgeType.Perk ? MenuStringResources.Consumable : 
                MenuStringResources.Perk;
        } 
        
    }
}
