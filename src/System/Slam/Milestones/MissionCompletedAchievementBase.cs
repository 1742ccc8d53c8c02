/*
 * Completes when enough distinct missions appear in the mission detail action counter, counting
 * each mission once however often it was completed.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class MissionCompletedAchievementBase : EventCounterDifferentEntriesAchievementBase
    {
        protected MissionCompletedAchievementBase(int goal, MilestoneType type)
            : base(goal, type)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.MissionMetrics.MissionsCounters.DetailCounter.Action;
        }

    }
}
