// Stand-in for the UnityEngine API: the host's side of Input (keys, buttons, axes, joysticks).
// Changes show at once; GetKeyDown/GetKeyUp compare with the state at the end of the previous frame.
namespace UnityEngine.StandIn
{
	public static class StandInInput
	{
		public static void Hold(KeyCode key)
		{
			Input.s_keys.Add(key);
		}

		public static void Release(KeyCode key)
		{
			Input.s_keys.Remove(key);
		}

		// By Unity's key name ("space", "a", "joystick button 0", ...); returns false for an unknown name.
		public static bool Hold(string keyName)
		{
			if (!Input.KeyFromName(keyName, out KeyCode key))
				return false;
			Hold(key);
			return true;
		}

		public static bool Release(string keyName)
		{
			if (!Input.KeyFromName(keyName, out KeyCode key))
				return false;
			Release(key);
			return true;
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.s_axes[axisName] = value;
		}

		public static void SetJoystickNames(params string[] names)
		{
			Input.s_joystickNames = names == null ? new string[0] : (string[])names.Clone();
		}

		// Releases every key and button and zeroes every axis.
		public static void ReleaseAll()
		{
			Input.s_keys.Clear();
			Input.s_buttons.Clear();
			Input.s_axes.Clear();
		}
	}
}
