/*
 * Fires the first loaded weapon repeatedly after random waits, moving each shot's firing point up
 * and down over time.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class SinusoidalEnemyWeaponsModuleView : SpacecraftWeaponsModuleView
    {
        private bool _isFiring = true;
        protected Vector2 StartFiringDelay = new Vector2(0f, 0f);
        protected Vector2 IntervalFiringDelay = new Vector2(0f, 0f);

        protected override void Start()
        {
            base.Start();
            StartCoroutine(FireWeapon());
        }

        IEnumerator FireWeapon()
        {
            while (_isFiring)
            {
                // Each wait is drawn between StartFiringDelay.x and StartFiringDelay.y. Both
                // default to 0, which waits about one frame.
                yield return new WaitForSeconds(Random.Range(StartFiringDelay.x, StartFiringDelay.y));
                var weapon = Loadout[0];
                if (Time.time > weapon.NextFireTime)
                {
                    var firingPoint = GetFiringPoint(0);
                    // The offset is 0.3·sin(3t), so shots stay within 0.3 units of the slot and
                    // the pattern repeats about every 2.09 s.
                    firingPoint.y += .3f * Mathf.Sin(Time.time*3);
                    FireWeapon(weapon, firingPoint, Quaternion.identity, tag);
                    weapon.NextFireTime = Time.time + 1f / weapon.FireRate;
                }
            }
        }
    }
}
