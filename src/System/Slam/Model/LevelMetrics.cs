/*
 * Counts level visits and clears by level type and scenery type, and holds the current level's
 * details, which are excluded from JSON. ReportLevel records a visit and makes the level current,
 * Completed records a clear, and LevelEnd publishes the outcome. The three lazily created
 * dictionaries read as empty rather than null even if a setter leaves them unset.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Levels;
using Newtonsoft.Json;
namespace Assets.Scripts.System.Slam.Model
{
    public class LevelMetrics : ObservableObject
    {
        private ObservableDictionary<LevelType, int> _completedLevels;
        private ObservableDictionary<SceneryType, int> _scenerayVisits;
        private ObservableDictionary<SceneryType, int> _sceneryClears;
        public const string LevelEnded = "LevelEnded";

        public LevelMetrics()
        {
            Levels = new ObservableDictionary<LevelType, int>();
        }
        public ObservableDictionary<LevelType, int> Levels { get; set; }
        public ObservableDictionary<LevelType, int> CompletedLevels { get { return _completedLevels ?? (_completedLevels = new ObservableDictionary<LevelType, int>()); } set { _completedLevels = value; } }
        public ObservableDictionary<SceneryType, int> SceneryVisits { get { return _scenerayVisits ?? (_scenerayVisits = new ObservableDictionary<SceneryType, int>()); } set { _scenerayVisits = value; } }
        public ObservableDictionary<SceneryType, int> SceneryClears { get { return _sceneryClears ?? (_sceneryClears = new ObservableDictionary<SceneryType, int>()); } set { _sceneryClears = value; } }

        [JsonIgnore] public string LastUnlockedSpacecraft { get; set; }
        [JsonIgnore] public int CurrentLevel { get; set; }
        [JsonIgnore] public LevelDetails CurrentLevelDetails { get; set; }
        [JsonIgnore] public object CurrentMetadata { get; set; }
        [JsonIgnore] public bool LastLevelCompletedSuccessfully { get; set; }

        public void ReportLevel(LevelDetails details)
        {
            Levels.AddAndIncrementObservable(details.LevelType);
            SceneryVisits.AddAndIncrementObservable(details.SceneryType);
            // Clears the last unlocked spacecraft, so SpacecraftUnlocked must be called after
            // ReportLevel for the unlock to belong to this level.
            LastUnlockedSpacecraft = string.Empty;
            // CurrentLevel is taken from the level's Difficulty value.
            CurrentLevel = details.Difficulty;
            CurrentMetadata = details.Metadata;
            CurrentLevelDetails = details;
        }

        public void SpacecraftUnlocked(string name)
        {
            LastUnlockedSpacecraft = name;
        }

        public void Completed(LevelDetails lvl)
        {
            CompletedLevels.AddAndIncrementObservable(lvl.LevelType);
            SceneryClears.AddAndIncrementObservable(lvl.SceneryType);
        }

        public void LevelEnd(bool clear)
        {
            LastLevelCompletedSuccessfully = clear;
            // LevelEnded is not a property name; listeners must match this string to learn that
            // LastLevelCompletedSuccessfully has been set.
            RaisePropertyChanged(LevelEnded);
        }
    }
}
