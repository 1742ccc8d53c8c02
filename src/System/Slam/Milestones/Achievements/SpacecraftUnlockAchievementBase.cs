using System.ComponentModel;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Achievements
{
    /// <summary>
    /// Global achievement that completes once the named spacecraft is in the player's unlocked
    /// spacecraft list.
    /// </summary>
    public abstract class SpacecraftUnlockAchievementBase : AchievementBase
    {
        private readonly string _spacecraftName;

        protected SpacecraftUnlockAchievementBase(string spacecraftName)
            : base(MilestoneType.Global)
        {
            _spacecraftName = spacecraftName;
        }

        public override void Register(MetricDatabase database)
        {
            // Configure rather than ConfigureForProgress: Goal stays 0, so HasProgress is false
            // and Progress stays 0.
            Configure(database.PlayerMetrics.UnlockedSpacecrafts, OnSpacecraftUnlocked);
        }

        private void OnSpacecraftUnlocked(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            ObservableList<string> unlocked = instance as ObservableList<string>;
            // Completion is only set, never cleared by this handler. A name missing from the list
            // changes nothing.
            if (unlocked.Contains(_spacecraftName))
            {
                IsCompleted = true;
            }
        }
    }
}
