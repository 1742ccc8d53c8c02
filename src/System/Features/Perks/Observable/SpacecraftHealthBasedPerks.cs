/*
 * Pairs health thresholds with stat effects on top of the Lower and Higher health-aware bases. The
 * two consumable-points bases store a public Multiplier and leave Apply and UnApply empty, so the
 * threshold switch flips IsActive without changing stats here. The damage, fire-rate and speed
 * perks apply their percentage through a PerkHelpers Increase call while health is below the
 * threshold and reverse it through the matching Decrease call, each passing ActiveCount.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.Observable
{
    public class SpacecraftHealthLowerThanToConsumablePointsPerkBase :
        SpacecraftHealthAwareLowerPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        /// <summary>
        /// Readonly and public, fixed once at construction.
        /// </summary>
        public readonly float Multiplier;

        protected SpacecraftHealthLowerThanToConsumablePointsPerkBase(PerkAvailabilityConfiguration
            perkAvailabilityConfiguration, float healthPercentage, float multiplier)
            : base(perkAvailabilityConfiguration, healthPercentage)
        {
            Multiplier = multiplier;
        }

        /// <summary>
        /// Empty: this base changes no stats when the health condition turns it on or off; the
        /// SourceChanged switch still flips IsActive.
        /// </summary>
        protected override void Apply()
        {
        }

        protected override void UnApply()
        {
        }
    }

    public class SpacecraftHealthHigherThanToConsumablePointsPerkBase :
        SpacecraftHealthAwareHigherPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        public readonly float Multiplier;

        protected SpacecraftHealthHigherThanToConsumablePointsPerkBase(PerkAvailabilityConfiguration
            perkAvailabilityConfiguration, float healthPercentage, float multiplier)
            : base(perkAvailabilityConfiguration, healthPercentage)
        {
            Multiplier = multiplier;
        }

        /// <summary>
        /// Also empty; because the Higher base calls Apply in Activate, activation here only sets
        /// IsActive to true.
        /// </summary>
        protected override void Apply()
        {
        }

        protected override void UnApply()
        {
        }
    }

    public class SpacecraftHealthToDamagePerk :
        SpacecraftHealthAwareLowerPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        private readonly float _damagePercentage;

        protected SpacecraftHealthToDamagePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage, float damagePercentage) : base(perkAvailabilityConfiguration, healthPercentage)
        {
            _damagePercentage = damagePercentage;
        }

        /// <summary>
        /// Runs once when health drops below Source.MaxHealth times the threshold; with threshold
        /// 0.3 and MaxHealth 200, that means health under 60.
        /// </summary>
        protected override void Apply()
        {
            PerkHelpers.IncreaseDamage(Target, _damagePercentage, ActiveCount);
        }

        protected override void UnApply()
        {
            // Passes the same percentage and ActiveCount as Apply, so the decrease mirrors the
            // earlier increase.
            PerkHelpers.DecreaseDamage(Target, _damagePercentage, ActiveCount);
        }
    }


    public class SpacecraftHealthToFireratePerk :
        SpacecraftHealthAwareLowerPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        private readonly float _fireRatePercentage;
        
        protected SpacecraftHealthToFireratePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage, float fireRatePercentage) : base(perkAvailabilityConfiguration, healthPercentage)
        {
            _fireRatePercentage = fireRatePercentage;
        }

        protected override void Apply()
        {
            // Same pattern as the damage perk, applied to fire rate.
            PerkHelpers.IncreaseFirerate(Target, _fireRatePercentage, ActiveCount);
        }

        protected override void UnApply()
        {
            PerkHelpers.DecreaseFirerate(Target, _fireRatePercentage, ActiveCount);
        }
    }

    public class SpacecraftHealthToSpeedPerk :
        SpacecraftHealthAwareLowerPerk<Spacecraft, SpacecraftObservableFeatureConfig>
    {
        private readonly float _speedPercentage;

        protected SpacecraftHealthToSpeedPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float healthPercentage, float speedPercentage) : base(perkAvailabilityConfiguration, healthPercentage)
        {
            _speedPercentage = speedPercentage;
        }

        protected override void Apply()
        {
            // Same pattern, applied to speed.
            PerkHelpers.IncreaseSpeed(Target, _speedPercentage, ActiveCount);
        }

        protected override void UnApply()
        {
            PerkHelpers.DecreaseSpeed(Target, _speedPercentage, ActiveCount);
        }
    }
}
