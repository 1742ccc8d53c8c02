/*
 * Silver, run-scoped mission on the consumable-usage base, passing the value 7 first.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	public class Use7ConsumablesMission : ConsumableUsageMissionBase
    {
        public Use7ConsumablesMission() : base(7, MilestoneType.Run, MissionType.Silver)
        {
        }
	}
}
