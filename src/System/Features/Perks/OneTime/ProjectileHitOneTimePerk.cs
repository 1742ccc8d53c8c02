/*
 * Base for perks that listen, through the injected PerkEventDispatcher, for projectile hits on the
 * player and on enemies. It subscribes in Activate and unsubscribes in Deactivate, and subclasses
 * override the two empty handlers.
 */
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public abstract class ProjectileHitOneTimePerk<T> : OneTimePerk<T> where T : FeatureConfig
    {
        [Inject]
        public PerkEventDispatcher PerkEventDispatcher { get; set; }

        private float _time;
        /// <summary>
        /// Protected, so subclasses may change the throttle window.
        /// </summary>
        protected float TickInterval = 0.1f;

        protected ProjectileHitOneTimePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration) : base(perkAvailabilityConfiguration)
        {

        }

        public override void Activate()
        {
            PerkEventDispatcher.PlayerHitByProjectile += OnPlayerHitByProjectile;
            PerkEventDispatcher.EnemyHitByProjectile += OnEnemyHitByProjectile;
        }

        protected virtual void OnEnemyHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
        }

        protected virtual void OnPlayerHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
        }

        /// <summary>
        /// Throttles handling. With TickInterval 0.1 and _time starting at 0, hits at 0.05, 0.12
        /// and 0.17 return false, true and false, because _time moves only on a true result.
        /// </summary>
        protected bool EnoughTimeHasPassed(ProjectileCollisionEventArgs e)
        {
            if (e.Time - _time >= TickInterval)
            {
                _time = e.Time;
                return true;
            }
            return false;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            PerkEventDispatcher.PlayerHitByProjectile -= OnPlayerHitByProjectile;
            PerkEventDispatcher.EnemyHitByProjectile -= OnEnemyHitByProjectile;
        }
    }
}
