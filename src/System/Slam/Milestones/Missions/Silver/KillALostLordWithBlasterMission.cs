/*
 * Silver Lost Lord mission that passes the Cannon weapon type with no sub-type; the helper base
 * supplies Boss, 1 and Silver.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    public class KillALostLordWithBlasterMission : LostLordKilledWithWeaponType
    {
        public KillALostLordWithBlasterMission() : base(WeaponType.Cannon, WeaponSubType.None)
        {
        }
    }
}
