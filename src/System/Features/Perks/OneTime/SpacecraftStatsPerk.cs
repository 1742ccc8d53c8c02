/*
 * Applies up to four spacecraft stat changes: fire rate, damage, health and speed. Each percentage
 * set at construction is passed to its PerkHelpers method with ActiveCount, and a zero percentage
 * skips that call entirely.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpacecraftStatsPerk: OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _healthPercentage;
        private readonly float _speedPercentage;
        private readonly float _fireRatePercentage;
        private readonly float _damagePercentage;

        /// <summary>
        /// Parameters run health, fire rate, speed, damage, which differs from the field order;
        /// subclasses passing positional arguments must follow this order.
        /// </summary>
        protected SpacecraftStatsPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, 
            float healthPercentage = 0f, 
            float fireRatePercentage = 0f, 
            float speedPercentage = 0f,
            float damagePercentage = 0f) : base(perkAvailabilityConfiguration)
        {
            _healthPercentage = healthPercentage;
            _fireRatePercentage = fireRatePercentage;
            _speedPercentage = speedPercentage;
            _damagePercentage = damagePercentage;
        }

        public override void Activate()
        {
            
            // A subclass that sets only a health percentage makes a single helper call here.
            if (_fireRatePercentage != 0)
            {
                PerkHelpers.IncreaseFirerate(Config.Spacecraft, _fireRatePercentage, ActiveCount);
            }

            if (_damagePercentage != 0)
            {
                PerkHelpers.IncreaseDamage(Config.Spacecraft, _damagePercentage, ActiveCount);
            }

            if (_healthPercentage != 0)
            {
                PerkHelpers.IncreaseHealth(Config.Spacecraft, _healthPercentage, ActiveCount);
            }

            if (_speedPercentage != 0)
            {
                PerkHelpers.IncreaseSpeed(Config.Spacecraft, _speedPercentage, ActiveCount);
            }
        }
    }
}
