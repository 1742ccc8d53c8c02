/*
 * Silver, run-scoped mission on the enemy-destruction base, passing 40, the Kamikaze model with no
 * sub-model, then null and false.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class Destroy40KamikazesMission : DestroyEnemiesMissionBase
    {
        public Destroy40KamikazesMission() : base(MilestoneType.Run, MissionType.Silver, 40f, EnemyModel.Kamikaze, EnemySubModel.None, null, false)
        {
        }
    }
}
