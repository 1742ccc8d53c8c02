/*
 * Destroys the animated GameObject when the animator leaves the state holding this behaviour.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineDestroyOnExitBehaviour : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			Destroy(animator.gameObject);
		}
	}
}
