/*
 * Sets the application's target frame rate to frameRate, applied by a coroutine one second after
 * Start.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    class FrameRateLimiter : MonoBehaviour
    {
        public int frameRate = 60;

        void Start()
        {
            StartCoroutine(ChangeFramerate());
        }

        global::System.Collections.IEnumerator ChangeFramerate()
        {
            yield return new WaitForSeconds(1.0f);
            Application.targetFrameRate = frameRate; 
        }
    }
}
