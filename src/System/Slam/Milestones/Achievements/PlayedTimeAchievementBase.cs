using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Global achievement on the hours played over all spacecraft together; unlike the flight time
    /// in all spacecraft, no ship's time is capped.
    /// </summary>
    public abstract class PlayedTimeAchievementBase : AchievementWithProgressBase
    {
        protected PlayedTimeAchievementBase(float hourGoal)
            : base(MilestoneType.Global, hourGoal)
        {
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.PlayerMetrics.SpacecraftRelatedMetrics, OnPlayedTimeChanged);
        }

        private float OnPlayedTimeChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            PlayerSpacecraftsMetrics metric = instance as PlayerSpacecraftsMetrics;
            float hours = (float)metric.Sum(m => m.Value.PlayedTime.TotalHours);
            if (hours >= Goal)
            {
                IsCompleted = true;
            }
            return hours;
        }
    }
}
