/*
 * Completes once GameMetrics.RunsFullyCompleted reaches the target number of runs. It registers
 * for changes of that property and reports the run count as progress.
 */
using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    public class ClearedAllLevelsInRunAchievementBase : AchievementWithProgressBase
    {
        private readonly int _targetRuns;

        protected ClearedAllLevelsInRunAchievementBase(int targetRuns)
            : base(MilestoneType.Global, targetRuns)
        {
            _targetRuns = targetRuns;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.GameMetrics, OnRunCompleted, "RunsFullyCompleted");
        }

        /// <summary>
        /// With a target of 3, a count of 3 sets IsCompleted and 3 is returned as progress;
        /// IsCompleted is only ever set to true here.
        /// </summary>
        private float OnRunCompleted(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            GameMetrics metric = instance as GameMetrics;

            if (metric.RunsFullyCompleted >= _targetRuns)
            {
                IsCompleted = true;
            }

            return metric.RunsFullyCompleted;
        }
    }
}
