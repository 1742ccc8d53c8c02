/*
 * Turns two keyboard keys into a smoothed axis. Each DigitalToAnalogKey ramps from 0 to 1 over 0.1
 * seconds of unscaled time while held, and back down while released. GetAxis subtracts the
 * negative ramp from the positive one. Snapping and a deadzone shape the result, and the base
 * class adds per-frame caching and button behaviour.
 */
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class KeyboardKeyCodeAxisHandler : InputAxisButtonHandlerBase
    {
        private readonly float _deadzone;
        private readonly bool _snap;

        private readonly DigitalToAnalogKey _postive = new DigitalToAnalogKey();
        private readonly DigitalToAnalogKey _negative = new DigitalToAnalogKey();
        
        public KeyboardKeyCodeAxisHandler(KeyCode positive, KeyCode negative, float deadzone = 0.1f, bool snap = true)
            :base(false)
        {
            _deadzone = deadzone;
            _snap = snap;
            Positive = positive;
            Negative = negative;
        }

        public KeyCode Positive
        {
            get { return _postive.KeyCode; }
            set { _postive.KeyCode = value; }
        }

        public KeyCode Negative
        {
            get { return _negative.KeyCode; }
            set { _negative.KeyCode = value; }
        }

        public override float GetAxis()
        {
            var posValue = _postive.GetKey();
            var negValue = _negative.GetKey();

            // With snap, newly pressing the opposite key drops the current side to 0 at once, so
            // direction reverses without waiting for the ramp to fade.
            if(_snap)
            {
                if (posValue > 0 && UnityEngine.Input.GetKeyDown(_negative.KeyCode))
                {
                    posValue = 0;
                    _postive.Reset();
                }
                if (negValue > 0 && UnityEngine.Input.GetKeyDown(_postive.KeyCode))
                {
                    negValue = 0;
                    _negative.Reset();
                }
            }
            

            var axisValue = posValue - negValue;
            // E.g. with deadzone 0.1, a positive ramp of 0.5 against a negative ramp of 0.45 gives
            // 0.05, which is treated as 0.
            if(Mathf.Abs(axisValue) < _deadzone)
            {
                axisValue = 0;
            }

            return axisValue;
        }

        /// <summary>
        /// Sign of the smoothed value, so it becomes nonzero only once the deadzone is passed.
        /// </summary>
        public override float GetAxisRaw()
        {
            var axisValue = GetAxis();
            if (axisValue == 0)
            {
                return 0;
            }
            if(axisValue > 0)
            {
                return 1;
            }

            return -1;
        }

        public override string ToString()
        {
            return string.Format("[{0}, {1}]", Positive, Negative);
        }

        public class DigitalToAnalogKey
        {
            private float _lastTime;
            private const float TimeToMax = 0.1f;

            private float _time;
            private int _lastFrame;
            private float _lastValue;

            public KeyCode KeyCode { get; set; }

            public float GetKey()
            {
                // Cached per frame, so snapping and both axis getters see one value.
                if(Time.frameCount == _lastFrame)
                {
                    return _lastValue;
                }
                _lastFrame = Time.frameCount;

                var direction = UnityEngine.Input.GetKey(KeyCode) ? 1 : -1;
                // Clamping happens before the new delta is added, so _time can briefly pass
                // TimeToMax or drop below 0; Mathf.Lerp clamps its t to 0..1, which keeps the
                // result in range.
                if(_time < 0)
                {
                    _time = 0;
                }
                else if(_time > TimeToMax)
                {
                    _time = TimeToMax;
                }

                // E.g. holding the key for 0.05 s from a ramp at 0 moves _time to 0.05 and the
                // value to 0.5; another 0.05 s reaches 1.
                var timeDelta = (Time.unscaledTime - _lastTime) * direction;
                _lastTime = Time.unscaledTime;
                _time += timeDelta;
                _lastValue = Mathf.Lerp(0, 1, _time / TimeToMax);
                return _lastValue;
            }

            /// <summary>
            /// Clears only the cached value returned for the rest of this frame; _time is
            /// untouched.
            /// </summary>
            public void Reset()
            {
                _lastValue = 0;
            }
        }
    }
}
