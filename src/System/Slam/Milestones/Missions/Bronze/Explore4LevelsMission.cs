/*
 * Bronze run mission that gives the total-levels-cleared base class a goal of four.
 */
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class Explore4LevelsMission : TotalLevelClearedMissionBase
    {
        public Explore4LevelsMission() : base(4, MilestoneType.Run, MissionType.Bronze) { }
    }
}
