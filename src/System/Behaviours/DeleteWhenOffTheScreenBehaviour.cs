/*
 * Each frame, destroys its own game object once GameObjectHelpers reports it off screen, passing
 * 1.5 as the helper's second argument.
 */
using Assets.Scripts.IOToolkit.Analytics.GameAnalytics;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class DeleteWhenOffTheScreenBehaviour : MonoBehaviour
    {
        private void Update()
        {
            if(GameObjectHelpers.IsOffScreen(gameObject, 1.5f))
            {
                Destroy(gameObject);
            }
        }
    }
}
