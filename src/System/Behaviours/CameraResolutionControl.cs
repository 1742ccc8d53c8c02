/*
 * In Awake, sets the orthographic size through ScreenHelpers for PixelsPerUnit, and if this object
 * has a Canvas, points that Canvas at the main camera.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class CameraResolutionControl : MonoBehaviour
    {
        public float PixelsPerUnit = 72;

        private void Awake()
        {
            ScreenHelpers.SetOrthographicSizeForPixelPerfect(PixelsPerUnit);
            var canvas = GetComponent<Canvas>();
            if (canvas != null)
            {
                canvas.worldCamera = Camera.main;
            }
        }
    }
}
