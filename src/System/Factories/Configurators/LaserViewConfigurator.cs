/*
 * Runs the shared projectile setup and gives the LaserProjectileView its projectile data. It then
 * copies the creation tag and layer to each direct child so that the whole laser shares them.
 * Scaling is overridden to stretch the laser along X only.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class LaserViewConfigurator : ProjectileConfiguratorBase<LaserViewConfigOptions>
    {
        [Inject]
        public GameObjectController GameObjectController { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, LaserViewConfigOptions config)
        {
            base.Configure(o, param, config);
            o.GetComponent<LaserProjectileView>().SetParameters(config.Weapon.Projectile);
            
            // Only direct children are changed; deeper descendants keep their own tag and layer.
            for (var i = 0; i < o.transform.childCount; i++)
            {
                o.transform.GetChild(i).tag = param.Tag;
                o.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer(param.Layer);
            }
        }

        protected override void ScaleProjectiles(GameObject o, LaserViewConfigOptions config, float scale)
        {
            TransformHelpers.ScaleXPercentage2D(o.transform, scale);
        }
    }
}
