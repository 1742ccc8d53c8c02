/*
 * Laser states fired from the boss's own position rather than from screen anchors, read from
 * Gilgamesh.GilgameshView.transform at the moment each laser starts. Their shared base sets each
 * laser weapon's SubType to None before firing. Each Activate starts its lasers in the same frame
 * and waits only on the last one, which stops at the same 2 s mark as the others.
 */
using System.Collections;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public abstract class LasersFromGilgameshFiringStateBase : GilgameshLaserFiringStateBase
    {
        /// <summary>
        /// Runs inside FireLaserWithDuration, after the weapon is obtained and before it is
        /// recorded and fired.
        /// </summary>
        protected override Weapon WeaponSetup(Weapon weapon)
        {
            weapon.SubType = WeaponSubType.None;
            return weapon;
        }
    }

    public class HorizontalLasersFromGilgameshFiringState : LasersFromGilgameshFiringStateBase
    {
        private const float Duration = 2f;

        public override IEnumerator Activate()
        {
            base.Activate();

            // The Vector3 sum is passed where a Vector2 is expected, which drops z. One laser
            // starts one unit left of the boss at 90°, and the awaited one starts one unit right
            // at -90°.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.left, Quaternion.Euler(0, 0, 90), Duration));
            yield return WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.right, Quaternion.Euler(0, 0, -90), Duration));
        }
    }
    
    public class VerticalLasersFromGilgameshFiringState : LasersFromGilgameshFiringStateBase
    {
        private const float Duration = 2f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            // Uses offsets of 0.7 above and below the boss, at 0° and -180°, instead of the unit
            // offsets of the horizontal pair.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.up * 0.7f, Quaternion.Euler(0, 0, 0), Duration));
            yield return WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.down * 0.7f, Quaternion.Euler(0, 0, -180), Duration));
        }
    }
    
    public class LaserCrossFromGilgameshFiringState : LasersFromGilgameshFiringStateBase
    {
        private const float Duration = 2f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            // Fires all four lasers from the horizontal and vertical states together; since they
            // share Duration, awaiting the last one covers them all.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.left, Quaternion.Euler(0, 0, 90), Duration));
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.right, Quaternion.Euler(0, 0, -90), Duration));
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.up * 0.7f, Quaternion.Euler(0, 0, 0), Duration));
            yield return WeaponsModuleView.StartCoroutine(FireLaserWithDuration(Gilgamesh.GilgameshView.transform.position + Vector3.down * 0.7f, Quaternion.Euler(0, 0, -180), Duration));
        }
    }
}
