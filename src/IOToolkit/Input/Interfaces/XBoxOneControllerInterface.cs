/*
 * Binds Xbox One pad controls to logical inputs on ControllerInterfaceBase, with the same table
 * and logic as XBox360ControllerInterface. Map turns an XboxKey into a Unity joystick button or
 * axis name, flags sticks, d-pad and triggers as axes, and marks only LeftStickY as inverted. Keys
 * missing from the table are skipped. GetMapping translates the base's Unity names back into
 * XboxKey names.
 */
using System.Collections.Generic;
using System.Linq;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public class XBoxOneControllerInterface : ControllerInterfaceBase
    {
        /// <summary>
        /// Each Unity name must stay unique here, because GetMapping looks keys up by value.
        /// </summary>
        private static readonly Dictionary<XboxKey, string> Xbox360UnityMapping = new Dictionary<XboxKey, string>
        {
            {XboxKey.A, "joystick button 0"},
            {XboxKey.B, "joystick button 1"},
            {XboxKey.X, "joystick button 2"},
            {XboxKey.Y, "joystick button 3"},
            {XboxKey.LeftBumper, "joystick button 4"},
            {XboxKey.RightBumper, "joystick button 5"},
            {XboxKey.BackButton, "joystick button 6"},
            {XboxKey.StartButton, "joystick button 7"},
            {XboxKey.LeftStickClick, "joystick button 8"},
            {XboxKey.RightStickClick, "joystick button 9"},
            {XboxKey.LeftStickX, "AxisX"},
            {XboxKey.LeftStickY, "AxisY"},
            {XboxKey.RightStickX, "Axis4"},
            {XboxKey.RightStickY, "Axis5"},
            {XboxKey.DPadX, "Axis6"},
            {XboxKey.DPadY, "Axis7"},
            {XboxKey.Triggers, "Axis3"},
            {XboxKey.LeftTrigger, "Axis9"},
            {XboxKey.RightTrigger, "Axis10"}
        };

        public XBoxOneControllerInterface()
        {
        }

        protected ControllerInterfaceBase Map(XboxKey key, string input)
        {
            var xboxKey = GetKey(key);
            // A key with no entry registers nothing and returns this, so chaining is unaffected.
            if (string.IsNullOrEmpty(xboxKey)) return this;
            return Map(input, xboxKey, IsAxis(key), IsAxisInverted(key));
        }

        private string GetKey(XboxKey key)
        {
            // Returns null rather than throwing when the key is absent.
            return Xbox360UnityMapping.ContainsKey(key) ? Xbox360UnityMapping[key] : null;
        }

        private bool IsAxis(XboxKey key)
        {
            // Nine axis keys. The other ten table entries are registered as buttons.
            return key == XboxKey.DPadX || key == XboxKey.DPadY
                   || key == XboxKey.LeftStickX || key == XboxKey.LeftStickY
                   || key == XboxKey.RightStickX || key == XboxKey.RightStickY
                   || key == XboxKey.RightTrigger || key == XboxKey.LeftTrigger || key == XboxKey.Triggers;
        }

        private bool IsAxisInverted(XboxKey key)
        {
            // Only LeftStickY is passed to the base as inverted.
            return key == XboxKey.LeftStickY;
        }

        public override ICollection<string> GetMapping(string butOrAxis)
        {
            var maps = base.GetMapping(butOrAxis);
            // First throws InvalidOperationException for any Unity name that is not in the table.
            return maps.Select(but => Xbox360UnityMapping.First(kv => kv.Value == but).Key.ToString()).ToList();
        }
    }
}
