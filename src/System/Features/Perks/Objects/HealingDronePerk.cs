using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone that heals the player through a healing ray and carries no weapon.
    /// </summary>
    public class HealingDronePerk : DronePerk
    {
        public HealingDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 25 }, DroneTemplates.Get(SpacecraftType.HealingDrone))
        {
        }
    }
}
