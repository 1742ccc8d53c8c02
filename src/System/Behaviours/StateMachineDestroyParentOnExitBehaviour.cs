/*
 * On state exit, destroys the animated object's parent and with it this object; root objects are
 * left alone.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineDestroyParentOnExitBehaviour : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if(animator.gameObject.transform.parent != null) {
				Destroy(animator.gameObject.transform.parent.gameObject);
			}
		}
	}
}
