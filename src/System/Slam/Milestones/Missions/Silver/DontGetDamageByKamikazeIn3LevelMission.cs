/*
 * Silver mission on the no-damage-from-an-enemy-model base, passing 3 and the Kamikaze model; this
 * base takes no milestone type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class DontGetDamageByKamikazeIn3LevelMission : DontGetDamageOfAEnemyModelMissionBase
    {
        public DontGetDamageByKamikazeIn3LevelMission() : base(MissionType.Silver, 3f, EnemyModel.Kamikaze)
        {
        }
    }
}
