/*
 * Opens and closes a controlled enemy's animator along with its firing. After the base handling,
 * turning FireSimple on sets the Open bool true and turning it off sets it false.
 */
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class SquidControlledEnemyWeaponsModuleView : ControlledEnemyWeaponsModuleView
    {
        private Animator _animator;

        protected override void Start()
        {
            base.Start();
            // The Animator is cached in Start, so both hooks need one on this object.
            _animator = GetComponent<Animator>();
        }

        protected override void OnFireSimpleFalse()
        {
            base.OnFireSimpleFalse();
            _animator.SetBool("Open", false);
        }

        protected override void OnFireSimpleTrue()
        {
            base.OnFireSimpleTrue();
            _animator.SetBool("Open", true);
        }

    }
}
