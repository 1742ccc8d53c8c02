/*
 * Explosive projectile with a circle collider whose blast size comes from scaling the whole
 * object.
 */
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class CircleExplosionProjectileView : ExplosiveProjectileView<CircleCollider2D>
    {
        /// <summary>
        /// Scale factor that subclasses copy from the projectile's ExplosionRadius and apply on
        /// explosion.
        /// </summary>
        protected float ExplosionRadius;
        public float ExplosionBaseRadius = 0.5f;
        protected override void Awake()
        {
            base.Awake();
            Collider2D = GetComponent<CircleCollider2D>();
        }

        public override void Explode()
        {
            if (!Exploded)
            {
                base.Explode();
                // The radius is reset to the base, then the object is scaled, so the effective
                // radius is base times factor: 0.5 × 3 gives 1.5 at unit scale. The Exploded guard
                // keeps the scaling to once.
                Collider2D.radius = ExplosionBaseRadius;
                gameObject.transform.localScale = gameObject.transform.localScale * ExplosionRadius;
            }
        }
    }
}
