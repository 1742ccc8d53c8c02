/*
 * Silver, run-scoped mission on the turret-destruction base, passing it the value 14 and the
 * Cannon weapon type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	public class Destroy14CannonTurretMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy14CannonTurretMission() : base(MilestoneType.Run, MissionType.Silver, 14f, WeaponType.Cannon)
        {
        }
	}
}
