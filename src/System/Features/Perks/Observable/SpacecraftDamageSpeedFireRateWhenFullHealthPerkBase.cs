/*
 * Grants damage, speed and fire-rate boosts that hold only while the spacecraft is at full health.
 * A healthPercentage of 1 makes the Higher check Health < MaxHealth × 1, so with MaxHealth 100,
 * health 100 keeps the boost and 99 triggers UnApply. UnApply calls the Decrease helpers with the
 * same values and ActiveCount that Apply passed to the Increase helpers.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Observable
{
    public class SpacecraftDamageSpeedFireRateWhenFullHealthPerkBase :
        SpacecraftHealthAwareHigherPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        private readonly float _speedMultiplier;
        private readonly float _fireRateMultiplier;
        private readonly float _damageMultiplier;

        protected SpacecraftDamageSpeedFireRateWhenFullHealthPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float damageMultiplier, float speedMultiplier, float fireRateMultiplier)
            : base(perkAvailabilityConfiguration, 1)
        {
            _damageMultiplier = damageMultiplier;
            _speedMultiplier = speedMultiplier;
            _fireRateMultiplier = fireRateMultiplier;
        }

        protected override void Apply()
        {
            PerkHelpers.IncreaseDamage(Target, _damageMultiplier, ActiveCount);
            PerkHelpers.IncreaseSpeed(Target, _speedMultiplier, ActiveCount);
            PerkHelpers.IncreaseFirerate(Target, _fireRateMultiplier, ActiveCount);
        }

        protected override void UnApply()
        {
            PerkHelpers.DecreaseDamage(Target, _damageMultiplier, ActiveCount);
            PerkHelpers.DecreaseSpeed(Target, _speedMultiplier, ActiveCount);
            PerkHelpers.DecreaseFirerate(Target, _fireRateMultiplier, ActiveCount);
        }
    }
}
