/*
 * On state exit, activates only the animated object's direct children, since iterating a Transform
 * yields no deeper descendants.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	/// <summary>
	/// doesn't work with UI.
	/// </summary>
	public class StateMachineEnableChildrenOnExit : StateMachineBehaviour
	{
		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			foreach (var child in animator.gameObject.transform)
			{
				((Transform)child).gameObject.SetActive(true);
			}
		}
	}
}
