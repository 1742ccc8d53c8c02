/*
 * Maps actions to generic joystick inputs by enum value. The protected Map overload turns a
 * GenericControllerKey into its Unity input name from a static table, treating X and Y as axes and
 * inverting Y. GetMapping turns stored names back into enum names for display. Storage, queries
 * and rebinding come from the base class.
 */
using System.Collections.Generic;
using System.Linq;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public class GenericControllerInterface : ControllerInterfaceBase
    {
        public GenericControllerInterface()
        {
        }

        protected ControllerInterfaceBase Map(GenericControllerKey key, string input)
        {
            return Map(input, GenericControllerUnityMapping[key], IsAxis(key), IsAxisInverted(key));
        }

        /// <summary>
        /// Only Y is inverted, so its axis handler multiplies every reading by -1.
        /// </summary>
        private bool IsAxisInverted(GenericControllerKey key)
        {
            return key == GenericControllerKey.Y;
        }

        private bool IsAxis(GenericControllerKey key)
        {
            return key == GenericControllerKey.X || key == GenericControllerKey.Y;
        }

        /// <summary>
        /// Reverse lookup by value in the table, e.g. a stored "joystick button 3" is shown as
        /// "B3". A stored name missing from the table makes First throw.
        /// </summary>
        public override ICollection<string> GetMapping(string butOrAxis)
        {
            var collection = base.GetMapping(butOrAxis);
           
            return collection.Select(but => GenericControllerUnityMapping.First(kv => kv.Value == but).Key.ToString()).ToList();
        }

        /// <summary>
        /// Enum key to Unity input name; values must stay distinct because GetMapping searches this
        /// table by value.
        /// </summary>
        private static readonly Dictionary<GenericControllerKey, string> GenericControllerUnityMapping = new Dictionary
            <GenericControllerKey, string>
        {
            { GenericControllerKey.B0, "joystick button 0"},
            { GenericControllerKey.B1, "joystick button 1"},
            { GenericControllerKey.B2, "joystick button 2"},
            { GenericControllerKey.B3, "joystick button 3"},
            { GenericControllerKey.B4, "joystick button 4"},
            { GenericControllerKey.B5, "joystick button 5"},
            { GenericControllerKey.B6, "joystick button 6"},
            { GenericControllerKey.B7, "joystick button 7"},
            { GenericControllerKey.B8, "joystick button 8"},
            { GenericControllerKey.B9, "joystick button 9"},
            { GenericControllerKey.B10, "joystick button 10" },
            { GenericControllerKey.B11, "joystick button 11" },
            { GenericControllerKey.B12, "joystick button 12" },
            { GenericControllerKey.B13, "joystick button 13" },
            { GenericControllerKey.B14, "joystick button 14" },
            { GenericControllerKey.B15, "joystick button 15" },
            { GenericControllerKey.B16, "joystick button 16" },
            { GenericControllerKey.B17, "joystick button 17" },
            { GenericControllerKey.B18, "joystick button 18" },
            { GenericControllerKey.B19, "joystick button 19" },
            { GenericControllerKey.X, "AxisX" },
            { GenericControllerKey.Y, "AxisY" }
        };
    }
}
