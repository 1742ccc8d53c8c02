/*
 * Handles contact between two spacecraft and turns it into damage signals. A solid collision hurts
 * both sides at full strength, but only when the first view is tagged "Player" and the other has a
 * different tag. Staying inside a trigger drains the collider over time. TakeDamage picks a
 * formula by target kind, as a share of the target's initial health, and lets the perk dispatcher
 * see the hit. It then sends the final amount through SpacecraftTookDamageSignal with Contact set.
 */
using System;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Collisions;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class SpacecraftWithSpacecraftCollisionHandler :
        AllSubclassesFromSingleColliderCollisionHandler<SpacecraftView, SpacecraftView>
    {
        /// <summary>
        /// These are fractions of the target's InitialHealth taken per full contact, before perk
        /// multipliers. A player with 100 initial health loses 15 per collision.
        /// </summary>
        private const float PlayerDamageOnContact = 0.15f;
        private const float BossDamageOnContact = 0.02f; 
        private const float EnemyDamageOnContact = 0.3f;
        /// <summary>
        /// This is an absolute floor for ordinary enemies only. It is applied after deltaDamage
        /// scaling, so even a short stay tick deals at least 10.
        /// </summary>
        private const float MinimumEnemyDamageOnContact = 10f;

        /// <summary>
        /// Filled by dependency injection, like the other [Inject] properties here.
        /// </summary>
        [Inject]
        public PerkEventDispatcher PerkEventDispatcher { get; set; }

        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        [Inject]
        public PerkContainer PerkContainer { get; set; }

        public override Type Trigger
        {
            get { return typeof(SpacecraftView); }
        }

        protected override Type Collider
        {
            get { return typeof(SpacecraftView); }
        }

        protected override void HandleOnCollisionEnter(SpacecraftView myView, SpacecraftView otherView)
        {

            // Only calls where myView is tagged "Player" and otherView carries another tag go on.
            // Every other pairing, including enemy against enemy, deals no damage here.
            if (IgnoreCollision(myView, otherView))
            {
                return;
            }

            // Both ships take a full hit with deltaDamage 1, and each names the other as the
            // source.
            TakeDamage(myView, otherView);
            TakeDamage(otherView, myView);
        }

        /// <summary>
        /// Entering a trigger deals no damage. Trigger contact damage comes only from
        /// HandleOnTriggerStay.
        /// </summary>
        protected override void HandleOnTriggerEnter(SpacecraftView spacecraftView, SpacecraftView projectile)
        {
        }

        protected override void HandleOnTriggerStay(SpacecraftView trigger, SpacecraftView collider)
        {
            // Attracter and Repeller enemies with no DamageOnContact set cause no stay damage.
            // Every other trigger falls through to the damage call.
            if (trigger.Spacecraft.EnemyConfiguration != null)
            {
                if (trigger.Spacecraft.EnemyConfiguration.Model == EnemyModel.Attracter
                    || trigger.Spacecraft.EnemyConfiguration.Model == EnemyModel.Repeller)
                {
                    if (trigger.Spacecraft.EnemyConfiguration.DamageOnContact == null)
                    {
                        return;
                    }
                }
            }

            // This runs once per stay callback and is scaled by Time.deltaTime. A player with 100
            // initial health and a 0.02 s step loses 100 × 0.15 × 0.02 = 0.3 per call at a
            // multiplier of 1.
            TakeDamage(collider, collider, Time.deltaTime);
        }

        protected void TakeDamage(SpacecraftView spacecraftView, SpacecraftView damageSource, float deltaDamage = 1)
        {
            // Targets whose enemy configuration sets DamageOnContact are never damaged by this
            // handler.
            if (spacecraftView.Spacecraft.EnemyConfiguration != null &&
                spacecraftView.Spacecraft.EnemyConfiguration.DamageOnContact != null)
            {
                return;
            }

            ProjectileCollisionEventArgs args = new ProjectileCollisionEventArgs()
            {
                ProjectileView = null,
                SpacecraftView = spacecraftView,
                Time = Time.time,
            };

            float damage = 0;
            // The first matching branch wins: player tag, then Kamikaze model, then boss or boss
            // part, then any other enemy. Each branch also reports the hit to the perk dispatcher,
            // on the player side or the enemy side.
            if (spacecraftView.tag == "Player")
            {
                damage = spacecraftView.Spacecraft.InitialHealth.Value * PlayerDamageOnContact * deltaDamage * PerkContainer.PlayerDamageOnContactMultipliers;
                PerkEventDispatcher.OnPlayerHitByProjectile(args);
            }
            else if (spacecraftView.Spacecraft.EnemyConfiguration != null
                 && spacecraftView.Spacecraft.EnemyConfiguration.Model == EnemyModel.Kamikaze)
            {
                // This is int.MaxValue stored as a float. No multiplier or deltaDamage applies, so
                // a Kamikaze loses that much health per contact unless args change it.
                damage = 2147483647;
                PerkEventDispatcher.OnEnemyHitByProjectile(args);
            }
            else if (spacecraftView.Spacecraft.Type == SpacecraftType.Boss
                || spacecraftView.Spacecraft.Type == SpacecraftType.BossPart)
            {
                damage = spacecraftView.Spacecraft.InitialHealth.Value * BossDamageOnContact * deltaDamage * PerkContainer.EnemyDamageOnContactMultipliers;
                PerkEventDispatcher.OnEnemyHitByProjectile(args);
            }
            else
            {
                // Example: initial health 20 gives 20 × 0.3 = 6, which is raised to the floor of
                // 10. Initial health 100 gives 30.
                damage = Mathf.Max(spacecraftView.Spacecraft.InitialHealth.Value * EnemyDamageOnContact * deltaDamage * PerkContainer.EnemyDamageOnContactMultipliers, MinimumEnemyDamageOnContact);
                PerkEventDispatcher.OnEnemyHitByProjectile(args);
            }

            // args is read only after the perk dispatch call. IgnoreDamage drops the hit with no
            // signal sent, and DamageUpdated makes args.Damage replace the computed amount.
            if (args.IgnoreDamage)
            {
                return;
            }
            var usedDamage = !args.DamageUpdated ? damage : args.Damage;
            SpacecraftTookDamageSignal.Dispatch(new DamageInfo()
            {
                Damage = usedDamage,
                Target = spacecraftView.Spacecraft,
                Source = damageSource.Spacecraft,
                Contact = true
            });
        }

        /// <summary>
        /// Returns true to skip the collision. Tags are compared as strings, so two views with the
        /// same tag are always skipped.
        /// </summary>
        protected bool IgnoreCollision(SpacecraftView myView, SpacecraftView otherView)
        {
            if (myView.tag != "Player")
            {
                return true;
            }
            if (myView.tag == otherView.tag)
            {
                return true;
            }

            return false;

        }
    }
}
