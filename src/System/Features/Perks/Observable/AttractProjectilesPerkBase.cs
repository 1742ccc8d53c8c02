/*
 * Drives a point effector on the PlayerProjectiles layer around the player while it fires.
 * Activate applies the fire-rate and range-lifetime helpers, shortens the attract window by the
 * ship's weapon modules, and spawns the effector on the Target. SourceChanged then watches
 * IsFiring, cycling attract, stop-and-repel and cooldown while firing continues. _counter works as
 * a generation number, so callbacks scheduled before the last IsFiring change do nothing.
 */
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Features.Perks.Observable
{
    public class AttractProjectilesPerkBase : ObservablePerk<PlayerController, GameObject,
        PlayerControllerObservableFeatureConfig>
    {
        protected AttractProjectilesPerkBase(float forceMagnitude, float attractingTime, int repelMultiplier,
            float cooldown, float fireRatePenalty, float projectileRangeLifetime)
            : base(new PerkAvailabilityConfiguration {Level = 15})
        {
            _forceMagnitude = forceMagnitude;
            _attractingTime = attractingTime;
            _repelMultiplier = repelMultiplier;
            _cooldown = cooldown;
            _fireRatePenalty = fireRatePenalty;
            _projectileRangeLifetime = projectileRangeLifetime;
        }

        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }


        private readonly float _forceMagnitude;
        private readonly float _attractingTime;
        private readonly float _fireRatePenalty;
        private readonly int _repelMultiplier;
        private readonly float _projectileRangeLifetime;
        private readonly float _cooldown;
        private readonly float _attractionRadius = 4f;

        private float _currentAttractTime;
        private int _counter;
        private PointEffectorView _attracter;

        public override void Activate()
        {
            base.Activate();

            _currentAttractTime = _attractingTime;
            var spacecraftView = Target.GetComponent<Scenes.Levels.Views.SpacecraftView>();
            var weaponsModuleView = Target.GetComponent<WeaponsModuleView>();

            if (spacecraftView && spacecraftView.Spacecraft != null)
            {
                PerkHelpers.DecreaseFirerate(spacecraftView.Spacecraft, _fireRatePenalty, ActiveCount);
                spacecraftView.DeactivateSameLayerCollisions = true;
                PerkHelpers.SetRangeLifetime(spacecraftView.Spacecraft, _projectileRangeLifetime, ActiveCount);
            }

            if (weaponsModuleView)
            {
                var totalModulesCount = weaponsModuleView.RadialFactor + weaponsModuleView.ProjectilesMultiplier;
                // Modules shorten the attract time by at most half: with _attractingTime 3 and a
                // module total of 2, Min(2, 1.5) subtracts 1.5, leaving 1.5; a total of 1 leaves
                // 2.
                _currentAttractTime -= Mathf.Min(totalModulesCount, _attractingTime / 2f);
            }

            _attracter = SpawnControllerProxy.Proxy.SpawnPointEffector(
                new[] {"PlayerProjectiles"},
                _forceMagnitude,
                EffectorForceMode2D.Constant,
                _attractionRadius,
                Target
            ).GetComponent<PointEffectorView>();

            _attracter.Initialize(PointEffectorView.EffectorState.Neutral);
        }

        protected override void SourceChanged(string propertyName)
        {
            if (propertyName != "IsFiring") return;
            // Every IsFiring change, on or off, bumps _counter, which makes StopAttraction and
            // re-attract callbacks queued earlier return without acting.
            _counter++;
            if (Source.IsFiring)
            {
                Attract();
            }
            else
            {
                _attracter.StopAttraction(_repelMultiplier);
            }
        }

        private void Attract()
        {
            _attracter.Attract(1);
            // The counter value captured now is handed to StopAttraction, which compares it with
            // _counter when it runs.
            CallAfter(StopAttraction, _currentAttractTime, _counter);
        }

        private void StopAttraction(int counter)
        {
            if (_counter != counter) return;
            // Unity's overloaded bool check also catches an effector whose GameObject has been
            // destroyed.
            if (!_attracter) return;
            _attracter.StopAttraction(_repelMultiplier);
            // The re-check inside the lambda prevents a restart if IsFiring changed during the
            // cooldown.
            CallAfter(() => { if (_counter == counter) Attract(); }, _cooldown);
        }
    }
}
