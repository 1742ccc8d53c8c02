/*
 * Describes a weapon mounted on a spacecraft by type, subtype and count; the turret variant also
 * names the weapon and carries its own mount slots.
 */
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Models.Spacecraft
{
    public class SpacecraftWeapon
    {
        public WeaponType Type { get; set; }

        public WeaponSubType SubType { get; set; }

        public int Count { get; set; }
    }

    public class TurretSpacecraftWeapon : SpacecraftWeapon
    {
        public Slots Slots { get; set; }

        public string WeaponName { get; set; }
    }
}
