/*
 * Counts down the right-firing integer parameter on each exit of this animator state. It fires the
 * right weapons module when the count hits zero.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models
{
    public class HoberMallowOnRightFiringExit : StateMachineBehaviour
    {
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
           var triggerFiringBackIntegerValue= animator.GetInteger(HoberMallowBossData.TriggerRightFiring) - 1;
           animator.SetInteger(HoberMallowBossData.TriggerRightFiring, triggerFiringBackIntegerValue);
           // The module fires on the exit that brings the count to exactly 0. With a count of 1,
           // that is the very next exit.
           if(triggerFiringBackIntegerValue==0)
                animator.gameObject.GetComponent<HoberMallowRightWeaponsModuleView>().Fire();
        }
    }
}
