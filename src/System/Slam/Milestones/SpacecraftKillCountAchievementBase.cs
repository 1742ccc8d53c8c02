/*
 * Counts spacecraft kills by pointing the event-counter progress logic at PlayerMetrics.KillTable,
 * completing when its total reaches the goal.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class SpacecraftKillCountAchievementBase: EventCounterAchievementBase
    {
        protected SpacecraftKillCountAchievementBase(int hourGoal, MilestoneType type)
            : base(hourGoal, type)
        {
        }
        
        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.PlayerMetrics.KillTable;
        }
    }
}
