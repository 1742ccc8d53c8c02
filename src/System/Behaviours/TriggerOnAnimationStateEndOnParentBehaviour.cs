/*
 * Passes an animation-state-end call to the GilgameshMissileProjectileView on this object or its
 * nearest ancestor, logging an error when none is found.
 */
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class TriggerOnAnimationStateEndOnParentBehaviour : MonoBehaviour
	{
		public void OnAnimationStateEnd()
		{
			var stateController = GetComponentInParent<GilgameshMissileProjectileView>();
			if (stateController == null)
			{
				Debug.LogError("Trying to access GilgameshMissileProjectileView without it existing.");
				return;
			}
			
			stateController.OnAnimationStateEnd();
		}
	}
}
