/*
 * Silver mission on the drone-count base, passing the value 3 and then the mission type.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class HaveThreeDronesMission : DroneCountMissionBase
    {
        public HaveThreeDronesMission() : base(3, MissionType.Silver)
        {
        }
    }
}
