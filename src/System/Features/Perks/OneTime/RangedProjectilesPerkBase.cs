/*
 * Applies a fixed damage multiplier and range to the spacecraft on activation, passing ActiveCount
 * along with each value to PerkHelpers.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class RangedProjectilesPerkBase : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _range;
        private readonly float _damageMultiplier;

        protected RangedProjectilesPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float range, float damageMultiplier) : base(perkAvailabilityConfiguration)
        {
            _range = range;
            _damageMultiplier = damageMultiplier;
        }

        public override void Activate()
        {
            PerkHelpers.IncreaseDamage(Config.Spacecraft, _damageMultiplier, ActiveCount);
            PerkHelpers.SetRangeLifetime(Config.Spacecraft, _range, ActiveCount);
        }
    }
}
