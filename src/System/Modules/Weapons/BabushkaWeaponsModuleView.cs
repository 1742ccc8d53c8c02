/*
 * Drives a boss weapons module through a cycle of randomly chosen attack states. Start hands each
 * of the boss's states this module. StartActiveState then schedules itself: wait the idle time,
 * pick a state and run its start-up, wait its animation delay, start it and turn firing on. After
 * its duration it turns firing off, ends the state and schedules the next round. Each weapon shot
 * is passed to the current state.
 */
using System.Collections;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{

    public class BabushkaWeaponsModuleView : BabushkaWeaponsModuleViewBase
    {
        protected override void Start()
        {
            base.Start();
            WeaponModuleActiveStates = Babushka.WeaponModuleActiveStates;

            foreach (var state in WeaponModuleActiveStates)
            {
                state.Initialize(this);
            }

            // This first pick only supplies the idle time before the first round; the round itself
            // picks a state again.
            CurrentState = GetRandomState();

            AiManager.IsEnabled = false;
            AiManager.FireSimple = false;
            StartCoroutine(StartActiveState(CurrentState.IdleDuration));
        }

        private IEnumerator StartActiveState(float waitTime)
        {
            yield return new WaitForSeconds(waitTime);

            CurrentState = GetRandomState();
            CurrentState.OnStartup();

            yield return new WaitForSeconds(CurrentState.AnimationDelay);

            CurrentState.OnStart();

            AiManager.IsEnabled = true;
            AiManager.FireSimple = true;

            yield return new WaitForSeconds(CurrentState.Duration);

            AiManager.FireSimple = false;
            CurrentState.OnEnd();

            StartCoroutine(StartActiveState(CurrentState.IdleDuration));
        }

        protected override void OnFireWeapon()
        {
            CurrentState.OnFireWeapon();
        }

        private BabushkaWeaponsModuleState GetRandomState()
        {
            var randomIndex = Random.Range(0, WeaponModuleActiveStates.Count);

            return WeaponModuleActiveStates[randomIndex];
        }
    }
}
