/*
 * Silver mission on the damaged-by-enemy-model base, passing 4 and the Kamikaze model; unlike its
 * run-scoped sibling, it passes MilestoneType.Level.
 */
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class GetDamagedBy4KamikazesInLevelMission : GetDamagedByEnemyModelMissionBase
    {
        public GetDamagedBy4KamikazesInLevelMission() : base(MilestoneType.Level, MissionType.Silver, 4f, EnemyModel.Kamikaze)
        {
        }
    }
}
