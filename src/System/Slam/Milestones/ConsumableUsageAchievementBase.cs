/*
 * Counts every consumable use through the total of ConsumableCounter.Action, so repeated uses of
 * the same consumable all add progress.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class ConsumableUsageAchievementBase : EventCounterAchievementBase
    {
        protected ConsumableUsageAchievementBase(int hourGoal, MilestoneType type)
            : base(hourGoal, type)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.FeatureMetrics.ConsumableCounter.Action;
        }
    }
}
