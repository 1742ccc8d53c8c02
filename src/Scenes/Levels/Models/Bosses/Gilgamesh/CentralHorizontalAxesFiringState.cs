/*
 * Horizontal axe state: alternates middle and edge horizontal volleys from a single weapon and
 * runs its Fire loop twice, back to back.
 */
using System.Collections;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public class CentralHorizontalAxesFiringState : AxesFiringStateBase
    {
        private float _delay = 0.9f;
        private int _cycleCount = 5;

        public override IEnumerator Activate()
        {
            var weapon = GetWeapon();
            yield return WeaponsModuleView.StartCoroutine(Fire(weapon));
            // Second full pass: each pass is 5 cycles × 2 waits × 0.9 s = 9 s, so Activate takes
            // 18 s.
            yield return WeaponsModuleView.StartCoroutine(Fire(weapon));
        }

        private IEnumerator Fire(Weapon weapon)
        {
            for (var i = 0; i < _cycleCount; i++)
            {
                FireMiddleHorizontal(weapon);
                yield return new WaitForSeconds(_delay);
                FireEdgeHorizontal(weapon);
                yield return new WaitForSeconds(_delay);
            }
        }
    }
}
