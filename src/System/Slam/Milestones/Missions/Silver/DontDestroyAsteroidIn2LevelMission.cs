/*
 * Silver, run-scoped mission on the do-not-destroy-an-enemy-model base, passing the value 2 and
 * the Debris enemy model.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontDestroyAsteroidIn2LevelMission : DontDestroyEnemyModelMissionBase
    {
        public DontDestroyAsteroidIn2LevelMission() : base(MilestoneType.Run, MissionType.Silver, 2f, EnemyModel.Debris)
        {
        }
    }
}
