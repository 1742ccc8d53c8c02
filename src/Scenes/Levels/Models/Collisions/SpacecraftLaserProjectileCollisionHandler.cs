/*
 * Deals laser damage to a spacecraft from a damage-over-time projectile in two parts: a single hit
 * when contact starts and a steady drain while contact lasts. Both paths first ask the base
 * IngoreCollision check and then hand the amount to the base TakeDamage.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class SpacecraftLaserProjectileCollisionHandler :
        SpacecraftProjectileCollisionHandler<DamageOverTimeProjectileView>
    {
        /// <summary>
        /// Method called when the spacecraft and projectile are still in contact.
        /// </summary>
        protected override void HandleOnTriggerStay(SpacecraftView spacecraftView, DamageOverTimeProjectileView projectile)
        {
            if (IngoreCollision(spacecraftView, projectile))
            {
                return;
            }

            // Damage is treated as a per-second rate scaled by the physics step. With Damage 50
            // and a 0.02 s step, each stay call deals 1, which is 50 per second of contact.
            var damageDone = projectile.Weapon.Projectile.Damage * Time.fixedDeltaTime;
            TakeDamage(spacecraftView, projectile, damageDone);
        }

        /// <summary>
        /// Method called when the spacecraft and projectile touch.
        /// </summary>
        protected override void HandleOnTriggerEnter(SpacecraftView spacecraftView, DamageOverTimeProjectileView projectile)
        {
            if (IngoreCollision(spacecraftView, projectile))
            {
                return;
            }

            // The entry hit is a tenth of the rate, so Damage 50 deals 5 on first touch.
            var damageDone = projectile.Weapon.Projectile.Damage / 10f;
            TakeDamage(spacecraftView, projectile, damageDone);
        }
    }
}
