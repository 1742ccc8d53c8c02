/*
 * Passes every button and axis query by name straight to UnityEngine.Input, so the bindings come
 * from Unity's own input settings. It keeps no mapping of its own. GetMapping returns the queried
 * name, MapKey changes nothing, and Update has no per-frame work.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public class UnityInputInterface : ObservableObject, IInputInterface
    {
        public UnityInputInterface()
        {
        }

        public bool GetButton(string button)
        {
            return UnityEngine.Input.GetButton(button);
        }

        public bool GetButtonDown(string button)
        {
            return UnityEngine.Input.GetButtonDown(button);
        }

        public bool GetButtonUp(string button)
        {
            return UnityEngine.Input.GetButtonUp(button);
        }

        public float GetAxis(string axisName)
        {
            return UnityEngine.Input.GetAxis(axisName);
        }

        public float GetAxisRaw(string axisName)
        {
            return UnityEngine.Input.GetAxisRaw(axisName);
        }

        public ICollection<string> GetMapping(string butOrAxis)
        {
            return new List<string> { butOrAxis };
        }

        public string MapKey(string input, string key)
        {
            // An empty result is what RemappedUnityInterface also returns when it refuses a remap.
            return string.Empty;
        }

        public void Update()
        {
            //NoOps
        }
    }
}
