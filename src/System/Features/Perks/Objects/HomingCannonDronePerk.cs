using System.Collections.Generic;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Homing drone armed with the cheapest homing missile the player's RAM allows; it aims at
    /// whatever its radar reports.
    /// </summary>
    public class HomingCannonDronePerk : DronePerk
    {
        public HomingCannonDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 10 }, DroneTemplates.Get(SpacecraftType.HomingDrone), WeaponType.Missile)
        {
        }

        protected override IEnumerable<Weapon> GetWeapon()
        {
            return new[]
            {
                WeaponController.GetReadyToFireWeapon(WeaponType.Missile, Config.Spacecraft.Ram, WeaponSubType.Homing)
            };
        }
    }
}
