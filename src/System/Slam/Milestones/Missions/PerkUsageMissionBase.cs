/*
 * Two abstract bases that choose which event counter drives EventCounterMissionBase.
 * PerkUsageMissionBase uses the perk counter's Action, and ConsumableUsageMissionBase uses the
 * consumable counter's Action. Subclasses only supply the goal and the mission tiers.
 */
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class PerkUsageMissionBase : EventCounterMissionBase
    {
        protected PerkUsageMissionBase(int goal, MilestoneType type, MissionType missionType) : base(goal, type, missionType)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            // DroneCountMissionBase inherits this counter and reads perk class names as its keys.
            return db.FeatureMetrics.PerksCounter.Action;
        }
    }
    public abstract class ConsumableUsageMissionBase : EventCounterMissionBase
    {
        protected ConsumableUsageMissionBase(int goal, MilestoneType type, MissionType missionType) : base(goal, type, missionType)
        {
        }

        public override EventCounter GetEventCounter(MetricDatabase db)
        {
            return db.FeatureMetrics.ConsumableCounter.Action;
        }
    }
}
