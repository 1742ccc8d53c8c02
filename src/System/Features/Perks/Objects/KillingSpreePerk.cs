/*
 * Builds a kill streak. Each enemy the player destroys adds a small damage and fire-rate bonus, up
 * to 100 kills. Any projectile hit on the player removes the whole streak at once. Activate
 * re-applies the streak already counted, and every change goes through PerkHelpers along with
 * ActiveCount.
 */
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    using Assets.Scripts.System.Features.Configs;
    using Assets.Scripts.System.Features.Perks.OneTime;
    using Assets.Scripts.System.Models.Spacecraft;

    public class KillingSpreePerk : ProjectileHitEnemyDestroyedOneTimePerk<SpacecraftFeatureConfig>
    {

        protected KillingSpreePerk()
            : base(new PerkAvailabilityConfiguration { Level = 0 })
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 2;
        }

        #region PerkBase members

        public override void Activate()
        {
            base.Activate();
            // Re-applies the stored streak in one step, e.g. 12 kills passes 0.12 to both increase
            // helpers.
            if (_killingCount > 0)
            {
                Buff(_killingCount);
            }
        }

        #endregion

        protected override void OnPlayerHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
            // The whole streak comes off in one call, e.g. 30 kills passes 0.3 to each decrease
            // helper, and then the count restarts at 0.
            if (_killingCount != 0)
            {
                Debuff(_killingCount);
            }
            _killingCount = 0;
        }

        protected override void OnEnemyDestroyedByPlayer(Spacecraft spacecraft)
        {
            // The count is capped at 100, and Buff(1) runs only while below the cap, so the bonus
            // applied matches what Debuff later removes.
            if (_killingCount < MaxKillingCount)
            {
                _killingCount++;
                Buff(1);
            }
        }

        private int _killingCount = 0;
        private const int MaxKillingCount = 100;

        /// <summary>
        /// Each kill is worth 0.01 per stat before PerkHelpers applies ActiveCount.
        /// </summary>
        private float _fireRateIncrease = 0.01f;
        private float _damageIncrease = 0.01f;

        private void Buff(int killCount)
        {
            PerkHelpers.IncreaseDamage(Config.Spacecraft, _damageIncrease*killCount, ActiveCount);
            PerkHelpers.IncreaseFirerate(Config.Spacecraft, _fireRateIncrease*killCount, ActiveCount);
        }

        private void Debuff(int killCount)
        {
            PerkHelpers.DecreaseFirerate(Config.Spacecraft, _damageIncrease*killCount, ActiveCount);
            PerkHelpers.DecreaseDamage(Config.Spacecraft, _damageIncrease*killCount, ActiveCount);
        }
    }
}
