/*
 * Runs an explosion on a child animator while stopping its parent in place. On entry the parent
 * loses navigation, its Rigidbody2D is brought to rest rather than removed, its view is disabled
 * and it gets a random rotation. On exit the parent is destroyed.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class ParentExplosionStateMachine : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Resets the animator's own sprite, not the parent's.
            animator.GetComponent<SpriteRenderer>().ResetColor();
            var main = animator.gameObject.transform.parent.gameObject;
            Destroy(main.GetComponent<NavigationModule>());
            var body = main.GetComponent<Rigidbody2D>();
            // The body is kept but stopped. With no spin or velocity left, the random rotation set
            // below stays where it is put.
            body.rotation = 0;
            body.angularVelocity = 0;
            body.velocity = Vector2.zero;
            main.GetComponent<ViewBase>().enabled = false;
            //Adds random angle to parent gameObject
            main.transform.rotation = Quaternion.Euler(0,0,Random.Range(0, 360));
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Destroy(animator.gameObject.transform.parent.gameObject);
        }
    }
}
