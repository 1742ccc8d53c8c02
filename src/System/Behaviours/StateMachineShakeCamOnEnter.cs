/*
 * On state entry, shakes the main camera, adding a shaking component if it has none. A preset
 * other than Manual overwrites Config with that preset, while Manual uses Config as serialized.
 */
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
	public class StateMachineShakeCamOnEnter : StateMachineBehaviour
	{
		public CamShakeHelpers.CamShakePresets Preset;

		[SerializeField] public CamShakeConfig Config;


		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (Preset != CamShakeHelpers.CamShakePresets.Manual)
			{
				Config = CamShakeHelpers.GetPreset(Preset);
			}

			Camera.main.GetShakingBehaviour().StartShake(Config);
		}
	}
}
