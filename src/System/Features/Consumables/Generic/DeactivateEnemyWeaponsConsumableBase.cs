/*
 * Turns off the weapons of the current wave's enemies for ActivationTime. It calls
 * PerkHelpers.ToggleEnemyWeapons with false on Activate and with true on Deactivate, over one
 * stored collection. It needs no spacecraft, so it takes a plain FeatureConfig.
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
    public class DeactivateEnemyWeaponsConsumableBase : DisableWhileActiveConsumable<FeatureConfig>
    {
        /// <summary>
        /// Stored so the re-enabling call reaches the same collection that was disabled.
        /// </summary>
        private IEnumerable<Spacecraft> _spacecrafts;

        protected DeactivateEnemyWeaponsConsumableBase(float time)
        {
            ActivationTime = time;
        }

        [Inject] public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject] public SpacecraftMapper SpacecraftMapper { get; set; }

        public override void Activate()
        {
            base.Activate();
            _spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts();
            PerkHelpers.ToggleEnemyWeapons(WaveControllerProxy.Proxy, SpacecraftMapper, false, _spacecrafts);
            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            PerkHelpers.ToggleEnemyWeapons(WaveControllerProxy.Proxy, SpacecraftMapper, true, _spacecrafts);
        }
    }
}
