/*
 * Missile-specific perk whose fire-rate-first parameters are passed to WeaponTypePerk in damage,
 * fire rate order, with the type fixed to Missile and no explosion radius.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class MissilePerk : WeaponTypePerk
    {
        protected MissilePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float fireRatePercentage = 0f, float damagePercentage = 0f) : 
            base(perkAvailabilityConfiguration, WeaponType.Missile, damagePercentage, fireRatePercentage)
        {
        }
    }
}
