/*
 * Checks each frame and enables GoToNextSceneBehaviour once the audio service instance exists and
 * reports UI audio ready; with either reference missing it does nothing.
 */
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class GoToNextSceneIfUiAudio : MonoBehaviour
    {
        public MonoBehaviour GoToNextSceneBehaviour;

        private AudioServiceView Audio { get { return AudioServiceView.Instance as AudioServiceView; } }

        private void Update()
        {
            if (Audio && GoToNextSceneBehaviour && Audio.IsUiAudioReady() && !GoToNextSceneBehaviour.enabled)
            {
                GoToNextSceneBehaviour.enabled = true;
            }
        }
    }
}
