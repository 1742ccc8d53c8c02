/*
 * On entering the state, moves the object's SpriteRenderer to the sorting layer named by
 * SortingLayer.ToString(). The object must have a SpriteRenderer.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineChangeSortingLayerOnEnterBehaviour : StateMachineBehaviour
	{
		public SortingLayer SortingLayer;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			var spriteRenderer = animator.gameObject.GetComponent<SpriteRenderer>();
			spriteRenderer.sortingLayerName = SortingLayer.ToString();
		}
	}
}
