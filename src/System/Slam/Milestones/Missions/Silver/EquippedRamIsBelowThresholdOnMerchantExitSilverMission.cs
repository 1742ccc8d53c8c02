/*
 * Silver, run-scoped mission on the EquippedRamIsBelowThresholdOnMerchantExit base, passing the
 * integer 20 as its final argument.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class EquippedRamIsBelowThresholdOnMerchantExitSilverMission : EquippedRamIsBelowThresholdOnMerchantExitMissionBase
    {
        public EquippedRamIsBelowThresholdOnMerchantExitSilverMission() : base(MilestoneType.Run, MissionType.Silver, 20)
        {
        }
    }
}
