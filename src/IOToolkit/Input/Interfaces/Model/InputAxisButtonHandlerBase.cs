/*
 * Lets an axis act as a button. Update samples the axis once per frame, applies the invert
 * multiplier and records whether the value is nonzero. Every getter calls Update first, so down
 * and up edges come from comparing this frame's state with the previous sample.
 */
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public abstract class InputAxisButtonHandlerBase : IInputButtonHandler
    {
        private int _lastCheckedFrame;

        public float RawValue { get; private set; }
        public float Value { get; private set; }
        
        private readonly float _multiplier = 1;
        private bool _isDown;
        private bool _wasDown;

        public abstract float GetAxis();
        public abstract float GetAxisRaw();

        protected InputAxisButtonHandlerBase(bool invert)
        {
            if (invert)
            {
                _multiplier = -1;
            }
        }

        public void Update()
        {
            // A second sample in the same frame would copy _isDown into _wasDown and erase that
            // frame's Down or Up edge.
            if (_lastCheckedFrame == Time.frameCount) return;  

            _lastCheckedFrame = Time.frameCount;

            Value = GetAxis() * _multiplier;
            RawValue = GetAxisRaw() * _multiplier;

            _wasDown = _isDown;
            _isDown = Value != 0;
        }

        public bool GetButton(string button)
        {
            Update();
            return _isDown;
        }

        public bool GetButtonDown(string button)
        {
            Update();
            return _isDown && !_wasDown;
        }

        public bool GetButtonUp(string button)
        {
            Update();
            return !_isDown && _wasDown;
        }

        public float GetAxisValue(string axis)
        {
            Update();
            return Value;
        }

        public float GetAxisRawValue(string axis)
        {
            Update();
            return RawValue;
        }
    }
}
