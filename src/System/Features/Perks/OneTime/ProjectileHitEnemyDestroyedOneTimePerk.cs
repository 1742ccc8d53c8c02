/*
 * Extends the projectile-hit base so the perk also hears when the player destroys a spacecraft.
 * Subclasses override OnEnemyDestroyedByPlayer, which does nothing by default.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public abstract class ProjectileHitEnemyDestroyedOneTimePerk<T> : ProjectileHitOneTimePerk<T>
        where T : FeatureConfig
    {
        [Inject]
        public InjectionProxy<WaveController> WaveControllerProxy { get; set; }

        protected ProjectileHitEnemyDestroyedOneTimePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration)
            : base(perkAvailabilityConfiguration)
        {
        }

        protected virtual void OnEnemyDestroyedByPlayer(Spacecraft spacecraft)
        {
        }

        public override void Activate()
        {
            // base.Activate keeps the projectile-hit subscriptions; without it, only the
            // destroyed-spacecraft event would be wired. Deactivate removes both in the same
            // pairing.
            base.Activate();
            WaveControllerProxy.Proxy.PlayerDestroyedSpacecraft += OnEnemyDestroyedByPlayer;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            WaveControllerProxy.Proxy.PlayerDestroyedSpacecraft -= OnEnemyDestroyedByPlayer;
        }
    }
}
