/*
 * Small weapon queries and checks over weapons, loadouts, arsenals and arrays, plus applying
 * automatic loadouts to spacecraft through a weapon controller.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Scenes;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public static class WeaponHelpers
    {
        /// <summary>
        /// True only for mines, grenades and spawner grenades.
        /// </summary>
        public static bool IsNativeNonDestructiveType(this Weapon weapon)
        {
            return weapon.Type == WeaponType.Mine || weapon.Type == WeaponType.Grenade || weapon.Type == WeaponType.SpawnerGrenade;
        }

        /// <summary>
        /// Copies the params array into a list and hands it to the collection overload.
        /// </summary>
        public static void ApplyLoadout(this WeaponController weaponController, params Spacecraft[] spacecrafts)
        {
            ApplyLoadout(weaponController, spacecrafts.ToList());
        }

        /// <summary>
        /// Calls ApplyAutoLoadout once per spacecraft, in collection order.
        /// </summary>
        public static void ApplyLoadout(this WeaponController weaponController, ICollection<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                weaponController.ApplyAutoLoadout(spacecraft);
            }
        }

        /// <summary>
        /// Only logs an error when the count is zero or negative; the weapon is left unchanged.
        /// </summary>
        public static void EnsureMultipleProjectiles(this Weapon weapon)
        {
            if (weapon.ProjectilesCount <= 0)
            {
                Debug.LogError("Forgot to define number of projectiles for " + weapon.Name);
            }
        }

        /// <summary>
        /// Unlike the projectile check, this one also repairs the value: a cone angle of 0 or below
        /// is logged and set to 30.
        /// </summary>
        public static void EnsureConeAngle(this Weapon weapon)
        {
            if (weapon.ConeAngle <= 0)
            {
                Debug.LogError("Forgot to define cone angle for " + weapon.Name + ". Defaulting to 30.");
                weapon.ConeAngle = 30;
            }
        }

        public static bool HasLasers(this Loadout loadout)
        {
            return loadout.Any(t => t.Type == WeaponType.Laser);
        }

        public static bool HasLasers(this Arsenal arsenal)
        {
            // Each arsenal entry carries its weapon in the Weapon property.
            return arsenal.Any(kvp => kvp.Weapon.Type == WeaponType.Laser);
        }

        public static IEnumerable<Weapon> GetAllLasers(this Loadout loadout)
        {
            // The result is a new list, so later changes to the loadout are not reflected in it.
            return loadout.FindAll(t => t.Type == WeaponType.Laser).ToList();
        }

        /// <summary>
        /// Min and Max over an empty array throw InvalidOperationException, so at least one weapon
        /// is required.
        /// </summary>
        public static float GetMinimumLifetime(this Weapon[] weapons)
        {
            return weapons.ToList().Min(w => w.Projectile.Lifetime);
        }

        public static float GetMaximumLifetime(this Weapon[] weapons)
        {
            return weapons.ToList().Max(w => w.Projectile.Lifetime);
        }

        /// <summary>
        /// Type and subtype must match on the same element; a match split across two weapons does
        /// not count.
        /// </summary>
        public static bool HasWeaponOfTypeAndSubtype(this SpacecraftWeapon[] spacecraftWeapons, WeaponType weaponType, WeaponSubType subType)
        {
            return spacecraftWeapons.Any(spacecraftWeapon => spacecraftWeapon.SubType == subType && spacecraftWeapon.Type == weaponType);
        }
    }
}
