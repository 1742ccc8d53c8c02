/*
 * Boosts every loadout weapon of one type. Activate walks the loadout and, for each weapon of the
 * configured type, passes the non-zero fire-rate and damage percentages with ActiveCount to
 * PerkHelpers; an explosion-radius percentage goes to the spacecraft. A loadout with no weapon of
 * that type gets no change at all.
 */
using System.Linq;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class WeaponTypePerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _fireRatePercentage;
        private readonly float _damagePercentage;
        private readonly float _explosionRadiusPercentage;
        private readonly WeaponType _typeCombo;

        protected WeaponTypePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, WeaponType typeCombo,
            float damagePercentage = 0f, float fireRatePercentage = 0f,
            float explosionRadiusPercentage = 0f) : base(perkAvailabilityConfiguration)
        {
            _typeCombo = typeCombo;
            _explosionRadiusPercentage = explosionRadiusPercentage;
            _fireRatePercentage = fireRatePercentage;
            _damagePercentage = damagePercentage;
        }

        public override void Activate()
        {
            // Example: a loadout of two cannons and one missile, with type Cannon, gets two
            // fire-rate and two damage calls, one per cannon.
            foreach (var weapon in Config.Spacecraft.Loadout.Where(weapon => weapon.Type == _typeCombo))
            {
                if (_fireRatePercentage != 0)
                {
                    PerkHelpers.IncreaseFireRate(weapon, _fireRatePercentage, ActiveCount);
                }

                if (_damagePercentage != 0)
                {
                    PerkHelpers.IncreaseDamage(weapon, _damagePercentage, ActiveCount);
                }
            }

            if (_explosionRadiusPercentage != 0 && Config.Spacecraft.Loadout.Any(weapon => weapon.Type == _typeCombo))
            {
                // The explosion radius goes to the spacecraft, not the weapon, so it is
                // applied once when any weapon matches.
                PerkHelpers.IncreaseExplosionRadius(Config.Spacecraft, _explosionRadiusPercentage, ActiveCount);
            }
        }
    }
}
