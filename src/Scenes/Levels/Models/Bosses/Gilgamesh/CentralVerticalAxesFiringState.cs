/*
 * Vertical axe state that sweeps its lanes middle, halfway, edge, halfway again, using one weapon
 * fetched in Activate and reused for every shot.
 */
using System.Collections;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public class CentralVerticalAxesFiringState : AxesFiringStateBase
    {
        private float _delay = 1f;
        private int _cycleCount = 4;

        public override IEnumerator Activate()
        {
            var weapon = GetWeapon();
            yield return WeaponsModuleView.StartCoroutine(Fire(weapon));
        }

        private IEnumerator Fire(Weapon weapon)
        {
            // Each of the 4 cycles has four 1 s waits, so the state runs 16 s; the halfway volley
            // appears twice per cycle, so the pattern moves outward and then back in.
            for (var i = 0; i < _cycleCount; i++)
            {
                FireMiddleVertical(weapon);
                yield return new WaitForSeconds(_delay);
                FireMiddleEdgeVertical(weapon);
                yield return new WaitForSeconds(_delay);
                FireEdgeVertical(weapon);
                yield return new WaitForSeconds(_delay);
                FireMiddleEdgeVertical(weapon);
                yield return new WaitForSeconds(_delay);
            }
        }
        
        /// <summary>
        /// Requests the axe weapon by name, the same weapon the base implementation returns.
        /// </summary>
        protected override Weapon GetWeapon()
        {
            return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshAxe.ToString());
        }
    }
}
