/*
 * Keeps the user's key bindings for the active input interface in the saved options and reapplies
 * them. Load subscribes to the interface-change event. After that, each switch replays the
 * bindings stored under the new descriptor's PrettyName onto its interface. Bind applies one
 * binding immediately and records it, and ResetToDefault drops the stored ones.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using Assets.Scripts.System.Common;

namespace Assets.Scripts.System.Controllers
{
    public class InputRemapController
    {
        public InputRemapController()
        {
        }
        #region Dependencies

        [Inject]
        public MetricsController MetricsController { get; set; }

        #endregion Dependencies

        #region Loading

        public void Load()
        {
            InputController.ActiveInterfaceChanged += InputController_ActiveInterfaceChanged;
        }

        #endregion Loading

        #region Interface Changed

        private void InputController_ActiveInterfaceChanged()
        {
            ReMap(InputController.ActiveInterfaceDescriptor);
        }

        #endregion Interface Changed

        #region ReMap

        /// <summary>
        /// Only the stored bindings are removed; the interface keeps its current mapping until it
        /// is mapped again.
        /// </summary>
        public void ResetToDefault(InputInterfaceDescriptor currentDescriptorInfo)
        {
            MetricsController.Metrics.OptionsData.Input.Remove(currentDescriptorInfo.PrettyName);
        }

        public string Bind(string key, UnityEngine.KeyCode value, InputInterfaceDescriptor currentDescriptorInfo)
        {
            string valueString = value.ToString();
            // Joystick key names are lowercased and spaced. For example, JoystickButton0 becomes
            // "joystickbutton0", then "joystick button0", then "joystick button 0". Other keys
            // keep their KeyCode name unchanged.
            if (valueString.ToLower().Contains("joystick"))
            {
                valueString = value.ToString().ToLower().Replace("joystick", "joystick ").Replace("button", "button ");
            }

            // The returned string is whatever the interface's MapKey reports, not the value that
            // was stored.
            string key1 = currentDescriptorInfo.Interface.MapKey(key, valueString);
            MetricsController.Metrics.OptionsData.Input.Add(currentDescriptorInfo.PrettyName,
                                                             new KeyValuePair<string, string>(key, valueString));
            return key1;
        }

        private void ReMap(InputInterfaceDescriptor descriptor)
        {
            ListDictionary<string, KeyValuePair<string, string>> data = MetricsController.Metrics.OptionsData.Input;

            // Does nothing when no bindings are stored under this descriptor's name.
            if (!data.ContainsKey(descriptor.PrettyName))
            {
                return;
            }

            foreach (var keyValuePair in data[descriptor.PrettyName])
            {
                descriptor.Interface.MapKey(keyValuePair.Key, keyValuePair.Value);
            }
        }

        #endregion ReMap
    }
}
