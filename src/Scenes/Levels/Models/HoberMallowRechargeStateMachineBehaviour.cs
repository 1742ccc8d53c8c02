/*
 * Ties the recharge sound to an animator state. The shared audio service starts it as a unique
 * sound when the state is entered and stops it when the state is exited.
 */
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class HoberMallowRechargeStateMachineBehaviour : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateEnter(animator, stateInfo, layerIndex);
            // PlayUnique and StopUnique take the same sound key, so the stop on exit pairs with
            // this start.
            Assets.Scripts.Unity.Services.AudioServiceView.Instance.PlayUnique(MiscSound.HoberMallowRecharge);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateExit(animator, stateInfo, layerIndex);
            Assets.Scripts.Unity.Services.AudioServiceView.Instance.StopUnique(MiscSound.HoberMallowRecharge);
        }
    }
}
