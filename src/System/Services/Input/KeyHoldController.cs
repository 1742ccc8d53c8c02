/*
 * Tracks one key frame by frame: Update must be called each frame to poll Input.GetKey, records
 * Time.time on the press frame and resets it to 0 on release.
 */
using UnityEngine;

namespace Assets.Scripts.System.Services.Input
{
    public class KeyHoldController
    {
        private readonly KeyCode _c;

        private bool _isDown;
        private float _downStartTime;

        public KeyHoldController(KeyCode c)
        {
            _c = c;
        }

        public void Update()
        {
            var oldVal = _isDown;

            _isDown = UnityEngine.Input.GetKey(_c);

            if (_isDown && !oldVal)
                _downStartTime = Time.time;

            if (!_isDown)
                _downStartTime = 0f;
        } 

        public bool IsDown { get { return _isDown; } }

        /// <summary>
        /// A start time of 0 is read as not held.
        /// </summary>
        public bool IsHolding { get { return _downStartTime != 0f; } }

        public float HoldStartTime { get { return _downStartTime; } }
    }
}
