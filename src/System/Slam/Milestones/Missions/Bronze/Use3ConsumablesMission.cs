/*
 * Bronze run mission completed once the consumable usage counter's total reaches three.
 */
namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class Use3ConsumablesMission : ConsumableUsageMissionBase
    {
        public Use3ConsumablesMission() : base(3, MilestoneType.Run, MissionType.Bronze)
        {
        }
    }
}
