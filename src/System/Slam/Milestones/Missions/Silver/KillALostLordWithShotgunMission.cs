/*
 * Silver Lost Lord mission that passes the Cannon weapon type with the Shotgun sub-type; the
 * helper base supplies Boss, 1 and Silver.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class KillALostLordWithShotgunMission : LostLordKilledWithWeaponType
    {
        public KillALostLordWithShotgunMission() : base(WeaponType.Cannon, WeaponSubType.Shotgun)
        {
        }
    }
}
