// Stand-in for the UnityEngine API: Application (quit request, persistent data folder, log event).
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Quit only sets a flag for the host to read, while Unity ends the player.
	/// </summary>
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static string s_persistentDataPath;
		internal static bool s_quitRequested;
		private static int s_targetFrameRate = -1;

		public static event LogCallback logMessageReceived;

		internal static void Reset()
		{
			s_quitRequested = false;
			s_targetFrameRate = -1;
			logMessageReceived = null;
		}

		internal static bool HasLogHandlers
		{
			get { return logMessageReceived != null; }
		}

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			LogCallback handler = logMessageReceived;
			if (handler == null)
				return;
			foreach (LogCallback callback in handler.GetInvocationList())
			{
				try
				{
					callback(condition, stackTrace, type);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("Exception in a log handler: " + e);
				}
			}
		}

		public static void Quit()
		{
			s_quitRequested = true;
		}

		public static string persistentDataPath
		{
			get
			{
				if (string.IsNullOrEmpty(s_persistentDataPath))
				{
					// Unlike Unity, which uses company and product names, the path is built under
					// local application data, or else the temp folder.
					string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
					if (string.IsNullOrEmpty(root))
						root = Path.GetTempPath();
					s_persistentDataPath = Path.Combine(root, "UnityStandIn", "PersistentData");
				}
				Directory.CreateDirectory(s_persistentDataPath);
				return s_persistentDataPath;
			}
		}

		public static int targetFrameRate
		{
			get { return s_targetFrameRate; }
			set { s_targetFrameRate = value; }
		}
	}
}
