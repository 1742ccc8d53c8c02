/*
 * Runs the base projectile setup, then passes the weapon's projectile data to the object's
 * CannonView.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class CannonViewConfigurator : ProjectileConfiguratorBase<CannonViewConfigOptions> {

        protected override void Configure(GameObject o, GameObjectCreatorParams param, CannonViewConfigOptions config)
        {
            base.Configure(o, param, config);
            var projectile = o.GetComponent<CannonView>();
            projectile.SetParameters(config.Weapon.Projectile);
        }
    }
}
