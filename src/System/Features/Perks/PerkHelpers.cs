/*
 * Extension methods that decide whether a locked perk's dependencies are met by the active perks,
 * and that apply perk effects to spacecraft, their weapons, projectiles and subweapons. Most stat
 * changes add a percentage of the stored initial value, times a signed multiplier, to the current
 * value. The Decrease variants just negate that multiplier, so an effect applied with +n and later
 * with -n cancels out unless a clamp or minimum was hit in between. Ship-wide methods walk the
 * Arsenal slots, skip empty ones and hand each weapon to the weapon-level method, which in turn
 * updates the projectile. The WaveController and SpawnController extensions act only on enemies
 * that have a view in the SpacecraftMapper, and spawn feature-fired weapons that carry creator
 * information.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;

using UnityEngine;

namespace Assets.Scripts.System.Features.Perks
{
    public static class PerkHelpers
    {
        public static int NoLevel = -1;

        /// <summary>
        /// Dispatches on the logic mode of the blocking dependencies; a mode that is neither And
        /// nor Or logs an error and leaves the perk locked by returning false.
        /// </summary>
        public static bool CanBeUnlocked(this IPerk lockedPerk, List<IPerk> activePerks)
        {
            if (lockedPerk.AvailabilityConfiguration.BlockingDependencies.Mode == MultiplePerkDependencyConfiguration.LogicMode.And)
            {
                return CanBeUnlockedInAndMode(lockedPerk, activePerks);
            }

            if (lockedPerk.AvailabilityConfiguration.BlockingDependencies.Mode == MultiplePerkDependencyConfiguration.LogicMode.Or)
            {
                return CanBeUnlockedInOrMode(lockedPerk, activePerks);
            }

            Debug.LogError("Error calculating unlockage!");
            return false;
        }


        /// <summary>
        /// Or mode: dependencies whose perk type is not among the active perks are skipped, and the
        /// first one whose active perk has at least the required ActiveCount returns true. An empty
        /// list or no satisfied dependency returns false. Example: A needs 2 and B needs 1, and A
        /// and B are each active once; A fails, B succeeds, so the perk can be unlocked.
        /// </summary>
        private static bool CanBeUnlockedInOrMode(this IPerk lockedPerk, List<IPerk> activePerks)
        {
            var unlocked = false;
            foreach (var dependency in lockedPerk.AvailabilityConfiguration.BlockingDependencies.PerkDependencies)
            {
                // Matching compares exact runtime types, so an active perk whose type is a
                // subclass of DependencyType does not count, and only the first matching perk's
                // count is checked.
                var refPerk = activePerks.FirstOrDefault(p => p.GetType() == dependency.DependencyType);

                if (refPerk == null)
                {
                    continue;
                }

                var activeCount = refPerk.ActiveCount;
                if (activeCount >= dependency.DependencyActiveCount)
                {
                    return true;
                }
            }
            return unlocked;
        }


        /// <summary>
        /// And mode: a missing dependency perk, or one below its required active count, returns
        /// false at once; an empty dependency list returns false.
        /// </summary>
        private static bool CanBeUnlockedInAndMode(this IPerk lockedPerk, List<IPerk> activePerks)
        {
            bool unlocked = false;
            foreach (var dependency in lockedPerk.AvailabilityConfiguration.BlockingDependencies.PerkDependencies)
            {
                // Example: A needs 2 and B needs 1; with A active twice but B not active at all,
                // the method returns false at B even though A was satisfied.
                var refPerk = activePerks.FirstOrDefault(p => p.GetType() == dependency.DependencyType);

                if (refPerk == null)
                {
                    return false;
                }

                var activeCount = refPerk.ActiveCount;
                if (activeCount >= dependency.DependencyActiveCount)
                {
                    unlocked = true;
                }
                else
                {
                    return false;
                }
            }
            return unlocked;
        }


        public static int GetProbabilityIncrease(this IPerk perk, IPerk activatedPerk)
        {
            var result = 0;

            return result;
        }


        /// <summary>
        /// Adds to the range of the weapon in each non-empty Arsenal slot; the range argument is an
        /// absolute amount, not a percentage of an initial value.
        /// </summary>
        public static void SetRangeLifetime(this Spacecraft ship, float range, int multiplier)
        {
            foreach (var weaponSlot in ship.Arsenal)
            {
                if (weaponSlot.Weapon != null)
                {
                    SetRangeLifetime(weaponSlot.Weapon, range, multiplier);
                }
            }
        }

        /// <summary>
        /// Updates the weapon's own projectile and, when present, the projectile of its direct
        /// subweapon only; deeper subweapons keep their range, unlike IncreaseDamage, which follows
        /// the whole chain.
        /// </summary>
        public static void SetRangeLifetime(this Weapon weapon, float range, int multiplier)
        {
            SetRangeLifetime(weapon.Projectile, range, multiplier);
            if (weapon.Projectile != null && weapon.Projectile.Subweapon != null)
            {
                SetRangeLifetime(weapon.Projectile.Subweapon.Projectile, range, multiplier);
            }
        }

        public static void SetRangeLifetime(this Projectile projectile, float range, int multiplier)
        {
            // Example: range 2 with multiplier -3 subtracts 6; no lower limit is applied here.
            projectile.Range += range * multiplier;
        }


        /// <summary>
        /// Runs the whole scale step activeCount times, so each pass looks up its amounts from the
        /// Scale reached by the previous pass. scaleSign goes both to the table lookup and in as
        /// the multiplier, so the looked-up amounts are added for a positive sign and subtracted
        /// for a negative one.
        /// </summary>
        public static void ApplyProjectileScaleModifiers(this Spacecraft spacecraft, int activeCount, int scaleSign)
        {
            for (var i = 0; i < activeCount; i++)
            {
                foreach (var slot in spacecraft.Arsenal)
                {
                    var weapon = slot.Weapon;
                    if (weapon == null)
                    {
                        continue;
                    }
                    weapon.Projectile.IncreaseProjectileScale(PerkConstants.ScaledProjectileScale.GetValueByThresholdAndTiebreaker(1, weapon.Projectile.Scale, 0, scaleSign), scaleSign);
                    // The damage and fire-rate lookups read Scale after the line above has already
                    // changed it, so reordering these three calls changes which table values are
                    // used.
                    weapon.Projectile.IncreaseProjectileDamage(PerkConstants.ScaledProjectileDamageModifiers.GetValueByThresholdAndTiebreaker(1, weapon.Projectile.Scale, 0, scaleSign), scaleSign);
                    // Fire rate goes through DecreaseFireRate, so it moves against the sign while
                    // scale and damage move with it.
                    weapon.DecreaseFireRate(PerkConstants.ScaledProjectileFireRateModiers.GetValueByThresholdAndTiebreaker(1, weapon.Projectile.Scale, 0, scaleSign), scaleSign);
                }
            }
        }

        public static void IncreaseProjectileScale(this Projectile p, float percentage, int multiplier)
        {
            if (p == null)
            {
                return;
            }

            // Example: Scale 1.0, percentage 0.25 and multiplier 2 give 1.5, which is then held
            // within ProjectileScaleLimits. After a clamped step, the reverse step does not return
            // to the start value.
            p.Scale = Mathf.Clamp(p.Scale + percentage * multiplier, PerkConstants.ProjectileScaleLimits.Start, PerkConstants.ProjectileScaleLimits.End);
        }

        public static void IncreaseDamage(this Spacecraft ship, float percentage, int multiplier)
        {
            foreach (var weaponSlot in ship.Arsenal)
            {
                if (weaponSlot.Weapon != null)
                {
                    IncreaseDamage(weaponSlot.Weapon, percentage, multiplier);
                }
            }
        }


        /// <summary>
        /// Works on Loadout, whose entries are weapons rather than slots, and skips null entries.
        /// </summary>
        public static void IncreaseDroneDamage(this Spacecraft spacecraft, float percentage, int multiplier)
        {
            foreach (var weapon in spacecraft.Loadout)
            {
                if (weapon != null)
                {
                    IncreaseDamage(weapon, percentage, multiplier);
                }
            }
        }

        /// <summary>
        /// Changes the weapon's projectile, then follows Projectile.Subweapon link by link, so
        /// every projectile down the subweapon chain gets the same change.
        /// </summary>
        public static void IncreaseDamage(this Weapon weapon, float percentage, int multiplier)
        {
            weapon.Projectile.IncreaseProjectileDamage(percentage, multiplier);
            {
                var currentWeapon = weapon;
                while (currentWeapon.Projectile.Subweapon != null)
                {
                    currentWeapon.Projectile.Subweapon.Projectile.IncreaseProjectileDamage(percentage, multiplier);
                    currentWeapon = currentWeapon.Projectile.Subweapon;
                }
            }
        }

        /// <summary>
        /// Same percentage, applied with the multiplier negated.
        /// </summary>
        public static void DecreaseDamage(this Spacecraft spacecraft, float percentage, int multiplier)
        {
            spacecraft.IncreaseDamage(percentage, -multiplier);
        }


        /// <summary>
        /// Walks the full subweapon chain of each non-empty slot's weapon, like the weapon-level
        /// IncreaseDamage, but changes explosion radius instead.
        /// </summary>
        public static void IncreaseExplosionRadius(this Spacecraft ship, float percentage, int multiplier)
        {
            foreach (var weaponSlot in ship.Arsenal)
            {
                var weapon = weaponSlot.Weapon;
                if (weapon == null)
                {
                    continue;
                }
                weapon.Projectile.IncreaseProjectileExplosionRadius(percentage, multiplier);

                var currentWeapon = weapon;
                while (currentWeapon.Projectile.Subweapon != null)
                {
                    currentWeapon.Projectile.Subweapon.Projectile.IncreaseProjectileExplosionRadius(percentage, multiplier);
                    currentWeapon = currentWeapon.Projectile.Subweapon;
                }
            }
        }


        public static void IncreaseProjectileDamage(this Projectile p, float percentage, int multiplier)
        {
            if (p == null)
            {
                return;
            }

            // The change is a share of InitialDamage, not of the current damage, so repeated steps
            // are linear, and the result never drops below ProjectileMinDamage. Example:
            // InitialDamage 10, Damage 12, percentage 0.1 and multiplier -3 give 12 - 3 = 9, which
            // is kept if it is at least the minimum.
            p.Damage = Mathf.Max(p.Damage + p.InitialDamage.Value * percentage * multiplier, PerkConstants.ProjectileMinDamage);
        }

        public static void IncreaseProjectileExplosionRadius(this Projectile p, float percentage, int multiplier)
        {
            if (p == null)
            {
                return;
            }

            // The int cast truncates toward zero on each call. With InitialExplosionRadius 10, a
            // percentage of 0.15 adds 1, not 1.5, and the same call with multiplier -1 removes
            // exactly 1, so paired calls cancel.
            p.ExplosionRadius += (int)(p.InitialExplosionRadius.Value * percentage * multiplier);
        }


        /// <summary>
        /// Fire-rate counterpart of IncreaseDamage, applied to each non-empty slot.
        /// </summary>
        public static void IncreaseFirerate(this Spacecraft ship, float percentage, int multiplier)
        {
            foreach (var weaponSlot in ship.Arsenal)
            {
                if (weaponSlot.Weapon != null)
                {
                    IncreaseFireRate(weaponSlot.Weapon, percentage, multiplier);
                }
            }
        }

        /// <summary>
        /// multiplier defaults to 1, so a plain call lowers fire rate by one step.
        /// </summary>
        public static void DecreaseFirerate(this Spacecraft ship, float percentage, int multiplier = 1)
        {
            ship.IncreaseFirerate(percentage, -multiplier);
        }

        public static void DecreaseFireRate(this Weapon weapon, float percentage, int multiplier)
        {
            weapon.IncreaseFireRate(percentage, -multiplier);
        }

        public static void IncreaseFireRate(this Weapon weapon, float percentage, int multiplier)
        {
            // Fire rate moves by a share of InitialFireRate and is floored at WeaponMinFireRate.
            // Example: InitialFireRate 2, FireRate 2, percentage 0.5 and multiplier -1 give 1,
            // unless the minimum is higher.
            weapon.FireRate = Mathf.Max(weapon.FireRate + weapon.InitialFireRate.Value * percentage * multiplier, PerkConstants.WeaponMinFireRate);
            // Only the direct subweapon is adjusted, and it uses its own InitialFireRate.
            if (weapon.Projectile != null && weapon.Projectile.Subweapon != null)
            {
                weapon.Projectile.Subweapon.FireRate = Mathf.Max(weapon.Projectile.Subweapon.FireRate + weapon.Projectile.Subweapon.InitialFireRate.Value * percentage * multiplier, PerkConstants.WeaponMinFireRate);
            }
        }

        /// <summary>
        /// Follows the same repeated, Scale-driven pattern as ApplyProjectileScaleModifiers: scale
        /// first, then max health, then speed moving against the sign. Each lookup reads the Scale
        /// just updated.
        /// </summary>
        public static void ApplySpacecraftScaleModifiers(this Spacecraft spacecraft, int activeCount, int scaleSign)
        {
            for (var i = 0; i < activeCount; i++)
            {
                spacecraft.IncreaseSpacecraftScale(PerkConstants.ScaledSpacecraftScale.GetValueByThresholdAndTiebreaker(1, spacecraft.Scale, 0, scaleSign), scaleSign);
                spacecraft.IncreaseHealth(PerkConstants.ScaledSpacecraftHealthModifiers.GetValueByThresholdAndTiebreaker(1, spacecraft.Scale, 0, scaleSign), scaleSign);
                spacecraft.DecreaseSpeed(PerkConstants.ScaledSpacecraftSpeedModifiers.GetValueByThresholdAndTiebreaker(1, spacecraft.Scale, 0, scaleSign), scaleSign);
            }
        }

        public static void IncreaseSpacecraftScale(this Spacecraft spacecraft, float percentage, int multiplier = 1)
        {
            // Held within SpacecraftScaleLimits; multiplier defaults to 1.
            spacecraft.Scale = Mathf.Clamp(spacecraft.Scale + percentage * multiplier, PerkConstants.SpacecraftScaleLimits.Start, PerkConstants.SpacecraftScaleLimits.End);
        }

        public static void IncreaseHealth(this Spacecraft ship, float percentage, int multiplier)
        {
            // Only MaxHealth changes, by a share of InitialHealth with SpacecraftMinHealth as the
            // floor; current Health is not adjusted here.
            ship.MaxHealth = Mathf.Max(ship.MaxHealth.Value + ship.InitialHealth.Value * percentage * multiplier, PerkConstants.SpacecraftMinHealth);
        }

        public static void IncreaseCurrentHealth(this Spacecraft ship, float percentage, int multiplier)
        {
            // Adds a share of InitialHealth to current Health and caps the result at MaxHealth,
            // with no lower bound. Example: InitialHealth 100, percentage 0.2, multiplier 1,
            // Health 90 and MaxHealth 100 give 110, capped to 100.
            ship.Health = Mathf.Min((ship.Health + (ship.InitialHealth * percentage) * multiplier).Value, ship.MaxHealth.Value);
        }

        public static void IncreaseSpeed(this Spacecraft ship, float percentage, int multiplier)
        {
            // Speed moves by a share of InitialSpeed, so equal opposite steps cancel unless the
            // SpacecraftMinSpeed floor was reached.
            ship.Speed = Mathf.Max(ship.Speed + ship.InitialSpeed.Value * percentage * multiplier, PerkConstants.SpacecraftMinSpeed);
        }

        public static void DecreaseSpeed(this Spacecraft ship, float percentage, int multiplier)
        {
            ship.IncreaseSpeed(percentage, -multiplier);
        }

        /// <summary>
        /// Loadout weapons are changed directly; a null Loadout leaves everything unchanged.
        /// </summary>
        public static void ChangeAllWeaponsToPiercingDrone(this Spacecraft drone)
        {
            if (drone.Loadout == null)
            {
                return;
            }

            foreach (var weapon in drone.Loadout)
            {
                weapon.NonDestructive = true;
            }
        }

        public static void ChangeAllWeaponsToPiercing(this Spacecraft spacecraft)
        {
            if (spacecraft.Arsenal == null)
            {
                return;
            }

            // Empty slots are filtered out before NonDestructive is set on each weapon.
            var aliveWeapons = spacecraft.Arsenal.Where((WeaponSlot w) => w.Weapon != null);
            foreach (var weapon in aliveWeapons)
            {
                weapon.Weapon.NonDestructive = true;
            }
        }

        /// <summary>
        /// Deals each enemy a share of its current Health, so the hit shrinks as health falls:
        /// Health 80 at 0.25 deals 20. The damage goes out through the signal rather than being
        /// subtracted here, with creator as FrameworkSource, and a damage icon effect is added on
        /// the view's GameObject.
        /// </summary>
        public static void TakeDamageToAllEnemies(this WaveController waveController, SpacecraftTookDamageSignal spacecraftTookDamageSignal,
            SpacecraftMapper spacecraftMapper,
            IEnumerable<Spacecraft> spacecrafts,
            float damagePercentage,
            string creator)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // Spacecraft without a view in the mapper get neither damage nor effect.
                if (!spacecraftMapper.Views.ContainsKey(spacecraft))
                {
                    continue;
                }

                spacecraftTookDamageSignal.Dispatch(new DamageInfo { Damage = spacecraft.Health * damagePercentage, Target = spacecraft, FrameworkSource = creator });
                FxControllerView.AddFx<DamageIconView>(spacecraftMapper.Views[spacecraft].gameObject, FxBehaviours.Upwards, 1f, -1);
            }
        }

        /// <summary>
        /// With canFire false, a disable icon effect is added and the WeaponsModuleView is turned
        /// off. With true, the FxControllerView component is removed from the view and weapons are
        /// turned back on. Only spacecraft that have a view are touched.
        /// </summary>
        public static void ToggleEnemyWeapons(this WaveController waveController, SpacecraftMapper spacecraftMapper, bool canFire, IEnumerable<Spacecraft> spacecrafts)
        {
            if (spacecrafts == null)
            {
                return;
            }

            foreach (var spacecraft in spacecrafts.Where(s => spacecraftMapper.Views.ContainsKey(s)))
            {
                var spacecraftView = spacecraftMapper.Views[spacecraft];
                if (spacecraftView != null)
                {
                    if (canFire)
                    {
                        // Unity removes the component at the end of the frame, not at once.
                        UnityEngine.Object.Destroy(spacecraftView.GetComponent<FxControllerView>());
                    }
                    else
                    {
                        FxControllerView.AddFx<DisableIconView>(spacecraftView.gameObject, FxBehaviours.Radial, -1f, -1);
                    }

                    var weapons = spacecraftView.GetComponent<WeaponsModuleView>();
                    if (weapons != null)
                    {
                        spacecraftView.GetComponent<WeaponsModuleView>().IsEnabled = canFire;
                    }
                }
            }
        }

        /// <summary>
        /// With canMove false, Speed is set to 0 and a disable icon effect is added. With true, the
        /// FxControllerView component is removed and Speed is set to InitialSpeed, so speed changes
        /// made before the freeze are not brought back.
        /// </summary>
        public static void FreezeEnemies(this WaveController waveController, SpacecraftMapper spacecraftMapper, IEnumerable<Spacecraft> spacecrafts, bool canMove)
        {
            if (spacecrafts == null)
            {
                return;
            }

            foreach (var spacecraft in spacecrafts.Where(s => spacecraftMapper.Views.ContainsKey(s)))
            {
                var spacecraftView = spacecraftMapper.Views[spacecraft];
                if (spacecraftView != null)
                {
                    if (canMove)
                    {
                        UnityEngine.Object.Destroy(spacecraftView.GetComponent<FxControllerView>());
                        spacecraftView.Spacecraft.Speed = spacecraftView.Spacecraft.InitialSpeed.Value;
                    }
                    else
                    {
                        spacecraftView.Spacecraft.Speed = 0;
                        FxControllerView.AddFx<DisableIconView>(spacecraftView.gameObject, FxBehaviours.Radial, -1f, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the feature's GameObject both as the spawn point and as the parent.
        /// </summary>
        public static GameObject FireWeapon(this SpawnController controller, Weapon w, SpacecraftFeatureConfig featureConfig, string tag = null, string creator = null)
        {
            return controller.FireWeapon(w, featureConfig.GameObject, featureConfig.GameObject, tag, creator);
        }

        public static GameObject FireWeapon(this SpawnController controller, Weapon w, GameObject position, GameObject parent, string tag = null, string creator = null)
        {
            var transform = position.transform;
            // Spawned weapons are tagged Player unless a tag is given; the projectile information
            // marks them as created by a feature and records creator.
            tag = tag ?? "Player";
            return controller.SpawnWeapon(w, transform.position, transform.rotation, parent, tag, new ProjectileInformation { CreatedByFeature = true, Creator = creator }, false);
        }

        public static GameObject FireWeaponWithOriginRandomOffset(this SpawnController controller, Weapon w, GameObject position, GameObject parent, float randomRadius, string tag = null, string creator = null)
        {
            var transform = position.transform;
            tag = tag ?? "Player";
            var projectileInfo = new ProjectileInformation { CreatedByFeature = true, Creator = creator };
            // insideUnitCircle gives a point within radius 1 in the XY plane. Cast to Vector3 with
            // z 0 and scaled, it moves the origin up to randomRadius away, while the rotation
            // stays that of position.
            var x = transform.position + (Vector3)UnityEngine.Random.insideUnitCircle * randomRadius;
            return controller.SpawnWeapon(w, x, transform.rotation, parent, tag, projectileInfo, false);
        }
    }
}
