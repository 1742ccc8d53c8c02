/*
 * Ball that fires straight along its up axis once grown, and destroys itself once its sprite
 * renderer has been disabled.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class CannonBallView : BallViewBase
    {
        private SpriteRenderer _render;
        protected override void Start()
        {
            base.Start();
            // Any velocity at spawn is cleared, so the ball rests until ReadyToFire.
            Rigidbody2D.velocity = Vector2.zero;
            _render = GetComponent<SpriteRenderer>();
        }

        protected override void DoFixedUpdate()
        {
            if (!_render.enabled)
            {
                Destroy(gameObject);
            }
        }

        protected override void ReadyToFire()
        {
            ApplyWeaponForce(transform.up);
        }
    }
}
