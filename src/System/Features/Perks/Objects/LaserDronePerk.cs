using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone armed with the cheapest laser the player's RAM allows.
    /// </summary>
    public class LaserDronePerk : DronePerk
    {
        public LaserDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 15 }, DroneTemplates.Get(SpacecraftType.AttackingDrone), WeaponType.Laser)
        {
        }
    }
}
