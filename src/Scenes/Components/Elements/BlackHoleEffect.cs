// A plain stand-in for the camera image effect that draws the black hole (a renderer, which this build does not have):
// it keeps the effect's size over time so that BlackHoleView's grow and shrink phases run, and draws nothing.
using UnityEngine;

namespace Assets.Scripts.Scenes.Components.Elements
{
    public class BlackHoleEffect : MonoBehaviour
    {
        private float _size;

        public GameObject Target { get; set; }

        public float AnimationDuration { get; set; }

        /// <summary>
        /// Grows the effect by one frame; Active once it is fully grown.
        /// </summary>
        public BlackHoleView.BlackHoleState Grow()
        {
            _size = Mathf.Min(1f, _size + Step());
            return _size >= 1f ? BlackHoleView.BlackHoleState.Active : BlackHoleView.BlackHoleState.Starting;
        }

        /// <summary>
        /// Shrinks the effect by one frame; true once it has vanished.
        /// </summary>
        public bool Shrink()
        {
            _size = Mathf.Max(0f, _size - Step());
            return _size <= 0f;
        }

        private float Step()
        {
            return AnimationDuration > 0f ? Time.deltaTime / AnimationDuration : 1f;
        }
    }
}
