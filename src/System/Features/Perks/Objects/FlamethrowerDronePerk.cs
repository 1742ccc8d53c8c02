/*
 * Gives the player a drone armed with a flamethrower. The drone template comes from
 * DroneTemplates, and GetWeapon creates the weapon through WeaponController.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone with Flamethrower
    /// </summary>
    public class FlamethrowerDronePerk : DronePerk
    {
        /// <summary>
        /// The base still gets WeaponType.Cannon, even though GetWeapon returns the flamethrower.
        /// </summary>
        public FlamethrowerDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 20 }, DroneTemplates.Get(SpacecraftType.FlamethrowerDrone), WeaponType.Cannon)
        {
        }

        protected override IEnumerable<Weapon> GetWeapon()
        {
            // Each call builds a new weapon looked up by the enum member's name, in a one-element
            // array.
            return new[] {
                WeaponController.GetNewWeapon(PerkWeapons.Flamethrower.ToString())
            };
        }
    }
}
