/*
 * Silver, run-scoped mission on the turret-destruction base, passing it the value 12 and the
 * Missile weapon type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	public class Destroy12MissileTurretMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy12MissileTurretMission() : base(MilestoneType.Run, MissionType.Silver, 12f, WeaponType.Missile)
        {
        }
	}
}
