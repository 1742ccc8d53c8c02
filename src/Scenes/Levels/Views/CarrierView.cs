/*
 * A carrier view that turns off its propulsion object when it explodes. If Explode found an
 * Animator, Update then sets the death trigger every frame.
 */
using Assets.Scripts.System.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class CarrierView : SpacecraftView
    {
        private Animator _animator;
        public GameObject Propulsion;

        public override void Explode()
        {
            base.Explode();

            _animator = GetComponent<Animator>();
            if (_animator == null)
            {
                return;
            }

            Propulsion.SetActive(false);
        }

        /// <summary>
        /// _animator stays null until Explode finds one, so this only runs after an explosion.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (_animator)
            {
                _animator.SetTrigger("isDead");
            }
        }
    }
}
