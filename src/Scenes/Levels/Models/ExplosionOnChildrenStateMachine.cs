/*
 * Plays an explosion on a child animator and shuts down its parent object. Entering the state
 * freezes the parent by removing its navigation module and Rigidbody2D and disabling its view.
 * Leaving the state destroys the parent, and the child goes with it.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class ExplosionOnChildrenStateMachine : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var main = animator.transform.parent.gameObject;
            main.GetComponent<SpriteRenderer>().ResetColor();
            Destroy(main.GetComponent<NavigationModule>());
            main.GetComponent<ViewBase>().enabled = false;
            var body = main.GetComponent<Rigidbody2D>();
            // Copies the parent's rotation onto the animator's transform before the body is
            // removed.
            animator.transform.rotation = main.transform.rotation;
            Destroy(body);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Destroy(animator.transform.parent.gameObject);
        }
    }
}
