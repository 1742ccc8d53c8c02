/*
 * Silver, run-scoped mission on the turret-destruction base, passing it the value 16 and the Laser
 * weapon type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
	public class Destroy16LaserTurretMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy16LaserTurretMission() : base(MilestoneType.Run, MissionType.Silver, 16f, WeaponType.Laser)
        {
        }
	}
}
