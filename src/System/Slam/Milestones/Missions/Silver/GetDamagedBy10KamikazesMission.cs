/*
 * Silver, run-scoped mission on the damaged-by-enemy-model base, passing the value 10 and the
 * Kamikaze model.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class GetDamagedBy10KamikazesMission : GetDamagedByEnemyModelMissionBase
    {
        public GetDamagedBy10KamikazesMission() : base(MilestoneType.Run, MissionType.Silver, 10f, EnemyModel.Kamikaze)
        {
        }

    }
}
