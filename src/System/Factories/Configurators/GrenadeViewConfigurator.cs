/*
 * Runs the shared projectile setup, then passes the weapon's projectile data to the GrenadeView
 * component, which must already be on the created object.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class GrenadeViewConfigurator : ProjectileConfiguratorBase<GrenadeViewConfigOptions>
    {
        protected override void Configure(UnityEngine.GameObject o, GameObjectCreatorParams param, GrenadeViewConfigOptions config)
        {
            base.Configure(o, param, config);
            o.GetComponent<GrenadeView>().SetParameters(config.Weapon.Projectile);
        }
    }
}
