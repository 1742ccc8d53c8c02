/*
 * Sound settings holder; Volume and Pitch default to 1, Loop to false.
 */
using UnityEngine;

namespace Assets.Scripts.System.Services
{
    public class UniqueAudioConfig
    {
        public float Volume = 1;
        public float Pitch = 1;
        public bool Loop;
        public GameObject SourceGameObject;
    }
}
