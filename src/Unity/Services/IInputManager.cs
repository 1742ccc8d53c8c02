/*
 * Maps named input axes and buttons to game actions through PcInputManager. AxisButton reads a
 * button once per frame and derives press and release edges from that state. DebunceAxisButton
 * narrows this to a single true on the press frame. AxisHoldController turns a held axis into
 * repeated steps whose rate grows the longer the axis is held.
 */
using System;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Unity.Services
{
    /// <summary>
    /// Always reports zero; the axis name and threshold passed to the base are never read.
    /// </summary>
    public class EmptyAxisHolderController : AxisHoldController
    {
        public EmptyAxisHolderController() : base(null, 0)
        {
        }

        public override float GetAxis(float operationsPerSecond, float accelerationPerSecond = 1)
        {
            return 0;
        }
    }

    public class AxisHoldController
    {
        private readonly string _axis;
        private readonly float _threshold;
        private float _nextPeriod;
        private float _timeInThreshold;
        private float _lastCheckTime;
        private readonly int _multiplier;

        public AxisHoldController(string axis, float threshold, bool invert = false)
        {
            _axis = axis;
            _threshold = threshold;
            _multiplier = invert ? -1 : 1;
        }

        /// <summary>
        /// Returns v on the first call of a hold, then once per period, and 0 in between. Held time
        /// multiplies the rate once the product passes 1: at 4 operations per second with
        /// acceleration 1, two seconds of holding raise the rate to 8 and cut the period to 0.125
        /// seconds.
        /// </summary>
        public virtual float GetAxis(float operationsPerSecond, float accelerationPerSecond = 1)
        {
            var v = InputController.GetAxisRawAndType(_axis, out var isButton) * _multiplier;
            var abs = Mathf.Abs(v);

            // Unscaled time keeps repeats working while Time.timeScale is 0. Held time adds the
            // gap since the previous call, including any stretch when GetAxis wasn't called.
            _timeInThreshold += Time.unscaledTime - _lastCheckTime;
            _lastCheckTime = Time.unscaledTime;

            // Reads as (below threshold and not a button) or exactly zero, so buttons skip the
            // threshold. A release resets held time and lets the next press fire at once.
            if (abs < _threshold && !isButton || abs == 0)
            {
                _timeInThreshold = 0;
                _nextPeriod = 0;
                return 0;
            }

            operationsPerSecond *= Math.Max(1, _timeInThreshold * accelerationPerSecond);
            // A _nextPeriod of 0 marks a fresh hold.
            if (_nextPeriod == 0 || Time.unscaledTime >= _nextPeriod)
            {
                _nextPeriod = Time.unscaledTime + 1 / operationsPerSecond;
                return v;
            }

            return 0;
        }
    }

    public class PcInputManager : IInputManager
    {
        /// <summary>
        /// With triggerOnDown true, GetKey returns true on the call that sees the key go up; with
        /// false, it returns true on the call that sees the key go down.
        /// </summary>
        private class DebounceKey
        {
            private readonly KeyCode _c;
            private readonly bool _triggerOnDown;
            private bool _isDown;

            public DebounceKey(KeyCode c, bool triggerOnDown)
            {
                _c = c;
                _triggerOnDown = triggerOnDown;
            }

            public bool GetKey()
            {
                if (_isDown)
                {
                    // The key stays down until a key-up event, unless the same frame also reports
                    // a new key-down.
                    _isDown = !UnityEngine.Input.GetKeyUp(_c) || UnityEngine.Input.GetKeyDown(_c);
                    return _triggerOnDown && !_isDown;

                }

                _isDown = UnityEngine.Input.GetKeyDown(_c);
                return !_triggerOnDown && _isDown;
            }
        }

        private class AxisButton
        {
            protected readonly string AxisName;
            protected int LastCheckedFrame;
            protected bool IsDown;
            protected bool WasDown;
            protected int DownFrame;

            public AxisButton(string axisName)
            {
                AxisName = axisName;
            }

            /// <summary>
            /// Reads the button at most once per frame, so every query in a frame sees the same
            /// IsDown and WasDown.
            /// </summary>
            private void Update()
            {
                if (LastCheckedFrame == Time.frameCount)
                    return;

                LastCheckedFrame = Time.frameCount;
                var currentState = InputController.GetButton(AxisName);

                WasDown = IsDown;
                if (currentState && !IsDown) IsDown = true;
                if (!currentState) IsDown = false;
                if (!WasDown && IsDown) DownFrame = Time.frameCount;
            }

            public virtual bool IsActive()
            {
                Update();
                return IsDown;
            }

            public virtual bool IsKeyDown()
            {
                Update();
                return IsDown && !WasDown;
            }

            public virtual bool IsKeyUp()
            {
                Update();
                return !IsDown && WasDown;
            }
        }

        private class DebunceAxisButton : AxisButton
        {
            private readonly bool _replicateValueInsideFrame;

            public DebunceAxisButton(string axisName, bool replicateValueInsideFrame = false) : base(axisName)
            {
                _replicateValueInsideFrame = replicateValueInsideFrame;
            }

            /// <summary>
            /// Without replication, the first call in the press frame returns true and sets
            /// WasDown, so later calls return false until the button is released. With replication,
            /// every call in the press frame returns true.
            /// </summary>
            public override bool IsActive()
            {
                var isActive = base.IsActive();
                var wasDown = WasDown;
                var downOnThisFrame = isActive && !wasDown;

                if (!_replicateValueInsideFrame)
                {
                    WasDown = downOnThisFrame;
                    return downOnThisFrame;
                }

                if (DownFrame == Time.frameCount)
                    wasDown = false;

                return isActive && !wasDown;
            }
        }


        /// <summary>
        /// Only _fire is a plain AxisButton, so FireSimple stays true while held; the others report
        /// a single press.
        /// </summary>
        private readonly AxisButton _consumableActivate = new DebunceAxisButton("FireConsumable");
        private readonly AxisButton _consumableRight = new DebunceAxisButton("CycleConsumable");
        private readonly AxisButton _fire = new AxisButton("FireProjectile");
        private readonly AxisButton _cancel = new DebunceAxisButton("Cancel", true);
        private readonly AxisButton _dash = new DebunceAxisButton("Dash");
        private readonly AxisButton _submit = new DebunceAxisButton("Submit");
        private readonly AxisButton _startMenu = new DebunceAxisButton("StartMenu");

        /// <summary>
        /// Vertical returns the negated raw axis, and both axes need magnitude 0.5 before they
        /// count.
        /// </summary>
        private readonly AxisHoldController _verticalAxis = new AxisHoldController("Vertical", 0.5f, true);
        private readonly AxisHoldController _horizontalAxis = new AxisHoldController("Horizontal", 0.5f);

        public bool IsEnabled { get; set; }
        public bool IsDashing { get; set; }

        /// <summary>
        /// Movement reads the axis directly, without the hold-repeat logic.
        /// </summary>
        public float MoveHorizontal => InputController.GetAxis("Horizontal");
        public float MoveVertical => InputController.GetAxis("Vertical");

        public bool FireSimple => _fire.IsActive();
        public bool FireSimpleUp => _fire.IsKeyUp();
        public bool FireSimpleDown => _fire.IsKeyDown();
        public bool EscapePressed => _cancel.IsActive();
        public bool Dash => _dash.IsActive();
        public bool ConsumableActivate => _consumableActivate.IsActive();
        public bool ConsumableCycleRight => _consumableRight.IsActive();
        public bool ConsumableCycleLeft => false;
        public bool Ok => _submit.IsActive();

        /// <summary>
        /// IsKeyDown is true only in the press frame, and every caller in that frame sees it.
        /// </summary>
        public bool StartMenuPressed => _startMenu.IsKeyDown();

        public AxisHoldController VerticalAxis => _verticalAxis;

        public AxisHoldController HorizontalAxis => _horizontalAxis;
    }
}
