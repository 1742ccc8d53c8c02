/*
 * Generic base for projectiles that blow up. Explode retags an untagged object as DamageAll, fires
 * the animator's Explode trigger, plays the explosion sound unless the type is None, and sets
 * Exploded. Lifetime, Time and the typed collider are filled in by subclasses.
 */
using Assets.Scripts.System.Services;
using UnityEngine;
using Assets.Scripts.Unity.Services;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    [RequireComponent(typeof(Collider2D))]
    public class ExplosiveProjectileView<T> : SimpleProjectileView where T : Collider2D
    {
        protected float Lifetime;
        /// <summary>
        /// This field hides UnityEngine.Time inside subclasses, so they write UnityEngine.Time for
        /// the engine clock.
        /// </summary>
        protected float Time;
        protected T Collider2D;
        protected bool Exploded;
        public ExplosionType ExplosionType = ExplosionType.Medium;
        public virtual void Explode()
        {
            // Only an untagged object is retagged; an existing tag is kept.
            if (gameObject.tag == "Untagged")
                gameObject.tag = "DamageAll"; 
            GetComponent<Animator>().SetTrigger("Explode");
            if (ExplosionType != ExplosionType.None)
            {
                AudioServiceView.Instance.PlayExplosion(ExplosionType);
            }

            Exploded = true;
        }
    }
}
