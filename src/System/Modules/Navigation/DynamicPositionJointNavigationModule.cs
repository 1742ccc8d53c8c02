/*
 * Extends the position joint so that a follower which stays nearly still gradually turns faster to
 * match its attached object. Every Period seconds it measures how far it moved since the previous
 * sample. Moving at least MaxDistanceToChangeLerp resets RotationLerp to its starting value;
 * otherwise RotationLerp eases toward MaxRotationLerp.
 */
using UnityEngine;

namespace Assets.Scripts.System.Modules.Navigation
{

    public class DynamicPositionJointNavigationModule : PositionJointNavigationModule
    {
        public float MaxRotationLerp = 0.1f;
        public float Period = 1.0f;
        public float MaxDistanceToChangeLerp;

        private Vector3 _prevPosition;
        private float _nextTimeToTakePosition;
        private float _initialRotationLerp;

        private void Start()
        {
            _nextTimeToTakePosition = Time.time + Period;
            _initialRotationLerp = RotationLerp;
        }

        private void FixedUpdate()
        {
            // Keeps the base joint positioning and rotation running every step; the sampling below
            // only tunes the RotationLerp that it uses.
            base.FixedUpdate();

            if (_nextTimeToTakePosition > Time.time)
            {
                return;
            }

            _nextTimeToTakePosition = Time.time + Period;
            Vector3 currentPosition = gameObject.transform.position;
            // _prevPosition starts at the origin, so the first sample measures the distance from
            // there.
            float distanceSinceLastCheck = Vector3.Distance(_prevPosition, currentPosition);
            _prevPosition = currentPosition;

            if (distanceSinceLastCheck >= MaxDistanceToChangeLerp)
            {
                RotationLerp = _initialRotationLerp;
                return;
            }

            // Example: RotationLerp 0.1, MaxRotationLerp 0.5 and fixedDeltaTime 0.02 give 0.108
            // after one sample.
            RotationLerp = Mathf.Lerp(RotationLerp, MaxRotationLerp, Time.fixedDeltaTime);
        }
    }
}
