/*
 * Builds the horizontal setup menu whose pages are the spacecraft, weapon, optional cartridge and
 * start pages. Start reads and clears the merchant flag, then initialises SelectionViewModel and
 * the backgrounds for that mode. It creates a MenuListView next to GameSetupDataTemplate and feeds
 * it the page objects in order through ItemCreator. Page changes and changes to installed weapons
 * refresh the left and right arrow indicators, and a showing pop-up hides the list.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Components;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine;

namespace Assets.Scripts.Scenes.SpacecraftSelectionMenu.Views
{
    public class GameSetupController : ViewBase
    {
        private MenuListView _listView;

        public GameObject WeaponSelectionDataTemplate;
        
        public GameObject SpacecraftSelectionDataTemplate;
        
        public GameObject StartSelectionDataTemplate;

        public GameObject GameSetupDataTemplate;
        
        public GameObject CartridgeDataTemplate;

        public GameObject Canvas;

        public GameObject LeftArrow;

        public GameObject RightArrow;

        /// <summary>
        /// Animator parameter names on both arrow objects.
        /// </summary>
        private const string IndicatorEnableName = "IsEnable";
        private const string IndicatorTriggerName = "Clear";

        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        [Inject]
        public LevelManagerViewModel LevelManagerViewModel { get; set; }

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        protected override void Start()
        {
            AudioService.DisableUiSounds();
            // The flag is read and then reset at once, so only this entry into the scene runs in
            // merchant mode. WasMerchant keeps the value for later.
            var isMerchant = SelectionViewModel.IsMerchant;
            SelectionViewModel.IsMerchant = false;
            base.Start();
            var manager = GetComponent<Components.SelectionBackgroundManager>();
            if (isMerchant)
            {
                SelectionViewModel.InitializeMerchant();
                manager.SetMerchantBackgrounds();
            }
            else
            {
                SelectionViewModel.Initialize();
                manager.SetRegularBackgrounds();
            }

            SelectionViewModel.WasMerchant = isMerchant;

            // Both callbacks use _listView, which is assigned further down. They therefore rely on
            // neither property changing before Start completes.
            Binder.Bind(SelectionViewModel, "HasInstalledWeapons", vm => UpdateArrows(), init:false);
            Binder.Bind(SelectionViewModel, "IsPopUpShowing",
                vm => _listView.SetActive(!vm.IsPopUpShowing), init:false);

            _listView = GameSetupDataTemplate.transform.parent.gameObject.AddComponent<MenuListView>();

            var transform = GameSetupDataTemplate.GetComponent<RectTransform>();
            LevelManagerViewModel.IsGraphViewFocused = false;

            // Each page takes the size of the whole canvas, so one page fills the screen.
            _listView.ElementSize = Canvas.GetComponent<RectTransform>().sizeDelta;
            _listView.FirstElementPosition = transform.position;
            _listView.Panel = new StackPanel {Orientation = ListViewOrientation.Horizontal};
            _listView.ElementRef = GameSetupDataTemplate;
            _listView.SetKeyBindings(InputManager.HorizontalAxis);
            // The template serves only as the position and reference for the list, so it is
            // hidden.
            GameSetupDataTemplate.SetActive(false);

            _listView.SelectionChanged += (s, a) =>
            {
                UpdateArrows();
            };

            var elem = 0;
            // The bools are placeholders and only their count matters, one per page. The real page
            // objects come from items through ItemCreator.
            _listView.Items = new[] {true, true, true, true};
            var items = new[]
            {
                SpacecraftSelectionDataTemplate,
                WeaponSelectionDataTemplate,
                CartridgeDataTemplate,
                StartSelectionDataTemplate
            };

            // Without cartridges, the cartridge page is dropped and both arrays shrink to three
            // entries.
            if (SelectionViewModel.AvailableCartridges.Count == 0)
            {
                items = new[]
                {
                    SpacecraftSelectionDataTemplate,
                    WeaponSelectionDataTemplate,
                    StartSelectionDataTemplate
                };

                _listView.Items = new[] { true, true, true };
            }

            // In merchant mode the spacecraft page is hidden and removed from both arrays. For
            // example, the four pages become weapons, cartridges and start.
            if (isMerchant)
            {
                SpacecraftSelectionDataTemplate.SetActive(false);
                
                items = items.Skip(1).ToArray();
                _listView.Items = _listView.Items.Skip(1).ToList();
            }

            // The argument is ignored and pages are handed out by a running counter. This must be
            // called once per item, in list order.
            _listView.ItemCreator = _ => items[elem++];
        }

        private void UpdateArrows()
        {
            // Every arrow refresh also plays the Ok sound, including refreshes on page changes.
            AudioService.PlayUiSound(UiSound.Ok);

            var leftArrowAnimator = LeftArrow.GetComponent<Animator>();
            var rightArrowAnimator = RightArrow.GetComponent<Animator>();
            // Both arrows play their clear trigger. Then each enable flag follows whether the list
            // can move in that direction.
            leftArrowAnimator.SetTrigger(IndicatorTriggerName);
            rightArrowAnimator.SetTrigger(IndicatorTriggerName);

            leftArrowAnimator.SetBool(IndicatorEnableName, _listView.CanGoPrevious);
            rightArrowAnimator.SetBool(IndicatorEnableName, _listView.CanGoNext);
        }
    }
}
