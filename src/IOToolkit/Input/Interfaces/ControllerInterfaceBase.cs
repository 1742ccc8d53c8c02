/*
 * Keeps, for each action name, a list of physical inputs paired with the handler that reads them.
 * It answers button and axis queries by asking those handlers in mapping order. Subclasses fill
 * the table through the Map overloads. MapKey rebinds an action and, through Remap, takes the key
 * away from other actions in the same group, giving them a replacement so they keep an input. It
 * then raises a property change named after the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using Assets.Scripts.System.Common;

namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public abstract class ControllerInterfaceBase : ObservableObject, IInputInterface
    {
        protected readonly ListDictionary<string, ControllerInput> Mapping = new ListDictionary<string, ControllerInput>();
        protected IInputButtonHandler DefaultButtonHandler = new InputButtonHandler();

        /// <summary>
        /// Builds a separate handler for each axis input, since axis handlers carry per-frame state
        /// and the invert flag; all plain buttons share the single DefaultButtonHandler.
        /// </summary>
        protected Func<string, bool, IInputButtonHandler> DefaultAxisFactory = ((str, inv) =>
        {
            return new InputAxisButtonHandler(str, inv);
        });
        protected ControllerInterfaceBase Map(string key, string input, bool isAxis, bool invert)
        {
            // The invert flag only reaches axis handlers; buttons ignore it.
            if (isAxis)
            {
                Mapping.Add(key, new ControllerInput(input, DefaultAxisFactory(input, invert)));
            }
            else
            {
                Mapping.Add(key, new ControllerInput(input, DefaultButtonHandler));
            }

            return this;
        }

        protected ControllerInterfaceBase Map(string key, ControllerInput input)
        {
            Mapping.Add(key, input);

            return this;
        }

        private List<ControllerInput> GetMappings(string key)
        {
            return Mapping[key];
        }

        /// <summary>
        /// True when any input mapped to the action reports pressed; Any stops at the first hit.
        /// </summary>
        public bool GetButton(string button)
        {
            return GetMappings(button).Any(b => b.Handler.GetButton(b.Input));
        }

        public bool GetButtonDown(string button)
        {
            return GetMappings(button).Any(b => b.Handler.GetButtonDown(b.Input));
        }

        public bool GetButtonUp(string button)
        {
             return GetMappings(button).Any(b => b.Handler.GetButtonUp(b.Input));
        }

        public float GetAxis(string axisName)
        {
            // Returns the first nonzero value in mapping order, or 0 when every input reads 0;
            // e.g. readings 0, -0.5, 1 give -0.5. Inputs holding an InputButtonHandler throw here.
            return GetMappings(axisName).Select(controllerInput => controllerInput.Handler.GetAxisValue(controllerInput.Input)).FirstOrDefault(value => value != 0);
        }

        public float GetAxisRaw(string axisName)
        {
            return GetMappings(axisName).Select(controllerInput => controllerInput.Handler.GetAxisRawValue(controllerInput.Input)).FirstOrDefault(value => value != 0);
        }

        public virtual ICollection<string> GetMapping(string butOrAxis)
        {
            return GetMappings(butOrAxis).Select(c => c.Input).ToList();
        }

        protected class ControllerInput
        {
            public ControllerInput(string input, IInputButtonHandler handler)
            {
                Input = input;
                Handler = handler;
            }

            public string Input { get; set; }
            public IInputButtonHandler Handler { get; set; }
        }

        /// <summary>
        /// Decides axis versus button by name, ignoring case: a key such as "AxisX" gets an axis
        /// handler.
        /// </summary>
        protected virtual bool IsAxis(string key)
        {
            return key.ToLower().Contains("axis");
        }

        /// <summary>
        /// Rebinds an action to key and returns its first input. Example with Jump=[A] and Fire=[B]
        /// in one group, MapKey(Jump, B): Jump's list is taken out, Fire is found holding B, and
        /// Jump becomes [B, A]. Remap strips B from Fire, leaving it empty, so Fire is rebound to
        /// A. That pass strips A from Jump, ending with Jump=[B] and Fire=[A].
        /// </summary>
        protected virtual string MapKeyInternal(string input, string key, bool mappedByUser)
        {
            // Empty when the action has no entry; the Count check and Remap below rely on it
            // existing.
            var controllerInputs = GetControllerInputAndRemoveOrDefault(input) ?? new List<ControllerInput>();
            // Computed after the action's own entry is removed, so it lists only other same-group
            // actions already using the key.
            var toRemap = GetToRemapKeyIfExists(key, input);

            // A user binding goes ahead of the kept old inputs, so it becomes the first, primary
            // one; otherwise it is added after them.
            if (mappedByUser)
            {
                Map(input, key, IsAxis(key), false);
            }

            if (controllerInputs.Count > 0)
            {
                Func<ControllerInput, bool> f = m => m.Input != key ;
                foreach (ControllerInput val in controllerInputs.Where(f.Invoke))
                {
                    Map(input, val.Input, IsAxis(val.Input), false);
                }
            }

            if (!mappedByUser)
            {
                Map(input, key, IsAxis(key), false);
            }

            Remap(toRemap, controllerInputs, key);

            RaisePropertyChanged(input);

            // Goes through GetMapping, so a subclass's display translation applies to the returned
            // name.
            return GetMapping(input).First();
        }

        public virtual string MapKey(string input, string key)
        {
            return MapKeyInternal(input, key, true);
        }

        protected virtual void Remap(List<KeyValuePair<string, List<ControllerInput>>> toRemap, List<ControllerInput> oldMap, string key)
        {
            foreach (KeyValuePair<string, List<ControllerInput>> pair in toRemap)
            {
                Func<ControllerInput, bool> f = c => c.Input != key;
                // Index of the key in the other action's list. If the key was that action's first
                // entry or its only one, the action is rebound to a replacement, and this can
                // cascade into further remaps.
                int counter = pair.Value.TakeWhile(f.Invoke).Count();
                pair.Value.RemoveAt(counter);

                if (pair.Value.Count == 0 || counter == 0)
                {
                    string newInput = GetInputToRemapOrFromAnotherGroup(key, oldMap);
                    MapKeyInternal(pair.Key, newInput, true);
                }
            }
        }

        /// <summary>
        /// Prefers the first input freed from the rebound action, which gives a swap. With nothing
        /// freed, it borrows the first input of the first action whose group is known (not -1) and
        /// differs from that of the given name. removeTaken also pops the freed input.
        /// </summary>
        protected string GetInputToRemapOrFromAnotherGroup(string action, List<ControllerInput> oldMap, bool removeTaken = false)
        {
            if (oldMap.Count != 0)
            {
                var input = oldMap.First().Input;
                if (removeTaken) oldMap.RemoveAt(0);
                return input;
            }

            int keyGroup = InputController.GetActionGroup(action);

            return
                Mapping.Where(
                    kv =>
                    {
                        var group = InputController.GetActionGroup(kv.Key);
                        return group != -1 && group != keyGroup;
                    })
                    .Select(kv => kv.Value).First()
                    .First().Input;
        }

        private List<ControllerInput> GetControllerInputAndRemoveOrDefault(string input)
        {
            List<ControllerInput> list = null;

            // The entry is removed rather than read, so later Map calls under this name start a
            // fresh list.
            if (Mapping.ContainsKey(input))
            {
                list = Mapping[input];
                Mapping.Remove(input);
            }

            return list;
        }
        
        private List<KeyValuePair<string, List<ControllerInput>>> GetToRemapKeyIfExists(string key, string input)
        {
            return Mapping
                .Where(kv => InputController.AreOfSameGroup(kv.Key, input))
                .Where(m => m.Value.Any(k => k.Input == key))
                .ToList();
        }
        
        public void Update()
        {
            // Shared handlers are visited once per mapping, and axis handlers ignore repeat calls
            // within a frame.
            foreach (var input in Mapping.Values.SelectMany(s => s))
            {
                input.Handler.Update();
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetType().Name);
            foreach (var mapping in Mapping)
            {
                // One line per action, e.g. "Jump - joystick button 0;joystick button 1", built
                // through GetMapping so subclass names appear.
                sb.AppendLine(mapping.Key + " - " + string.Join(";", GetMapping(mapping.Key).ToArray()));
            }
            return sb.ToString();
        }
    }
}
