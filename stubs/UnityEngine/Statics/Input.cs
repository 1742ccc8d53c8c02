// Stand-in for the UnityEngine API: Input, reading the state a host sets (keys, buttons, axes, joysticks).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keys, buttons and axes are read from sets the host fills, and down and up compare them with
	/// the copy that EndFrame takes at each frame end.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>();
		internal static readonly HashSet<string> s_buttons = new HashSet<string>();
		internal static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();
		internal static string[] s_joystickNames = new string[0];
		private static readonly HashSet<KeyCode> s_previousKeys = new HashSet<KeyCode>();
		private static readonly HashSet<string> s_previousButtons = new HashSet<string>();
		private static Dictionary<string, KeyCode> s_keyNames;

		internal static void Reset()
		{
			s_keys.Clear();
			s_buttons.Clear();
			s_axes.Clear();
			s_joystickNames = new string[0];
			s_previousKeys.Clear();
			s_previousButtons.Clear();
		}

		// Called at the end of each frame: edges of the next frame are measured against this state.
		internal static void EndFrame()
		{
			s_previousKeys.Clear();
			s_previousKeys.UnionWith(s_keys);
			s_previousButtons.Clear();
			s_previousButtons.UnionWith(s_buttons);
		}

		public static bool GetKey(KeyCode key)
		{
			return s_keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_keys.Contains(key) && !s_previousKeys.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return !s_keys.Contains(key) && s_previousKeys.Contains(key);
		}

		/// <summary>
		/// An unknown key name gives false here, while Unity throws an ArgumentException.
		/// </summary>
		public static bool GetKey(string name)
		{
			return KeyFromName(name, out KeyCode key) && GetKey(key);
		}

		public static bool GetKeyDown(string name)
		{
			return KeyFromName(name, out KeyCode key) && GetKeyDown(key);
		}

		public static bool GetKeyUp(string name)
		{
			return KeyFromName(name, out KeyCode key) && GetKeyUp(key);
		}

		/// <summary>
		/// Returns the stored value unsmoothed, and 0 for an unknown axis, while Unity smooths
		/// GetAxis and throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			return s_axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		public static float GetAxisRaw(string axisName)
		{
			return s_axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		/// <summary>
		/// An unknown button name reads as released here, while Unity throws for a button missing
		/// from the input settings.
		/// </summary>
		public static bool GetButton(string buttonName)
		{
			return s_buttons.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return s_buttons.Contains(buttonName) && !s_previousButtons.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return !s_buttons.Contains(buttonName) && s_previousButtons.Contains(buttonName);
		}

		public static bool anyKey
		{
			get { return s_keys.Count > 0 || s_buttons.Count > 0; }
		}

		public static bool anyKeyDown
		{
			get
			{
				foreach (KeyCode key in s_keys)
				{
					if (!s_previousKeys.Contains(key))
						return true;
				}
				foreach (string button in s_buttons)
				{
					if (!s_previousButtons.Contains(button))
						return true;
				}
				return false;
			}
		}

		public static string[] GetJoystickNames()
		{
			return (string[])s_joystickNames.Clone();
		}

		// Unity's key names: "a", "1", "space", "left shift", "joystick button 0", "joystick 2 button 3", ...
		internal static bool KeyFromName(string name, out KeyCode key)
		{
			if (s_keyNames == null)
				s_keyNames = BuildKeyNames();
			if (name == null)
			{
				key = KeyCode.None;
				return false;
			}
			return s_keyNames.TryGetValue(name.ToLowerInvariant(), out key);
		}

		private static Dictionary<string, KeyCode> BuildKeyNames()
		{
			var names = new Dictionary<string, KeyCode>();
			for (char c = 'a'; c <= 'z'; c++)
				names[c.ToString()] = KeyCode.A + (c - 'a');
			for (int i = 0; i <= 9; i++)
			{
				names[i.ToString()] = KeyCode.Alpha0 + i;
				names["[" + i + "]"] = KeyCode.Keypad0 + i;
			}
			for (int i = 1; i <= 15; i++)
				names["f" + i] = KeyCode.F1 + (i - 1);
			for (int i = 0; i <= 6; i++)
				names["mouse " + i] = KeyCode.Mouse0 + i;
			for (int b = 0; b < 20; b++)
			{
				names["joystick button " + b] = KeyCode.JoystickButton0 + b;
				for (int j = 1; j <= 8; j++)
					names["joystick " + j + " button " + b] = KeyCode.Joystick1Button0 + (j - 1) * 20 + b;
			}
			var fixedNames = new Dictionary<string, KeyCode>
			{
				{ "backspace", KeyCode.Backspace }, { "tab", KeyCode.Tab }, { "clear", KeyCode.Clear },
				{ "return", KeyCode.Return }, { "pause", KeyCode.Pause }, { "escape", KeyCode.Escape },
				{ "space", KeyCode.Space }, { "delete", KeyCode.Delete },
				{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "right", KeyCode.RightArrow }, { "left", KeyCode.LeftArrow },
				{ "insert", KeyCode.Insert }, { "home", KeyCode.Home }, { "end", KeyCode.End },
				{ "page up", KeyCode.PageUp }, { "page down", KeyCode.PageDown },
				{ "numlock", KeyCode.Numlock }, { "caps lock", KeyCode.CapsLock }, { "scroll lock", KeyCode.ScrollLock },
				{ "right shift", KeyCode.RightShift }, { "left shift", KeyCode.LeftShift },
				{ "right ctrl", KeyCode.RightControl }, { "left ctrl", KeyCode.LeftControl },
				{ "right alt", KeyCode.RightAlt }, { "left alt", KeyCode.LeftAlt },
				{ "right cmd", KeyCode.RightCommand }, { "left cmd", KeyCode.LeftCommand },
				{ "left super", KeyCode.LeftWindows }, { "right super", KeyCode.RightWindows }, { "alt gr", KeyCode.AltGr },
				{ "help", KeyCode.Help }, { "print screen", KeyCode.Print }, { "sys req", KeyCode.SysReq },
				{ "break", KeyCode.Break }, { "menu", KeyCode.Menu },
				{ "[.]", KeyCode.KeypadPeriod }, { "[/]", KeyCode.KeypadDivide }, { "[*]", KeyCode.KeypadMultiply },
				{ "[-]", KeyCode.KeypadMinus }, { "[+]", KeyCode.KeypadPlus }, { "enter", KeyCode.KeypadEnter }, { "equals", KeyCode.KeypadEquals },
				{ "!", KeyCode.Exclaim }, { "\"", KeyCode.DoubleQuote }, { "#", KeyCode.Hash }, { "$", KeyCode.Dollar },
				{ "&", KeyCode.Ampersand }, { "'", KeyCode.Quote }, { "(", KeyCode.LeftParen }, { ")", KeyCode.RightParen },
				{ "*", KeyCode.Asterisk }, { "+", KeyCode.Plus }, { ",", KeyCode.Comma }, { "-", KeyCode.Minus },
				{ ".", KeyCode.Period }, { "/", KeyCode.Slash }, { ":", KeyCode.Colon }, { ";", KeyCode.Semicolon },
				{ "<", KeyCode.Less }, { "=", KeyCode.Equals }, { ">", KeyCode.Greater }, { "?", KeyCode.Question },
				{ "@", KeyCode.At }, { "[", KeyCode.LeftBracket }, { "\\", KeyCode.Backslash }, { "]", KeyCode.RightBracket },
				{ "^", KeyCode.Caret }, { "_", KeyCode.Underscore }, { "`", KeyCode.BackQuote }
			};
			foreach (KeyValuePair<string, KeyCode> pair in fixedNames)
				names[pair.Key] = pair.Value;
			return names;
		}
	}
}
