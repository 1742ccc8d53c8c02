using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone that carries a small shield and no weapon.
    /// </summary>
    public class ShieldDronePerk : DronePerk
    {
        public ShieldDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 25 }, DroneTemplates.Get(SpacecraftType.ShieldDrone))
        {
        }
    }
}
