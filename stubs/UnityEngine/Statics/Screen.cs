// Stand-in for the UnityEngine API: Screen, Cursor and SystemInfo.
namespace UnityEngine
{
	/// <summary>
	/// Screen reports a fixed 1920 by 1080 unless s_width and s_height change, Cursor only stores
	/// its values, and the device identifier hashes the machine and user names.
	/// </summary>
	public static class Screen
	{
		internal static int s_width = 1920;
		internal static int s_height = 1080;

		public static int width
		{
			get { return s_width; }
		}

		public static int height
		{
			get { return s_height; }
		}
	}

	public enum CursorLockMode
	{
		None = 0,
		Locked = 1,
		Confined = 2
	}

	public static class Cursor
	{
		private static bool s_visible = true;
		private static CursorLockMode s_lockState = CursorLockMode.None;

		internal static void Reset()
		{
			s_visible = true;
			s_lockState = CursorLockMode.None;
		}

		public static bool visible
		{
			get { return s_visible; }
			set { s_visible = value; }
		}

		public static CursorLockMode lockState
		{
			get { return s_lockState; }
			set { s_lockState = value; }
		}
	}

	public static class SystemInfo
	{
		internal static string s_deviceUniqueIdentifier;

		public static string deviceUniqueIdentifier
		{
			get
			{
				if (string.IsNullOrEmpty(s_deviceUniqueIdentifier))
					s_deviceUniqueIdentifier = DefaultIdentifier();
				return s_deviceUniqueIdentifier;
			}
		}

		// A stable identifier derived from the machine and user names.
		private static string DefaultIdentifier()
		{
			string seed = System.Environment.MachineName + "/" + System.Environment.UserName;
			byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(seed));
			return System.Convert.ToHexString(hash).ToLowerInvariant();
		}
	}
}
