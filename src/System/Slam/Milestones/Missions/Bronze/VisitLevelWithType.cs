/*
 * Two Bronze run missions that give the level-visit base a level type and a count of one: Boss for
 * the lost lord and Merchant for the merchant.
 */
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class VisitALostLordMission : LevelVisitMissionBase
    {
        public VisitALostLordMission() : base(LevelType.Boss, 1, MilestoneType.Run, MissionType.Bronze) { }
    }

    public class VisitOneMerchantMission : LevelVisitMissionBase
    {
        public VisitOneMerchantMission() : base(LevelType.Merchant, 1, MilestoneType.Run, MissionType.Bronze) { }
    }
}
