/*
 * Applies damage over time to every enemy of the current wave that has a mapped view. Activate
 * locks the consumable and attaches a DamageOverTimeView to each such ship. Each view gets the
 * tick period, a lifetime and a per-tick amount scaled by that ship's initial health. Deactivate
 * is scheduled after the total time.
 */
using Assets.Scripts.Scenes.Levels.Common;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class TakeDamageOverTimeConsumable : DisableWhileActiveConsumable<FeatureConfig>
    {
        private readonly float _damagePercentagePerTick;

        private readonly float _period;

        private readonly float _totalTime;

        protected TakeDamageOverTimeConsumable(float totalDamagePercentage, float period, float totalTime)
        {
            // Share of the total per tick: with a total of 0.5, a period of 0.5 and a total time
            // of 5, each tick is 0.5 · 0.5 / 5 = 0.05, and 10 ticks add up to 0.5.
            _damagePercentagePerTick = (totalDamagePercentage * period) / totalTime;
            _period = period;
            _totalTime = totalTime;
        }

        [Inject] public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject] public SpacecraftMapper SpacecraftMapper { get; set; }

        public override void Activate()
        {
            base.Activate();
            var spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts();

            foreach (var spacecraft in spacecrafts)
            {
                // Ships without a mapped view are skipped and take no damage.
                if (!SpacecraftMapper.Views.ContainsKey(spacecraft))
                {
                    continue;
                }
                SpacecraftView gameObject;
                if (!SpacecraftMapper.Views.TryGetValue(spacecraft, out gameObject))
                {
                    continue;
                }
                var dotView = gameObject.gameObject.AddComponent<DamageOverTimeView>();
                dotView.Period = _period;
                dotView.Lifetime = _totalTime;
                // Converts the share into points for this ship: 0.05 × an InitialHealth of 200
                // gives 10 per tick.
                dotView.DamagePerTick = _damagePercentagePerTick * spacecraft.InitialHealth.Value;
                dotView.SpacecraftView = gameObject;
                dotView.Creator = GetType().Name;
            }

            // Uses _totalTime directly rather than StartDeactivateTimer, so the delay is not
            // scaled by Time.timeScale and ActivationTime stays 0.
            CallAfter(Deactivate, _totalTime);
        }
    }
}
