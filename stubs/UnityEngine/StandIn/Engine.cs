// Stand-in for the UnityEngine API: the host's side of the engine (frame loop, reset, settings),
// for the start program and the tests. No game script uses this namespace.
using System;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		public const float DefaultFrameSeconds = 1f / 60f;

		// Runs one frame of unscaledDeltaSeconds: Start, fixed steps, Update, coroutines, end of frame.
		public static void Step(float unscaledDeltaSeconds)
		{
			FrameLoop.Step(unscaledDeltaSeconds);
		}

		public static void Step()
		{
			FrameLoop.Step(DefaultFrameSeconds);
		}

		public static void RunFrames(int count)
		{
			RunFrames(count, DefaultFrameSeconds);
		}

		public static void RunFrames(int count, float unscaledDeltaSeconds)
		{
			for (int i = 0; i < count; i++)
				FrameLoop.Step(unscaledDeltaSeconds);
		}

		// Runs frames of frameSeconds until at least the given unscaled time has passed.
		public static void RunFor(float seconds, float frameSeconds = DefaultFrameSeconds)
		{
			if (frameSeconds <= 0f)
				throw new ArgumentOutOfRangeException("frameSeconds");
			int frames = (int)Math.Ceiling(seconds / frameSeconds - 1e-4);
			RunFrames(Math.Max(frames, 0), frameSeconds);
		}

		// Runs frames until the condition holds; returns false if it did not within maxFrames.
		public static bool RunUntil(Func<bool> condition, int maxFrames = 10000, float unscaledDeltaSeconds = DefaultFrameSeconds)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				FrameLoop.Step(unscaledDeltaSeconds);
			}
			return condition();
		}

		// Destroys everything (without sending messages); clears scenes, time, input, the quit request,
		// log handlers, the resource root, registered assets and placeholders, and the stand-in components'
		// own state; reseeds Random with 0. Keeps the switches and settings (persistent data path, screen,
		// device identifier).
		public static void Reset()
		{
			FrameLoop.ResetAll();
		}

		// Rethrow exceptions from messages and coroutines instead of logging them (tests).
		public static bool RethrowExceptions
		{
			get { return Messages.RethrowExceptions; }
			set { Messages.RethrowExceptions = value; }
		}

		// Set by Application.Quit().
		public static bool QuitRequested
		{
			get { return Application.s_quitRequested; }
		}

		// Sends OnApplicationQuit to every live behaviour.
		public static void Quit()
		{
			FrameLoop.Quit();
		}

		public static string PersistentDataPath
		{
			get { return Application.persistentDataPath; }
			set { Application.s_persistentDataPath = value; }
		}

		// The scene objects that are alive, in creation order.
		public static IReadOnlyList<GameObject> SceneObjects
		{
			get { return new List<GameObject>(Lifecycle.SceneObjects()); }
		}
	}
}
