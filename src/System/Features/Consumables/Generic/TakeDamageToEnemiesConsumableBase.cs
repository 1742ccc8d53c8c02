/*
 * One-shot damage to the current wave. Activate fetches the wave's spacecraft and hands them to
 * PerkHelpers.TakeDamageToAllEnemies, with the damage percentage, the took-damage signal and the
 * class name as source. It never changes CanActivate and has no Deactivate override.
 */
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class TakeDamageToEnemiesConsumableBase : ConsumableBase<FeatureConfig>
    {
        private readonly float _damagePercentage;

        protected TakeDamageToEnemiesConsumableBase(float damagePercentage)
        {
            _damagePercentage = damagePercentage;
        }

        [Inject] public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject] public SpacecraftMapper SpacecraftMapper { get; set; }

        [Inject] public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        public override void Activate()
        {
            var spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts();

            PerkHelpers.TakeDamageToAllEnemies(WaveControllerProxy.Proxy, SpacecraftTookDamageSignal, SpacecraftMapper,
                spacecrafts, _damagePercentage, GetType().Name);
        }
    }
}
