/*
 * Acts as a do-nothing input interface: buttons are never pressed, axes read 0, rebinding changes
 * nothing and returns an empty string, and Update has no work.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public class EmptyControllerInterface : ObservableObject, IInputInterface
    {
        public bool GetButton(string button)
        {
            return false;
        }

        public bool GetButtonDown(string button)
        {
            return false;
        }

        public bool GetButtonUp(string button)
        {
            return false;
        }

        public float GetAxis(string axisName)
        {
            return 0;
        }

        public float GetAxisRaw(string axisName)
        {
            return 0;
        }

        /// <summary>
        /// Echoes the queried name back as its only mapping, so callers that list bindings still
        /// get text.
        /// </summary>
        public ICollection<string> GetMapping(string butOrAxis)
        {
            var list = new List<string>();
            list.Add(butOrAxis);
            return list;
        }

        public string MapKey(string input, string key)
        {
            return string.Empty;
        }

        public void Update()
        {
        }
    }
}
