/*
 * On a lucky player hit, takes a snapshot of the wave's non-debris enemies and calls
 * PerkHelpers.FreezeEnemies on them with false. After the freeze time, it calls the helper again
 * with true on the same snapshot. The snapshot is kept in a field so the delayed callback reaches
 * the same spacecraft.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class DeactivateEnemiesNavigationOnHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _freezeTime;
        /// <summary>
        /// Overwritten on each lucky hit, so a pending callback works on the most recent snapshot.
        /// </summary>
        private IEnumerable<Spacecraft> _spacecrafts;

        protected DeactivateEnemiesNavigationOnHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, float freezeTime)
            : base(perkAvailabilityConfiguration, baseProbability)
        {
            _freezeTime = freezeTime;
        }

        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            // Null spacecraft and those without an enemy configuration are dropped before the
            // model check. ToList fixes the set now, so enemies that appear during the freeze are
            // not passed to either call.
            _spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts()
                .Where(s => s != null
                            && s.EnemyConfiguration != null
                            && s.EnemyConfiguration.Model != EnemyModel.Debris)
                .ToList();

            PerkHelpers.FreezeEnemies(WaveControllerProxy.Proxy, SpacecraftMapper, _spacecrafts, false);

            CallAfter(ReActivateWeapons, _freezeTime);
        }

        private void ReActivateWeapons()
        {
            PerkHelpers.FreezeEnemies(WaveControllerProxy.Proxy, SpacecraftMapper, _spacecrafts, true);
        }
    }
}
