/*
 * Fills the pause menu's perk page with a scrollable vertical list of the active perks and makes
 * selection move in jumps of PerkNavStep entries. The list is built in Start from a ToList
 * snapshot of the active perks, so perks activated later are not listed. The vertical input axis
 * drives the list only while this page is selected.
 */
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.Scenes.PauseMenu.Views.Controls;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Services;
using System.Linq;

namespace Assets.Scripts.Scenes.PauseMenu.Views
{
    using global::System;
    using global::UnityEngine;

    public class PausePerkListController : PauseMenuListItem
    {
        public GameObject ReferenceObj;
        private PausePerkListView _listView;
        public GameObject ListContainer;
        /// <summary>
        /// Index reported by the previous selection change, used to tell which direction the
        /// selection moved.
        /// </summary>
        private int _prevIndex; 
        public int PerkNavStep = 5;

        [Inject]
        public IInputManager InputManager { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        protected override void Start()
        {
            _listView = ListContainer.AddComponent<PausePerkListView>(); 
            _listView.Panel = new LockedStackPanel();
            _listView.SetReferenceElement(ReferenceObj);
            _listView.ReferenceElementAsFactory(ReferenceObj);
            _listView.Items = PerkController.ActivePerks.ToList();
            _listView.AddScroll<Assets.Scripts.System.Features.Perks.IPerk, PausePerkListViewScroll>();
            _listView.SelectionChanged += (s, a) =>
            {
                // itemCount holds the last index, not the count. The rules below run one after
                // another rather than exclusively. With 12 perks and a step of 5, a change from 0
                // to 1 first requests index 5. Then, because 1 is above _prevIndex, it requests
                // index 6, and finally it stores 1.
                var itemCount = _listView.Items.Count - 1;
                if (a.Index == 0 || a.Index == 1)
                {
                    _listView.SetSelectedIndex(Math.Min(PerkNavStep, itemCount));
                }

                if (a.Index == itemCount)
                {
                    _listView.SetSelectedIndex(Math.Max(0, itemCount - PerkNavStep));
                }

                if (a.Index > _prevIndex)
                {
                    _listView.SetSelectedIndex(Math.Min(a.Index + PerkNavStep, itemCount));
                }
                else if (a.Index < _prevIndex)
                {
                    _listView.SetSelectedIndex(Math.Max(a.Index - PerkNavStep, 0));
                }

                _prevIndex = a.Index;
            };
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
