/*
 * Copies the first Collider2D found on the object or its parents onto the object as a trigger. It
 * then gives the DamageOverTimeProjectileView a bare weapon whose projectile damage equals the
 * configured damage per second.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    public class DamageOverTimeProjectileConfigurator : SetDefaultPropsConfigurator<DamageOverTimeProjectileConfigOptions>
    {
        protected override void Configure(GameObject o, GameObjectCreatorParams param, DamageOverTimeProjectileConfigOptions config)
        {
            var sourceCollider = o.GetComponentInParent<Collider2D>();
            var collider = o.AddCopyOfComponent(sourceCollider) as Collider2D;
            // As a trigger the copy reports overlaps instead of pushing other bodies.
            collider.isTrigger = true;
            var projectile = o.GetComponent<DamageOverTimeProjectileView>();
            projectile.Weapon = new Weapon()
            {
                Projectile = new Projectile(){ Damage = config.DamagePerSecond }
            };
        }
    }
}
