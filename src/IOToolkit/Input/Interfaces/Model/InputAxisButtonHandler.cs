/*
 * Reads a named Unity input axis and leaves inversion, per-frame caching and button emulation to
 * the base class.
 */
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class InputAxisButtonHandler : InputAxisButtonHandlerBase
    {
        private readonly string _input;

        public InputAxisButtonHandler(string input, bool invert) : base(invert)
        {
            _input = input;
        }

        public override float GetAxis()
        {
            return UnityEngine.Input.GetAxis(_input);
        }

        public override float GetAxisRaw()
        {
            return UnityEngine.Input.GetAxisRaw(_input);
        }
    }
}
