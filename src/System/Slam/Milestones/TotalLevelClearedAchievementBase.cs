/*
 * Tracks cleared levels across all level types by handing LevelMetrics.CompletedLevels to
 * ObservableDictionaryTotalAchievementBase, which compares against the goal.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class TotalLevelClearedAchievementBase : ObservableDictionaryTotalAchievementBase<LevelType>
    {
        protected TotalLevelClearedAchievementBase(int hourGoal, MilestoneType type)
            : base(hourGoal, type)
        {
        }

        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.CompletedLevels;
        }
    }
}
