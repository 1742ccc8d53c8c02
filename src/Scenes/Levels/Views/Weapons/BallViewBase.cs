/*
 * Shared lifecycle for ball projectiles. A ball starts at zero scale and is grown by a
 * ScaleAtStartBehaviour. While it grows it is held at its offset from its creator with zero
 * velocity. On the first physics step after its x scale reaches exactly 1, it fires once through
 * ReadyToFire, and from then on each step goes to DoFixedUpdate. Subclasses steer with DirUp,
 * DirDown and ApplyWeaponForce.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public abstract class BallViewBase : CannonView
    {
        /// <summary>
        /// Becomes true on the first step after growth ends; it switches FixedUpdate from the
        /// pinned phase to DoFixedUpdate.
        /// </summary>
        protected bool Initialized;
        /// <summary>
        /// Two diagonal launch directions, set in Start by tilting the local up axis away from or
        /// toward the local right axis.
        /// </summary>
        protected Vector3 DirUp;
        protected Vector3 DirDown;
        /// <summary>
        /// Position relative to the creator, recorded in Start. It stays zero when there is no
        /// creator, and the pinned phase then only waits.
        /// </summary>
        Vector3 _posOffset;

        protected abstract void DoFixedUpdate();

        protected abstract void ReadyToFire();

        /// <summary>
        /// Unlike CannonView, this applies no launch impulse; the ball is pushed only in
        /// ReadyToFire. A nonzero Range still schedules destruction.
        /// </summary>
        public override void SetParameters(Projectile projectile)
        {
            SetupRange(projectile);
        }

        protected Vector3 GetRandomUpOrDown()
        {
            return RandomHelpers.GetRandomBool() ? DirUp : DirDown;
        }
        protected override void Start()
        {
            base.Start();
            // Each direction uses its own random divisor in the range 1 to 4. A divisor of 1 gives
            // up minus right, 45 degrees off up; a divisor of 4 gives about 14 degrees.
            DirUp = transform.up - transform.right / Random.Range(1f, 4f);
            DirDown = transform.up + transform.right / Random.Range(1f, 4f);
            ScaleAtStartBehaviour scaleAtStartBehaviour = gameObject.AddComponent<ScaleAtStartBehaviour>();
            scaleAtStartBehaviour.ScaleTime = 0.5f;
            scaleAtStartBehaviour.StartScale = 0f;
            // With zero scale here and StartScale 0, growth begins from nothing. FixedUpdate waits
            // for localScale.x to equal exactly 1 before firing.
            transform.localScale = new Vector3();

            if (Information != null && Information.CreatedBy != null)
            {
                _posOffset = transform.position - Information.CreatedBy.transform.position;
            }
        }

        public override void MarkAsDestroyed()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// The direction is not normalized, so its length scales the impulse. DirUp with divisor 1
        /// has length about 1.41.
        /// </summary>
        protected void ApplyWeaponForce(Vector3 dir)
        {
            var force = Weapon.Projectile.Speed * dir;
            Rigidbody2D.AddForce(force, ForceMode2D.Impulse);
        }

        //we need to change directions after created only
        private void FixedUpdate()
        {
            // Growth phase: the ball follows its creator, and its velocity is reset so physics
            // cannot drift it away.
            if (!Initialized)
            {
                if (transform.localScale.x != 1)
                {
                    // A zero offset (no creator, or spawned exactly on it) skips pinning; the ball
                    // just waits to finish growing.
                    if (_posOffset == Vector3.zero)
                    {
                        return;
                    }
                    // Unity's bool test is false once the creator is destroyed; the unfinished
                    // ball is then destroyed as well.
                    if(!Information.CreatedBy)
                    {
                        MarkAsDestroyed();
                        return;
                    }
                    transform.position = Information.CreatedBy.transform.position + _posOffset;
                    Rigidbody2D.velocity = Vector3.zero;
                    return;
                }
            }
            // Reached on the first step with full scale: the ball fires once, and later steps run
            // DoFixedUpdate.
            if (!Initialized)
            {
                Initialized = true;
                ReadyToFire();
            }
            else
                DoFixedUpdate();
        }
    }
}
