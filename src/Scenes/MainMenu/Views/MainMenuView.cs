/*
 * Drives the main menu screen. Start shows Continue only when the view model reports HasContinue
 * and focuses either Continue or Start. It hooks every button to a view model action with an OK
 * sound, and it opens the language popup when no language is configured. Each selection change
 * stores the selected button as the pointer's target, and Update eases the pointer toward that
 * button's left side every frame. Init, called by the mediator, caches the pointer transform that
 * Update moves. Activated and Deactivated switch keyboard auto-selection on and off.
 */
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.MainMenu.Views
{
    public class MainMenuView : AutoObjectSelectionViewBase
    {
        public Button StartButton;
        public Button QuitButton;
        public Button ContinueButton;
        public Button OptionsButton;
        public Button TutorialButton;
        public Button StellarNetButton;
        public Button AboutButton;

        public GameObject Pointer;
        private RectTransform _pointerTransform;

        /// <summary>
        /// Static, so it outlives reloads of the menu scene and the language popup opens at most
        /// once per run.
        /// </summary>
        private static bool _showedLang;

        public MainMenuView() : base()
        {
            UsesLocalisedComponents = true;
        }

        [Inject]
        public MainMenuViewModel MainMenuViewModel { get; set; }

        [Inject]
        public System.Services.IAudioService AudioService { get; set; }

        [Inject]
        public System.Controllers.LanguageController LanguageController { get; set; }

        /// <summary>
        /// The mediator maps these signals: start loads the levels scene and exit quits the
        /// application.
        /// </summary>
        public IoSignal StartGameSignal = new EmptyIoSignal();
        public IoSignal ExitGameSignal = new EmptyIoSignal();

        public void Init()
        {
            _pointerTransform = Pointer.GetComponent<RectTransform>();
        }

        protected override void UpdateLanguageSpecificComponents()
        {
            StartButton.GetComponentInChildren<Text>().text = System.Resources.MenuStringResources.GameStart;
            QuitButton.GetComponentInChildren<Text>().text = System.Resources.MenuStringResources.GameQuit;
            // Looks in inactive children too, since Start may hide the Continue button and its
            // label must still be localised.
            ContinueButton.gameObject.GetComponentInChildren<Text>(true).text = System.Resources.MenuStringResources.GameContinue;
            TutorialButton.GetComponentInChildren<Text>().text = System.Resources.MenuStringResources.GameTutorial;
            AboutButton.GetComponentInChildren<Text>().text = System.Resources.MenuStringResources.GameAbout;
            OptionsButton.GetComponentInChildren<Text>().text = System.Resources.MenuStringResources.GameOptions;
        }

        protected override void Start()
        {
            base.Start();
            ContinueButton.gameObject.SetActive(MainMenuViewModel.HasContinue);
            EventSystem.SetSelectedGameObject(MainMenuViewModel.HasContinue ? ContinueButton.gameObject : StartButton.gameObject);

            OptionsButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.OpenOptions());
            QuitButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.Quit());
            ContinueButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.ContinueGame());
            StartButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.StartGame());
            TutorialButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.StartTutorial());
            AboutButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.OpenCredits());
            StellarNetButton.onClick.AddListenerWithSound(AudioService, System.Services.UiSound.Ok, () => MainMenuViewModel.OpenStellarNet());

            if (!LanguageController.IsLanguageConfigured && !_showedLang)
            {
                UnitySceneNavigationService.NavigateToAdditiveAsyncScene(System.GameScenes.LangSelPop);
                _showedLang = true;
            }
        }

        /// <summary>
        /// Navigates straight to the Nightmare scene through the navigation service.
        /// </summary>
        public void OnStartGame()
        {
            UnitySceneNavigationService.NavigateToScene(System.GameScenes.Nightmare);
        }

        public void OnExitGame()
        {
            ExitGameSignal.Dispatch();
        }

        public RectTransform _target;
        protected override void OnGameObjectSelected(GameObject o)
        {
            base.OnGameObjectSelected(o);
            // _target is still null on the first selection, so that one plays no Selected sound;
            // every later change does.
            if (_target != null)
            {
                AudioService.PlayUiSound(System.Services.UiSound.Selected);
            }
            _target = o.GetComponent<RectTransform>();
        }

        protected override void Deactivated()
        {
            base.Deactivated();
            ClearAutoSelect();
        }

        protected override void Activated()
        {
            base.Activated();
            ConfigureAutoSelectAndFocusChild(new[]
            {
                ContinueButton.gameObject,
                StartButton.gameObject,
                TutorialButton.gameObject,
                OptionsButton.gameObject,
                AboutButton.gameObject,
                QuitButton.gameObject,
                StellarNetButton.gameObject
            });
        }

        /// <summary>
        /// Horizontal gap between the pointer and the left edge of the target button.
        /// </summary>
        private const float XDelta = -30;

        private void Update()
        {
            base.Update();
            if (_target == null) return;
            var current = _pointerTransform.anchoredPosition;
            // Aims half the target's width left of its anchor, minus 30, then moves 8% of the
            // remaining gap each frame. A 200-wide target at y 50 gives (-130, 50), and from (0,
            // 0) the first step is (-10.4, 4). The pointer therefore slows as it closes in, and
            // its speed depends on frame rate.
            var next = new Vector2(-_target.sizeDelta.x / 2 + XDelta, _target.anchoredPosition.y);
            if (next != current)
            {
                var diffX = next.x - current.x;
                var diffY = next.y - current.y;
                _pointerTransform.anchoredPosition += new Vector2(diffX * 0.08f, diffY * 0.08f);
            }
        }
    }
}
