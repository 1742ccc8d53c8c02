/*
 * Laser-specific perk that takes only a damage percentage; fire rate and explosion radius reach
 * WeaponTypePerk as zero, so only damage is ever applied.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class LaserPerk : WeaponTypePerk
    {
        protected LaserPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float damagePercentage = 0f) : 
            base(perkAvailabilityConfiguration, WeaponType.Laser, damagePercentage, 0, 0)
        {
        }
    }
}
