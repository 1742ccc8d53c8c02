/*
 * After a lucky player hit, calls PerkHelpers.ToggleEnemyWeapons with false on the wave's
 * spacecraft, skipping deserted debris. Once the delay given to CallAfter ends, it calls the
 * helper again with true. The spacecraft are stored as a list so both calls affect the same ones.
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
    public class DeactivateWeaponsOnHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private IEnumerable<Spacecraft> _spacecrafts;
        private readonly float _time;

        protected DeactivateWeaponsOnHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability, float time)
            : base(perkAvailabilityConfiguration, baseProbability)
        {
            _time = time;
        }

        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            // ToList fixes the list at hit time, so spacecraft arriving later are not toggled.
            _spacecrafts = WaveControllerProxy.Proxy.GetCurrentSpacecrafts().Where(s => s.EnemyConfiguration.SubModel != EnemySubModel.DesertedDebris).ToList();

            PerkHelpers.ToggleEnemyWeapons(WaveControllerProxy.Proxy, SpacecraftMapper, false, _spacecrafts);

            CallAfter(ReActivateWeapons, _time);
        }

        private void ReActivateWeapons()
        {
            // If the perk was deactivated before the delay ended, the re-enable step is skipped.
            if (!IsActive)
                return;

            PerkHelpers.ToggleEnemyWeapons(WaveControllerProxy.Proxy, SpacecraftMapper, true, _spacecrafts);
        }
    }
}
