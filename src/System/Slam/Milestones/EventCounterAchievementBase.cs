/*
 * Completes when an event counter's total reaches the goal. Subclasses choose the counter through
 * GetEventCounter, and Register hooks TotalChanged to that counter so the total is reported as
 * progress.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Model;
using System.ComponentModel;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class EventCounterAchievementBase : AchievementWithProgressBase
    {
        private readonly int _hourGoal;

        protected EventCounterAchievementBase(int hourGoal, MilestoneType type)
            : base(type, hourGoal)
        {
            _hourGoal = hourGoal;
        }

        public abstract EventCounter GetEventCounter(MetricDatabase db);

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(GetEventCounter(database), TotalChanged);
        }

        /// <summary>
        /// Virtual so that subclasses can change the condition. E.g. with a goal of 100, a total of
        /// 100 sets IsCompleted, which is never reset here, and 100 is returned as progress.
        /// </summary>
        protected virtual float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            EventCounter counter = instance as EventCounter;
            if (counter.Total >= _hourGoal)
            {
                IsCompleted = true;
            }
            return counter.Total;
        }
    }
}
