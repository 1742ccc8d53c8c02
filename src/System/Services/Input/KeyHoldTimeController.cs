/*
 * Turns a held key into repeated activations, polling the wrapped KeyHoldController itself on each
 * IsActivated call.
 */
using UnityEngine;

namespace Assets.Scripts.System.Services.Input
{
    public class KeyHoldTimeController
    {
        private readonly float _timeStep;
        private readonly KeyHoldController _key;
        private float _lastTimeStep;

        public KeyHoldTimeController(float timeStep, KeyHoldController key)
        {
            _timeStep = timeStep;
            _key = key;
        }

        public bool IsActivated()
        {
            _key.Update();

            if (!_key.IsDown)
            {
                _lastTimeStep = 0f;
                return false;
            }

            var timeDown = Time.time - _key.HoldStartTime;

            if (timeDown == 0f)
                return true;

            // Fires on the press frame, then whenever timeDown / timeStep passes a threshold that
            // grows by timeStep each fire; with timeStep 0.5 that is at 0.25, 0.5 and 0.75 seconds
            // held. Releasing resets the count.
            var interval = (timeDown / _timeStep);
            var threshold = _timeStep + _lastTimeStep;

            if (interval > threshold)
            {
                _lastTimeStep = threshold;
                return true;
            }

            return false;
        }
    }
}
