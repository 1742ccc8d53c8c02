/*
 * Drives an AI ship relative to a target in one of two modes. Without a Radar it orbits:
 * RelativePosition is turned a little each step, and the inherited steering force pulls the ship
 * toward the target plus that offset. With a Radar it takes its target from RadarView, turns
 * toward it and thrusts forward. When its facing is more than 30° off, it zeroes Spacecraft.Speed
 * and disables the weapons until it is back within 30°. In orbit mode, FaceTarget's sign picks
 * which side faces the target, and 0 turns facing off.
 */
using Assets.Scripts.System.Behaviours.Pathing;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{
    public class RotateAroundNavigationModule : AiNavigationModule
    {
        public Vector2 RelativePosition;
        public Transform Target;
        public WeaponsModuleView WeaponsModule;
        public int FaceTarget;
        public Radar Radar;
        public RadarView RadarView;
        public int MaxRotationDegrees;
        protected float AnglesPerSecond = 90f;
        /// <summary>
        /// Saved speed that is restored after a radar turn; it is set from Spacecraft.Speed in
        /// Start.
        /// </summary>
        protected float Speed;
        /// <summary>
        /// Tracks whether this module last enabled or disabled the weapons, so
        /// WeaponsModule.IsEnabled is written only on a change.
        /// </summary>
        private bool _wereWeaponsActivated = true;

        protected override void Start()
        {
            base.Start();
            Speed = Spacecraft.Speed;
        }

        private void FixedUpdate()
        {
            if (Radar != null)
            {
                // Runs before the Target check so that a radar ship with no target can pick one up
                // in the same step.
                SetRadarTarget();
            }

            if (Target == null)
            {
                return;
            }


            if (Radar != null)
            {
                SetFollowTarget();
            }
            else
            {
                SetForces();
            }

            if (FaceTarget != 0)
            {
                if (Radar == null)
                {
                    if (FaceTarget > 0)
                    {
                        TransformHelpers.LookAtTarget(transform, (Vector2)Target.transform.position, TransformHelpers.FacingDirection.Right);
                    }
                    else if (FaceTarget < 0)
                    {
                        TransformHelpers.LookAtTarget(transform, (Vector2)Target.transform.position, TransformHelpers.FacingDirection.Left);
                    }
                }
                else
                {
                    HandleRadarRotation();
                }             
            }
        }

        private void SetFollowTarget()
        {
            var desired = Quaternion.FromToRotation(transform.up, Target.position - transform.position);
            transform.rotation = Quaternion.RotateTowards(transform.rotation, transform.rotation * desired, AnglesPerSecond * Time.fixedDeltaTime);
            transform.rotation = new Quaternion(0, 0, transform.rotation.z, transform.rotation.w);

            // The force is zero while HandleRadarRotation holds Spacecraft.Speed at 0, so the ship
            // turns in place.
            var acceleration = Mathf.Clamp(Rigidbody2D.mass * PhysicsHelpers.GetRequiredAcceleraton(Spacecraft.Speed, Rigidbody2D.drag), 0, Spacecraft.Speed);
            Rigidbody2D.AddForce(acceleration * transform.up);
        }

        protected virtual void SetForces()
        {
            // At 90° per second and a 0.02 s step, the offset turns 1.8° per step, one full orbit
            // every 4 seconds.
            RelativePosition = Quaternion.Euler(0, 0, AnglesPerSecond * Time.fixedDeltaTime) * RelativePosition;
            var totalPos = (Vector2)Target.transform.position + RelativePosition;
            ApplyForce(totalPos);
        }

        private void HandleRadarRotation()
        {
            var rotation = TransformHelpers.GetTargetRotation(transform, Target.transform.position, TransformHelpers.FacingDirection.Right);

            // Shortest signed difference between the angles, so the 0/360 wrap reads as a small turn.
            var spriteCatchingUp = Mathf.Abs(Mathf.DeltaAngle(transform.rotation.eulerAngles.z, rotation.eulerAngles.z)) < 30.0f;
            if (!spriteCatchingUp)
            {
                // This check stops a later step from overwriting the saved speed with 0. The value
                // lives on the Spacecraft model, so anything else reading Spacecraft.Speed sees 0
                // during the turn.
                if (Spacecraft.Speed != 0)
                {
                    Speed = Spacecraft.Speed;
                    Spacecraft.Speed = 0;
                }
            }
            else if (Spacecraft.Speed == 0)
            {
                Spacecraft.Speed = Speed;
            }

            if (_wereWeaponsActivated
                && !spriteCatchingUp)
            {
                _wereWeaponsActivated = false;
                WeaponsModule.IsEnabled = false;
            }
            else if(!_wereWeaponsActivated)
            {
                if (spriteCatchingUp)
                {
                    _wereWeaponsActivated = true;
                    WeaponsModule.IsEnabled = true;
                }
            }

            // Turns at most MaxRotationDegrees per second toward the right-facing target rotation.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, rotation, MaxRotationDegrees * Time.fixedDeltaTime);
        }

        private void SetRadarTarget()
        {
            // A held target is kept until it reads as null, as Unity reports for destroyed
            // objects; the radar view is then enabled to search again.
            if (Target != null)
            {
                return;
            }

            if (RadarView.Target != null)
            {
                Target = RadarView.Target.transform;
                RadarView.Enabled = false;
            }
            else
            {
                RadarView.Enabled = true;
            }
        }

    }
}
