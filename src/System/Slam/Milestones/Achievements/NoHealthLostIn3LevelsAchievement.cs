using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Three levels in a row ended without losing health; the streak is the player metric that a
    /// hit, a death or the end of a run resets.
    /// </summary>
    public class NoHealthLostIn3LevelsAchievement : AchievementWithProgressBase
    {
        private const int LevelsGoal = 3;

        public NoHealthLostIn3LevelsAchievement() : base(MilestoneType.Global, LevelsGoal) { }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.PlayerMetrics, OnStreakChanged,
                PlayerMetrics.CurrentNumberOfLevelsWithoutLosingHpPropertyName);
        }

        private float OnStreakChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            PlayerMetrics metric = instance as PlayerMetrics;
            if (metric.CurrentNumberOfLevelsWithoutLosingHp >= LevelsGoal)
            {
                IsCompleted = true;
            }
            return metric.CurrentNumberOfLevelsWithoutLosingHp;
        }
    }
}
