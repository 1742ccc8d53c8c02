/*
 * Destroys its own game object once an enabled condition holds: off screen according to
 * GameObjectHelpers with 1.5, or no child transforms left. Each flag is checked independently on
 * every frame, so either condition alone is enough.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class DestroyIfBehaviour : MonoBehaviour
    {
        public bool OffScreen;
        public bool NoChildren;

        private void Update()
        {
            if (OffScreen)
            {
                DestroyIfOffScreen();
            }
            if (NoChildren)
            {
                DestroyIfNoChildren();
            }
        }

        private void DestroyIfNoChildren()
        {
            if(gameObject.transform.childCount <= 0)
            {
                Destroy(gameObject);
            }
        }

        private void DestroyIfOffScreen()
        {
            if (GameObjectHelpers.IsOffScreen(gameObject, 1.5f))
            {
                Destroy(gameObject);
            }
        }
    }
}
