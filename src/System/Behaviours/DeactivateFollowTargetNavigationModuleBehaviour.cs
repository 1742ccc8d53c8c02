/*
 * Makes a follow-target navigation module chase in bursts. Each cycle keeps the original torque
 * for TimeSpentChasing seconds, then sets torque to zero for TimeNotChasing seconds. If the target
 * is farther than TooFarDistance during the pause, the cycle restarts at once. Start adds a random
 * 0.25 to 1 second to the pause, so instances fall out of step. With the defaults and a random
 * 0.5, torque drops to zero after 3 s and returns at 3.75 s.
 */
using Assets.Scripts.System.Modules.Navigation;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    [RequireComponent(typeof (FollowTarget2NavigationModule))]
    public class DeactivateFollowTargetNavigationModuleBehaviour : MonoBehaviour
    {
        private FollowTarget2NavigationModule _navModule;
        private float _time;

        private float _initialTorque;

        public float TimeSpentChasing = 3f;
        public float TimeNotChasing = .25f;
        private float TooFarDistance = 4;

        private void Start()
        {
            _navModule = GetComponent<FollowTarget2NavigationModule>();
            _initialTorque = _navModule.Torque;
            TimeNotChasing += Random.Range(0.25f, 1f);
        }

        /// <summary>
        /// _time advances only after the checks, so the first step after a reset compares against
        /// 0.
        /// </summary>
        private void FixedUpdate()
        {
            if (_time > TimeSpentChasing + TimeNotChasing)
            {
                _time = 0;
                _navModule.Torque = _initialTorque;
            }
            else if (_time > TimeSpentChasing)
            {
                if (IsFar())
                {
                    _time = 0;
                    _navModule.Torque = _initialTorque;
                }
                else
                {
                    _navModule.Torque = 0;
                }
            }

            _time += Time.fixedDeltaTime;
        }

        private bool IsFar()
        {
            // A missing target never counts as far, so the pause then runs its full length.
            return _navModule.Target != null && Vector3.Distance(transform.position, _navModule.Target.transform.position) > TooFarDistance;
        }
    }
}
