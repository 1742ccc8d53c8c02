/*
 * Turns two Unity key names into an axis value through UnityEngine.Input.GetKey. The positive key
 * held alone gives 1 - 0 = 1, the negative alone gives -1, and both or neither give 0. GetAxisRaw
 * returns the same value as GetAxis.
 */
using System;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class KeyboardAxisHandler : InputAxisButtonHandlerBase
    {
        private readonly string _positive;
        private readonly string _negative;

        public KeyboardAxisHandler(string positive, string negative) : base(false)
        {
            _positive = positive;
            _negative = negative;
        }

        public override float GetAxis()
        {
            return KeyToInt(_positive) - KeyToInt(_negative);
        }

        public override float GetAxisRaw()
        {
            return GetAxis();
        }

        private int KeyToInt(string c)
        {
            return UnityEngine.Input.GetKey(c) ? 1 : 0;
        }

        public override string ToString()
        {
            // Prints as "[positive, negative]", which RemappedUnityInterface.GetMapping shows for
            // Horizontal and Vertical.
            return String.Format("[{0}, {1}]", _positive, _negative);
        }
    }
}
