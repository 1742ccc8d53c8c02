/*
 * On entering the animator state, stops the animator and calls Eject on the object's
 * IEjectableView.
 */
using Assets.Scripts.Scenes.Levels.Views;
using UnityEngine;


namespace Assets.Scripts.System.Behaviours
{
    public class EjectViewStateMachineBehaviour:StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            animator.enabled = false;
            animator.GetComponent<IEjectableView>().Eject();
        }
    }
}
