/*
 * Drives the pause menu. Start builds a horizontal two-page list from the mission-and-stats panel
 * and the perk panel. Some button handlers call the level view model directly, while others raise
 * flags that Update turns into level actions. Back resumes the game through the level state proxy.
 * Buttons among the children are configured again on every activation, and auto-selection is
 * cleared on deactivation.
 */
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.PauseMenu.Views.Controls;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using Assets.Scripts.System.Services;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.PauseMenu.Views
{
    using global::System;
    using global::UnityEngine;

    public class PauseMenuView : AutoObjectSelectionViewBase
    {
        public GameObject ReferenceObj;
        public GameObject PerkMenu;
        public GameObject MissionNStatsMenu;
        public GameObject ListContainer;
        private bool _resume;
        private bool _mainMenu;
        private bool _exit;
        private PauseMenuList _listView;

        [Inject]
        public LevelManagerViewModel LevelManagerViewModel { get; set; } 

        [Inject]
        public IInputManager InputManager { get; set; }

        protected override void Start()
        {
            base.Start();
            this.ConfigureChildComponents<UnityEngine.UI.Button>();

            // The page order set below fixes the indices used by ShowSoftware and HideSoftware: 0
            // is the mission-and-stats page and 1 is the perk page.
            _listView = ListContainer.AddComponent<PauseMenuList>();
            _listView.Panel = new StackPanel() { Orientation = ListViewOrientation.Horizontal };
            _listView.SetReferenceElement(ReferenceObj);
            // Cast works on the untyped sequence, so it throws at run time if a panel's
            // PauseMenuListItem is not a ListViewItem<object>.
            _listView.SetInstancesAsItemsAndFactory(new GameObject[]{ MissionNStatsMenu, PerkMenu}
                .Select(c => c.GetComponent<PauseMenuListItem>()).Cast<ListViewItem<object>>().ToList());
            _listView.SetKeyBindings(new EmptyAxisHolderController());
        }

        public void ResumeGame()
        {
            _resume = true;
        }

        public void OpenOptions()
        {
            LevelManagerViewModel.OpenOptions();
        }

        public void MainMenu()
        {
            _mainMenu = true;
        }

        public void Exit()
        {
            _exit = true;
        }

        public void ShowSoftware()
        {
            _listView.SetSelectedIndex(1);
        }

        public void HideSoftware()
        {
            _listView.SetSelectedIndex(0);
        }

        private void Update()
        {
            base.Update();
            // The flags are checked in priority order. When several are set, only the first of
            // resume, exit and main menu is acted on in a frame.
            if (_resume)
            {
                LevelManagerViewModel.LevelResumed();
            }
            else if (_exit)
            {
                LevelManagerViewModel.Exit();
            }
            else if (_mainMenu)
            {
                LevelManagerViewModel.GoToMainMenuFromInGame();
            }
        }

        protected override void Deactivated()
        {
            base.Deactivated();
            ClearAutoSelect();
        }

        protected override void OnBackPressed(BackPressedEventArgs args)
        {
            // The resume is reported and the event marked handled before the base handler sees it.
            LevelManagerViewModel.LevelStateController.Proxy.ReportGameResume();
            args.Handled = true;
            base.OnBackPressed(args);
        }

        protected override void Activated()
        {
            base.Activated();
            this.ConfigureChildComponents<UnityEngine.UI.Button>();
        }
    }
}
