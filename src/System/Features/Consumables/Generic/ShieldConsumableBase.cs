/*
 * Shows a shield around the player and makes it invincible for ActivationTime. Activate locks the
 * consumable, spawns the shield view with the options built in the constructor, switches on
 * invincibility through the player's RuntimeFeatureModule and starts the timer. Deactivate
 * destroys the shield and clears invincibility.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Modules.Perk;
using UnityEngine;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class ShieldConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        private GameObject _shieldGo;

        private RuntimeFeatureModule _featureModule;

        /// <summary>
        /// Radius defaults to 0.5 and animation is on by default; AnimationTime is fixed at 500 for
        /// every shield.
        /// </summary>
        protected ShieldConsumableBase(int activationTime, Color32 shieldColor, bool isAnimated = true, float radius = .5f)
        {
            ActivationTime = activationTime;
            ShieldOptions = new ShieldViewConfigOptions()
            {
                Radius = radius,
                AnimateShield = isAnimated,
                AnimationTime = 500,
                ShieldColor = shieldColor
            };
        }

        [Inject] public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        /// <summary>
        /// Built once in the constructor and reused by every activation.
        /// </summary>
        protected ShieldViewConfigOptions ShieldOptions { get; private set; }

        public override void Activate()
        {
            base.Activate();
            var spacecraftView = Config.GameObject.GetComponent<SpacecraftView>();
            _shieldGo = SpawnControllerProxy.Proxy.SpawnShield(spacecraftView, ShieldOptions);

            _featureModule = Config.GameObject.GetComponent<RuntimeFeatureModule>();
            _featureModule.SetInvincibility(true);

            StartDeactivateTimer();
        }

        public override void Deactivate()
        {
            base.Deactivate();
            if (!_shieldGo) return;
            // Object resolves to UnityEngine.Object here, and Destroy removes the shield
            // GameObject after the current update.
            Object.Destroy(_shieldGo);
            _featureModule.SetInvincibility(false);
        }
    }
}
