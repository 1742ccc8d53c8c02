/*
 * Base for perks that change the game time scale on hits while adjusting spacecraft speed by the
 * same multiplier. SlowDown and SpeedUp apply opposite changes to TimeController and the
 * spacecraft, so each slowdown needs a matching speed-up to undo it. TickInterval is set to the
 * duration.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public abstract class TimeScaleMultiplierOnHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        protected readonly float TimeScaleMultiplier;
        protected readonly float Duration;

        protected TimeScaleMultiplierOnHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability,
            float duration, float timeScaleMultiplier) : base(perkAvailabilityConfiguration, baseProbability)
        {
            TimeScaleMultiplier = timeScaleMultiplier;
            Duration = duration;
            TickInterval = Duration;
        }

        [Inject]
        public TimeController TimeController { get; set; }

        protected void SlowDown(bool toDeactivate = false)
        {
            if (!IsActive) return;

            // IsActive is cleared only after the check, so this call still applies its change, and
            // any later SlowDown or SpeedUp returns early until the perk is active again.
            if (toDeactivate)
            {
                IsActive = false;
            }

            TimeController.ChangeScale(-TimeScaleMultiplier);
            // Speed changes with a count of 1, independent of ActiveCount.
            PerkHelpers.IncreaseSpeed(Config.Spacecraft, TimeScaleMultiplier, 1);
        }

        protected void SpeedUp(bool toDeactivate = false)
        {
            if (!IsActive)
                return;

            if (toDeactivate)
            {
                IsActive = false;
            }

            TimeController.ChangeScale(TimeScaleMultiplier);
            PerkHelpers.DecreaseSpeed(Config.Spacecraft, TimeScaleMultiplier, 1);
        }

        protected void SwitchActive()
        {
            IsActive = !IsActive;
        }
    }
}
