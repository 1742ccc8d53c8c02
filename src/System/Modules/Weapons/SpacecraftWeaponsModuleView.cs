/*
 * Shared firing logic for spacecraft: fires loadout weapons by index, fires and stops lasers, and
 * plays weapon sounds when an audio service is set. Start picks the module that actually fires; by
 * default that is this module, and subclasses override SetTargetWeaponsModule to send loadout
 * shots elsewhere. The WeaponFiringInfo overloads instead fire on this module, at the info's slots
 * and with its rotation. Loadout and Slots are indexed together, so weapon i fires from slot i.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using UnityEngine;

// ReSharper disable once CheckNamespace

namespace Assets.Scripts.System.Modules.Weapons
{
    public abstract class SpacecraftWeaponsModuleView : WeaponsModuleView
    {
        protected IAudioService AudioService;
        /// <summary>
        /// Set in Start. The parameterless firing methods and DisableAllWeapons both go through it.
        /// </summary>
        protected WeaponsModuleView TargetWeaponsModuleView;

        protected override void Start()
        {
            base.Start();
            SetTargetWeaponsModule();
        }

        protected virtual void FireSimple()
        {
            // The firing point is computed before the laser check, so every index needs a slot,
            // lasers included.
            for (int i = 0; i < Loadout.Count; i++)
            {
                Weapon weapon = Loadout[i];
                Vector2 firingPoint = GetFiringPoint(i);

                if (weapon.Type == WeaponType.Laser)
                {
                    continue;
                }

                // The cooldown check is strict here, while FireSimpleWithInfo fires at exactly
                // NextFireTime.
                if (Time.time > weapon.NextFireTime)
                {
                    TargetWeaponsModuleView.FireWeapon(
                        weapon, firingPoint, CalculateRotation(i), tag);
                    weapon.NextFireTime = Time.time + 1f/weapon.FireRate;
                    // Hook for subclasses, called after each shot and its cooldown update.
                    OnFireWeapon();
                    if (AudioService != null)
                    {
                        AudioService.PlayPlayerWeaponFired(weapon);
                    }
                }
            }
        }

        protected virtual void OnFireWeapon()
        {
        }

        protected void FireSimple(WeaponFiringInfo firingInfo)
        {
            StartCoroutine(FireSimpleWithInfo(firingInfo));
        }

        /// <summary>
        /// Makes one pass: waits the initial delay, then fires each ready weapon and waits Delay
        /// after each shot. Weapons still cooling down are skipped without that wait.
        /// </summary>
        IEnumerator FireSimpleWithInfo(WeaponFiringInfo firingInfo)
        {
            yield return new WaitForSeconds(firingInfo.GetInitialDelay());
            
            for (int i = 0; i < firingInfo.Slots.Count; i++)
            {
                Weapon weapon = firingInfo.Weapons[i];
                Slot slot = firingInfo.Slots[i];

                if (Time.time < weapon.NextFireTime)
                {
                    continue;
                }

                Vector2 firePoint = WeaponModuleViewHelpers.GetFiringPoint(this, slot);

                FireWeapon(weapon, firePoint, firingInfo.Rotation, tag);
                weapon.NextFireTime = Time.time + 1f/weapon.FireRate;
                if (AudioService != null)
                {
                    AudioService.PlayWeaponFired(weapon);
                }
                yield return new WaitForSeconds(firingInfo.Delay);
            }
        }

        /// <summary>
        /// Non-laser entries are skipped. Lasers fire on this module rather than the target and
        /// start the laser sound.
        /// </summary>
        protected void StartLasers(WeaponFiringInfo firingInfo)
        {
            for (int i = 0; i < firingInfo.Slots.Count; i++)
            {
                Weapon laser = firingInfo.Weapons[i];
                if (laser.Type != WeaponType.Laser) continue;

                FireWeapon(laser, WeaponModuleViewHelpers.GetFiringPoint(this, firingInfo.Slots[i]), firingInfo.Rotation, tag);
                if (AudioService != null)
                {
                    AudioService.StartLaser(laser);
                }
            }
        }

        protected void StopLasers(WeaponFiringInfo firingInfo)
        {
            foreach (Weapon laser in firingInfo.Weapons)
            {
                if (laser.Type == WeaponType.Laser) StopFiringWeapon(laser);
            }
        }

        protected virtual void StartLasers()
        {
            if (!WeaponHelpers.HasLasers(Loadout)) return;
            {
                for (int i = 0; i < Loadout.Count; i++)
                {
                    Weapon laser = Loadout[i];

                    if (laser.Type != WeaponType.Laser)
                    {
                        continue;
                    }

                    Vector2 firingPoint = GetFiringPoint(i);
                    TargetWeaponsModuleView.FireWeapon(laser, firingPoint, CalculateRotation(i), tag);
                    if (AudioService != null)
                    {
                        AudioService.StartLaser(laser);
                    }
                }
            }
        }

        protected virtual void StopLasers()
        {
            if(Loadout == null) return;

            if (!WeaponHelpers.HasLasers(Loadout)) return;
            {
                IEnumerable<Weapon> lasers = WeaponHelpers.GetAllLasers(Loadout);
                foreach (Weapon laser in lasers)
                {
                    TargetWeaponsModuleView.StopFiringWeapon(laser);
                }
            }
        }

        /// <summary>
        /// The default rotation comes from slot i; the HoberMallow modules override this to
        /// interpolate between angles instead.
        /// </summary>
        protected virtual Quaternion CalculateRotation(int i)
        {
            return WeaponModuleViewHelpers.GetFiringRotation(this, Slots[i]);
        }

        protected virtual void SetTargetWeaponsModule()
        {
            TargetWeaponsModuleView = this;
        }

        public Vector2 GetFiringPoint(int slotNumber)
        {
            return WeaponModuleViewHelpers.GetFiringPoint(this, Slots[slotNumber]);
        }

        /// <summary>
        /// After the base class has run, stops every weapon in the target's loadout, lasers
        /// included, and skips a null loadout.
        /// </summary>
        protected override void DisableAllWeapons()
        {
            base.DisableAllWeapons();

            if(TargetWeaponsModuleView.Loadout == null) return;

            foreach (Weapon weapon in TargetWeaponsModuleView.Loadout)
            {
                StopFiringWeapon(weapon);
            }
        }
    }
}
