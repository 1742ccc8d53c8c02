/*
 * Declares a drone perk that feeds DronePerk the VomitDrone template, WeaponType.Cannon and
 * availability Level 20. It overrides GetWeapon to return one weapon that WeaponController builds
 * from the PerkWeapons.Vomit enum name.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class VomitDronePerk : DronePerk
    {
        public VomitDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 20 }, DroneTemplates.Get(SpacecraftType.VomitDrone), WeaponType.Cannon)
        {
        }

        protected override IEnumerable<Weapon> GetWeapon()
        {
            return new[] {WeaponController.GetNewWeapon(PerkWeapons.Vomit.ToString())};
        }
    }
}
