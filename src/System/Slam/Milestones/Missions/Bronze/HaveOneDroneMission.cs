/*
 * Bronze run mission met once the drone count worked out by DroneCountMissionBase reaches one.
 */
namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class HaveOneDroneMission : DroneCountMissionBase
    {
        public HaveOneDroneMission() : base(1, MissionType.Bronze) { }
    }
}
