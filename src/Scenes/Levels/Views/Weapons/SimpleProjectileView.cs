/*
 * Projectile view with a Rigidbody2D that, after a given lifetime, fades out and then marks itself
 * destroyed.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class SimpleProjectileView : ProjectileView
    {
        protected Rigidbody2D Rigidbody2D;
        private readonly float maxFadeTime = 0.4f;
        private readonly float minFadePercentage = 0.2f;

        protected override void Awake()
        {
            base.Awake();
            Rigidbody2D = GetComponent<Rigidbody2D>();
        }

        protected IEnumerator DestroyAfter(float rangeLifetime)
        {
            // The fade lasts 20% of the lifetime, capped at 0.4 s. A 1 s lifetime gives 0.8 s
            // solid and a 0.2 s fade; 5 s gives 4.6 s solid and a 0.4 s fade.
            var fadingTime = Mathf.Min(rangeLifetime * minFadePercentage, maxFadeTime);
            yield return new WaitForSeconds(rangeLifetime - fadingTime);
            StartCoroutine(FadeToZero(fadingTime));
            yield return new WaitForSeconds(fadingTime);
            MarkAsDestroyed();
        }
    }
}
