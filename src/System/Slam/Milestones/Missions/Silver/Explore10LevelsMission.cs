/*
 * Silver, run-scoped mission on the total-levels-cleared base, passing 10 as its first argument.
 */
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	public class Explore10LevelsMission : TotalLevelClearedMissionBase
    {
        public Explore10LevelsMission() : base(10, MilestoneType.Run, MissionType.Silver)
        {
        }
	}
}
