/*
 * Animator extensions that look up a parameter by name before using it. A disabled animator
 * reports no parameters, so SetTriggerIfExists does nothing on it.
 */
using UnityEngine;

namespace Assets.Scripts.Unity.Helpers
{
	public static class AnimatorHelpers
	{
		public static bool HasParameter(this Animator animator, string parameter)
		{
			if(!animator.enabled)
			{
				return false;
			}

			foreach (var param in animator.parameters)
			{
				if (param.name == parameter)
				{
					return true;
				}
			}

			return false;
		}

		public static void SetTriggerIfExists(this Animator animator, string parameter)
		{
			if(animator.HasParameter(parameter))
			{
				animator.SetTrigger(parameter);
			}
		}
	}
}
