/*
 * Controls one grabbing arm of the Homunculus boss. After its wiggle time it drops the wiggle and
 * forward motion and steers toward the target spacecraft. On touching that target, it claims the
 * controller's single HoldingPlayer slot, turns back toward its parent and drags the target with
 * it. The arm then destroys itself when it gets close to the parent, when the hold time runs out
 * while on screen, or when its lifetime ends without a catch. Destruction shrinks the trail step
 * by step, then triggers the death animation and removes the object.
 */
using System.Collections;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class HomunculusArmView : CollisionAwareView
    {
        /// <summary>
        /// Seconds the target is held before release; zero means no timed release, and release then
        /// happens only near the parent.
        /// </summary>
        public float HoldTime;

        public float TargetAcquiredColliderRadius = 3f;
        public float TargetAcquiredSpeed = 12f;
        public float TrackingSpeed = 6f;
        public float DistanceFromParentToRelease = 1f;

        private HomunculusArmViewController _controller;

        private bool _targetAcquired;
        private float _timeToRelease;

        public float WigglingEffectTime { get; set; }
        public bool IsAttackArm { get; set; }
        public SpacecraftView TargetSpacecraft { get; set; }
        public float Lifetime { get; set; }

        /// <summary>
        /// Set at the start of destruction; Update, the trigger check and the controller use it to
        /// treat the arm as gone.
        /// </summary>
        public bool IsBeingDestroying { get; private set; }

        protected override void Start()
        {
            base.Start();
            _controller = GetComponentInParent<HomunculusArmViewController>();

            StartCoroutine(AttackAfter(WigglingEffectTime));
            StartCoroutine(DestroyAfter());
        }

        private IEnumerator DestroyAfter()
        {
            yield return new WaitForSeconds(Lifetime);

            if (!_targetAcquired)
            {
                // Runs only if nothing was caught; a holding arm is released through Update
                // instead.
                yield return DestroyArm(false);
            }
        }

        private IEnumerator DestroyArm(bool removeRigidBody)
        {

            // Set before any wait, so Update skips this arm from the next frame on and starts no
            // second destruction.
            IsBeingDestroying = true;
            Destroy(GetComponent<FollowTarget2NavigationModule>());

            var goForward = GetComponent<GoForwardBehaviour>();
            if (goForward != null)
            {
                Destroy(goForward);
            }

            if (removeRigidBody)
            {
                Destroy(GetComponent<Rigidbody2D>());
            }
   


            var comp = GetComponentInChildren<TrailRenderer>();
            // With Lifetime 2 this runs 40 times, cutting 0.1 from the trail time every 0.05
            // seconds, so the fade takes about 2 seconds.
            for (var i = 0; i < Lifetime*20; i++)
            {

                // Stops the fade early when there is no trail renderer or it has been destroyed.
                if (!comp)
                {
                    break;
                }

                comp.time -= Lifetime/20;

                yield return new WaitForSeconds(0.05f);
            }

            GetComponentInChildren<Animator>().SetTrigger("isDead");
            Destroy(gameObject);
        }

        private IEnumerator AttackAfter(float wigglingEffectTime)
        {
            yield return new WaitForSeconds(wigglingEffectTime);

            // An arm whose lifetime ran out during the wiggle must not start tracking.
            if (IsBeingDestroying)
            {
                yield break;
            }

             Destroy(GetComponent<GoForwardBehaviour>());
            Destroy(GetComponent<WigglingBehaviour2>());

            // Skips tracking when the target is gone or already caught, since the catch has
            // already pointed the arm at its parent.
            if ((TargetSpacecraft) && !_targetAcquired)
            {
                _controller.AudioService.PlayMiscSound(MiscSound.HomunculusArmExtending);
                SetTarget(TrackingSpeed, TargetSpacecraft.transform);
            }
        }

        private void SetTarget(float speed, Transform targetTransform, float torque = 120)
        {
            var ftM = GetComponent<FollowTarget2NavigationModule>();
            ftM.enabled = true;
            // Tracking reads the speed from a throwaway spacecraft model, so this is the only
            // speed setting the module gets here.
            ftM.Spacecraft = new Spacecraft {Speed = speed};
            ftM.Target = targetTransform;
            ftM.Torque = torque;
        }

        private void Update()
        {
            if (IsBeingDestroying)
            {
                return;
            }

            var theDistance = Vector2.Distance(transform.parent.transform.position, transform.position);
            if (_timeToRelease != 0 && _timeToRelease < Time.time && gameObject.IsOnScreen())
            {
                StartCoroutine(DestroyArm(true));
            }

            if (_targetAcquired && theDistance < DistanceFromParentToRelease)
            {
                StartCoroutine(DestroyArm(true));
            }

            if (_targetAcquired && TargetSpacecraft)
            {
                // Pins the caught spacecraft to the arm each frame, which drags it along as the
                // arm returns.
                TargetSpacecraft.transform.position = transform.position;
            }
        }

        public override bool CanDispatchOnTriggerEnterCollision(GameObject go)
        {

            if (IsBeingDestroying)
            {
                return false;
            }

            // Only one arm may hold the target at a time; the first one to touch it claims the
            // controller slot.
            if (IsTargetGo(go) && !_controller.HoldingPlayer)
            {
                _controller.HoldingPlayer = this;
                // Reverses the arm toward its parent at the faster catch speed, with 360 torque
                // for a tight turn.
                SetTarget(TargetAcquiredSpeed, transform.parent.transform, 360);
                _targetAcquired = true;
                if (HoldTime != 0)
                {
                    _timeToRelease = Time.time + HoldTime;
                }
            }

            // Dispatches the collision only for an object named Player, whether or not this
            // contact caught it.
            return go.name == "Player";
        }

        public void DestroyArm()
        {
            StartCoroutine(DestroyArm(false));
        }

        public bool IsTargetGo(GameObject go)
        {
            // Compares against the target's own GameObject, so other parts of the player do not
            // count as a catch.
            return TargetSpacecraft != null && go == TargetSpacecraft.gameObject;
        }

        public override bool CanDispatchOnTriggerStayCollision(GameObject go)
        {
            return false;
        }
    }
}
