/*
 * Spawns a timed black hole and makes the player invincible while it lasts. Activate locks the
 * consumable, spawns the hole with its damage spread evenly over ActivationTime, switches on
 * invincibility through the player's RuntimeFeatureModule and starts the deactivate timer.
 * Deactivate clears invincibility and destroys the hole, nulling both references so a second call
 * skips that cleanup.
 */
using Assets.Scripts.Scenes.Components.Elements;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules.Perk;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class BlackHoleConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        private readonly float _coreTotalDamage;

        /// <summary>
        /// Null unless a subclass sets it; PlayerAsBlackHoleConsumableBase sets it to the player's
        /// GameObject in Configure.
        /// </summary>
        protected GameObject Parent;

        private GameObject _blackHole;

        private RuntimeFeatureModule _featureModule;

        protected BlackHoleConsumableBase(float activationTime, float coreTotalDamage)
        {
            ActivationTime = activationTime;
            _coreTotalDamage = coreTotalDamage;
        }

        [Inject] public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        public override void Activate()
        {
            base.Activate();
            // The rate is total damage over duration: BlackHoleConsumable gives 900 / 4 = 225.
            // This is float division, so an ActivationTime of 0 would yield Infinity.
            _blackHole = SpawnControllerProxy.Proxy.SpawnBlackHole(ActivationTime,
                _coreTotalDamage / ActivationTime, Parent, 0.15f);

            // Kept in a field so Deactivate turns invincibility off on the same component.
            _featureModule = Config.GameObject.GetComponent<RuntimeFeatureModule>();
            _featureModule.SetInvincibility(true);
            _blackHole.gameObject.AddComponent<IgnoreCollisionView>();
            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            // The base runs first, so CanActivate is restored even when the cleanup below is
            // skipped.
            base.Deactivate();
            // Invincibility is cleared once per activation, even when the hole is already
            // destroyed. Cleanup of the hole is skipped when it is gone or was never spawned.
            if (_featureModule)
            {
                _featureModule.SetInvincibility(false);
                _featureModule = null;
            }
            if (_blackHole)
            {
                _blackHole.GetComponent<BlackHoleView>().Destroy();
                _blackHole = null;
                
            }
        }
    }
}
