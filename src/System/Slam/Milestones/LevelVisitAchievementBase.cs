/*
 * Two achievements that track one LevelType key: the visit version reads LevelMetrics.Levels and
 * the cleared version reads LevelMetrics.CompletedLevels. Each one only names the dictionary; the
 * key and goal handling lives in ObservableDictionaryKeyAchievementBase.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.Slam.Milestones.Achievements;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class LevelVisitAchievementBase:ObservableDictionaryKeyAchievementBase<LevelType>
    {
        protected LevelVisitAchievementBase(LevelType key, int hourGoal, MilestoneType type)
            :base(key, hourGoal, type)
        {
        }
        
        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.Levels;
        }
    }

    public abstract class LevelClearedAchievementBase : ObservableDictionaryKeyAchievementBase<LevelType>
    {
        protected LevelClearedAchievementBase(LevelType key, int hourGoal, MilestoneType type)
            : base(key, hourGoal, type)
        {
        }

        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.CompletedLevels;
        }
    }
}
