// Stand-in for the UnityEngine API: Debug, writing to standard output and raising Application.logMessageReceived.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Logs go to standard output, prefixed by their type except for plain logs, then to
	/// Application's handlers with the current stack trace.
	/// </summary>
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public static class Debug
	{
		internal static bool s_echo = true;

		public static void Log(object message)
		{
			Write(Text(message), null, LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Write(Text(message), null, LogType.Warning);
		}

		public static void LogError(object message)
		{
			Write(Text(message), null, LogType.Error);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Write(string.Format(format, args), null, LogType.Log);
		}

		public static void LogException(Exception exception)
		{
			if (exception == null)
			{
				Write("Null", null, LogType.Exception);
				return;
			}
			Write(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
		}

		private static string Text(object message)
		{
			return message?.ToString() ?? "Null";
		}

		private static void Write(string condition, string stackTrace, LogType type)
		{
			if (s_echo)
			{
				string line = type == LogType.Log ? condition : type + ": " + condition;
				Console.Out.WriteLine(line);
			}
			if (Application.HasLogHandlers)
				Application.RaiseLog(condition, stackTrace ?? Environment.StackTrace, type);
		}
	}
}
