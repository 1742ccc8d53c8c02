using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Global achievement on the kills of one boss, looked up by its spacecraft name in the boss
    /// kill table; the other bosses' kills do not count.
    /// </summary>
    public abstract class BossDefeatedAchievementBase : BossKillCountAchievementBase
    {
        private readonly string _bossName;

        protected BossDefeatedAchievementBase(string bossName, int killGoal)
            : base(killGoal, MilestoneType.Global)
        {
            _bossName = bossName;
        }

        protected override float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            EventCounter counter = instance as EventCounter;
            int kills = counter.Get(_bossName);
            if (kills >= Goal)
            {
                IsCompleted = true;
            }
            return kills;
        }
    }
}
