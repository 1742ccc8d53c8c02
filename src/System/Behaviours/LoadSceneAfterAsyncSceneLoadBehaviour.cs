/*
 * Start runs a coroutine that first loads AfterAsyncLoadOfScene additively and asynchronously,
 * skipping this for None. It then waits until at least MinimumLoadTime seconds have passed since
 * it began, and finally navigates to LoadThisScene.
 */
using Assets.Scripts.Unity.Services;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class LoadSceneAfterAsyncSceneLoadBehaviour : MonoBehaviour
    {
        public GameScenes LoadThisScene;
        public GameScenes AfterAsyncLoadOfScene;
        public int MinimumLoadTime = 3;
        public bool Additive;

        public void Start()
        {
            StartCoroutine(StartProg());
        }

        private IEnumerator StartProg()
        {
            var startTime = Time.time;
            // Yielding a nested coroutine waits for it to finish, so the measured time covers the
            // whole additive step.
            yield return StartCoroutine(AsyncAdditiveLoad());
            var deltaLoadTime = Time.time - startTime;
            if (deltaLoadTime < MinimumLoadTime)
            {
                // E.g. a load taking 1.2 s with MinimumLoadTime 3 waits 1.8 s more; a load over 3
                // s goes straight on.
                yield return StartCoroutine(WaitForMinimumTime(MinimumLoadTime - deltaLoadTime));
            }
            LoadScene();
        }

        private IEnumerator AsyncAdditiveLoad()
        {
            if (AfterAsyncLoadOfScene != GameScenes.None)
            {
                var async = UnitySceneNavigationService.NavigateToAdditiveAsyncScene(AfterAsyncLoadOfScene);
                yield return async;
            }
        }

        IEnumerator WaitForMinimumTime(float time)
        {
            yield return new WaitForSeconds(time);
        }

        private void LoadScene()
        {
            UnitySceneNavigationService.NavigateToSceneAsync(LoadThisScene);
        }
    }
}
