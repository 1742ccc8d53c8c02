/*
 * Completes when the number of distinct consumables in ConsumableCounter.Action reaches the goal.
 * The goal-less constructor passes -1, so the first counter change completes it, since any key
 * count is at least -1.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class ConsumableUnlockAchievementBase : EventCounterDifferentEntriesAchievementBase
    {

        protected ConsumableUnlockAchievementBase(int hourGoal, MilestoneType type) : base(hourGoal, type)
        {
        }
        protected ConsumableUnlockAchievementBase(MilestoneType type) : base(-1, type)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.FeatureMetrics.ConsumableCounter.Action;
        }
    }
}
