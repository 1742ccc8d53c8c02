/*
 * A run achievement that completes when enough levels are cleared, checked only on runs whose
 * level graph has at least a minimum number of points. It keeps the database from Register because
 * the change callback needs GameMetrics, not just the dictionary that changed.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public class LevelsClearedInRunAchievementBase : AchievementBase
    {
        private readonly int _levelsClearedGoal;
        private readonly int _minLevelsOnRun;
        private MetricDatabase _currDatabase;

        /// <summary>
        /// With a goal of 0, any change to the completed levels on a long enough run completes it.
        /// </summary>
        protected LevelsClearedInRunAchievementBase(int minLevelsOnRun)
            : this(0, minLevelsOnRun)
        {
        }

        protected LevelsClearedInRunAchievementBase(int levelsClearedGoal, int minLevelsOnRun)
            : base(MilestoneType.Run)
        {
            _levelsClearedGoal = levelsClearedGoal;
            _minLevelsOnRun = minLevelsOnRun;
        }


        public override void Register(MetricDatabase database)
        {
            _currDatabase = database;
            Configure(database.LevelMetrics.CompletedLevels, OnLevelCompleted);
        }

        /// <summary>
        /// E.g. with a minimum of 5, a graph of 6 points and a goal of 3, entries of 2 and 1 sum to
        /// 3 and complete it. A missing graph or one with fewer points skips the check.
        /// </summary>
        void OnLevelCompleted(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            ObservableDictionary<LevelType, int> dict = instance as ObservableDictionary<LevelType, int>;

            // Ensure a valid run
            if (_currDatabase.GameMetrics.Levels == null || _currDatabase.GameMetrics.Levels.NrOfPoints < _minLevelsOnRun)
            {
                return;
            }

            // Check for completion tresholds
            int cLevel = dict.Sum(d => d.Value);
            if (cLevel >= _levelsClearedGoal)
            {
                IsCompleted = true;
            }
        }
    }
}
