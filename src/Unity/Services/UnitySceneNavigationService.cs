/*
 * Loads and unloads Unity scenes through SceneManager, naming each scene by the text of its
 * GameScenes enum value, so each scene's name must match its enum member name. The async variants
 * return the AsyncOperation so callers can track the load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.Scripts.System;

namespace Assets.Scripts.Unity.Services
{
    public class UnitySceneNavigationService
    {
        public static void NavigateToScene(GameScenes scene)
        {
            // None is skipped only here; the additive, async and unload methods pass it through as
            // a scene name.
            if (scene == GameScenes.None)
                return;

            SceneManager.LoadScene(scene.ToString());
        }

        public static void NavigateToAdditiveScene(GameScenes scene)
        {
            SceneManager.LoadScene(scene.ToString(), LoadSceneMode.Additive);
        }

        public static AsyncOperation NavigateToAdditiveAsyncScene(GameScenes scene)
        {
            return SceneManager.LoadSceneAsync(scene.ToString(), LoadSceneMode.Additive);
        }

        public static AsyncOperation NavigateToSceneAsync(GameScenes scene)
        {
            return SceneManager.LoadSceneAsync(scene.ToString());
        }

        public static void UnloadScene(GameScenes scene)
        {
            SceneManager.UnloadScene(scene.ToString());
        }
    }
}
