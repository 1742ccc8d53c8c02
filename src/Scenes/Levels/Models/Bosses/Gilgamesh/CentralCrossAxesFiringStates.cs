/*
 * Two cross-pattern axe states: each fetches one weapon in Activate and runs its Fire loop as a
 * nested coroutine, so Activate finishes only when the loop does.
 */
using System.Collections;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public class CentralCrossAxesFiringStateSlow : AxesFiringStateBase
    {
        private int _cycleCount = 3;
        private float _delay = 1.5f;

        public override IEnumerator Activate()
        {
            var weapon = GetWeapon();
            yield return WeaponsModuleView.StartCoroutine(Fire(weapon));
        }

        private IEnumerator Fire(Weapon weapon)
        {
            // Each of the 3 cycles fires the inner cross, then the corners, with a 1.5 s wait
            // after each, so the state lasts 3 × 2 × 1.5 = 9 s.
            for (var i = 0; i < _cycleCount; i++)
            {
                FireInnerCross(weapon);
                yield return new WaitForSeconds(_delay);
                FireCorners(weapon);
                yield return new WaitForSeconds(_delay);
            }
        }
    }
    
    public class CentralCrossAxesFiringStateFast : AxesFiringStateBase
    {
        private int _cycleCount = 5;
        private float _delay = 2.25f;

        public override IEnumerator Activate()
        {
            var weapon = GetWeapon();
            yield return WeaponsModuleView.StartCoroutine(Fire(weapon));
        }

        private IEnumerator Fire(Weapon weapon)
        {
            for (var i = 0; i < _cycleCount; i++)
            {
                // Both volleys go out in the same frame, followed by one 2.25 s wait; 5 cycles
                // give 11.25 s in total.
                FireInnerCross(weapon);
                FireCorners(weapon);
                yield return new WaitForSeconds(_delay);
            }
        }
    }
}
