/*
 * Silver, run-scoped mission on the level-visit base, passing the Merchant level type and the
 * value 2.
 */
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class VisitTwoMerchantsMission : LevelVisitMissionBase
    {
        public VisitTwoMerchantsMission() : base(LevelType.Merchant, 2, MilestoneType.Run, MissionType.Silver)
        {
        }
    }
}
