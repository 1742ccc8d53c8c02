/*
 * Drives a mission from an event counter chosen by the subclass. Register gets that counter and
 * subscribes TotalChanged to it. Each change returns the counter's total as progress and marks the
 * mission complete once the total reaches the goal.
 */
using System.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class EventCounterMissionBase : MissionWithProgressBase
    {
        private readonly int _goal;


        /// <summary>
        /// Subclasses choose which counter in the database drives the mission.
        /// </summary>
        public abstract Model.EventCounter GetEventCounter(MetricDatabase db);

        protected EventCounterMissionBase(int goal, MilestoneType type, MissionType missionType)
            : base(type, missionType, goal)
        {
            _goal = goal;
        }

        public override void Register(Model.MetricDatabase database)
        {
            ConfigureForProgress(GetEventCounter(database), TotalChanged, null);
        }

        protected virtual float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var ec = instance as EventCounter;
            // The cast assumes the sender is an EventCounter. The goal is inclusive, so a total of
            // 3 completes a goal of 3.
            if (ec.Total >= _goal)
            {
                IsCompleted = true;
            }
            return ec.Total;
        }
    }
}
