/*
 * Passes input names straight to Unity's key queries. It is stateless, so one instance can be
 * shared, and its axis getters throw because a key has no analogue value.
 */
using System;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class InputButtonHandler : IInputButtonHandler
    {
        public bool GetButton(string button)
        {
            return UnityEngine.Input.GetKey(button);
        }

        public bool GetButtonDown(string button)
        {
            return UnityEngine.Input.GetKeyDown(button);
        }

        public bool GetButtonUp(string button)
        {
            return UnityEngine.Input.GetKeyUp(button);
        }

        public float GetAxisValue(string axis)
        {
            throw new InvalidOperationException("Controller button is a key, " + axis);
        }

        public float GetAxisRawValue(string axis)
        {
                throw new InvalidOperationException("Controller button is a key, " + axis);
        }

        public void Update()
        {
        }
    }
}
