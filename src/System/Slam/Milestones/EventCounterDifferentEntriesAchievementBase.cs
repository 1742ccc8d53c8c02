/*
 * Completes when an event counter holds enough distinct keys, counting each entry once however
 * often it occurs.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;
using System.ComponentModel;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class EventCounterDifferentEntriesAchievementBase : AchievementWithProgressBase
    {
        protected EventCounterDifferentEntriesAchievementBase(int hourGoal, MilestoneType type)
            : base(type, hourGoal)
        {
        }

        public abstract EventCounter GetEventCounter(MetricDatabase db);

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(GetEventCounter(database), TotalChanged);
        }

        /// <summary>
        /// E.g. with a goal of 3, keys A, B and C complete it even if A alone was recorded ten
        /// times; progress is the key count, not the total.
        /// </summary>
        private float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            EventCounter counter = instance as EventCounter;
            if (counter.Keys.Count >= Goal)
            {
                IsCompleted = true;
            }
            return counter.Keys.Count;
        }
    }
}
