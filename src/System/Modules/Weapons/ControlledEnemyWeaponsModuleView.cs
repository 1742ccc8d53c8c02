/*
 * Makes an enemy fire according to an EnemyFiringConfiguration by switching the AI's
 * continuous-fire flag, which the base FixedUpdate turns into shots. Each frame, Update waits
 * until the ship has moved the configured offset from its start position. It then waits until the
 * initial fire delay has passed and calls Fire. Fire alternates firing and pausing on the fire
 * period or, with FireSingle, stops after one shot.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class ControlledEnemyWeaponsModuleView : EnemyWeaponsModuleView
    {
        public EnemyFiringConfiguration Configuration { get; set; }
          
        private Vector2 _initialPosition;

        private float _fireTime;

        private float _nextFireTime;

        private float _fireRate;

        private float _idleTimeIncrement;

        private bool _weaponFired; 

        protected override void Start()
        {
            base.Start();

            // Without a configuration, a default with a fire period is used, so firing alternates
            // on and off.
            Configuration = Configuration ?? new EnemyFiringConfiguration {FirePeriod = new Interval{Value = 1}};

            if (Configuration.DistanceOffset != null)
                _initialPosition = gameObject.transform.position;

            // The period and idle time are read once here, so they stay fixed for this module's
            // life.
            if (Configuration.FirePeriod != null)
                _fireRate = Configuration.FirePeriod.GetValueOrRandom();

            if (Configuration.IdleTime != null)
                _idleTimeIncrement = Configuration.IdleTime.GetValueOrRandom();

            AiManager.IsEnabled = true;
        }

        private void Update()
        {
            if (!HasReachedFirePosition())
                return;

            if (!IsTimeToFire())
                return;

            Fire();
        }

        protected override void FireSimple()
        {
            base.FireSimple();
            // Records that a shot went out, which lets Fire end firing for single-shot
            // configurations.
            _weaponFired = true;
        }

        protected virtual void OnFireSimpleTrue()
        {
        }

        protected virtual void OnFireSimpleFalse()
        {

        }

        private void Fire()
        {
            if (Configuration.FirePeriod == null)
            {
                AiManager.FireSimple = true;
                OnFireSimpleTrue();
                return;
            }

            //Init fire rate
            if (_nextFireTime == 0)
                _nextFireTime = Time.time;

            //If only single shot, we wont enter the if below, so force AiManager to not fire any more.
            if (AiManager.FireSimple && Configuration.FireSingle && _weaponFired)
            {
                AiManager.FireSimple = false;
                OnFireSimpleFalse();
            }

            // Toggling at each period boundary gives bursts of one period and pauses of period
            // plus idle time: with period 1 and idle 2, firing turns on at once, off after 1 s,
            // and on again 3 s later.
            if (Time.time >= _nextFireTime)
            {
                _nextFireTime = Time.time + _fireRate;

                if (AiManager.FireSimple) // we are firing, so we also have idle time to wait
                {
                    _nextFireTime += _idleTimeIncrement;
                }

                AiManager.FireSimple = !AiManager.FireSimple;
                
                if (AiManager.FireSimple)
                {
                    OnFireSimpleTrue();
                }
                else
                {
                    OnFireSimpleFalse();
                }
            }

            //Reset weapon fired flag
            if (!AiManager.FireSimple)
            {
                _weaponFired = false;
            }
        }

        private bool IsTimeToFire()
        {
            if (Configuration.InitialFireDelay == null)
                return true;

            // Zero marks the deadline as unset, so it is worked out once, on the first check.
            if (_fireTime == 0)
                _fireTime = Time.time + Configuration.InitialFireDelay.GetValueOrRandom();

            return Time.time >= _fireTime;
        }

        private bool HasReachedFirePosition()
        {
            if (Configuration.DistanceOffset == null)
                return true;

            Vector2 pos = gameObject.transform.position;
            var distance = pos - _initialPosition;

            var targetDistance = Configuration.DistanceOffset.Value;

            return HasReachedPosition(targetDistance.x, distance.x) && HasReachedPosition(targetDistance.y, distance.y);
        }

        private bool HasReachedPosition(float target, float distance)
        {
            // A target of zero skips that axis. Otherwise the ship must have moved at least that
            // far either way, so offset (0, 2) is met once the ship is 2 units above or below its
            // start.
            return target == 0 || Mathf.Abs(distance) >= target;
        }
    }
}
