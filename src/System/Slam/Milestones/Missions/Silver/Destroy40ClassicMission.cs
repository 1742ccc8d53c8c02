/*
 * Silver, run-scoped mission on the enemy-destruction base, passing 40, the Simple model with the
 * Classic sub-model, then null and false.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class Destroy40ClassicMission : DestroyEnemiesMissionBase
    {
        public Destroy40ClassicMission() : base(MilestoneType.Run, MissionType.Silver, 40f, EnemyModel.Simple, EnemySubModel.Classic, null, false)
        {
        }
    }
}
