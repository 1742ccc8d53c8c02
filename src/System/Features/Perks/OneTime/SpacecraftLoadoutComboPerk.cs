/*
 * Boosts spacecraft fire rate and damage only while the original loadout holds a single weapon
 * type. Activate first checks the arsenal and, on a mismatch, marks the perk inactive and applies
 * nothing; otherwise each non-zero percentage goes to PerkHelpers with ActiveCount.
 */
using System.Linq;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpacecraftLoadoutComboPerk : OneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _fireRatePercentage;
        private readonly float _damagePercentage;
        private readonly WeaponType _typeCombo;

        protected SpacecraftLoadoutComboPerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration,
            WeaponType typeCombo, float fireRatePercentage = 0f,
            float damagePercentage = 0f) : base(perkAvailabilityConfiguration)
        {
            _typeCombo = typeCombo;
            _fireRatePercentage = fireRatePercentage;
            _damagePercentage = damagePercentage;
        }

        public override void Activate()
        {
            // Slots without a weapon and slots not flagged IsOriginal are ignored. With combo
            // Cannon, two original cannons plus an added missile slot pass, while an original
            // missile fails; an empty arsenal also passes.
            if (Config.Spacecraft.Arsenal.Any(a => a.Weapon != null && a.IsOriginal && !(a.Weapon.Type == _typeCombo)))
            {
                IsActive = false;
                return;
            }

            if (_fireRatePercentage != 0)
            {
                PerkHelpers.IncreaseFirerate(Config.Spacecraft, _fireRatePercentage, ActiveCount);
            }

            if (_damagePercentage != 0)
            {
                PerkHelpers.IncreaseDamage(Config.Spacecraft, _damagePercentage, ActiveCount);
            }
        }
    }
}
