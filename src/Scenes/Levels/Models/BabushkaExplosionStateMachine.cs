/*
 * When the explosion animator state is entered, removes NonRigidbodyRotatingBehaviour from the
 * animator's parent object, if it has one, and then runs the base explosion logic.
 */
using Assets.Scripts.System.Behaviours;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class BabushkaExplosionStateMachine : ExplosionOnChildrenStateMachine
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            GameObject go = animator.transform.parent.gameObject;
            var nonRb = go.GetComponent<NonRigidbodyRotatingBehaviour>();

            if (nonRb != null)
                Destroy(nonRb);

            base.OnStateEnter(animator, stateInfo, layerIndex);
        }
    }
}
