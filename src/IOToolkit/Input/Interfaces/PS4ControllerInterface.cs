/*
 * Base for PS4 pad layouts. Subclasses call Map with a PS4Key and a logical input name, and the
 * static table turns the key into a Unity joystick button or axis name before it is registered
 * with ControllerInterfaceBase. Only the two stick axes and the two d-pad axes count as axes, and
 * only LeftStickY is flagged as inverted. GetMapping reverses the table, so callers get PS4Key
 * names instead of Unity names.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;


namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public abstract class PS4ControllerInterface : ControllerInterfaceBase
    {
        protected PS4ControllerInterface()
        {
        }

        protected ControllerInterfaceBase Map(PS4Key key, string input)
        {
            // The dictionary indexer throws KeyNotFoundException for a PS4Key missing from the
            // table. The Xbox classes skip such keys instead.
            return Map(input, Ps4UnityMapping[key], IsAxis(key), IsAxisInverted(key));
        }

        private bool IsAxisInverted(PS4Key key)
        {
            return key == PS4Key.LeftStickY;
        }

        private bool IsAxis(PS4Key key)
        {
            return key == PS4Key.DPadX || key == PS4Key.DPadY || key == PS4Key.LeftStickX || key == PS4Key.LeftStickY;
        }

        public override ICollection<string> GetMapping(string butOrAxis)
        {
            var maps = base.GetMapping(butOrAxis);
            // This reverse lookup matches on the Unity name. First throws
            // InvalidOperationException if the base returns a name that is not in the table, so
            // every value in the table must stay unique and present.
            return maps.Select(but => Ps4UnityMapping.First(kv => kv.Value == but).Key.ToString()).ToList();
        }

        /// <summary>
        /// Fourteen buttons and four axes. GetMapping depends on each Unity name appearing only
        /// once.
        /// </summary>
        private static readonly Dictionary<PS4Key, string> Ps4UnityMapping = new Dictionary<PS4Key, string>
        {
            {PS4Key.Square, "joystick button 0"},
            {PS4Key.X, "joystick button 1"},
            {PS4Key.Circle, "joystick button 2"},
            {PS4Key.Triangle, "joystick button 3"},
            {PS4Key.L1, "joystick button 4"},
            {PS4Key.R1, "joystick button 5"},
            {PS4Key.L2, "joystick button 6"},
            {PS4Key.R2, "joystick button 7"},
            {PS4Key.Share, "joystick button 8"},
            {PS4Key.Options, "joystick button 9"},
            {PS4Key.L3, "joystick button 10"},
            {PS4Key.R3, "joystick button 11"},
            {PS4Key.PS, "joystick button 12"},
            {PS4Key.PadPress, "joystick button 13"},
            {PS4Key.LeftStickX, "AxisX"},
            {PS4Key.LeftStickY, "AxisY"},
            {PS4Key.DPadX, "Axis7"},
            {PS4Key.DPadY, "Axis8"}
        };
    }
}
