/*
 * Cannon-specific perk that forwards optional damage and fire-rate percentages to WeaponTypePerk
 * with the weapon type fixed to Cannon, leaving the explosion radius at zero.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class CannonPerk : WeaponTypePerk
    {
        protected CannonPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float damagePercentage = 0f, float fireRatePercentage = 0f) :
            base(perkAvailabilityConfiguration, WeaponType.Cannon, damagePercentage, fireRatePercentage)
        {
        }
    }
}
