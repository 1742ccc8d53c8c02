/*
 * A keyboard controller interface whose bindings are built by chaining Map and MapAxis, each of
 * which returns this. Buttons are stored as KeyCode names and share one KeyCodeInputButtonHandler.
 * The directions Up, Down, Left and Right are not held as plain buttons. MapKeyInternal writes the
 * key into the positive or negative side of the Vertical or Horizontal KeyboardKeyCodeAxisHandler
 * and then hands the mapping to the base class. Remap takes the direction entries out of a remap
 * batch and sends them back through that axis path. The remaining entries go to base.Remap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public class RemappedUnityInterface : ControllerInterfaceBase
    {
        /// <summary>
        /// This one instance is both the default button handler and the handler for every KeyCode
        /// button mapping.
        /// </summary>
        private readonly KeyCodeInputButtonHandler _keycodeButtonHandler = new KeyCodeInputButtonHandler();

        public RemappedUnityInterface()
        {
            DefaultButtonHandler = _keycodeButtonHandler;
        }

        public RemappedUnityInterface Map(string input, KeyCode c)
        {
            // The ControllerInput is keyed by the enum name. For example, KeyCode.Space is
            // registered as "Space", which GetKeyCode can parse back.
            Map(input, new ControllerInput(c.ToString(),_keycodeButtonHandler));
            return this;
        }

        public RemappedUnityInterface Map(string input, string key)
        {
            Map(input, key, false, false);
            return this;
        }

        public RemappedUnityInterface MapAxis(string input, KeyCode positive, KeyCode negative)
        {
            // Unlike the button overloads, this entry uses the logical input name as its Input,
            // not the name of a key.
            Map(input, new ControllerInput(input, new KeyboardKeyCodeAxisHandler(positive, negative, 0.1f, true)));
            return this;
        }

        public RemappedUnityInterface MapAxis(string input, string positive, string negative)
        {
            Map(input, new ControllerInput(input, new KeyboardAxisHandler(positive, negative)));
            return this;
        }

        public override string MapKey(string input, string key)
        {
            return MapKeyInternal(input, key);
        }

        protected override string MapKeyInternal(string input, string key, bool mappedByUser)
        {
            return MapKeyInternal(input, key);
        }

        /// <summary>
        /// Up sets the Vertical positive side, Down the Vertical negative side, Right the
        /// Horizontal positive side and Left the Horizontal negative side. Any other input leaves
        /// result true and goes straight to the base. When axisToReplaceKey is set, the handler
        /// that currently holds that key is changed. If no axis is found, the method returns an
        /// empty string and the base never records the mapping.
        /// </summary>
        private string MapKeyInternal(string input, string key, KeyCode? axisToReplaceKey = null)
        {
            var result = true;
            switch (input)
            {
                case "Up":
                    result = SetAxisValue("Vertical", true, GetKeyCode(key), axisToReplaceKey);
                    break;

                case "Down":
                    result = SetAxisValue("Vertical", false, GetKeyCode(key), axisToReplaceKey);
                    break;

                case "Left":
                    result = SetAxisValue("Horizontal", false, GetKeyCode(key), axisToReplaceKey);
                    break;

                case "Right":
                    result = SetAxisValue("Horizontal", true, GetKeyCode(key), axisToReplaceKey);
                    break;
            }

            // The mapping reaches the base as user-mapped only when no key is being replaced.
            // Remaps that come from Remap therefore arrive as not user-mapped.
            return result ? base.MapKeyInternal(input, key, !axisToReplaceKey.HasValue) : string.Empty;
        }

        protected override void Remap(List<KeyValuePair<string, List<ControllerInput>>> toRemap, List<ControllerInput> oldMap, string key)
        {
            var isAxis = toRemap.Where(k => IsAxisDir(k.Key)).ToList();
            foreach (var pair in isAxis)
            {
                // First throws InvalidOperationException if this direction holds no entry for the
                // key. The replacement key then takes the place of whichever axis side held the
                // old key.
                pair.Value.Remove(pair.Value.First(k => k.Input == key));
                MapKeyInternal(pair.Key, GetInputToRemapOrFromAnotherGroup(key, oldMap, true), GetKeyCode(key));
            }

            // The direction pairs are excluded, so the base only remaps non-axis inputs.
            base.Remap(toRemap.Except(isAxis).ToList(), oldMap, key);
        }

        private bool AxisHaveDifferentValues(string axis)
        {
            // Returns true when every handler on the axis has different positive and negative
            // keys. Cast throws if the axis holds a handler of another type.
            return Mapping[axis].Select(m => m.Handler).Cast<KeyboardKeyCodeAxisHandler>().All(a => a.Negative != a.Positive);
        }

        private bool IsAxisDir(string key)
        {
            return key == "Up" || key == "Down" || key == "Right" || key == "Left";
        }

        private bool SetAxisValue(string axisName, bool isPositive, KeyCode key, KeyCode? toReplace = null)
        {
            KeyboardKeyCodeAxisHandler axis;
            if (!toReplace.HasValue)
            {
                axis = GetExistingOrNew(axisName, key, isPositive);
            }
            else
            {
                // Finds the first handler on the axis whose positive or negative key is the one
                // being replaced. If none matches, the result is null and SetAxisValue returns
                // false.
                axis = Mapping[axisName].Select(h => h.Handler).Cast<KeyboardKeyCodeAxisHandler>().FirstOrDefault(kh => (kh.Positive == toReplace && toReplace.HasValue) || (kh.Negative == toReplace && toReplace.HasValue));
            }

            if (axis == null) return false;
            
            if (isPositive)
            {
                axis.Positive = key;
            }
            else
            {
                axis.Negative = key;
            }

            return true;
        }

        private KeyboardKeyCodeAxisHandler GetExistingOrNew(string axisName, KeyCode key, bool isPositive)
        {
            // A handler that already holds this key on the same side is preferred, so mapping the
            // same key again changes nothing. Otherwise the first handler on the axis is used.
            var axis = Mapping[axisName].Select(h => h.Handler).Cast<KeyboardKeyCodeAxisHandler>().FirstOrDefault(kh => (isPositive && kh.Positive == key) || (!isPositive && kh.Negative == key));
            if (axis != null)
            {
                return axis;
            }

            // First throws when the axis has no handlers. The as cast yields null for any other
            // handler type.
            return Mapping[axisName].First().Handler as KeyboardKeyCodeAxisHandler;
        }

        private KeyCode GetKeyCode(string key)
        {
            // This Enum.Parse overload is case-sensitive. It throws ArgumentException when the
            // name is not a KeyCode member, for example "space" instead of "Space".
            return (KeyCode) Enum.Parse(typeof(KeyCode), key);
        }

        public override ICollection<string> GetMapping(string butOrAxis)
        {
            if (butOrAxis == "Horizontal" || butOrAxis == "Vertical")
            {
                // The two axes are reported as each handler's ToString text, for example "[W, S]",
                // instead of going through the base lookup.
                return Mapping[butOrAxis].Select(m => m.Handler.ToString()).ToList();
            }
            return base.GetMapping(butOrAxis);
        }
    }
}
