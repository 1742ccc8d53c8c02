/*
 * On a lucky player hit, damages every spacecraft that the current wave reports, by a fixed
 * percentage given to the constructor. The wave controller is reached through an injected proxy.
 * The mapper and the damage signal are handed on to PerkHelpers, which applies the damage.
 */
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class DamageAllOnHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _damagePercentage;

        protected DamageAllOnHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, float damagePercentage)
            : base(perkAvailabilityConfiguration, baseProbability)
        {
            _damagePercentage = damagePercentage;
        }

        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }
        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            // The list is read at hit time, so only spacecraft in the wave at that moment are
            // passed on. GetType().Name gives the concrete subclass's name, not this base's.
            var spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts();

            PerkHelpers.TakeDamageToAllEnemies(WaveControllerProxy.Proxy, SpacecraftTookDamageSignal, SpacecraftMapper, spacecrafts, _damagePercentage, GetType().Name);
        }
    }
}
