// Stand-in for the UnityEngine API: SceneManager, loading scenes from the host's scene table.
namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Hands each load and unload to SceneRegistry; overloads without a mode use Single.
	/// </summary>
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			LoadScene(sceneName, LoadSceneMode.Single);
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			SceneRegistry.RequestLoad(sceneName, mode);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return LoadSceneAsync(sceneName, LoadSceneMode.Single);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			return SceneRegistry.RequestLoad(sceneName, mode);
		}

		public static bool UnloadScene(string sceneName)
		{
			return SceneRegistry.RequestUnload(sceneName);
		}
	}
}
