/*
 * Counts how many missions of one type have been completed at least once, using
 * MissionController's mission list and the mission detail counter. The second class sets its goal
 * at registration to the number of missions of that type, so it completes only when all of them
 * are done.
 */
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class EventCounterMissionTypeDifferentEntriesAchievementBase : EventCounterCustomConditionDifferentEntriesAchievementBase
    {
        protected readonly MissionType _missionType;

        [Inject]
        public MissionController MissionController { get; set; }

        protected EventCounterMissionTypeDifferentEntriesAchievementBase(int goal, MissionType missionType, MilestoneType type)
            : base(goal, type)
        {
            _missionType = missionType;
        }

        /// <summary>
        /// The instance argument is not used: every mission of the configured type is checked
        /// against the detail counter in CurrentMetrics. E.g. four missions of the type, of which
        /// two have at least one action, gives progress 2, which meets a goal of 2.
        /// </summary>
        protected override float TotalChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            int missionsCompleted = 0;
            foreach (IMission mission in MissionController.MissionCollection)
            {
                if (mission.MissionType != _missionType)
                {
                    continue;
                }
                if (CurrentMetrics.MissionMetrics.MissionsCounters.DetailCounter.GetActions(mission) > 0)
                {
                    missionsCompleted++;
                }
            }

            if (missionsCompleted >= Goal)
            {
                IsCompleted = true;
            }

            return missionsCompleted;
        }
    }

    public abstract class EventCounterAllMissionsTypeDifferentEntriesAchievementBase : EventCounterMissionTypeDifferentEntriesAchievementBase
    {
        protected EventCounterAllMissionsTypeDifferentEntriesAchievementBase(MissionType missionType, MilestoneType type) : base(0, missionType, type)
        {
        }

        /// <summary>
        /// MissionController must already be injected; if no mission has the type, the goal becomes
        /// 0 and the first change completes the achievement.
        /// </summary>
        public override void Register(MetricDatabase database)
        {
            //Overriding the default goal, to process all missions of the configured type
            Goal = MissionController.MissionCollection.Count(m => m.MissionType == _missionType);

            // The goal has to be set before this call so that progress is measured against it from
            // the start.
            base.Register(database);
        }
    }
}
