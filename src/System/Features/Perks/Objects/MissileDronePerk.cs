using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    /// <summary>
    /// Drone armed with the cheapest missile the player's RAM allows.
    /// </summary>
    public class MissileDronePerk : DronePerk
    {
        public MissileDronePerk()
            : base(new PerkAvailabilityConfiguration { Level = 0 }, DroneTemplates.Get(SpacecraftType.AttackingDrone), WeaponType.Missile)
        {
        }
    }
}
