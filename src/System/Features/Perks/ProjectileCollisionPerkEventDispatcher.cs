/*
 * Carries one projectile hit in a mutable argument object and raises it as either a player-hit or
 * an enemy-hit event. Every handler receives the same instance, so a change one handler makes is
 * visible to later handlers and to the caller once the raise returns.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using System;

namespace Assets.Scripts.System.Features.Perks
{
    public class ProjectileCollisionEventArgs : EventArgs
    {
        private float _newDamage;

        public SpacecraftView SpacecraftView { get; set; }

        public ProjectileView ProjectileView { get; set; }

        public bool IgnoreDamage { get; set; }

        public bool Piercing { get; set; }

        public bool DamageUpdated { get; private set; }

        public float Time { get; set; }

        /// <summary>
        /// Any assignment, even of an unchanged value, sets DamageUpdated, which lets the caller
        /// tell whether a handler overrode the damage.
        /// </summary>
        public float Damage
        {
            get => _newDamage;
            set
            {
                _newDamage = value;
                DamageUpdated = true;
            }
        }
    }

    public class PerkEventDispatcher
    {
        public event EventHandler<ProjectileCollisionEventArgs> PlayerHitByProjectile;

        public event EventHandler<ProjectileCollisionEventArgs> EnemyHitByProjectile;

        public void OnPlayerHitByProjectile(ProjectileCollisionEventArgs e)
        {
            // Copying the delegate first keeps the null check and the invoke on the same list of
            // subscribers.
            EventHandler<ProjectileCollisionEventArgs> handler = PlayerHitByProjectile;

            handler?.Invoke(this, e);
        }

        public virtual void OnEnemyHitByProjectile(ProjectileCollisionEventArgs e)
        {
            EventHandler<ProjectileCollisionEventArgs> handler = EnemyHitByProjectile;

            handler?.Invoke(this, e);
        }
    }
}
