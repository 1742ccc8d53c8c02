/*
 * Silver, run-scoped mission on the level-visit base, passing the FinalBoss level type and 1; the
 * class has default internal access.
 */
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	class VisitAOverLordMission : LevelVisitMissionBase
    {
        public VisitAOverLordMission() : base(LevelType.FinalBoss, 1, MilestoneType.Run, MissionType.Silver)
        {
        }
	}
}
