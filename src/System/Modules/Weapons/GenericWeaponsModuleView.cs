/*
 * Fires groups of weapons on repeating timers. Each Configure call records a WeaponFiringInfo and
 * returns it, and Start launches one endless coroutine per recorded info. Each coroutine walks its
 * slot and weapon lists in parallel, fires every weapon whose cooldown has passed, waits the
 * info's delay between shots and waits its interval between passes. Configure calls must come
 * before Start, because infos added later are never launched.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class GenericWeaponsModuleView : SpacecraftWeaponsModuleView
    {
        /// <summary>
        /// Filled by Configure and read once in Start, where each entry gets its own firing
        /// coroutine.
        /// </summary>
        private readonly List<WeaponFiringInfo> _weaponsInfo = new List<WeaponFiringInfo>();

        public WeaponFiringInfo Configure(Slot slot, Weapon w, Quaternion? rotation = null,
            Interval interval = null, Interval initialDelay = null)
        {
            // Omitted arguments fall back to no rotation and zero-length intervals.
            rotation = rotation ?? Quaternion.identity;
            interval = interval ?? Interval.Zero;
            initialDelay = initialDelay ?? Interval.Zero;

            WeaponFiringInfo info = new WeaponFiringInfo(slot, w, rotation.Value, interval, initialDelay);
            _weaponsInfo.Add(info);
            return info;
        }

        public WeaponFiringInfo Configure(List<Slot> slots, List<Weapon> weapons, Quaternion? rotation, Interval interval = null,
            Interval initialDelay = null, float? delay = null)
        {
            rotation = rotation ?? Quaternion.identity;
            interval = interval ?? Interval.Zero;
            initialDelay = initialDelay ?? Interval.Zero;
            delay = delay ?? 0f;

            WeaponFiringInfo info = new WeaponFiringInfo(
                slots, weapons, rotation.Value, interval, delay.Value, initialDelay);
            _weaponsInfo.Add(info);
            return info;
        }

        protected override void Start()
        {
            base.Start();
            foreach (WeaponFiringInfo info in _weaponsInfo)
            {
                StartCoroutine(HandleFireWeapon(info));
            }
        }

        private IEnumerator HandleFireWeapon(WeaponFiringInfo info)
        {
            // The initial delay is waited once, before the first cycle.
            yield return new WaitForSeconds(info.GetInitialDelay());

            while (true)
            {
                // Slots and Weapons are indexed together, so Weapons needs at least as many
                // entries as Slots.
                for (int i = 0; i < info.Slots.Count; i++)
                {
                    Weapon weapon = info.Weapons[i];
                    Slot slot = info.Slots[i];

                    // A weapon that is still cooling down is skipped along with its Delay wait, so
                    // a pass can end sooner than Slots.Count times Delay.
                    if (Time.time < weapon.NextFireTime)
                    {
                        continue;
                    }

                    Vector2 firePoint = WeaponModuleViewHelpers.GetFiringPoint(this, slot);
                    FireWeapon(weapon, firePoint, info.Rotation, tag);
                    // The cooldown is the reciprocal of the fire rate: a FireRate of 4 allows the
                    // next shot no earlier than 0.25 s later.
                    weapon.NextFireTime = Time.time + 1f / weapon.FireRate;
                    yield return new WaitForSeconds(info.Delay);
                }

                yield return new WaitForSeconds(info.GetInterval());
            }
        }
    }
}
