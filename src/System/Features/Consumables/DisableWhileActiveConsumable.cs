/*
 * Base for consumables that lock while running: Activate clears CanActivate and sets IsActive,
 * Deactivate runs the base logic and then allows activation again, and StartDeactivateTimer
 * schedules Deactivate.
 */
using Assets.Scripts.System.Features.Configs;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables
{
    public class DisableWhileActiveConsumable<T> : ConsumableBase<T> where T : FeatureConfig
    {
        public DisableWhileActiveConsumable()
        {
            IsActive = false;
        }

        public override void Activate()
        {
            CanActivate = false;
            IsActive = true;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            CanActivate = true;
        }

        protected void StartDeactivateTimer()
        {
            // The delay is ActivationTime times Time.timeScale as read at this call: 8 at a time
            // scale of 0.6 gives 4.8.
            CallAfter(Deactivate, ActivationTime * Time.timeScale);
        }
    }
}
