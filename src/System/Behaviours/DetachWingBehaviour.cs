/*
 * Animator state hook: entering the state does nothing, and exiting only defers to the base
 * behaviour.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class DetachWingBehaviour : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateExit(animator, stateInfo, layerIndex);
        }
    }
}
