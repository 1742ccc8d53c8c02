/*
 * Base for projectile-versus-spacecraft handling, with one subclass per projectile view type T. A
 * hit first goes to the perk dispatcher, which is chosen by whether the spacecraft is tagged
 * Player. It passes an args object that perks may use to cancel the damage or replace its amount.
 * Only after that does the spacecraft spawn an explosion and the damage signal go out.
 */
using System;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public abstract class SpacecraftProjectileCollisionHandler<T>
        : AllSubclassesFromSingleColliderCollisionHandler<SpacecraftView, T>
        where T : ProjectileView
    {
        [Inject]
        public PlayerTookDamageSignal PlayerTookDamageSignal { get; set; }

        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        [Inject]
        public PerkEventDispatcher PerkEventDispatcher { get; set; }

        public override Type Trigger => typeof(SpacecraftView);
        protected override Type Collider => typeof(T);

        protected override void HandleOnTriggerEnter(SpacecraftView spacecraftView, T projectile)
        {
            // Default damage is the weapon's projectile damage; subclasses can call TakeDamage
            // with a different amount.
            var damage = projectile.Weapon.Projectile.Damage;
            TakeDamage(spacecraftView, projectile, damage);
        }

        protected void TakeDamage(SpacecraftView spacecraftView, T projectile, float damage)
        {
            // This same args object is read back after the perk calls, so whatever perks set on it
            // decides the outcome.
            var args = new ProjectileCollisionEventArgs
            {
                ProjectileView = projectile,
                SpacecraftView = spacecraftView,
                Time = Time.time
            };

            if (spacecraftView.tag == "Player")
            {
                PerkEventDispatcher.OnPlayerHitByProjectile(args);
            }
            else
            {
                PerkEventDispatcher.OnEnemyHitByProjectile(args);
            }
        
            if (args.IgnoreDamage)
                return;

            // Damage from the args is used only when DamageUpdated is set; for example, 10 damage
            // with DamageUpdated set and Damage 4 dispatches 4.
            damage = !args.DamageUpdated ? damage : args.Damage;

            spacecraftView.SpawnProjectileExplosion(projectile);
            SpacecraftTookDamageSignal.Dispatch(new DamageInfo
                {
                    Damage = damage,
                    Target = spacecraftView.Spacecraft,
                    ProjectileInformation = projectile.Information,
                }
            );
        }

        /// <summary>
        /// Returns true for a projectile with the spacecraft's tag, or for one whose Information
        /// records this spacecraft as its creator; a null Information skips only the second check.
        /// </summary>
        protected bool IngoreCollision(SpacecraftView spacecraftView, ProjectileView projectileView)
        {
            if (spacecraftView.tag == projectileView.tag)
                return true;

            if (projectileView.Information != null
                && projectileView.Information.CreatedBy == spacecraftView)
            {
                return true;
            }

            return false;
        }
    }
}
