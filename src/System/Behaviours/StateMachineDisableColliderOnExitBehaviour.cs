/*
 * On state exit, turns off the object's Collider2D so it takes no part in collisions; the object
 * must have one.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineDisableColliderOnExitBehaviour : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var collider2D = animator.gameObject.GetComponent<Collider2D>();
            collider2D.enabled = false;
		}
	}
}
