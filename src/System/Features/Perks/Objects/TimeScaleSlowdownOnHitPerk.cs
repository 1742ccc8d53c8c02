/*
 * Two hit-triggered time-scale perks built on TimeScaleMultiplierOnHitPerkBase. On each lucky hit
 * they call SlowDown or SpeedUp now and schedule the opposite call later through CallAfter. The
 * delay is Duration times the current Time.timeScale times 1 plus 0.5 for each extra activation.
 * Deactivate makes the opposite call at once, guarded by IsActive.
 */
using Assets.Scripts.System.Features.Perks.OneTime;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class TimeScaleSlowdownBuggyOnHitPerk : TimeScaleMultiplierOnHitPerkBase
    {
        public TimeScaleSlowdownBuggyOnHitPerk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0.1f, 2, 0.30f)
        {
            Rarity = FeatureRarity.Common;
            _isBuggy = false;
            IsActive = false;
            MaxActiveCount = 3;
        }

        private bool _isBuggy;
        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            IsActive = true;
            // Random.Range with integers excludes the upper bound, so it yields 0 to 9 and this
            // branch runs for 5 to 9, half the time.
            if (Random.Range(0, 10) >= 5)
            {
                _isBuggy = false;
                SlowDown(false);
                // With ActiveCount 3 the factor is 1 + 2 × 0.5 = 2, doubling the delay; with
                // ActiveCount 1 it stays 1.
                CallAfter(SpeedUp, Duration * Time.timeScale * (1.0f + ((ActiveCount - 1) * 0.5f)), true);
            }
            else
            {
                // _isBuggy records the inverted order so Deactivate knows to call SlowDown rather
                // than SpeedUp.
                _isBuggy = true;
                SpeedUp(false);
                CallAfter(SlowDown, Duration * Time.timeScale * (1.0f + ((ActiveCount - 1) * 0.5f)), true);
            }
        }

        public override void Deactivate()
        {
            if (!IsActive) return;
            if (_isBuggy) SlowDown(false);
            else SpeedUp(false);
            base.Deactivate();
        }
    }

    public class TimeScaleSlowdownOnHitPerk : TimeScaleMultiplierOnHitPerkBase
    {
        public TimeScaleSlowdownOnHitPerk() : base(new PerkAvailabilityConfiguration {Level = 0}, 0.1f, 2, 0.40f)
        {
            Rarity = FeatureRarity.Uncommon;
            IsActive = false;
            MaxActiveCount = 3;
        }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            IsActive = true;
            SlowDown(false);
            CallAfter(SpeedUp, Duration * Time.timeScale * (1.0f + ((ActiveCount - 1) * 0.5f)), true);
        }

        public override void Deactivate()
        {
            if (!IsActive) return;
            SpeedUp(false);
            base.Deactivate();
        }
    }
}
