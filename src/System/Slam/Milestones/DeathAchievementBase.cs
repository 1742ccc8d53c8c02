/*
 * Completes when PlayerMetrics.Deaths reaches the goal, updating on each change of that property
 * and reporting the death count as progress.
 */
using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public class DeathAchievementBase: AchievementWithProgressBase
    {
        private readonly int _hourGoal;

        protected DeathAchievementBase(int hourGoal)
            : base(MilestoneType.Global, hourGoal)
        {
            _hourGoal = hourGoal;
        }

        /// <summary>
        /// Always reports not unlocked, and any value assigned is ignored.
        /// </summary>
        public override bool IsUnlocked { get { return false; } set {} }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.PlayerMetrics,
                OnPlayerDeath, "Deaths");
        }
        
        private float OnPlayerDeath(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            PlayerMetrics metric = instance as PlayerMetrics;

            if(metric.Deaths >= _hourGoal) 
            {
                IsCompleted = true;
            }
            return metric.Deaths;
        }
    }
}
