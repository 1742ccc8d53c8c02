/*
 * Projectile that gets an impulse along its up axis at the projectile's speed and, for a nonzero
 * range, is destroyed after travelling it.
 */
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class CannonView : SimpleProjectileView
    {
        public virtual void SetParameters(Projectile projectile)
        {
            Rigidbody2D.AddForce(projectile.Speed * transform.up, ForceMode2D.Impulse);
            SetupRange(projectile);
        }

        /// <summary>
        /// A range of 0 means no timed destruction. Otherwise the delay is range divided by speed:
        /// range 20 at speed 10 gives 2 seconds.
        /// </summary>
        protected void SetupRange(Projectile projectile)
        {
            if (projectile.Range != 0)
            {
                StartCoroutine(DestroyAfter(projectile.Range / projectile.Speed));
            }
        }
    }
}
