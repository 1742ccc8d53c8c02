/*
 * Mine-specific perk whose parameters come in fire rate, damage, radius order and are passed to
 * WeaponTypePerk in its damage, fire rate, radius order, with the type fixed to Mine.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class MinePerk : WeaponTypePerk
    {
        protected MinePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float fireRatePercentage = 0f, float damagePercentage = 0f, float explosionRadiusPercentage = 0f) :
            base(perkAvailabilityConfiguration, WeaponType.Mine, damagePercentage, fireRatePercentage, explosionRadiusPercentage)
        {
        }
    }
}
