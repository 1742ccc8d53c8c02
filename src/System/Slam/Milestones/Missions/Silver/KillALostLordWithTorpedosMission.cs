/*
 * Holds the shared Lost Lord weapon-mission base and a mission using the Missile type with the
 * Torpedo sub-type.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Slam.Milestones;
namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{
    /// <summary>
    /// Fixes 1, Silver and the Boss level type, so each subclass chooses only a weapon type and
    /// sub-type.
    /// </summary>
    public abstract class LostLordKilledWithWeaponType : LevelClearWithWeaponType
    {
        protected LostLordKilledWithWeaponType(WeaponType type, WeaponSubType subtype) : base(1, MissionType.Silver, LevelType.Boss, type, subtype)
        {
        }
    }

    public class KillALostLordWithTorpedosMission : LostLordKilledWithWeaponType
    {
        public KillALostLordWithTorpedosMission() : base(WeaponType.Missile, WeaponSubType.Torpedo)
        {
        }
    }
}
