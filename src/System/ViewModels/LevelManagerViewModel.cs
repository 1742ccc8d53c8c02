/*
 * Drives the level-selection flow of a run. It builds the level graph on entry, starts the chosen
 * node (a merchant node opens a merchant view in place, while any other node loads the Levels
 * scene), and records it as PreviousLevel for later screens. Every route back to the main menu
 * clears PreviousLevel and cleans up unique audio before changing scene. Quitting from inside a
 * level goes through the level state controller, and the other exits report the run's end to
 * LevelController directly. Level names are filled in once per graph by LevelNameGenerator.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Resources;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Options.ViewModels;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Components;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using Assets.Scripts.System.Slam;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Features.Perks;

namespace Assets.Scripts.System.ViewModels
{
    public class LevelManagerViewModel : ObservableObject
    {
        public const string IsGraphViewFocusedPropertyName = "IsGraphViewFocused";

        /// <summary>
        /// One generator lives as long as this view model, so its used-name list persists between
        /// graphs until AddNames resets it.
        /// </summary>
        private LevelNameGenerator _nameGenerator = new LevelNameGenerator();
        private bool _isGraphViewFocused = true;

        public LevelManagerViewModel()
        {
        }

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public UiCreatorController SpawnController { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public LevelController LevelController  { get; set; }
        [Inject]
        public PlayerController PlayerController { get; set; }

        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        [Inject]
        public PerkContainer PerkContainer { get; set; }

        [Inject]
        public InjectionProxy<LevelStateController> LevelStateController { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        [Inject]
        public OptionsViewModel OptionsViewModel { get; set; }

        public bool IsGraphViewFocused
        {
            get { return _isGraphViewFocused; }
            set
            {
                if (_isGraphViewFocused == value)
                {
                    return;
                }

                _isGraphViewFocused = value;

                RaisePropertyChanged(IsGraphViewFocusedPropertyName);
            }
        }
        
        /// <summary>
        /// Set by StartLevel and read by other view models, such as perk selection. It is null
        /// after death or any return to the main menu.
        /// </summary>
        public GraphPoint<LevelDetails> PreviousLevel
        {
            get;
            private set;
        }

        public void Initialize()
        {
            // The redirect does not return, so GenerateGraph below runs whether or not a
            // spacecraft was chosen.
            if (PlayerController.Spacecraft == null) {
                //Player entered without selecting a spacecraft, redirect to ship selection screen!
                UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.SpacecraftSelectionMenu);
            }

            LevelController.GenerateGraph();
        }

        public void PlayerDied()
        {
            this.PreviousLevel = null;

            this.AudioService.CleanupUnique();

            UnitySceneNavigationService.NavigateToScene(GameScenes.Nightmare);
        }

        private void RunEnded(RunEndedReason reason)
        {
            this.LevelController.RunEnded(reason);
        }

        public void StartLevel(GraphPoint<LevelDetails> level)
        {
            // A merchant node is completed as soon as it is opened and no scene is loaded. Any
            // other type generates level content first and then replaces the scene.
            if (level.Item.LevelType == LevelType.Merchant)
            {
                this.SelectionViewModel.ShowMerchant();

                LevelController.MerchantLevel(level);

                level.Item.Completed = true;
            }
            else
            {
                LevelController.GenerateLevel(level);
                UnitySceneNavigationService.NavigateToScene(GameScenes.Levels);
            }

            this.PreviousLevel = level;
        }

        public void LevelResumed()
        {
            this.LevelStateController.Proxy.ReportGameResume();
        }

        public void Exit()
        {
            Application.Quit();
        }

        public void GoToMainMenuFromInGame()
        {
            NavigateToMainMenu(true, RunEndedReason.Quit);
        }

        public void GoToMainMenuAfterGameOver()
        {
            // The parameterless NavigateToMainMenu called next does not clear PreviousLevel
            // itself, so it is cleared here. It also reports nothing about the run ending.
            this.PreviousLevel = null;

            NavigateToMainMenu();
        }

        /// <summary>
        /// With notification on, the level state controller is told the player quit and RunEnded is
        /// skipped. With it off, LevelController receives the reason directly. Either way the menu
        /// scene is loaded afterwards.
        /// </summary>
        private void NavigateToMainMenu(bool notifyLevelStateController, RunEndedReason reason)
        {
            this.PreviousLevel = null;

            if (notifyLevelStateController)
            {
                this.LevelStateController.Proxy.PlayerQuit(reason);
            }
            else
            {
                RunEnded(reason);
            }

            NavigateToMainMenu();
        }

        private void NavigateToMainMenu()
        {
            AudioService.CleanupUnique();

            UnitySceneNavigationService.NavigateToScene(GameScenes.MainMenu);
        }

        public void GoToMainMenu()
        {
            NavigateToMainMenu(false, RunEndedReason.QuitGraphSelection);
        }

        public void GoToMainMenuFromRunEnd()
        {
            NavigateToMainMenu(false, RunEndedReason.Completed);
        }

        public void AddNames(Graph<LevelDetails> graph)
        {
            // The first point's name stands for the whole graph. A named first point means names
            // were already generated, which keeps names stable when the graph is shown again.
            var hasNames = !string.IsNullOrEmpty(graph.FirstPoint.Item.Name);

            if (hasNames)
                return;

            // Clearing the used names lets a new graph reuse names from earlier graphs, while
            // names stay unique within this one.
            _nameGenerator.Reset();

            foreach (var node in graph)
            {
                _nameGenerator.GenerateFor(node.Item);
            }
        }

        public void OpenOptions()
        {
            OptionsViewModel.HideDataOption = true;
            UnitySceneNavigationService.NavigateToAdditiveAsyncScene(GameScenes.Options);
        }
    }

    /// <summary>
    /// Builds level names by formatting a scenery string resource with a level-name string
    /// resource, so the scenery string has to hold a {0} placeholder for the level part. It keeps
    /// names unique among those generated since the last Reset.
    /// </summary>
    public class LevelNameGenerator
    {
        private ListDictionary<SceneryType, string> _sceneryNames = new ListDictionary<SceneryType, string>();
        private List<string> _names = new List<string>();
        private readonly List<string> _usedNames = new List<string>();

        public void GenerateFor(LevelDetails item)
        {
            // The string resource keys are loaded lazily on the first call, and again whenever no
            // LevelName keys were found.
            if (_names.Count == 0)
            {
                Initialize();
            }

            var sceneryNames = _sceneryNames[item.SceneryType];

            // When the level's scenery type has no keys of its own, the keys of all the non-empty
            // scenery types are pooled and one of them is used instead.
            if (sceneryNames.Count == 0)
            {
                sceneryNames = _sceneryNames.Values.Where(v => v.Count != 0).SelectMany(v => v).ToList();
            }

            var sceneryPart = CollectionHelpers.Shuffle(sceneryNames).FirstOrDefault();
            // First needs at least one LevelName key, while the scenery pick uses FirstOrDefault.
            var levelNamePart = CollectionHelpers.Shuffle(_names).First();

            item.Name =
                string.Format(
                    ResourceManager.GetString(sceneryPart), 
                    ResourceManager.GetString(levelNamePart));

            if(item.Name.Contains("#x"))
            {
                // Unity's integer Random.Range excludes its upper bound, so "#x" becomes "#1"
                // through "#999", for example "#417".
                item.Name = item.Name.Replace("#x", "#" + Random.Range(1, 1000));
            }

            // A duplicate name triggers a fresh random draw through recursion. There is no limit
            // on retries, so the call only ends once an unused combination comes up.
            if (_usedNames.Contains(item.Name))
            {
                GenerateFor(item);
                return;
            }

            _usedNames.Add(item.Name);
        }

        private void Initialize()
        {
            var stringResources = ResourceManager.Instance.StringResources.GetAllValues().ToList();

            foreach (var val in global::System.Enum.GetValues(typeof(SceneryType)))
            {
                // Keys are matched with Contains, so a key such as "Forest_SceneryDesert_1" counts
                // as scenery for the type Desert. Every enum value gets an entry, even an empty
                // one.
                _sceneryNames.Add(
                    (SceneryType)val,
                    stringResources.Where(v => v.Key.Contains("Scenery" + val.ToString())).Select(kv => kv.Key).ToList());
            }

            _names = stringResources.Where(v => v.Key.Contains("LevelName")).Select(kv => kv.Key).ToList();
        }

        public void Reset()
        {
            _usedNames.Clear();
        }

    }
}
