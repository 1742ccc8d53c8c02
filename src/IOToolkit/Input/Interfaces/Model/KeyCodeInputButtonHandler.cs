/*
 * Handles buttons named after Unity KeyCode members. Each name is parsed to a KeyCode once, cached
 * in _mappings, and passed to Unity's key queries. Its axis getters throw, as with the other key
 * handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class KeyCodeInputButtonHandler : IInputButtonHandler
    {
        private Dictionary<string, KeyCode> _mappings = new Dictionary<string, KeyCode>();

        public bool GetButton(string button)
        {
            var keyCode = GetKeyCode(button);

            return UnityEngine.Input.GetKey(keyCode);
        }

        public bool GetButtonDown(string button)
        {
            var keyCode = GetKeyCode(button);

            return UnityEngine.Input.GetKeyDown(keyCode);
        }

        public bool GetButtonUp(string button)
        {
            var keyCode = GetKeyCode(button);

            return UnityEngine.Input.GetKeyUp(keyCode);
        }

        public float GetAxisValue(string axis)
        {
            throw new InvalidOperationException("Controller button is a key, " + axis);
        }

        public float GetAxisRawValue(string axis)
        {
            throw new InvalidOperationException("Controller button is a key, " + axis);
        }

        private KeyCode GetKeyCode(string button)
        {
            if (!_mappings.ContainsKey(button))
            {
                // Enum.Parse here is case-sensitive and throws for names that are not KeyCode
                // members, e.g. "Space" parses but "space" does not.
                _mappings.Add(button, (KeyCode) Enum.Parse(typeof (KeyCode), button));
            }

            return _mappings[button];
        }

        public void Update()
        {
        }
    }
}
