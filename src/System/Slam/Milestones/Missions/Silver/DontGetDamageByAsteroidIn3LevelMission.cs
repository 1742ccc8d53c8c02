/*
 * Silver mission on the no-damage-from-an-enemy-model base, passing 3 and the Debris model; this
 * base takes no milestone type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageByAsteroidIn3LevelMission : DontGetDamageOfAEnemyModelMissionBase
    {
        public DontGetDamageByAsteroidIn3LevelMission() : base(MissionType.Silver, 3f, EnemyModel.Debris)
        {
        }
    }
}
