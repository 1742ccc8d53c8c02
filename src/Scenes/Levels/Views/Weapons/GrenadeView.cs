/*
 * Grenade that flies along its up axis at the projectile's speed. When its accumulated time
 * reaches Lifetime, it makes its collider an enabled trigger and explodes at the ExplosionRadius
 * scale.
 */
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    [RequireComponent(typeof(CircleCollider2D))]
    public class GrenadeView : CircleExplosionProjectileView
    {
        private void Update()
        {
            // Adds to the inherited Time field, not to the engine clock.
            Time += UnityEngine.Time.deltaTime;
            // SetParameters must run before the first Update, or Lifetime is still 0 and the
            // grenade explodes at once.
            if (Time >= Lifetime && !Exploded)
            {
                if (!Collider2D.enabled)
                {
                    Collider2D.enabled = true;
                }
                // As a trigger, the blast overlaps bodies rather than colliding with them
                // physically.
                Collider2D.isTrigger = true;
                Explode();
            }
        }

        public void SetParameters(Projectile projectile)
        {
            Rigidbody2D.velocity = transform.up * projectile.Speed;
            Lifetime = projectile.Lifetime;
            ExplosionRadius = projectile.ExplosionRadius;
        }
    }
}
