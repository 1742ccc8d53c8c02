/*
 * Freezes the current wave's enemies for ActivationTime. Activate locks the consumable, fetches
 * the wave's spacecraft, passes them to PerkHelpers.FreezeEnemies with false and starts the timer.
 * Deactivate passes the same collection back with true.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class DeactivateEnemiesNavigationConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        /// <summary>
        /// Held between calls so Deactivate works on the collection Activate fetched rather than
        /// asking the wave again.
        /// </summary>
        private IEnumerable<Spacecraft> _spacecrafts;

        protected DeactivateEnemiesNavigationConsumableBase(float freezeTime)
        {
            ActivationTime = freezeTime;
        }

        [Inject] public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject] public SpacecraftMapper SpacecraftMapper { get; set; }

        public override void Activate()
        {
            base.Activate();
            _spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts();
            PerkHelpers.FreezeEnemies(WaveControllerProxy.Proxy, SpacecraftMapper, _spacecrafts, false);
            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            PerkHelpers.FreezeEnemies(WaveControllerProxy.Proxy, SpacecraftMapper, _spacecrafts, true);
        }
    }
}
