/*
 * On state exit, deactivates the animated GameObject, hiding it and stopping its components'
 * updates.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineDisableOnExitBehaviour : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			animator.gameObject.SetActive(false);
		}
	}
}
