/*
 * When the animator enters this state, plays the set misc sound through the IAudioService from the
 * current injection container; None plays nothing.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    public class PlayMiscSoundOnEnterBehaviour : StateMachineBehaviour
    {
        public MiscSound Sound;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateEnter(animator, stateInfo, layerIndex);
            if (Sound != MiscSound.None)
            {
                InjectionProxyContainer.CurrentContainer.GetInstance<IAudioService>().PlayMiscSound(Sound);
            }
        }
    }
}
