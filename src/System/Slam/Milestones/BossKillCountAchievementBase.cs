/*
 * Counts boss kills by pointing the event-counter progress logic at PlayerMetrics.BossKillTable,
 * so it completes when that table's total reaches the goal.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class BossKillCountAchievementBase : EventCounterAchievementBase
    {
        protected BossKillCountAchievementBase(int hourGoal, MilestoneType type)
            : base(hourGoal, type)
        {
        }
        
        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.PlayerMetrics.BossKillTable;
        }
    }
}
