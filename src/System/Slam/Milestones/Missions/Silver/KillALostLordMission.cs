/*
 * Silver, run-scoped mission on the level-cleared base, passing the Boss level type and the value
 * 1.
 */
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class KillALostLordMission : LevelClearedMissionBase
    {
        public KillALostLordMission() : base(LevelType.Boss, 1, MilestoneType.Run, MissionType.Silver)
        {
        }
    }
}
