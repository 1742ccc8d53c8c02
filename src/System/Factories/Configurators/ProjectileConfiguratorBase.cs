/*
 * Base configurator for projectiles: links the ProjectileView to its weapon, information and
 * player, then resizes the object from the weapon's projectile scale settings, and subclasses may
 * override the resizing.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators {
    public class ProjectileConfiguratorBase<T> : SetDefaultPropsConfigurator<T> where T : ProjectileViewConfigOptions {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, T config) {
            var projectileView = o.GetComponent<ProjectileView>();
            projectileView.Weapon = config.Weapon;
            projectileView.Information = config.Information;
            projectileView.Player = config.PlayerView;

            // A scale of exactly 1 means no change, so the call is skipped.
            if (config.Weapon.Projectile.Scale != 1) {
                ScaleProjectiles(o, config, config.Weapon.Projectile.Scale);
            }

            // With an interval, the scale is Scale times a random factor, e.g. Scale 2 with an
            // interval of 0.5 to 1.5 gives 1 to 3, and float Random.Range can return either end.
            if (config.Weapon.Projectile.ScaleInterval != null) {
                var interval = config.Weapon.Projectile.ScaleInterval;
                var randomScale = Random.Range(interval.Start, interval.End);
                ScaleProjectiles(o, config, config.Weapon.Projectile.Scale * randomScale);
            }
        }

        protected virtual void ScaleProjectiles(GameObject o, T config, float scale) {
            TransformHelpers.ScalePercentage2D(o.transform, scale);

            // Only shrunk projectiles, below 1, get their BoxCollider2D doubled on both axes, e.g.
            // (0.4, 0.2) becomes (0.8, 0.4), and objects without one are left as they are.
            if (scale >= 1f) return;

            var boxCollider = o.GetComponent<BoxCollider2D>();
            
            if (boxCollider == null) return;

            boxCollider.size = Vector2.Scale(boxCollider.size, new Vector2(2, 2));
        }
    }
}
