/*
 * Spawns a timed shield around the spacecraft on lucky player hits. Each lucky hit sets IsActive,
 * spawns a shield through the injected SpawnController proxy and schedules its removal after the
 * active time; DestroyShield removes the shield and clears IsActive, and Deactivate also calls it.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpawnShieldAfterHitPerkBase : StochasticProjectileHitOneTimePerk<SpacecraftFeatureConfig>
    {
        private readonly float _activeTime;
        private GameObject _shield;

        protected SpawnShieldAfterHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbabilty, float activeTime) : base(perkAvailabilityConfiguration, baseProbabilty)
        {
            _activeTime = activeTime;
            // Overrides the true set by OneTimePerk, so the perk reads inactive until a shield is
            // actually up.
            IsActive = false;
        }

        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            if (_shield != null)
                Object.Destroy(_shield);

            IsActive = true;
            // Only the newest shield is kept. A second lucky hit before the timer ends removes
            // the earlier shield and replaces the reference.
            _shield = SpawnControllerProxy.Proxy.SpawnShield(e.SpacecraftView, ShieldViewConfigOptions.Default);
            // The local copy lets the delayed callback tell whether its own shield is still
            // current; once a newer shield exists, the old timer does nothing.
            var shield = _shield;
            
            CallAfter(() =>
            {
                if (ReferenceEquals(_shield, shield))
                    DestroyShield();
            }, _activeTime);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            DestroyShield();
        }

        protected virtual void DestroyShield()
        {
            if (_shield != null)
                Object.Destroy(_shield);

            IsActive = false;
        }
    }
}
