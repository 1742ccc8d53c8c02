/*
 * Homing missile. SetParameters must run first: it stores the maximum speed, turn rate and
 * lifetime, launches at a fraction of speed along up, and may schedule destruction by range. Each
 * active physics step the missile turns toward the radar's target or holds course, pushes forward
 * with a clamped force, aligns the sprite to its velocity, and turns off wiggling once a target
 * exists. After its lifetime it is destroyed once it is off screen. The radar in use can switch to
 * a compatible shared radar from Radars.
 */
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Factories.Configurators;
using Assets.Scripts.System.Helpers;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class MissileView : SimpleProjectileView
    {
        private float _maxSpeed;
        private float _maxTorque;
        private float _lifetime;
        private float _mtime;
        /// <summary>
        /// Launch velocity is this fraction of the projectile speed: speed 10 launches at 2.
        /// </summary>
        private float _initialSpeedFraction = 0.2f;
        private float _initialSpeed;
        private WigglingBehaviour _wigglingBehaviour;
        private float _previousForce;
        private const float PreviousForceGain = 0.1f;
        /// <summary>
        /// Candidate radars shared from elsewhere; GetRadar removes destroyed entries in place.
        /// </summary>
        public List<RadarShareInfo> Radars { get; set; }

        public RadarView SharedRadar { private get; set; }
        private RadarView _radar;
        /// <summary>
        /// Lookup order: cached SharedRadar, then GetRadar when Radars is non-empty, then the
        /// missile's own radar. GetRadar returns the own radar when nothing matches, and that
        /// result is cached too. So the search repeats only if the cached radar is destroyed.
        /// </summary>
        public RadarView Radar
        {
            private get
            {
                if (SharedRadar)
                {
                    return SharedRadar;
                }
                if (Radars != null && Radars.Count != 0)
                {
                    RadarView radar = GetRadar();
                    if (radar)
                    {
                        SharedRadar = radar;
                        return radar;
                    }
                }
                return _radar;
            }
            set { _radar = value; }
        }

        private RadarView GetRadar()
        {
            // Removing by index and stepping r back keeps the entry that shifts into the freed
            // slot from being skipped.
            for (int r = 0; r < Radars.Count; r++)
            {
                RadarShareInfo shareInfo = Radars[r];
                if (!shareInfo.Radar)
                {
                    Radars.RemoveAt(r);
                    r--;
                    continue;
                }
                // A candidate must be compatible with this missile's own radar, must not be that
                // radar, and must pass the closeness or rotation test; _radar must already be set.
                if (shareInfo.IsCompatible(_radar.Radar) && _radar != shareInfo.Radar)
                {
                    if (shareInfo.CloseTo(gameObject.transform) || shareInfo.RotationBetween(gameObject.transform))
                    {
                        return shareInfo.Radar;
                    }
                }
            }
            // No candidate matched, so the missile's own radar is switched on and used.
            _radar.Enabled = true;
            return _radar;
        }

        protected GameObject SpriteGameObject;

        protected override void Start()
        {
            base.Start();
            // First enabled SpriteRenderer on this object or its children; First throws if none is
            // enabled.
            SpriteGameObject = GetComponentsInChildren<SpriteRenderer>()
                        .First(s => s.enabled)
                        .gameObject;
        }

        /// <summary>
        /// When false, FixedUpdate does nothing at all; GilgameshMissileProjectileView keeps it
        /// false until its animation ends.
        /// </summary>
        protected bool IsActivated = true;
        private void FixedUpdate()
        {
            if (!IsActivated)
            {
                return;
            }
            // The turn happens before the push, so thrust follows the new up axis.
            Rotate(GetDirection());

            // Mass times the helper's required acceleration for _maxSpeed under the body's drag,
            // then clamped between 0 and _maxSpeed.
            float reqAcc = Rigidbody2D.mass*
                           PhysicsHelpers.GetRequiredAcceleraton(_maxSpeed, Rigidbody2D.drag);
            float accForce = Mathf.Clamp(reqAcc, 0, _maxSpeed);
            Rigidbody2D.AddForce((accForce - _previousForce)* transform.up, ForceMode2D.Force);
            RotateSprite();

            // Wiggling is turned off the first time a target is seen and is not turned back on
            // here.
            if (Radar && _wigglingBehaviour != null && Radar.Target && _wigglingBehaviour.enabled)
            {
                _wigglingBehaviour.enabled = false;
            }

            // After the lifetime, destruction waits until the missile is off screen with the 1.1
            // margin.
            if (_mtime > _lifetime && gameObject.IsOffScreen(1.1f))
            {
                MarkAsDestroyed();
            }
            _mtime += UnityEngine.Time.fixedDeltaTime;
        }

        protected virtual void RotateSprite()
        {
            var velocity = Rigidbody2D.velocity;
            float angle = Mathf.Atan2(velocity.y, velocity.x) * Mathf.Rad2Deg;
            SpriteGameObject.transform.rotation = Quaternion.AngleAxis(
                angle, Vector3.forward) * // Rotate
                Quaternion.Euler(0, 0, -90); // Create Horizontal
        }

        private Vector2 GetDirection()
        {
            // Homing happens only within the lifetime; after that the missile flies straight.
            // Without a target during its lifetime, a disabled radar is turned back on.
            if (Radar)
            {
                if (Radar.Target && _mtime < _lifetime)
                {
                    return Radar.Target.transform.position - transform.position;
                }
                else if (!Radar.Target && _mtime < _lifetime && !Radar.Enabled)
                {
                    Radar.Enabled = true;
                }
            }
            return transform.up;
        }

        private void Rotate(Vector2 targetDirection)
        {
            // The turn is capped at _maxTorque degrees per second times the step: 180 with a 0.02
            // s step allows at most 3.6 degrees.
            var diff = Quaternion.FromToRotation(transform.up, targetDirection);
            transform.rotation = Quaternion.RotateTowards(transform.rotation, transform.rotation * diff, _maxTorque * Time.fixedDeltaTime);
        }

        public virtual void SetParameters(Projectile projectile)
        {
            _maxTorque = projectile.MaxTorque;
            _maxSpeed = projectile.Speed;
            _mtime = 0;
            _lifetime = projectile.Lifetime;

            _initialSpeed = _initialSpeedFraction * projectile.Speed;
            Rigidbody2D.velocity = transform.up * _initialSpeed;
            _wigglingBehaviour = GetComponent<WigglingBehaviour>();
            if (projectile.Range != 0)
            {
                // The delay is sqrt(2·range/speed), the time to cover the range from rest if speed
                // were a constant acceleration. Range 25 with speed 2 gives 5 seconds.
                StartCoroutine(DestroyAfter(Mathf.Sqrt(2 * projectile.Range / projectile.Speed)));
            }
        }
    }
}
