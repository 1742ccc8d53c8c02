/*
 * Fires the player's weapons from input each frame. While input is enabled, holding fire shoots
 * every non-laser weapon whose cooldown has passed, pressing fire starts the lasers and releasing
 * it stops them. Weapons are read as weapon-slot pairs from Arsenal, and shots go through the
 * target weapons module set up by the base class. Fire sounds are skipped for muted weapons or
 * when no audio service was given.
 */
using System.Linq;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using UnityEngine;


namespace Assets.Scripts.System.Modules.Weapons
{
    public class PlayerWeaponsModuleView : SpacecraftWeaponsModuleView
    {
        private IInputManager _input;

        /// <summary>
        /// Called by the mediator. Update reads _input, so this has to happen before the first
        /// frame.
        /// </summary>
        public void Init(IInputManager input, IAudioService audioService)
        {
            _input = input;
            AudioService = audioService;
        }

        protected override void Update()
        {
            base.Update();
            // While input is disabled, lasers are stopped every frame, so none stays on when the
            // player cannot fire.
            if (!_input.IsEnabled)
            {
                StopLasers();
                return;
            }

            // Holding fire calls FireSimple every frame, and the per-weapon cooldown limits the
            // actual rate.
            if (_input.FireSimple)
            {
                FireSimple();
            }
            /*
             * Turn On
             * */
            if (_input.FireSimpleDown)
            {
                StartLasers();
            }
            /*
             * Turn Off
             * */
            if (_input.FireSimpleUp)
            {
                StopLasers();
            }
        }

        protected override void FireSimple()
        {
            foreach (WeaponSlot kvp in Arsenal)
            {
                Weapon weapon = kvp.Weapon;
                Slot slot = kvp.Slot;

                if (weapon.Type == WeaponType.Laser)
                {
                    continue;
                }
                // The check is strictly later than NextFireTime, so a frame landing exactly on
                // that time does not fire.
                if (Time.time > weapon.NextFireTime)
                {
                    Vector2 firePoint = WeaponModuleViewHelpers.GetFiringPoint(this, slot);
                    TargetWeaponsModuleView.FireWeapon(
                        weapon, firePoint, WeaponModuleViewHelpers.GetFiringRotation(this, slot), tag);
                    weapon.NextFireTime = Time.time + 1f/weapon.FireRate;
                    if (AudioService != null && !weapon.Muted)
                    {
                        AudioService.PlayPlayerWeaponFired(weapon);
                    }
                }
            }
        }

        protected override void StartLasers()
        {
            if (!WeaponHelpers.HasLasers(Arsenal)) return;
            {
                var lasers = Arsenal.Where(kvp => kvp.Weapon.Type == WeaponType.Laser);
                foreach (var kvp in lasers)
                {
                    Weapon laser = kvp.Weapon;
                    Slot slot = kvp.Slot;

                    Vector2 firePoint = WeaponModuleViewHelpers.GetFiringPoint(this, slot);
                    // Lasers fire with no rotation, unlike projectiles, which take the slot's
                    // firing rotation.
                    TargetWeaponsModuleView.FireWeapon(laser, firePoint, Quaternion.identity, tag);
                    if (AudioService != null && !laser.Muted)
                    {
                        AudioService.PlayPlayerWeaponFired(laser);
                    }
                }
            }
        }

        protected override void StopLasers()
        {
            if (!WeaponHelpers.HasLasers(Arsenal)) return;
            {
                var lasers = Arsenal.Where(kvp => kvp.Weapon.Type == WeaponType.Laser);
                foreach (var kvp in lasers)
                {
                    Weapon laser = kvp.Weapon;
                    TargetWeaponsModuleView.StopFiringWeapon(laser);
                }
            }

            // Reached only when the arsenal has lasers, after each of them has been stopped.
            if (AudioService != null)
            {
                AudioService.StopLaser();
            }
        }        
        
    }
}
