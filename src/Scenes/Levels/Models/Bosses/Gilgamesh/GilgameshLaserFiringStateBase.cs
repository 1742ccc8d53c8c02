/*
 * Base for the laser states. FireLaserWithDuration gets a weapon, lets subclasses adjust it
 * through WeaponSetup, records it, fires it, and stops it after the given number of seconds. The
 * recorded list lets OnDestroy stop any lasers still running when the state is torn down.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public abstract class GilgameshLaserFiringStateBase : GilgameshWeaponModuleState
    {
        protected static int Count = 0;
        /// <summary>
        /// Per-instance record, cleared by Activate. Entries are never removed when a laser stops,
        /// so OnDestroy calls StopFiringWeapon on every laser fired since the last Activate.
        /// </summary>
        private List<Weapon> _activeLasers = new List<Weapon>();

        protected IEnumerator FireLaserWithDuration(Vector2 firingPoint, Quaternion rotation, float duration)
        {
            // A new weapon is requested for every laser, whereas the axe states reuse one shared
            // weapon.
            var weapon = WeaponSetup(GetWeapon());
            _activeLasers.Add(weapon);
            WeaponsModuleView.FireProjectile(weapon, firingPoint, rotation, WeaponsModuleView.gameObject.tag, null, 1);
            yield return new WaitForSeconds(duration);
            WeaponsModuleView.StopFiringWeapon(weapon);
        }

        /// <summary>
        /// Plain method, not a coroutine: derived Activate overrides call it directly just to clear
        /// the list, and its null result is ignored.
        /// </summary>
        public override IEnumerator Activate()
        {
            _activeLasers.Clear();
            return null;
        }
        
        public override void OnDestroy()
        {
            foreach (var weapon in _activeLasers)
            {
                WeaponsModuleView.StopFiringWeapon(weapon);
            }
            base.OnDestroy();
        }

        protected virtual Weapon GetWeapon()
        {
            return WeaponsModuleView.WeaponController.GetNewWeapon(GilgameshWeapons.GilgameshLaser.ToString());
        }

        protected virtual Weapon WeaponSetup(Weapon weapon)
        {
            return weapon;
        }
    }
}
