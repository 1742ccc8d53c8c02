/*
 * Tracks one SceneryType key in LevelMetrics.SceneryClears; the key and goal handling lives in
 * ObservableDictionaryKeyAchievementBase, and this class only names the dictionary to watch.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.Slam.Milestones.Achievements;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class SceneryClearedAchievementBase:ObservableDictionaryKeyAchievementBase<SceneryType>
    {
        protected SceneryClearedAchievementBase(SceneryType key, int hourGoal, MilestoneType type)
            :base(key, hourGoal, type)
        {
        }

        public override ObservableDictionary<SceneryType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.SceneryClears;
        }
    }
}
