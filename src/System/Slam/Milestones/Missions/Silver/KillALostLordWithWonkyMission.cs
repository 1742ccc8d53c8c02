/*
 * Silver Lost Lord mission that passes the Cannon weapon type with the Wonky sub-type; the helper
 * base supplies Boss, 1 and Silver.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class KillALostLordWithWonkyMission : LostLordKilledWithWeaponType
    {
        public KillALostLordWithWonkyMission() : base(WeaponType.Cannon, WeaponSubType.Wonky)
        {
        }
    }
}
