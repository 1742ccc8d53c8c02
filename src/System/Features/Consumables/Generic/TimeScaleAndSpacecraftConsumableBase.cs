/*
 * Base for consumables that change game speed for ActivationTime. Activate locks the consumable,
 * calls TimeController.ChangeScale with the multiplier and then starts the timer. Deactivate calls
 * ChangeScale with the negated multiplier, only while IsActive, so the two calls pair up, e.g.
 * -0.4 then +0.4 for bullet time.
 */
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public abstract class TimeScaleAndSpacecraftConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        protected readonly float TimeScaleMultiplier;

        protected TimeScaleAndSpacecraftConsumableBase(float duration, float timeScaleMultiplier)
        {
            ActivationTime = duration;
            TimeScaleMultiplier = timeScaleMultiplier;
        }

        [Inject] public TimeController TimeController { get; set; }

        public override void Activate()
        {
            base.Activate();
            TimeController.ChangeScale(TimeScaleMultiplier);
            // Runs after ChangeScale, so the delay is computed from Time.timeScale as it stands
            // after the change.
            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            if (IsActive)
            {
                TimeController.ChangeScale(-TimeScaleMultiplier);
            }

            base.Deactivate();
        }
    }
}
