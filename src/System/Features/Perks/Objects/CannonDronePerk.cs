using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone armed with the cheapest cannon the player's RAM allows.
    /// </summary>
    public class CannonDronePerk : DronePerk
    {
        public CannonDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 0 }, DroneTemplates.Get(SpacecraftType.AttackingDrone), WeaponType.Cannon)
        {
        }
    }
}
