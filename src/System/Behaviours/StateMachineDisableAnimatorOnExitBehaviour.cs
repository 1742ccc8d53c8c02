/*
 * On state exit, stops the animator and deactivates its GameObject until something else
 * reactivates it.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineDisableAnimatorOnExitBehaviour : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			animator.enabled = false;
			animator.gameObject.SetActive(false);
		}
	}
}
