/*
 * Describes one kind of input device: matching names and keywords, a display name, a controller
 * flag, and a factory that builds its input interface on first read of Interface. Equality and
 * hashing use PrettyName alone. The typed Equals ignores the runtime type, but Equals(object) and
 * the operators also require matching types. So the two "Keyboard" descriptors are equal through
 * the typed Equals yet unequal through ==.
 */
using System;

namespace Assets.Scripts.IOToolkit.Input.Interfaces.Model
{
    public class InputInterfaceDescriptor : IEquatable<InputInterfaceDescriptor>
    {
        private const string GamepadControlPrefix = "joystick";
        
        private IInputInterface _interface;

        public InputInterfaceDescriptor()
        {
            IsGameController = true;
        }

        public IInputInterface Interface
        {
            // Built lazily; Factory must be set before the first read unless Interface was
            // assigned.
            get { return _interface ?? (_interface = Factory()); }
            set { _interface = value; }
        }

        public string[] Names { get; set; }

        public string[] Keywords { get; set; }

        public string PrettyName { get; set; }

        public Func<IInputInterface> Factory { get; set; }

        public bool IsGameController { get; set; }

        public bool IsValidKey(string key)
        {
            // Game controllers accept only keys whose lowercased name contains "joystick", and
            // other devices accept only keys without it; e.g. "joystick button 2" suits a gamepad
            // but not the keyboard.
            var chceuIsGamepadKey = key.ToLower().Contains(GamepadControlPrefix);
            return !IsGameController ? !chceuIsGamepadKey : chceuIsGamepadKey;
        }

        #region Equality Members

        public bool Equals(InputInterfaceDescriptor other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return string.Equals(PrettyName, other.PrettyName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((InputInterfaceDescriptor)obj);
        }

        public override int GetHashCode()
        {
            return PrettyName != null ? PrettyName.GetHashCode() : 0;
        }

        public static bool operator ==(InputInterfaceDescriptor left, InputInterfaceDescriptor right)
        {
            // object.Equals handles nulls and then calls the overridden Equals(object), so the
            // type check applies.
            return Equals(left, right);
        }

        public static bool operator !=(InputInterfaceDescriptor left, InputInterfaceDescriptor right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Replaces the current interface, and with it any bindings it held, with a fresh one from
        /// Factory.
        /// </summary>
        public void SetDefault()
        {
            Interface = Factory();
        }

        #endregion
    }
}
