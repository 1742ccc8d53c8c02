/*
 * Silver Lost Lord mission that passes the Missile weapon type with the Homing sub-type; the
 * helper base supplies Boss, 1 and Silver.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class KillALostLordWithHomingMission : LostLordKilledWithWeaponType
    {
        public KillALostLordWithHomingMission() : base(WeaponType.Missile, WeaponSubType.Homing)
        {
        }
    }
}
