/*
 * Runs an explosion animation on the exploding object itself. Entering the state resets the sprite
 * color, removes navigation, disables the view and may randomize the rotation. Leaving the state
 * destroys the whole game object.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class ExplosionStateMachine : StateMachineBehaviour
    {
        /// <summary>
        /// Public, so it can be set per state in the animator asset. When true, the object gets a
        /// random Z rotation on entry.
        /// </summary>
        public bool Rotate = true;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.GetComponent<SpriteRenderer>().ResetColor();
            Destroy(animator.GetComponent<NavigationModule>());
            animator.GetComponent<ViewBase>().enabled = false;
            var body = animator.GetComponent<Rigidbody2D>();
            if (Rotate)
            {
                // Integer Random.Range excludes its maximum, so the angle is a whole number from 0
                // to 359.
                animator.gameObject.transform.rotation = Quaternion.Euler(0,0,Random.Range(0, 360));
            }
            
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Destroy(animator.gameObject);
        }
    }
}
