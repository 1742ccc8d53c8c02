/*
 * Completes when enough distinct perks appear in PerksCounter.Action. The goal-less constructor
 * passes -1, so the first counter change completes it.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public abstract class PerkUnlockAchievementBase : EventCounterDifferentEntriesAchievementBase
    {
        protected PerkUnlockAchievementBase(int hourGoal, MilestoneType type) : base(hourGoal, type)
        {
        }
        protected PerkUnlockAchievementBase(MilestoneType type) : base(-1, type)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.FeatureMetrics.PerksCounter.Action;
        }
    }
}
