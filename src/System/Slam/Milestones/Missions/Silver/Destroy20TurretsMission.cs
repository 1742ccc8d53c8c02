/*
 * Silver, run-scoped turret-destruction mission that passes the value 20, with null where its
 * siblings pass a specific weapon type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class Destroy20TurretsMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy20TurretsMission(): base(MilestoneType.Run, MissionType.Silver, 20f, null)
        {
        }
    }
}
