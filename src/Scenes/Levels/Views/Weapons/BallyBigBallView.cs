/*
 * Ball that launches along its up axis with its NonRigidbodyRotatingBehaviour on. When its x falls
 * to _minX, it stops, resets to its starting rotation and is pushed the opposite way.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class BallyBigBallView : BallViewBase
    {
        float _minX;
        Quaternion _initialRotation;

        public float MaxXPercentage = 1.1f;

        protected override void Start()
        {
            base.Start();
            // The limit is the negated WorldSize.x times MaxXPercentage; with a width of 10 and
            // 1.1, the ball turns back at x = -11.
            _minX = -ScreenHelpers.WorldSize.x * MaxXPercentage;
            _initialRotation = transform.rotation;
        }

        protected override void DoFixedUpdate()
        {
            if (transform.position.x <= _minX)
            {
                Rigidbody2D.velocity = Vector2.zero;
                // The rotator is off while the rotation is reset, so the reverse push uses the
                // original up axis; it is turned on again afterwards.
                var rotator = GetComponent<NonRigidbodyRotatingBehaviour>();
                rotator.enabled = false;
                transform.rotation = _initialRotation;
                ApplyWeaponForce(-transform.up);
                rotator.enabled = true;
            }
        }

        protected override void ReadyToFire()
        {
            ApplyWeaponForce(transform.up);
            GetComponent<NonRigidbodyRotatingBehaviour>().enabled = true;
        }
    }
}
