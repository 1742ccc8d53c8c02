/*
 * Options page listing the supported languages. DoStart fills the list. Update selects the current
 * language once items exist, and while the page is selected, Ok applies the highlighted language.
 * When IsLangSelPop is set, the page also unloads the language popup scene after Ok or Back.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.Components.Ui.Primitives;
using Assets.Scripts.System;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Options.Controls
{
    public class OptionsLanguageView : OptionsItemView
    {
        [Inject]
        public LanguageController LanguageController { get; set; }
        public GameObject ReferenceObj;
        public GameObject ListParent;
        private LanguageListView _listView;
        public bool IsLangSelPop = false;
        /// <summary>
        /// Set after the initial selection so it is applied only once.
        /// </summary>
        private bool _init;

        public override void DoStart()
        {
            _listView = ListParent.AddComponent<LanguageListView>();
            _listView.Panel = new LockedStackPanel();
            ListView.ReferenceElementAsFactory(_listView, ReferenceObj);
            ListView.SetReferenceElement(_listView, ReferenceObj);
            _listView.Items = LanguageController.GetSupportedLanguages();
            ListView.AddScroll<Language, LanguageListViewScroll>(_listView);
        }

        private void Update()
        {
            // The initial selection waits for the first frame that has item objects.
            if (_listView && !_init && _listView.ItemObjects.Count != 0)
            {
                // The index is the count of languages before the current one. For example, items
                // English, French and German with French current give index 1. If the current
                // language is absent, the count equals the list length.
                _listView.SetSelectedIndex(_listView.Items.TakeWhile(
                        l => l != ResourceManager.Instance.CurrentLanguage).Count());
                _init = true;
            }
            if (IsSelected)
            {
                if (InputManager.Ok)
                {
                    LanguageController.SetLanguage(_listView.SelectedItem);
                    if (IsLangSelPop)
                    {
                        UnitySceneNavigationService.UnloadScene(GameScenes.LangSelPop);
                    }
                }
            }
        }

        protected override void OnBackPressedAndSelected(BackPressedEventArgs args)
        {
            base.OnBackPressedAndSelected(args);
            if (IsLangSelPop)
            {
                UnitySceneNavigationService.UnloadScene(GameScenes.LangSelPop);
            }
        }

        protected override void Selected()
        {
            base.Selected();
            // Vertical input drives the list only while the page is selected.
            _listView.SetKeyBindings(InputManager.VerticalAxis);
        }

        protected override void Deselected()
        {
            base.Deselected();
            _listView.ClearKeyBindings();
        }
    }
}
