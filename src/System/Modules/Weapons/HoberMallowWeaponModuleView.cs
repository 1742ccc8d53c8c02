/*
 * Boss weapons module that fires only after a tell animation. Activate stores the firing time.
 * After an optional delay, it enables the AI and sets the tell parameter on the animator to 3.
 * Fire is called separately: it plays the unique firing sound and keeps continuous fire on for the
 * stored time. After that time it stops the sound and turns off both firing and the AI.
 */
using System.Collections;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public abstract class HoberMallowWeaponModuleView : BossWeaponModuleView
    {
        private Animator _animator;
        
        public Arch SlotsArch;

        [Inject]
        public IAudioService AudioService { get; set; }

        private float _timeFiring;

        private int _firingTellCount = 3;

        protected override void Start()
        {
            base.Start();
            _animator = GetComponent<Animator>();
        }

        public void Activate(float timeFiring)
        {
           Activate(0,timeFiring);
        }
        
        public void Activate(float delay, float timeFiring)
        {
            _timeFiring = timeFiring;
            StartCoroutine(ActivateTellAnimation(delay));
        }

        protected IEnumerator ActivateTellAnimation(float delay)
        {
            yield return new WaitForSeconds(delay);

            AiManager.IsEnabled = true;
            // Subclasses supply the animator parameter hash; Start must already have fetched the
            // animator.
            _animator.SetInteger(GetFiringTellParameterHash(), _firingTellCount);
        }

        public void Fire()
        {
            StartCoroutine(FireCoroutine(_timeFiring));
        }

        protected IEnumerator FireCoroutine(float timeFiring)
        {
            AudioService.PlayUnique(MiscSound.HoberMallowFiring);

            AiManager.FireSimple = true;
            yield return new WaitForSeconds(timeFiring);
            AudioService.StopUnique(MiscSound.HoberMallowFiring);
            
            AiManager.FireSimple = false;
            AiManager.IsEnabled = false;
        }

        protected abstract int GetFiringTellParameterHash();
    }
}
