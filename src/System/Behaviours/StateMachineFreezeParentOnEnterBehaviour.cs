/*
 * Halts the parent's Rigidbody2D while giving this object a random z rotation from 0 to 359
 * degrees, on entry or exit per FreezeOnState. The parent must exist and have a Rigidbody2D.
 */
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineFreezeParentOnEnterBehaviour : StateMachineBehaviour
	{
		public OnState FreezeOnState;

		/// <summary>
		/// Enter is listed first, so an unset field freezes on entry.
		/// </summary>
		public enum OnState
		{
			Enter,
			Exit
		}

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (FreezeOnState == OnState.Enter) Freeze(animator);
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (FreezeOnState == OnState.Exit) Freeze(animator);
		}

		public void Freeze(Animator animator)
		{
			var parentRigidbody = animator.transform.parent.gameObject.GetComponent<Rigidbody2D>();
			parentRigidbody.velocity = Vector2.zero;
			parentRigidbody.angularVelocity = 0f;
			animator.transform.rotation = Quaternion.Euler(0f, 0f, Random.Range(0, 360));
		}
	}
}
