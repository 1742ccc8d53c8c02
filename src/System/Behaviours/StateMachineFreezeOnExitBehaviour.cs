/*
 * Halts the object's Rigidbody2D, zeroing linear and angular velocity, and sets a random z
 * rotation. It does this on state entry or on exit, as FreezeOnState chooses, and the object must
 * have a Rigidbody2D.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class StateMachineFreezeOnExitBehaviour : StateMachineBehaviour
    {
        public OnState FreezeOnState;
        /// <summary>
        /// Exit is listed first, so an unset field freezes on exit.
        /// </summary>
        public enum OnState
        {
            Exit,
            Enter
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (FreezeOnState == OnState.Exit)
                Freeze(animator);
        }
        
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            if (FreezeOnState == OnState.Enter)
                Freeze(animator);
        }

        public void Freeze(Animator animator)
        {
            var rb = animator.gameObject.GetComponent<Rigidbody2D>();
            rb.velocity = Vector2.zero;
            rb.angularVelocity = 0f;
            // Integer Random.Range excludes its upper bound, giving whole degrees 0 to 359.
            animator.transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(0, 360));
        }
    }
}
