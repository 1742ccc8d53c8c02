using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    /// <summary>
    /// Run mission: clear the given number of levels without visiting a merchant level.
    /// </summary>
    public abstract class ClearLevesWithoutVisitingMerchantMissionBase : MissionWithProgressBase
    {
        private readonly int _levels;

        protected ClearLevesWithoutVisitingMerchantMissionBase(int levels, MissionType missionType)
            : base(MilestoneType.Run, missionType, levels)
        {
            _levels = levels;
        }

        public override void Register(MetricDatabase database)
        {
            // Every change to the completed-levels dictionary recounts, with no property filter.
            ConfigureForProgress(database.LevelMetrics.CompletedLevels, OnLevelCompleted);
        }

        private float OnLevelCompleted(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<LevelType, int>;
            // Clears of every level type count together.
            var cleared = dic.Sum(d => d.Value);
            // The merchant check happens only when the clear count changes. Nothing here clears
            // completion afterwards.
            if (cleared >= _levels && !HasVisitedMerchant())
            {
                SetIsCompleted(true);
            }
            // Progress is the total number of clears even after a merchant visit. For example, 5
            // clears show 5 of 4.
            return cleared;
        }

        private bool HasVisitedMerchant()
        {
            int visits;
            // Reads the database stored by SetMetrics. A missing Merchant key counts as no visit.
            return CurrentMetrics.LevelMetrics.Levels.TryGetValue(LevelType.Merchant, out visits) && visits > 0;
        }
    }
}
