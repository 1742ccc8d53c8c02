/*
 * Counts every perk selection through the total of PerksCounter.Action, so choosing the same perk
 * again adds progress.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class PerkUsageAchievementBase : EventCounterAchievementBase
    {
        protected PerkUsageAchievementBase(int hourGoal, MilestoneType type)
            : base(hourGoal, type)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.FeatureMetrics.PerksCounter.Action;
        }
    }
}
