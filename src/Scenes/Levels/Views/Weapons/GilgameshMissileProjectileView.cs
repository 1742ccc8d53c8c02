/*
 * Missile that stays inert until its opening animation ends. SetParameters stores the projectile
 * and clears IsActivated, so MissileView's FixedUpdate skips everything. OnAnimationStateEnd then
 * runs the base setup, enables the collider and activates the missile.
 */
using Projectile = Assets.Scripts.System.Models.Weapons.Projectile;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class GilgameshMissileProjectileView : MissileView
    {
        Projectile _projectile;
        public override void SetParameters(Projectile projectile)
        {
            _projectile = projectile;
            IsActivated = false;
        }

        public void OnAnimationStateEnd()
        {
            base.SetParameters(_projectile);
            GetComponent<Collider2D>().enabled = true;
            IsActivated = true;
        }

        protected override void RotateSprite()
        {
            var velocity = Rigidbody2D.velocity;
            // The -90 degree offset turns straight-up velocity (atan2 gives 90) into zero sprite
            // rotation.
            float angle = Mathf.Atan2(velocity.y, velocity.x) * Mathf.Rad2Deg;
            SpriteGameObject.transform.rotation = Quaternion.AngleAxis(
                                                                       angle, Vector3.forward) * // Rotate
                                                  Quaternion.Euler(0, 0, -90); // Create Horizontal
        }

        public override void MarkAsDestroyed()
        {
            Destroy(gameObject);
        }
    }
}
