// Stand-in for the UnityEngine API: the host's scene table for SceneManager.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
	public static class StandInScenes
	{
		// A builder creates the scene's objects; objects it creates belong to that scene.
		public static void Register(string name, Action build)
		{
			if (build == null)
				throw new ArgumentNullException("build");
			SceneRegistry.s_table[name] = build;
		}

		// Builds any scene name the table lacks.
		public static void SetFallback(Action<string> build)
		{
			SceneRegistry.s_fallback = build;
		}

		public static string ActiveScene
		{
			get { return SceneRegistry.ActiveSceneName; }
		}

		public static IReadOnlyList<string> LoadedScenes
		{
			get { return SceneRegistry.LoadedSceneNames(); }
		}

		// Loads a scene at once (the first scene), not at the end of a frame.
		public static void Load(string name)
		{
			Load(name, LoadSceneMode.Single);
		}

		public static void Load(string name, LoadSceneMode mode)
		{
			SceneRegistry.LoadNow(name, mode, null);
		}
	}
}
